/*
 * Wraps a native helper built from a project path and a texture path file. Given a texture name as
 * a UString, ContainsTexture returns the native bool. GetTextureWithPath and GetAbsolutePath
 * return Location wrappers, or null when native code returns zero. Each call keeps this wrapper
 * and the name alive until it returns. The finalizer releases the handle.
 */
using System;

namespace BradaTo.SDK {
    public class TextureHelper
    {
        public bool ContainsTexture(UString texture)
        {
            // texture is required: null throws NullReferenceException before the native call.
            IntPtr textureAsIntPtr = (texture).instance;
            bool __ret = (bool)(Djinee.TextureHelper_ContainsTexture_UString((this.instance), textureAsIntPtr));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((UString)texture);
            return __ret;
        }
        public Location GetTextureWithPath(UString texture)
        {
            IntPtr textureAsIntPtr = (texture).instance;
            IntPtr __result0 = (Djinee.TextureHelper_GetTextureWithPath_UString((this.instance), textureAsIntPtr));
            // The Location is built directly with new, so repeated calls give separate wrapper
            // objects, and a zero pointer gives null.
            Location __ret  = ((System.IntPtr.Zero != __result0) ? new Location(__result0) : null);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((UString)texture);
            return __ret;
        }
        public Location GetAbsolutePath(UString texture)
        {
            IntPtr textureAsIntPtr = (texture).instance;
            IntPtr __result0 = (Djinee.TextureHelper_GetAbsolutePath_UString((this.instance), textureAsIntPtr));
            // Same Location conversion as GetTextureWithPath, with zero giving null.
            Location __ret  = ((System.IntPtr.Zero != __result0) ? new Location(__result0) : null);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((UString)texture);
            return __ret;
        }
        /// <summary>
        /// Native handle owned by this wrapper. It is zeroed only after the finalizer releases it.
        /// </summary>
        internal IntPtr instance = System.IntPtr.Zero;
        internal TextureHelper(IntPtr native)
        {
            ILog.Assert((System.IntPtr.Zero != native));
            this.instance = native;
        }

        private static TextureHelperFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class TextureHelperFactory : DjineeFactory<TextureHelper>
        {
            /// <summary>
            /// Neither location is null-checked, so a null argument throws before the native call.
            /// A zero result returns null. A pointer that already has a wrapper reuses it, and the
            /// new reference is released.
            /// </summary>
            public TextureHelper Get(Location projectPath, Location texturePathFile)
            {
                IntPtr projectPathAsIntPtr = (projectPath).instance;
                IntPtr texturePathFileAsIntPtr = (texturePathFile).instance;
                IntPtr __result0 = (Djinee.TextureHelper_Factory_Get_Location_Location(projectPathAsIntPtr, texturePathFileAsIntPtr));
                TextureHelper __ret;
                if (System.IntPtr.Zero == __result0) { __ret  = null; }
                else {
                    bool alreadyExists_19 = false;
                    __ret  = TextureHelper.Factory.Get(out alreadyExists_19, __result0);
                    if (alreadyExists_19) { Djinee.TextureHelper_Release(__result0); }
                }
                System.GC.KeepAlive((Location)projectPath);
                System.GC.KeepAlive((Location)texturePathFile);
                return __ret;
            }

            /// <summary>
            /// Override of DjineeFactory that wraps a nonzero handle in a new TextureHelper.
            /// </summary>
            internal override TextureHelper CreateManaged(IntPtr native) {
                ILog.Assert((System.IntPtr.Zero != native));
                return new TextureHelper(native);
            }
        }

        public static TextureHelperFactory Factory { get {
            // The lock-free read covers the common case. When the field is null, the write lock
            // and a second check ensure one factory instance.
            var instance = factoryInstance;
            if (instance == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null) {
                    factoryInstance = new TextureHelperFactory();
                    
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } }

        ~TextureHelper() {
            // A nonzero handle is released once and zeroed, and a zero handle is skipped.
            if (System.IntPtr.Zero != instance) {
                Djinee.TextureHelper_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

    }
}
