using BradaTo;
using System;
using System.Threading;

namespace BradaTo.SDK
{
	/// <summary>
	/// Project node, which contains list of elements of differrnt types.
	/// </summary>
	public class RSM_Project
	{
		/// <summary>
		/// Create and return a copy of current array.
		/// </summary>
		public BradaTo.SDK.Array_RSM_Element GetElements()
		{
			var __ret = Djinee.RSM_Project_GetElements(instance);
			var ____retb = IntPtr.Zero != __ret ? new BradaTo.SDK.Array_RSM_Element(__ret) : null;
			GC.KeepAlive(this);
			return ____retb;
		}

		//--- Factory ---
		public static RSM_ProjectFactory Factory
		{
			get
			{
				var instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new RSM_ProjectFactory();
					}

					instance = factoryInstance;
					locker.ExitWriteLock();
				}
				return instance;
			}
		}
		//--- Fields ---
		internal IntPtr instance = IntPtr.Zero;
		//--- Constructors ---
		internal RSM_Project(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		//--- Destructors ---
		~RSM_Project()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.RSM_Project_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		//--- Factory code ---
		static RSM_ProjectFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class RSM_ProjectFactory : DjineeFactory<BradaTo.SDK.RSM_Project>
		{
			internal override BradaTo.SDK.RSM_Project CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new BradaTo.SDK.RSM_Project(native);
			}
		}
	}
} // namespace BradaTo.SDK
