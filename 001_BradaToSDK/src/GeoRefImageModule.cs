/*
 * Gives access to a native image-import module. The static TryGet returns the module's wrapper, or
 * null when no handle comes back. TryImportImages turns an array of Locations into an array of
 * GeoRefImage, with an optional transformer and an optional source system. The module handle is
 * released in the finalizer.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class GeoRefImageModule
    {
        public static GeoRefImageModule TryGet()
        {
            // Because TryGet is static, there is no instance to keep alive. A zero handle means
            // null, and an already wrapped module comes back as that existing wrapper with the
            // extra reference released.
            var result = Djinee.GeoRefImageModule_TryGet();
        
            bool found = false;
            var prop_result = (IntPtr.Zero != result) ? GeoRefImageModule.Factory.Get(out found, result) : null;
            if (found)
            {
            	Djinee.GeoRefImageModule_Release(result);
            }
        
            return prop_result;
        }
        public Array_GeoRefImage TryImportImages(Array_Location locations, Transformer optTransformer, GeoSystem optSourceSystem)
        {
            // locations is required: null throws NullReferenceException here, while the two
            // optional arguments below map null to a zero handle.
            var param_locations_nativeHandle = locations.instance;
            var param_optTransformer_nativeHandle = (optTransformer != null) ? optTransformer.instance : IntPtr.Zero;
            var param_optSourceSystem_nativeHandle = (optSourceSystem != null) ? optSourceSystem.instance : IntPtr.Zero;
        	var result = Djinee.GeoRefImageModule_TryImportImages_Array_Location_Transformer_GeoSystem(instance, param_locations_nativeHandle, param_optTransformer_nativeHandle, param_optSourceSystem_nativeHandle);
        
        	// The resulting array gets a new wrapper that owns its handle; a zero handle gives
        	// null.
        	var prop_result = (IntPtr.Zero != result ) ? new Array_GeoRefImage(result) : null;
        
            GC.KeepAlive(this);
            GC.KeepAlive(locations);
            // Only non-null arguments are kept alive, because a null one passed no handle that a
            // finalizer could release early.
            if (optTransformer != null)
            {
            	GC.KeepAlive(optTransformer);
            }
            if (optSourceSystem != null)
            {
            	GC.KeepAlive(optSourceSystem);
            }
            return prop_result;
        }
        
        public static GeoRefImageModuleFactory Factory
        {
          get 
          {
            if (factoryInstance == null)
            {
              // This write lock is used only on first access; the second null check inside it
              // means one factory is assigned even under a race.
              locker.EnterWriteLock();
              if (factoryInstance == null)
              {
                factoryInstance = new GeoRefImageModuleFactory();
              }
              locker.ExitWriteLock();
            }
            return factoryInstance;
          }
        }
        
        internal IntPtr instance = IntPtr.Zero;
        
        // Inhibit public consumption via ctor.
        internal GeoRefImageModule(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        /// <summary>
        /// Releases the module handle when the wrapper is collected; zeroing instance makes a
        /// repeated run skip the release.
        /// </summary>
        ~GeoRefImageModule()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.GeoRefImageModule_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        // Factory ---------------------------------------------------
        
        private static GeoRefImageModuleFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        
        public class GeoRefImageModuleFactory : DjineeFactory<GeoRefImageModule>
        {            
            internal override GeoRefImageModule CreateManaged(IntPtr native)
            {            
                ILog.Assert(IntPtr.Zero != native);
                return new GeoRefImageModule(native);
            }
        }
    }
}
