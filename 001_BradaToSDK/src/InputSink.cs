/*
 * Forwards mouse movement, wheel, click and key input from a WPF display to a native input sink,
 * reached through the static Instance method. Each input call passes the display's handle, or zero
 * for a null display, together with the handle of the screen-space mouse position. The button, key
 * and action enums are converted to their int values before the native call, and every argument
 * stays alive until that call returns.
 */
using System;
using Key = System.Windows.Input.Key;

namespace BradaTo.SDK
{
    public class InputSink
    {
        /// <summary>
        /// Fetches the native sink handle through the factory. When a wrapper for it already
        /// exists, the returned reference is released, so repeated calls do not pile up references.
        /// </summary>
        public static InputSink Instance()
        {
            var ret_native = Djinee.InputSink_Instance();
            InputSink ret;
            if (IntPtr.Zero == ret_native)
                ret = null;
            else
            {
                bool found;
                ret = Factory.Get(out found, ret_native);
                if (found)
                {
                    Djinee.InputSink_Release(ret_native);
                }
            }
            return ret;
        }

        public void MouseMove(WPFDisplay display, PointD2 mousePosInScreenSpace)
        {
            // A null display becomes a zero handle, but the mouse position has no such check and
            // must not be null.
            var display_ptr = display != null ? display.instance : IntPtr.Zero;
            var mousePosInScreenSpace_ptr = mousePosInScreenSpace.instance;
            Djinee.InputSink_MouseMove_WPFDisplay_PointD2(instance, display_ptr, mousePosInScreenSpace_ptr);
            GC.KeepAlive(this);
            if (display != null) { GC.KeepAlive(display); }
            GC.KeepAlive(mousePosInScreenSpace);
        }

        public void MouseWheel(WPFDisplay display, PointD2 mousePosInScreenSpace, double delta)
        {
            var display_ptr = display != null ? display.instance : IntPtr.Zero;
            var mousePosInScreenSpace_ptr = mousePosInScreenSpace.instance;
            Djinee.InputSink_MouseWheel_WPFDisplay_PointD2_Float64(instance, display_ptr, mousePosInScreenSpace_ptr, delta);
            GC.KeepAlive(this);
            if (display != null) { GC.KeepAlive(display); }
            GC.KeepAlive(mousePosInScreenSpace);
        }

        public void MouseClick(WPFDisplay display, PointD2 mousePosInScreenSpace, MouseButton button, InputAction action)
        {
            var display_ptr = display != null ? display.instance : IntPtr.Zero;
            var mousePosInScreenSpace_ptr = mousePosInScreenSpace.instance;
            // The enums are passed as their underlying int values, so the native side has to use
            // the same numbering as these enum types.
            var button_c = (int)button;
            var action_c = (int)action;
            Djinee.InputSink_MouseClick_WPFDisplay_PointD2_MouseButton_InputAction(instance, display_ptr, mousePosInScreenSpace_ptr, button_c, action_c);
            GC.KeepAlive(this);
            if (display != null) { GC.KeepAlive(display); }
            GC.KeepAlive(mousePosInScreenSpace);
        }

        public void HandleKey(WPFDisplay display, PointD2 mousePosInScreenSpace, Key key, InputAction action)
        {
            var display_ptr = display != null ? display.instance : IntPtr.Zero;
            var mousePosInScreenSpace_ptr = mousePosInScreenSpace.instance;
            // The WPF Key is sent as its int value, so the native side receives WPF's key
            // numbering, not a Win32 virtual-key code.
            var key_c = (int)key;
            var action_c = (int)action;
            Djinee.InputSink_HandleKey_WPFDisplay_PointD2_Key_InputAction(instance, display_ptr, mousePosInScreenSpace_ptr, key_c, action_c);
            GC.KeepAlive(this);
            if (display != null) { GC.KeepAlive(display); }
            GC.KeepAlive(mousePosInScreenSpace);
        }


        public class InputSinkFactory : DjineeFactory<InputSink>
        {

            internal override InputSink CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new InputSink(native);
            }
        }

        /// <summary>
        /// Lazily created; the second check under the write lock stops racing first callers from
        /// each making a factory.
        /// </summary>
        public static InputSinkFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new InputSinkFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }

        /// <summary>
        /// Native sink handle; zero once released.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        internal InputSink(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases a non-zero handle once and then zeroes it.
        /// </summary>
        ~InputSink()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.InputSink_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static InputSinkFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    }
}
