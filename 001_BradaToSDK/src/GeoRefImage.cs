/*
 * Wraps one native georeferenced image. It can write its georeference to a Location and can read
 * and set a show-image flag. It also offers the same ObjectID, Guid and checked casts to
 * CompProperties and DomainObject as the other wrappers. Its factory declares only CreateManaged,
 * with no Get of its own, so wrappers come from handles handed to the factory's shared-wrapper
 * lookup. Each call is one Djinee call followed by GC.KeepAlive.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class GeoRefImage
    {
        public void WriteGeoReferenceToFile(Location file)
        {
            // file is dereferenced directly, so a null Location throws NullReferenceException
            // before anything is written.
            var param_file_nativeHandle = file.instance;
        	Djinee.GeoRefImage_WriteGeoReferenceToFile_Location(instance, param_file_nativeHandle);
        
            GC.KeepAlive(this);
            // Keeping file alive until this point stops its finalizer from releasing the Location
            // handle while the native write is still using it.
            GC.KeepAlive(file);
        }
        public ObjectID GetObjectID()
        {
            var result = Djinee.GeoRefImage_GetObjectID(instance);
            // Each call returns a new ObjectID wrapper, or null when the handle is zero.
            var prop_result = (IntPtr.Zero != result ) ? new ObjectID(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public Guid GetGuid()
        {
            var result = Djinee.GeoRefImage_GetGuid(instance);
            // This returns a new Guid wrapper per call, with no factory lookup.
            var prop_result = (IntPtr.Zero != result ) ? new Guid(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public bool IsType_CompProperties()
        {
            var result = Djinee.GeoRefImage_IsType_CompProperties(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public CompProperties AsType_CompProperties()
        {
            var result = Djinee.GeoRefImage_AsType_CompProperties(instance);
        
            bool found = false;
            // The cast result goes through CompProperties' factory lookup; a found wrapper means
            // the extra reference returned here is released.
            var prop_result = (IntPtr.Zero != result) ? CompProperties.Factory.Get(out found, result) : null;
            if (found)
            {
            	Djinee.CompProperties_Release(result);
            }
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public bool IsType_DomainObject()
        {
            var result = Djinee.GeoRefImage_IsType_DomainObject(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public DomainObject AsType_DomainObject()
        {
            var result = Djinee.GeoRefImage_AsType_DomainObject(instance);
        
            bool found = false;
            // A zero handle gives null. An existing DomainObject wrapper is returned, and the
            // duplicate reference is released.
            var prop_result = (IntPtr.Zero != result) ? DomainObject.Factory.Get(out found, result) : null;
            if (found)
            {
            	Djinee.DomainObject_Release(result);
            }
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public bool ShowImage()
        {
            // The flag is read from the native object on each call; SetShowImage writes through
            // its own separate native call.
            var result = Djinee.GeoRefImage_ShowImage(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void SetShowImage(bool newShowImage)
        {
            Djinee.GeoRefImage_SetShowImage_bool(instance, newShowImage);
        
            GC.KeepAlive(this);
        }
        
        public static GeoRefImageFactory Factory
        {
          get 
          {
            // Only the first access locks; re-checking inside the lock keeps racing threads from
            // assigning two factories.
            if (factoryInstance == null)
            {
              locker.EnterWriteLock();
              if (factoryInstance == null)
              {
                factoryInstance = new GeoRefImageFactory();
              }
              locker.ExitWriteLock();
            }
            return factoryInstance;
          }
        }
        
        internal IntPtr instance = IntPtr.Zero;
        
        // Inhibit public consumption via ctor.
        internal GeoRefImage(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        /// <summary>
        /// Releases the native handle, then zeroes instance so that a repeated run does nothing.
        /// </summary>
        ~GeoRefImage()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.GeoRefImage_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        // Factory ---------------------------------------------------
        
        private static GeoRefImageFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        
        public class GeoRefImageFactory : DjineeFactory<GeoRefImage>
        {            
            /// <summary>
            /// This is the only member of this factory; it wraps a handle in a GeoRefImage, which
            /// releases the handle when finalized.
            /// </summary>
            internal override GeoRefImage CreateManaged(IntPtr native)
            {            
                ILog.Assert(IntPtr.Zero != native);
                return new GeoRefImage(native);
            }
        }
    }
}
