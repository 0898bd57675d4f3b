/*
 * Wraps the native application object. The static GetSingleton fetches it, and instance methods
 * show the main window, get or set the KorFin project, get or set the color theme, and attach or
 * detach OnRequest callbacks. Each method passes instance to a Djinee call and then calls
 * GC.KeepAlive, so the finalizer cannot release the handle mid-call. Native pointers returned to
 * managed code go through lazily created factories, and a pointer is released when its factory
 * reports isManagedInstance.
 */
using System;

namespace BradaTo.SDK
{
    public class BagelApp
    {
        internal BagelApp(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~BagelApp()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.BagelApp_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        internal IntPtr instance = IntPtr.Zero;

        public event BagelCallback OnRequest
        {
            add
            {
                // BagelMap.Create makes a native handler for the delegate; after the native event
                // appends it, the local reference to that handle is released.
                IntPtr handle = BagelMap.Create(value);
                Djinee.BagelApp_OnRequest_Append_DjineeBagelHandler(instance, handle);
                Djinee.BagelHandler_Release(handle);
            }
            remove
            {
                // Removal looks up the handle BagelMap holds for this delegate; if the lookup
                // gives a zero handle, no native removal is made.
                IntPtr handle = BagelMap.TryGetHandler(value);
                if (IntPtr.Zero != handle)
                {
                     Djinee.BagelApp_OnRequest_Remove_DjineeBagelHandler(instance, handle);
                }
            }
        }
        /// <summary>
        /// The singletone instance of type <c>BagelApp</c>.
        /// </summary>
        public static BagelApp GetSingleton()
        {
            // Being static, this method has no instance to keep alive; a zero pointer from native
            // code gives null.
            IntPtr native = Djinee.BagelApp_GetSingleton();
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var app = Factory.Get(out isManagedInstance, native);
            if (isManagedInstance)
                Djinee.BagelApp_Release(native);
            return app;
        }
        /// <summary>
        /// Shows main window
        /// </summary>
        public void ShowMainWindow()
        {
            Djinee.BagelApp_ShowMainWindow(instance);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Returns the pointer to the KorFin Project
        /// </summary>
        public KorFinProject TryGetKorFinProject()
        {
            IntPtr native = Djinee.BagelApp_TryGetKorFinProject(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var project = KorFinProject.Factory.Get(out isManagedInstance, native);
            if (isManagedInstance)
                Djinee.KorFinProject_Release(native);

            GC.KeepAlive(this);
            return project;
        }
        /// <summary>
        /// Pass the ownership of the KorFin Project
        /// </summary>
        public void SetKorFinProject(KorFinProject korfinProject)
        {
            // A null project is sent as a zero pointer; a non-null project is kept alive until the
            // native call returns.
            IntPtr korfinProject_native = (korfinProject == null ? IntPtr.Zero : korfinProject.instance);

            Djinee.BagelApp_SetKorFinProject_KorFinProject(instance, korfinProject_native);
            GC.KeepAlive(this);
            if (korfinProject != null)
                GC.KeepAlive(korfinProject);
        }
        /// <summary>
        /// Return color theme that should be used in javascript based ui.
        /// </summary>
        public AppColorTheme GetColorTheme()
        {
            int val = Djinee.BagelApp_GetColorTheme(instance);
            // The integer is cast to AppColorTheme with no range check, so a value that matches no
            // member is still returned as that enum.
            AppColorTheme result = (AppColorTheme)val;
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Turn on color theme that should be used in javascript based ui.
        /// </summary>
        public void SetColorTheme(AppColorTheme colorTheme)
        {
            // The enum is sent to native code as its underlying integer value.
            int colorTheme_native = (int)(colorTheme);

            Djinee.BagelApp_SetColorTheme_AppColorTheme(instance, colorTheme_native);
            GC.KeepAlive(this);
        }

        public static BagelAppFactory Factory
        {
            get
            {
                // Double-checked creation: the unlocked read serves every call after the first,
                // and the recheck under the write lock keeps racing threads to a single factory.
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new BagelAppFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static BagelAppFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class BagelAppFactory : DjineeFactory<BagelApp>
        {
            internal override BagelApp CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BagelApp(native);
            }
        }
    }
}
