/*
 * Wraps a native database command task. Callers read the command text and the result table, and
 * they report failures by setting an error code. The string result is wrapped directly, while the
 * table goes through Table.Factory with the usual release of any extra reference. Instances come
 * only from native pointers through the factory's CreateManaged, and the finalizer releases them.
 */
using System;

namespace BradaTo.SDK
{
	public class DbCommandTask
	{

		public UString GetCommand () {
			IntPtr result_cppref = Djinee.DbCommandTask_GetCommand (instance);
			// A zero pointer gives null. Otherwise a new UString wrapper is built around the
			// pointer.
			UString result_ = IntPtr.Zero != result_cppref ? new UString (result_cppref) : (UString)null;
			GC.KeepAlive(this);
            return result_;
		}

		public Table GetResult () {
			IntPtr result_cppref = Djinee.DbCommandTask_GetResult (instance);
			Table result_ = null;
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				// The table is null when the native task returns no result pointer.
				result_ = Table.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.Table_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);
            return result_;
		}

		public void SetErrorCode (DbTaskErrorCode code) {
			// The enum crosses the boundary as its underlying int value. The numbering on both
			// sides must therefore stay in step.
			int __code__cpp = (int) code;
			Djinee.DbCommandTask_SetErrorCode_DbTaskErrorCode (instance, __code__cpp);
			GC.KeepAlive(this);
		}
		static DbCommandTask.DbCommandTaskFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static DbCommandTask.DbCommandTaskFactory Factory
		{ 
			get {
				DbCommandTask.DbCommandTaskFactory factory_ = factoryInstance;
				if (factory_ == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new DbCommandTask.DbCommandTaskFactory();
					}
					factory_ = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory_;
			}
		}
        internal IntPtr instance = IntPtr.Zero;
        internal DbCommandTask(IntPtr native)
        {
			ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~DbCommandTask()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.DbCommandTask_Release(instance);
                instance = IntPtr.Zero;
            }
        }
		public class DbCommandTaskFactory : DjineeFactory<DbCommandTask>
		{
			internal override DbCommandTask CreateManaged (IntPtr native) {
				ILog.Assert(IntPtr.Zero != native);
                return new DbCommandTask(native);
			}
		}
	}
}
