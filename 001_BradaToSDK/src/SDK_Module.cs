/*
 * Wraps the native SDK module, which loads IFC or OBJ files into projects, lets callers list and
 * clear projects, and exposes a change event. TryGet obtains the module handle from native and
 * resolves it through the shared factory, so repeated calls can return the same wrapper. Handlers
 * for OnProjectsChanged are mapped to native handler handles through ChangedMap before being
 * attached or detached. OnFrame forwards each call to native with the module handle.
 */
using System;

namespace BradaTo.SDK
{
    public class SDK_Module
    {
        public event ChangedCallback OnProjectsChanged
        {
            add
            {
                // Create yields a native handler for the delegate. The local reference is released
                // once Append has been called with it.
                var _managedMapped = ChangedMap.Create(value);
                Djinee.SDK_Module_OnProjectsChanged_Append_DjineeChangedHandler(instance, _managedMapped);
                Djinee.ChangedHandler_Release(_managedMapped);
            }
            remove
            {
                // Removal only looks up an existing mapping; if the lookup gives a zero handle,
                // nothing is removed.
                var _managedMapped = ChangedMap.TryGetHandler(value);
                if(IntPtr.Zero != _managedMapped)
                {
                    Djinee.SDK_Module_OnProjectsChanged_Remove_DjineeChangedHandler(instance, _managedMapped);
                }
                
            }
        }

        /// <summary>
        /// Static entry point that returns null when native gives no module. No argument wrappers
        /// exist here, so nothing besides the result needs keeping alive.
        /// </summary>
        public static SDK_Module TryGet ()

        {        

                var _result = Djinee.SDK_Module_TryGet();
                
                SDK_Module result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.SDK_Module_Release(_result);
                    }
                }
                return result;
        }
        public void OnFrame()

        {        
                
                
                Djinee.SDK_Module_OnFrame(instance);
                
                
                GC.KeepAlive(this);
                
                
        }
        public void RequestLoadFromIFC (Location ifcFile, Int32 epsgCode, PointD2 projectOrigin, PointD2 projectOriginLonLat)

        {        
                
                // ifcFile, projectOrigin and projectOriginLonLat must be non-null, because their
                // handles are read directly. epsgCode goes to native as a plain Int32.
                var _ifcFile = ifcFile.instance;
                
                var _epsgCode = epsgCode;
                
                var _projectOrigin = projectOrigin.instance;
                
                var _projectOriginLonLat = projectOriginLonLat.instance;
                
                Djinee.SDK_Module_RequestLoadFromIFC_Location_Int32_PointD2_PointD2(instance, _ifcFile, _epsgCode, _projectOrigin, _projectOriginLonLat);
                
                
                GC.KeepAlive(this);
                GC.KeepAlive(ifcFile);
                GC.KeepAlive(projectOrigin);
                GC.KeepAlive(projectOriginLonLat);
                
        }
        /// <summary>
        /// Same argument handling as RequestLoadFromIFC, with an OBJ file location in place of the
        /// IFC one.
        /// </summary>
        public void RequestLoadFromObj (Location objFile, Int32 epsgCode, PointD2 projectOrigin, PointD2 projectOriginLonLat)

        {        
                
                var _objFile = objFile.instance;
                
                var _epsgCode = epsgCode;
                
                var _projectOrigin = projectOrigin.instance;
                
                var _projectOriginLonLat = projectOriginLonLat.instance;
                
                Djinee.SDK_Module_RequestLoadFromObj_Location_Int32_PointD2_PointD2(instance, _objFile, _epsgCode, _projectOrigin, _projectOriginLonLat);
                
                
                GC.KeepAlive(this);
                GC.KeepAlive(objFile);
                GC.KeepAlive(projectOrigin);
                GC.KeepAlive(projectOriginLonLat);
                
        }
        /// <summary>
        /// Clears the projects on the native side. Wrappers obtained earlier from GetProjectAt
        /// still hold their own handles until they are finalized.
        /// </summary>
        public void ClearProjects()

        {        
                
                
                Djinee.SDK_Module_ClearProjects(instance);
                
                
                GC.KeepAlive(this);
                
                
        }
        public Int32 GetNumProject()

        {        
                
                var _result = Djinee.SDK_Module_GetNumProject(instance);
                
                
                GC.KeepAlive(this);
                
                return _result;
        }
        /// <summary>
        /// Pair this with GetNumProject to walk the projects; for a count of 3, indices 0, 1 and 2
        /// are requested. A zero handle from native gives null.
        /// </summary>
        public SDK_Project GetProjectAt (Int32 index)

        {        
                
                
                
                var _result = Djinee.SDK_Module_GetProjectAt_IndexT(instance, index);
                
                SDK_Project result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    // The handle is released only when Get reports a reused existing wrapper.
                    result = SDK_Project.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.SDK_Project_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                
                return result;
        }
        

        /// <summary>
        /// LazyFactory builds the shared factory on first access.
        /// </summary>
        public static SDK_Module.SDK_ModuleFactory Factory
        {
            get { return  LazyFactory();}
        }

        internal IntPtr instance = IntPtr.Zero;
        internal SDK_Module(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the module handle this wrapper owns; the field is zeroed so the release cannot
        /// repeat.
        /// </summary>
        ~SDK_Module()
        {
            if(IntPtr.Zero != instance)
            {
                Djinee.SDK_Module_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        private static SDK_Module.SDK_ModuleFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// The second null test under the write lock makes racing first callers share one factory.
        /// </summary>
        private static SDK_Module.SDK_ModuleFactory LazyFactory()
        {
            var f = factoryInstance;
            if (null == f)
            {
                locker.EnterWriteLock();
                if (null == factoryInstance)
                {
                    factoryInstance = new SDK_ModuleFactory(); ;
                }

                f = factoryInstance;
                locker.ExitWriteLock();
            }
            return f;
        }

        /// <summary>
        /// Offers no public creation method; TryGet is the shown way to obtain a module.
        /// </summary>
        public class SDK_ModuleFactory : DjineeFactory<SDK_Module>
        {
            

            /// <summary>
            /// Wraps a handle in a new SDK_Module that owns it.
            /// </summary>
            internal override SDK_Module CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new SDK_Module(native);
            }

        }
    }
}
