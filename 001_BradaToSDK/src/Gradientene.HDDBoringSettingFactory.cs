/*
 * Looks up an HDDBoringSetting on the native side by id and wraps it through
 * HDDBoringSetting.Factory, giving null on a zero handle. CreateManaged builds the wrapper for a
 * non-zero handle. id must be non-null, because its instance is read without a check.
 */
using BradaTo.SDK;
using System;

namespace BradaTo.SDK
{
	public partial class HDDBoringSetting
	{
		public class HDDBoringSettingFactory : DjineeFactory<HDDBoringSetting>
		{
			public HDDBoringSetting Get(Guid id)
			{
				var arg_id = id.instance;
				var result = Djinee.HDDBoringSetting_Factory_Get_Guid(arg_id);
				HDDBoringSetting managedResult;
				if (IntPtr.Zero == result)
				{
					managedResult = null;
				}
				else
				{
					bool reused;
					managedResult = HDDBoringSetting.Factory.Get(out reused, result);
					if (reused) Djinee.HDDBoringSetting_Release(result);
				}
				GC.KeepAlive(id);
				return managedResult;
			}
			internal override HDDBoringSetting CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new HDDBoringSetting(native);
			}
		}
	}
}
