/*
 * Wraps a native display made for a Viewport. WPF code gives it a window handle and a size and
 * fetches its render buffer. Each call keeps this wrapper alive until the native call returns, and
 * the finalizer releases the display handle once.
 */
using System;

namespace BradaTo.SDK
{
    public class WPFDisplay
    {
        /// <summary>
        /// Arguments come in height, width order and reach the native call in that same order.
        /// </summary>
        public void ChangeSize(int newHeight, int newWidth)
        {
            Djinee.WPFDisplay_ChangeSize_Int32_Int32(instance, newHeight, newWidth);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The window handle is passed through unchanged; this wrapper neither stores nor checks
        /// it.
        /// </summary>
        public void SetHWND(IntPtr hwnd)
        {
            Djinee.WPFDisplay_SetHWND_void(instance, hwnd);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the display's render buffer through the WPFRenderBuffer factory, or null for a
        /// zero handle. When a wrapper already exists, the extra reference is released.
        /// </summary>
        public WPFRenderBuffer GetRenderBuffer()
        {
            var ret_native = Djinee.WPFDisplay_GetRenderBuffer(instance);
            WPFRenderBuffer ret;
            if (IntPtr.Zero == ret_native)
                ret = null;
            else
            {
                bool found;
                ret = WPFRenderBuffer.Factory.Get(out found, ret_native);
                if (found)
                {
                    Djinee.WPFRenderBuffer_Release(ret_native);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }


        public class WPFDisplayFactory : DjineeFactory<WPFDisplay>
        {
            /// <summary>
            /// A null viewport is sent as a zero handle, and a zero result gives null. When a
            /// wrapper for the returned display already exists, the extra reference is released.
            /// </summary>
            public WPFDisplay Get(Viewport viewport)
            {
                var viewport_ptr = viewport != null ? viewport.instance : IntPtr.Zero;
                var ret_native = Djinee.WPFDisplay_Factory_Get_Viewport(viewport_ptr);
                WPFDisplay ret;
                if (IntPtr.Zero == ret_native)
                    ret = null;
                else
                {
                    bool found;
                    ret = WPFDisplay.Factory.Get(out found, ret_native);
                    if (found)
                    {
                        Djinee.WPFDisplay_Release(ret_native);
                    }
                }
                if (viewport != null) { GC.KeepAlive(viewport); }
                return ret;
            }

            internal override WPFDisplay CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new WPFDisplay(native);
            }
        }

        public static WPFDisplayFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new WPFDisplayFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }

        /// <summary>
        /// Native display handle; zero after release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        internal WPFDisplay(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases a non-zero handle once and clears it.
        /// </summary>
        ~WPFDisplay()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.WPFDisplay_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static WPFDisplayFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    }
}
