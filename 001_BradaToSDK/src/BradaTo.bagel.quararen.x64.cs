/*
 * Wraps a native storage-manager handle in a managed object whose methods forward each call
 * through Djinee, passing the stored handle and the handles of any wrapper arguments. Location
 * results are wrapped directly, while storage, object and manager results go through the matching
 * static factory. The handle a call returns is released whenever that factory reports it already
 * contains the pointer. Every call keeps this wrapper and its arguments alive until the native
 * call returns, because the finalizer releases the handle. The static Factory is created lazily
 * under a lock and also exposes the native entry points that yield a manager.
 */
using System;

namespace BradaTo.SDK
{
	public class BIMStorageManager
	{
		public Location GetLocation()
		{
			IntPtr native_retval = Djinee.BIMStorageManager_GetLocation( instance );
			// A zero handle maps to null; any other value gets a new Location wrapper on each
			// call, with no factory lookup.
			Location managed_retval = ( IntPtr.Zero != native_retval ? new Location( native_retval ) : null );
			GC.KeepAlive( this );
			return managed_retval;
		}

		public BIMStorage GetStorage()
		{
			IntPtr native_retval = Djinee.BIMStorageManager_GetStorage( instance );
			BIMStorage managed_retval;
			if ( IntPtr.Zero == native_retval ) {
				managed_retval = null;
			} else {
				bool contains;
				// When contains comes back true, the handle returned by the call is released here;
				// otherwise no release happens in this method.
				managed_retval = BIMStorage.Factory.Get( out contains, native_retval );
				if ( contains ) {
					Djinee.BIMStorage_Release( native_retval );
				}
			}
			// KeepAlive stops the finalizer from releasing instance while the native call above
			// may still be using it.
			GC.KeepAlive( this );
			return managed_retval;
		}

		public bool TrySave()
		{
			bool native_retval = Djinee.BIMStorageManager_TrySave( instance );
			GC.KeepAlive( this );
			return native_retval;
		}

		public bool TrySaveExternal( Location externalFile )
		{
			// externalFile is dereferenced with no null check, so a null argument throws
			// NullReferenceException before any native call.
			IntPtr natived_externalFile = externalFile.instance;
			bool native_retval = Djinee.BIMStorageManager_TrySaveExternal_Location( instance, natived_externalFile );
			GC.KeepAlive( this );
			GC.KeepAlive( externalFile );
			return native_retval;
		}

		public bool TrySaveAsXML( Location file )
		{
			IntPtr natived_file = file.instance;
			bool native_retval = Djinee.BIMStorageManager_TrySaveAsXML_Location( instance, natived_file );
			GC.KeepAlive( this );
			GC.KeepAlive( file );
			return native_retval;
		}

		public bool TryMap( Location mapFile )
		{
			IntPtr natived_mapFile = mapFile.instance;
			bool native_retval = Djinee.BIMStorageManager_TryMap_Location( instance, natived_mapFile );
			GC.KeepAlive( this );
			GC.KeepAlive( mapFile );
			return native_retval;
		}

		public void Reset( bool removeFiles )
		{
			Djinee.BIMStorageManager_Reset_bool( instance, removeFiles );
			GC.KeepAlive( this );
		}

		public bool HasBIMObject( Guid objectID )
		{
			IntPtr natived_objectID = objectID.instance;
			bool native_retval = Djinee.BIMStorageManager_HasBIMObject_Guid( instance, natived_objectID );
			GC.KeepAlive( this );
			GC.KeepAlive( objectID );
			return native_retval;
		}

		public BIMObject TryGetBIMObject( Guid objectID )
		{
			IntPtr natived_objectID = objectID.instance;
			IntPtr native_retval = Djinee.BIMStorageManager_TryGetBIMObject_Guid( instance, natived_objectID );
			BIMObject managed_retval;
			if ( IntPtr.Zero == native_retval ) {
				managed_retval = null;
			} else {
				bool contains;
				managed_retval = BIMObject.Factory.Get( out contains, native_retval );
				if ( contains ) {
					Djinee.BIMObject_Release( native_retval );
				}
			}
			GC.KeepAlive( this );
			GC.KeepAlive( objectID );
			return managed_retval;
		}

