/*
 * Copies a cable system crossing setting on the native side under a given id, optionally from rhs,
 * and wraps the returned handle through the shared Factory. CreateManaged builds a wrapper around
 * a non-zero handle.
 */
using BradaTo.SDK;
using System;

namespace BradaTo.SDK
{
	public partial class CableSystemCrossingSetting
	{
		public class CableSystemCrossingSettingFactory : DjineeFactory<CableSystemCrossingSetting>
		{
			public CableSystemCrossingSetting Copy(Guid id, CableSystemCrossingSetting rhs)
			{
				// id is read without a null check, so it must be non-null; a null rhs is passed as
				// IntPtr.Zero.
				var arg_id = id.instance;
				var arg_rhs = ((rhs != null) ? rhs.instance : IntPtr.Zero);
				var result = Djinee.CableSystemCrossingSetting_Factory_Copy_Guid_CableSystemCrossingSetting(arg_id, arg_rhs);
				CableSystemCrossingSetting managedResult;
				if (IntPtr.Zero == result)
				{
					managedResult = null;
				}
				else
				{
					bool reused;
					managedResult = CableSystemCrossingSetting.Factory.Get(out reused, result);
					if (reused) Djinee.CableSystemCrossingSetting_Release(result);
				}
				GC.KeepAlive(id);
				if (rhs != null) GC.KeepAlive(rhs);
				return managedResult;
			}
			internal override CableSystemCrossingSetting CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new CableSystemCrossingSetting(native);
			}
		}
	}
}
