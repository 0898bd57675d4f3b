/*
 * Wraps a native height object held by pointer and forwards GetHeight to Djinee. The finalizer
 * releases the native object once, and instances are built through a shared factory that is
 * created lazily and wraps only non-zero pointers.
 */
using System;

namespace BradaTo.SDK
{
	public class CMIHeight
	{
		/// <returns>
		/// The height.
		/// </returns>
		public double GetHeight()
		{
			double ret_val = Djinee.CMIHeight_GetHeight(instance);   
			// Keeps this reachable until the native call returns, so the finalizer cannot release
			// instance mid-call.
			GC.KeepAlive(this);
			return ret_val;
		}

		public static CMIHeightFactory Factory
		{
			get
			{
				CMIHeightFactory ret_val = factoryInstance;
				if(null == ret_val)
				{
					locker.EnterWriteLock();
					// Checked again under the lock so that two threads racing past the first test
					// create only one factory.
					if(null == factoryInstance) 
					{
						factoryInstance = new CMIHeightFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		public class CMIHeightFactory : DjineeFactory<CMIHeight>
		{
			internal override CMIHeight CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new CMIHeight(native);
			}
		}

		internal IntPtr instance = IntPtr.Zero;
		internal CMIHeight(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		~CMIHeight()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.CMIHeight_Release(instance);
				instance = IntPtr.Zero;
			}
		}
			static CMIHeightFactory factoryInstance = null;
			static readonly System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
