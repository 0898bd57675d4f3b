/*
 * Wraps a native set of 3D viewport display options as seven get/set pairs: statistics, wireframe,
 * boxes, normals, edges, backfaces and shadows. Each call passes the handle and the value to
 * Djinee and keeps this wrapper alive until the call returns. Nothing is cached here, so every
 * getter reads the current native value. Instances come from DjineeFactory lookups through the
 * nested factory, which adds no creation method of its own.
 */
using System;

namespace BradaTo.SDK
{
    public class D3ViewportSettings
    {
        public bool GetDisplayStatistics()
        {
            var ret = Djinee.D3ViewportSettings_GetDisplayStatistics(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Setters send the flag straight through; nothing on the managed side raises a change
        /// notification or checks the old value.
        /// </summary>
        public void SetDisplayStatistics(bool newDisplayStatistics)
        {
            Djinee.D3ViewportSettings_SetDisplayStatistics_bool(instance, newDisplayStatistics);
            GC.KeepAlive(this);
        }

        public bool GetDrawWireframe()
        {
            var ret = Djinee.D3ViewportSettings_GetDrawWireframe(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public void SetDrawWireframe(bool newDrawWireframe)
        {
            Djinee.D3ViewportSettings_SetDrawWireframe_bool(instance, newDrawWireframe);
            GC.KeepAlive(this);
        }

        public bool GetShowBoxes()
        {
            var ret = Djinee.D3ViewportSettings_GetShowBoxes(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public void SetShowBoxes(bool newShowBoxes)
        {
            Djinee.D3ViewportSettings_SetShowBoxes_bool(instance, newShowBoxes);
            GC.KeepAlive(this);
        }

        public bool GetShowNormals()
        {
            var ret = Djinee.D3ViewportSettings_GetShowNormals(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public void SetShowNormals(bool newShowNormals)
        {
            Djinee.D3ViewportSettings_SetShowNormals_bool(instance, newShowNormals);
            GC.KeepAlive(this);
        }

        public bool GetShowEdges()
        {
            var ret = Djinee.D3ViewportSettings_GetShowEdges(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public void SetShowEdges(bool newShowEdges)
        {
            Djinee.D3ViewportSettings_SetShowEdges_bool(instance, newShowEdges);
            GC.KeepAlive(this);
        }

        public bool GetShowBackfaces()
        {
            var ret = Djinee.D3ViewportSettings_GetShowBackfaces(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public void SetShowBackfaces(bool newShowBackfaces)
        {
            Djinee.D3ViewportSettings_SetShowBackfaces_bool(instance, newShowBackfaces);
            GC.KeepAlive(this);
        }

        public bool GetShowShadows()
        {
            var ret = Djinee.D3ViewportSettings_GetShowShadows(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public void SetShowShadows(bool newShowShadows)
        {
            Djinee.D3ViewportSettings_SetShowShadows_bool(instance, newShowShadows);
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Only supplies CreateManaged, which wraps a non-zero handle; lookup of existing wrappers
        /// comes from DjineeFactory.
        /// </summary>
        public class D3ViewportSettingsFactory : DjineeFactory<D3ViewportSettings>
        {

            internal override D3ViewportSettings CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new D3ViewportSettings(native);
            }
        }

        /// <summary>
        /// Lazily created, with the same second check under the write lock as the other wrappers'
        /// factories.
        /// </summary>
        public static D3ViewportSettingsFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new D3ViewportSettingsFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }

        /// <summary>
        /// Native settings handle; zero means it has been released.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        internal D3ViewportSettings(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases a non-zero handle once and zeroes the field, so a repeated run skips the
        /// release.
        /// </summary>
        ~D3ViewportSettings()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.D3ViewportSettings_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static D3ViewportSettingsFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    }
}
