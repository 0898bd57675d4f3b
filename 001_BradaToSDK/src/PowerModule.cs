/*
 * Gives managed code access to the native power module. Through it, code can create pylon
 * definitions and catenary pylons, import pole data files into arrays of folder objects, load
 * catenary pylon configurations from a file, and write OBJ output for catenary pylons. TryGet gets
 * the module wrapper and returns null when the native side hands back a zero handle. The instance
 * methods pass the stored handle and their arguments to Djinee entry points and keep each managed
 * argument alive until the call returns. The finalizer releases the handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;

namespace BradaTo.SDK
{
    public class PowerModule
    {
        /// <summary>
        /// Static entry point, so there is no this to keep alive. The handle goes through the
        /// shared factory like any other result.
        /// </summary>
        public static PowerModule TryGet()
        {
            IntPtr native = Djinee.PowerModule_TryGet();
            PowerModule result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.PowerModule_Release(native);
                }
            }
            return result;
        }

        public PylonDefinitionGeneric CreateAndRegisterNewPylonDefinition()
        {
            // Creates a pylon definition natively and returns its wrapper, or null when the native
            // call gives back a zero handle.
            IntPtr native = Djinee.PowerModule_CreateAndRegisterNewPylonDefinition(instance);
            PylonDefinitionGeneric result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = PylonDefinitionGeneric.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.PylonDefinitionGeneric_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        public CatenaryPylon CreateNewCatenaryPylon(CatenaryPylonType pylonType)
        {
            // The enum is passed to native code as its underlying integer value.
            Int32 pylonType_internal = (Int32)pylonType;
            IntPtr native = Djinee.PowerModule_CreateNewCatenaryPylon_CatenaryPylonType(instance, pylonType_internal);
            CatenaryPylon result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = CatenaryPylon.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.CatenaryPylon_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        public void ImportPowerPoleXML(out Array_FolderObject aimFolders, Location file, GeoSystem projectSystem)
        {
            // A fresh array is created before the call, so the out parameter is assigned on every
            // path. Its native handle is passed by reference to the import.
            aimFolders = Array_FolderObject.Factory.Get();
            IntPtr nativeAimFolders = aimFolders.instance;
            IntPtr file_native = file.instance;
            // projectSystem is optional and becomes a zero handle when null. file is dereferenced
            // directly and must be set.
            IntPtr projectSystem_native = null != projectSystem ? projectSystem.instance : IntPtr.Zero;
            Djinee.PowerModule_ImportPowerPoleXML_Array_FolderObject_Location_GeoSystem(instance, ref nativeAimFolders, file_native, projectSystem_native);
            GC.KeepAlive(this);
            // aimFolders is kept alive because only its handle was given to the native import.
            GC.KeepAlive(aimFolders);
            GC.KeepAlive(file);
            if (null != projectSystem)
            {
                GC.KeepAlive(projectSystem);
            }
        }

        public void ImportKorFinPowerDefmod(out Array_FolderObject aimFolders, Location file, BaseApp baseApp)
        {
            aimFolders = Array_FolderObject.Factory.Get();
            IntPtr nativeAimFolders = aimFolders.instance;
            IntPtr file_native = file.instance;
            // baseApp is optional and is sent as a zero handle when null. Its KeepAlive below runs
            // only when it is not null.
            IntPtr baseApp_native = null != baseApp ? baseApp.instance : IntPtr.Zero;
            Djinee.PowerModule_ImportKorFinPowerDefmod_Array_FolderObject_Location_BaseApp(instance, ref nativeAimFolders, file_native, baseApp_native);
            GC.KeepAlive(this);
            GC.KeepAlive(aimFolders);
            GC.KeepAlive(file);
            if (null != baseApp)
            {
                GC.KeepAlive(baseApp);
            }
        }

        public bool TryLoadCatenaryPylonConfigurations(Location file, CatenaryPylonType pylonType)
        {
            IntPtr file_native = file.instance;
            Int32 pylonType_internal = (Int32)pylonType;
            // The native boolean result is returned as is. The file handle and the integer value
            // of pylonType are its only inputs besides the module handle.
            bool result = Djinee.PowerModule_TryLoadCatenaryPylonConfigurations_Location_CatenaryPylonType(instance, file_native, pylonType_internal);
            GC.KeepAlive(this);
            GC.KeepAlive(file);
            return result;
        }

        public void GenerateOBJForCatenaryPylons(Location destinationDirectory)
        {
            // destinationDirectory is dereferenced directly, so it must not be null.
            IntPtr destinationDirectory_native = destinationDirectory.instance;
            Djinee.PowerModule_GenerateOBJForCatenaryPylons_Location(instance, destinationDirectory_native);
            GC.KeepAlive(this);
            GC.KeepAlive(destinationDirectory);
        }

        /// <summary>
        /// Native module handle owned by this wrapper. The constructor asserts it is nonzero.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal PowerModule(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~PowerModule()
        {
            if (IntPtr.Zero != instance)
            {
                // Released once, then set to zero so a repeated finalizer pass does nothing.
                Djinee.PowerModule_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public static PowerModuleFactory Factory
        {
            get
            {
                // Lazy singleton: lock-free read first, then the write lock and a second null
                // check, so racing first callers share one factory.
                PowerModuleFactory a_factory = factoryInstance;
                if (a_factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new PowerModuleFactory();
                    }
                    a_factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return a_factory;
            }
        }

        public class PowerModuleFactory : DjineeFactory<PowerModule>
        {
            /// <summary>
            /// The base factory calls this to wrap a nonzero handle in a new PowerModule.
            /// </summary>
            internal override PowerModule CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new PowerModule(native);
            }
        }
        private static PowerModuleFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
    }
}
