/*
 * Wraps a native render buffer that WPF code polls for a finished frame, reads a Direct3D 9
 * texture pointer from, and marks free for rendering again. Each call keeps this wrapper alive
 * until the native call returns.
 */
using System;

namespace BradaTo.SDK
{
    public class WPFRenderBuffer
    {
        public bool HasFinshedRendering()
        {
            var ret = Djinee.WPFRenderBuffer_HasFinshedRendering(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// The texture pointer is returned raw, with no wrapper and no release, so nothing in this
        /// class manages its lifetime; a zero value is returned as is.
        /// </summary>
        public IntPtr TryGetD3D9Texture()
        {
            var ret = Djinee.WPFRenderBuffer_TryGetD3D9Texture(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Sets the buffer free for rendering on the native side; the managed wrapper keeps no flag
        /// of its own.
        /// </summary>
        public void SetAsFreeForRender()
        {
            Djinee.WPFRenderBuffer_SetAsFreeForRender(instance);
            GC.KeepAlive(this);
        }


        public class WPFRenderBufferFactory : DjineeFactory<WPFRenderBuffer>
        {

            internal override WPFRenderBuffer CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new WPFRenderBuffer(native);
            }
        }

        public static WPFRenderBufferFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new WPFRenderBufferFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        internal WPFRenderBuffer(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~WPFRenderBuffer()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.WPFRenderBuffer_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static WPFRenderBufferFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    }
}
