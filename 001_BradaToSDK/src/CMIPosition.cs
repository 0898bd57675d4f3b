/*
 * Wraps a native position object held by pointer. GetPosition returns the native point as a
 * PointD2, or null when Djinee gives a zero pointer. The finalizer releases the native object, and
 * the shared factory is created lazily under a lock.
 */
using System;

namespace BradaTo.SDK
{
	/// <summary>
	/// A position with an associated coordinate system.
	/// </summary>
	public class CMIPosition
	{
		/// <returns>
		/// The position.
		/// </returns>
		public PointD2 GetPosition()
		{
			IntPtr native = Djinee.CMIPosition_GetPosition(instance);   
			PointD2 ret_val = native != IntPtr.Zero ? new PointD2(native) : null;
			GC.KeepAlive(this);
			return ret_val;
		}

		public static CMIPositionFactory Factory
		{
			get
			{
				// The unlocked read serves every call after the factory exists, so the lock is
				// entered only on first use.
				CMIPositionFactory ret_val = factoryInstance;
				if(null == ret_val)
				{
					locker.EnterWriteLock();
					if(null == factoryInstance) 
					{
						factoryInstance = new CMIPositionFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		public class CMIPositionFactory : DjineeFactory<CMIPosition>
		{
			internal override CMIPosition CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new CMIPosition(native);
			}
		}

		internal IntPtr instance = IntPtr.Zero;
		internal CMIPosition(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		~CMIPosition()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.CMIPosition_Release(instance);
				// Zeroing the pointer means a later pass through this check cannot release the
				// native object again.
				instance = IntPtr.Zero;
			}
		}
			static CMIPositionFactory factoryInstance = null;
			static readonly System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