		public BIMObject CreateBIMObject( Guid objectID )
		{
			IntPtr natived_objectID = objectID.instance;
			IntPtr native_retval = Djinee.BIMStorageManager_CreateBIMObject_Guid( instance, natived_objectID );
			BIMObject managed_retval;
			if ( IntPtr.Zero == native_retval ) {
				managed_retval = null;
			} else {
				bool contains;
				managed_retval = BIMObject.Factory.Get( out contains, native_retval );
				if ( contains ) {
					Djinee.BIMObject_Release( native_retval );
				}
			}
			GC.KeepAlive( this );
			GC.KeepAlive( objectID );
			return managed_retval;
		}

		public void RemoveBIMObject( BIMObject bimObject )
		{
			// Unlike the save and lookup methods, a null object is accepted and sent to the native
			// call as a zero handle.
			IntPtr natived_bimObject = ( null == bimObject ? IntPtr.Zero : bimObject.instance );
			Djinee.BIMStorageManager_RemoveBIMObject_BIMObject( instance, natived_bimObject );
			GC.KeepAlive( this );
			if ( bimObject != null ) {
				GC.KeepAlive( bimObject );
			}
		}

		private static BIMStorageManager.BIMStorageManagerFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		public static BIMStorageManagerFactory Factory
		{
			get {
				// Reads the field once and takes the write lock only while it is still null; the
				// second check inside the lock means two threads that both see null create just
				// one factory.
				BIMStorageManagerFactory instance = factoryInstance;
				if ( null == instance ) {
					locker.EnterWriteLock();
					if ( null == factoryInstance ) {
						factoryInstance = new BIMStorageManagerFactory();
					}
					instance = factoryInstance;
					locker.ExitWriteLock();
				}
				return instance;
			}
		}

		internal IntPtr instance = IntPtr.Zero;

		internal BIMStorageManager( IntPtr native )
		{
			ILog.Assert( IntPtr.Zero != native );
			instance = native;
		}

		/// <summary>
		/// Releases the native handle only if it is non-zero and then zeroes the field, so the same
		/// handle is not passed to Release twice.
		/// </summary>
		~BIMStorageManager()
		{
			if ( IntPtr.Zero != instance ) {
				Djinee.BIMStorageManager_Release( instance );
				instance = IntPtr.Zero;
			}
		}

		public class BIMStorageManagerFactory : DjineeFactory<BIMStorageManager>
		{
			public BIMStorageManager GetTemporary()
			{
				IntPtr native_retval = Djinee.BIMStorageManager_Factory_GetTemporary();
				BIMStorageManager managed_retval;
				if ( IntPtr.Zero == native_retval ) {
					managed_retval = null;
				} else {
					bool contains;
					managed_retval = BIMStorageManager.Factory.Get( out contains, native_retval );
					if ( contains ) {
						Djinee.BIMStorageManager_Release( native_retval );
					}
				}
				return managed_retval;
			}
			public BIMStorageManager Get( ref bool aimFileExists, Location file )
			{
				// The ref flag is copied into a local, passed by ref to the native call, and
				// written back after wrapping, so the caller sees the native value even when the
				// result is null.
				bool usable_aimFileExists = aimFileExists;
				IntPtr natived_file = file.instance;
				IntPtr native_retval = Djinee.BIMStorageManager_Factory_Get_bool_Location( ref usable_aimFileExists, natived_file );
				BIMStorageManager managed_retval;
				if ( IntPtr.Zero == native_retval ) {
					managed_retval = null;
				} else {
					bool contains;
					managed_retval = BIMStorageManager.Factory.Get( out contains, native_retval );
					if ( contains ) {
						Djinee.BIMStorageManager_Release( native_retval );
					}
				}
				aimFileExists = usable_aimFileExists;
				GC.KeepAlive( file );
				return managed_retval;
			}

			internal override BIMStorageManager CreateManaged( IntPtr native )
			{
				ILog.Assert( IntPtr.Zero != native );
				return new BIMStorageManager( native );
			}
		}
	}

}
