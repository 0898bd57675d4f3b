/*
 * Wraps a native database connection handle and offers type checks and casts to DbConnection and
 * SqlConnection. Each IsType call asks the native object whether it has that type. The matching
 * AsType call returns a wrapper for the cast handle, or null when the native cast gives zero. The
 * lazily created factory builds wrappers from native pointers, and the finalizer releases the
 * handle.
 */
using System;

namespace BradaTo.SDK
{
	public class DbConnection
	{

		/// <summary>
		/// Intended to be checked before AsType_DbConnection. The cast itself also shows failure by
		/// returning null.
		/// </summary>
		public bool IsType_DbConnection () {
			bool result_ = Djinee.DbConnection_IsType_DbConnection (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public BradaTo.SDK.DbConnection AsType_DbConnection () {
			IntPtr result_cppref = Djinee.DbConnection_AsType_DbConnection (instance);
			BradaTo.SDK.DbConnection result_ = null;
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				result_ = DbConnection.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.DbConnection_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);
            return result_;
		}

		public bool IsType_SqlConnection () {
			bool result_ = Djinee.DbConnection_IsType_SqlConnection (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public SqlConnection AsType_SqlConnection () {
			// The returned SqlConnection is a separate wrapper with its own handle. It is released
			// through SqlConnection_Release when the factory asks for the extra reference to be
			// dropped.
			IntPtr result_cppref = Djinee.DbConnection_AsType_SqlConnection (instance);
			SqlConnection result_ = null;
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				result_ = SqlConnection.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.SqlConnection_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);
            return result_;
		}
		static DbConnection.DbConnectionFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static DbConnection.DbConnectionFactory Factory
		{ 
			get {
				DbConnection.DbConnectionFactory factory_ = factoryInstance;
				if (factory_ == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new DbConnection.DbConnectionFactory();
					}
					factory_ = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory_;
			}
		}
        internal IntPtr instance = IntPtr.Zero;
        internal DbConnection(IntPtr native)
        {
			ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~DbConnection()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.DbConnection_Release(instance);
                instance = IntPtr.Zero;
            }
        }
		public class DbConnectionFactory : DjineeFactory<DbConnection>
		{
			internal override DbConnection CreateManaged (IntPtr native) {
				ILog.Assert(IntPtr.Zero != native);
                return new DbConnection(native);
			}
		}
	}
}
