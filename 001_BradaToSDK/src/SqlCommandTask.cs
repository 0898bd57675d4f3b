using System;

namespace BradaTo.SDK
{
	/// <summary>
	/// A single SQL command within a (incremental) SQL command transaction.
	/// </summary>
	public class SqlCommandTask
	{
		/// <summary>
		/// Gets the SQL command.
		/// </summary>
		/// <returns>
		/// The command.
		/// </returns>
		public UString GetCommand()
		{
			// The returned UString wraps the pointer directly and is not passed through a factory,
			// so no release follows here.
			IntPtr native = Djinee.SqlCommandTask_GetCommand(instance);   
			UString ret_val = native != IntPtr.Zero ? new UString(native) : null;
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <summary>
		/// Gets the result table, which is expected to be filled.
		/// </summary>
		/// <returns>
		/// The result.
		/// </returns>
		public Table GetResult()
		{
			IntPtr native = Djinee.SqlCommandTask_GetResult(instance);   
			Table ret_val;
			if(IntPtr.Zero == native)
			{
				ret_val = null;
			}
			else
			{
				bool found = false;
				// The factory either returns a wrapper already bound to this pointer or creates
				// one; when it creates one, the native reference taken by the getter is released
				// here once, so each pointer keeps only the reference the wrapper holds.
				ret_val = Table.Factory.Get(out found, native);
				if(found)
				{
					Djinee.Table_Release(native);
				}
			}
			// Keeps this wrapper alive until the native call returns, so the finaliser cannot
			// release the handle in the middle of the call.
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <summary>
		/// Sets an error code for this command such that it may be passed to the main
		/// application and can be used to process errors.
		/// </summary>
		/// <param name="code">
		/// The error code.
		/// </param>
		public void SetErrorCode(SqlTaskErrorCode code)
		{
			// The enum is passed to the native side by its integer value, so its member values
			// must match the native codes.
			int code_TMP = (int) code;   
			Djinee.SqlCommandTask_SetErrorCode_SqlTaskErrorCode(instance, code_TMP);   
			GC.KeepAlive(this);
		}

		public static SqlCommandTaskFactory Factory
		{
			get
			{
				// Double-checked creation: the unlocked read is the fast path, and the second
				// check under the write lock means only one factory is ever stored.
				SqlCommandTaskFactory ret_val = factoryInstance;
				if(null == ret_val)
				{
					locker.EnterWriteLock();
					if(null == factoryInstance) 
					{
						factoryInstance = new SqlCommandTaskFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		/// <summary>
		/// Maps native SqlCommandTask pointers to managed wrappers; CreateManaged is called only
		/// for pointers that have no wrapper yet.
		/// </summary>
		public class SqlCommandTaskFactory : DjineeFactory<SqlCommandTask>
		{
			internal override SqlCommandTask CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new SqlCommandTask(native);
			}
		}

		internal IntPtr instance = IntPtr.Zero;
		internal SqlCommandTask(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// Releases the native reference held by this wrapper exactly once; the field is zeroed so
		/// a second pass does nothing.
		/// </summary>
		~SqlCommandTask()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.SqlCommandTask_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		static SqlCommandTaskFactory factoryInstance = null;
		static readonly System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
