/*
 * Wraps a native wall that the factory builds from a 3D polyline plus a width, height and depth.
 * SetFoundationParameters passes an additional foundation width and a foundation height to native
 * code. TryGetWiderlager and TryGetFoundation return PetNode wrappers, or null when native code
 * returns zero. The finalizer releases the handle.
 */
using System;

namespace BradaTo.SDK {
    public class Wall
    {
        public PetNode TryGetWiderlager()
        {
            IntPtr __result0 = (Djinee.Wall_TryGetWiderlager((this.instance)));
            PetNode __ret;
            if (System.IntPtr.Zero == __result0) { __ret  = null; }
            else {
                bool alreadyExists_20 = false;
                // An existing PetNode wrapper for the same pointer is reused and the extra
                // reference released. TryGetFoundation follows the same rule.
                __ret  = PetNode.Factory.Get(out alreadyExists_20, __result0);
                if (alreadyExists_20) { Djinee.PetNode_Release(__result0); }
            }
            System.GC.KeepAlive(this);
            return __ret;
        }
        public void SetFoundationParameters(double foundationAdditionalWidth, double foundationHeight)
        {
            // No range check is made here; both values go to native code as given.
            Djinee.Wall_SetFoundationParameters_Float64_Float64((this.instance), foundationAdditionalWidth, foundationHeight);
            System.GC.KeepAlive(this);
        }
        public PetNode TryGetFoundation()
        {
            IntPtr __result0 = (Djinee.Wall_TryGetFoundation((this.instance)));
            PetNode __ret;
            if (System.IntPtr.Zero == __result0) { __ret  = null; }
            else {
                bool alreadyExists_21 = false;
                __ret  = PetNode.Factory.Get(out alreadyExists_21, __result0);
                if (alreadyExists_21) { Djinee.PetNode_Release(__result0); }
            }
            System.GC.KeepAlive(this);
            return __ret;
        }
        /// <summary>
        /// Native handle owned by this wrapper. It is zeroed by the finalizer after release.
        /// </summary>
        internal IntPtr instance = System.IntPtr.Zero;
        internal Wall(IntPtr native)
        {
            ILog.Assert((System.IntPtr.Zero != native));
            this.instance = native;
        }

        private static WallFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class WallFactory : DjineeFactory<Wall>
        {
            public Wall Get(Polyline3D polyline, double width, double height, double depth)
            {
                // polyline is required, so null throws NullReferenceException here. The three
                // dimensions are forwarded without checks.
                IntPtr polylineAsIntPtr = (polyline).instance;
                IntPtr __result0 = (Djinee.Wall_Factory_Get_Polyline3D_Float64_Float64_Float64(polylineAsIntPtr, width, height, depth));
                Wall __ret;
                if (System.IntPtr.Zero == __result0) { __ret  = null; }
                else {
                    bool alreadyExists_22 = false;
                    __ret  = Wall.Factory.Get(out alreadyExists_22, __result0);
                    // When a Wall wrapper for this pointer already exists, it is returned and this
                    // call's reference is released.
                    if (alreadyExists_22) { Djinee.Wall_Release(__result0); }
                }
                System.GC.KeepAlive((Polyline3D)polyline);
                return __ret;
            }

            internal override Wall CreateManaged(IntPtr native) {
                ILog.Assert((System.IntPtr.Zero != native));
                return new Wall(native);
            }
        }

        /// <summary>
        /// Double-checked lazy creation under the write lock, so one WallFactory is shared.
        /// </summary>
        public static WallFactory Factory { get {
            var instance = factoryInstance;
            if (instance == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null) {
                    factoryInstance = new WallFactory();
                    
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } }

        ~Wall() {
            // Releases a nonzero handle once and zeroes it.
            if (System.IntPtr.Zero != instance) {
                Djinee.Wall_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

    }
}
