/*
 * Wraps a native 3D camera model. It covers property-change subscription, saving to a stream,
 * field of view, near and far planes, scaling and delay, the view, projection and screen matrices,
 * and mouse-driven move, zoom and orbit gestures. Every instance method passes instance and the
 * handles of its arguments to a Djinee call, then keeps this and those arguments alive until the
 * call returns. Cameras come from the nested factory, either from Get with no arguments or by
 * loading from a stream with TryLoad. The gesture methods keep no managed state between calls, so
 * any rule on their order belongs to the native camera.
 */
using System;

namespace BradaTo.SDK
{
    public class D3CameraMDL
    {
        /// <summary>
        /// Each subscribed delegate is wrapped in a native handler by PropertyChangedMap before
        /// being appended to the native event.
        /// </summary>
        public event PropertyChangedCallback OnPropertyChanged
        {
            add
            {
                var handler = PropertyChangedMap.Create(value);
                Djinee.D3CameraMDL_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, handler);
                // Drops the reference returned by Create only after the append, so the native
                // event is left holding the handler and this code keeps no reference of its own.
                Djinee.PropertyChangedHandler_Release(handler);
            }
            remove
            {
                // Looks up the native handler made for this delegate; a zero result skips the
                // removal call, so removing an unknown delegate does nothing.
                var handler = PropertyChangedMap.TryGetHandler(value);
                if (IntPtr.Zero != handler)
                    Djinee.D3CameraMDL_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, handler);
            }
        }

        /// <summary>
        /// A null stream is passed as a zero handle instead of throwing; the bool from the native
        /// save is returned as is.
        /// </summary>
        public bool TrySave(Stream saveStream)
        {
            var saveStream_ptr = saveStream != null ? saveStream.instance : IntPtr.Zero;
            var ret = Djinee.D3CameraMDL_TrySave_Stream(instance, saveStream_ptr);
            GC.KeepAlive(this);
            if (saveStream != null) { GC.KeepAlive(saveStream); }
            return ret;
        }

        /// <summary>
        /// This getter and the setters and getters down to SetDelay are plain pass-throughs with no
        /// range checks on the managed side, so any limits on these values are left to the native
        /// camera.
        /// </summary>
        public double GetFieldsOfView()
        {
            var ret = Djinee.D3CameraMDL_GetFieldsOfView(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public void SetFieldsOfView(double newFoV)
        {
            Djinee.D3CameraMDL_SetFieldsOfView_Float64(instance, newFoV);
            GC.KeepAlive(this);
        }

        public double GetZNear()
        {
            var ret = Djinee.D3CameraMDL_GetZNear(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public void SetZNear(double newZNear)
        {
            Djinee.D3CameraMDL_SetZNear_Float64(instance, newZNear);
            GC.KeepAlive(this);
        }

        public double GetZFar()
        {
            var ret = Djinee.D3CameraMDL_GetZFar(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public void SetZFar(double newZFar)
        {
            Djinee.D3CameraMDL_SetZFar_Float64(instance, newZFar);
            GC.KeepAlive(this);
        }

        public double GetScalingFactor()
        {
            var ret = Djinee.D3CameraMDL_GetScalingFactor(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public void SetScalingFactor(double newScalingFactor)
        {
            Djinee.D3CameraMDL_SetScalingFactor_Float64(instance, newScalingFactor);
            GC.KeepAlive(this);
        }

        public double GetDelay()
        {
            var ret = Djinee.D3CameraMDL_GetDelay(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public void SetDelay(double newDelay)
        {
            Djinee.D3CameraMDL_SetDelay_Float64(instance, newDelay);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Wraps the returned handle directly in a new MatrixD44 instead of going through a
        /// factory, so each call yields a separate wrapper; a zero handle gives null. The
        /// projection and screen getters work the same way.
        /// </summary>
        public MatrixD44 GetViewTransform()
        {
            var ret_native = Djinee.D3CameraMDL_GetViewTransform(instance);
            var ret = IntPtr.Zero != ret_native ? new MatrixD44(ret_native) : null;
            GC.KeepAlive(this);
            return ret;
        }

        public MatrixD44 GetProjectionTransform()
        {
            var ret_native = Djinee.D3CameraMDL_GetProjectionTransform(instance);
            var ret = IntPtr.Zero != ret_native ? new MatrixD44(ret_native) : null;
            GC.KeepAlive(this);
            return ret;
        }

        public MatrixD44 GetScreenTransform()
        {
            var ret_native = Djinee.D3CameraMDL_GetScreenTransform(instance);
            var ret = IntPtr.Zero != ret_native ? new MatrixD44(ret_native) : null;
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsInMotion()
        {
            var ret = Djinee.D3CameraMDL_IsInMotion(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Takes the display size in width, height order, unlike WPFDisplay.ChangeSize, which takes
        /// height first.
        /// </summary>
        public void UpdateDisplay(double width, double height)
        {
            Djinee.D3CameraMDL_UpdateDisplay_Float64_Float64(instance, width, height);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// bbox must not be null, because its handle is read directly; a null argument throws
        /// NullReferenceException before any native call.
        /// </summary>
        public void FocusBBox(BBox3D bbox)
        {
            var bbox_ptr = bbox.instance;
            Djinee.D3CameraMDL_FocusBBox_BBox3D(instance, bbox_ptr);
            GC.KeepAlive(this);
            GC.KeepAlive(bbox);
        }

        /// <summary>
        /// The origin and both direction vectors are required for the same reason, and all three
        /// are kept alive until the native call returns.
        /// </summary>
        public void FocusQuad3D(PointD3 origin, VectorD3 xDirection, VectorD3 yDirection)
        {
            var origin_ptr = origin.instance;
            var xDirection_ptr = xDirection.instance;
            var yDirection_ptr = yDirection.instance;
            Djinee.D3CameraMDL_FocusQuad3D_PointD3_VectorD3_VectorD3(instance, origin_ptr, xDirection_ptr, yDirection_ptr);
            GC.KeepAlive(this);
            GC.KeepAlive(origin);
            GC.KeepAlive(xDirection);
            GC.KeepAlive(yDirection);
        }

        /// <summary>
        /// Starts a drag with the screen position and the world point under it. HandleMove then
        /// passes each new mouse position, and EndMove closes the drag; none of the three stores
        /// anything in this wrapper.
        /// </summary>
        public void InitMove(PointD2 mouseInScreen, PointD3 intersectionInWorld)
        {
            var mouseInScreen_ptr = mouseInScreen.instance;
            var intersectionInWorld_ptr = intersectionInWorld.instance;
            Djinee.D3CameraMDL_InitMove_PointD2_PointD3(instance, mouseInScreen_ptr, intersectionInWorld_ptr);
            GC.KeepAlive(this);
            GC.KeepAlive(mouseInScreen);
            GC.KeepAlive(intersectionInWorld);
        }

        public void HandleMove(PointD2 newMousePos)
        {
            var newMousePos_ptr = newMousePos.instance;
            Djinee.D3CameraMDL_HandleMove_PointD2(instance, newMousePos_ptr);
            GC.KeepAlive(this);
            GC.KeepAlive(newMousePos);
        }

        public void EndMove()
        {
            Djinee.D3CameraMDL_EndMove(instance);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Passes the wheel delta together with the mouse position and the world point it refers
        /// to; the zoom itself is computed natively.
        /// </summary>
        public void HandleZoom(PointD2 newMousePos, double zoomDelta, PointD3 intersectionInWorld)
        {
            var newMousePos_ptr = newMousePos.instance;
            var intersectionInWorld_ptr = intersectionInWorld.instance;
            Djinee.D3CameraMDL_HandleZoom_PointD2_Float64_PointD3(instance, newMousePos_ptr, zoomDelta, intersectionInWorld_ptr);
            GC.KeepAlive(this);
            GC.KeepAlive(newMousePos);
            GC.KeepAlive(intersectionInWorld);
        }

        /// <summary>
        /// InitOrbiting, HandleOrbiting and EndOrbiting follow the same three-step pattern as the
        /// move calls, with centerInWorld given as the world point at the start.
        /// </summary>
        public void InitOrbiting(PointD2 mouseInScreen, PointD3 centerInWorld)
        {
            var mouseInScreen_ptr = mouseInScreen.instance;
            var centerInWorld_ptr = centerInWorld.instance;
            Djinee.D3CameraMDL_InitOrbiting_PointD2_PointD3(instance, mouseInScreen_ptr, centerInWorld_ptr);
            GC.KeepAlive(this);
            GC.KeepAlive(mouseInScreen);
            GC.KeepAlive(centerInWorld);
        }

        public void HandleOrbiting(PointD2 newMouseInScreen)
        {
            var newMouseInScreen_ptr = newMouseInScreen.instance;
            Djinee.D3CameraMDL_HandleOrbiting_PointD2(instance, newMouseInScreen_ptr);
            GC.KeepAlive(this);
            GC.KeepAlive(newMouseInScreen);
        }

        public void EndOrbiting()
        {
            Djinee.D3CameraMDL_EndOrbiting(instance);
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Adds the two native creation paths on top of DjineeFactory. Both use the same null and
        /// found handling as the other wrappers.
        /// </summary>
        public class D3CameraMDLFactory : DjineeFactory<D3CameraMDL>
        {
            /// <summary>
            /// Calls the native factory with no arguments. When a wrapper for the result already
            /// exists, the extra reference from this call is released.
            /// </summary>
            public D3CameraMDL Get()
            {
                var ret_native = Djinee.D3CameraMDL_Factory_Get();
                D3CameraMDL ret;
                if (IntPtr.Zero == ret_native)
                    ret = null;
                else
                {
                    bool found;
                    ret = D3CameraMDL.Factory.Get(out found, ret_native);
                    if (found)
                    {
                        Djinee.D3CameraMDL_Release(ret_native);
                    }
                }
                return ret;
            }

            /// <summary>
            /// A null stream is passed as a zero handle, and a zero handle from the native load
            /// gives null. Only the stream is kept alive, because no handle of the factory itself
            /// is passed.
            /// </summary>
            public D3CameraMDL TryLoad(Stream loadStream)
            {
                var loadStream_ptr = loadStream != null ? loadStream.instance : IntPtr.Zero;
                var ret_native = Djinee.D3CameraMDL_Factory_TryLoad_Stream(loadStream_ptr);
                D3CameraMDL ret;
                if (IntPtr.Zero == ret_native)
                    ret = null;
                else
                {
                    bool found;
                    ret = D3CameraMDL.Factory.Get(out found, ret_native);
                    if (found)
                    {
                        Djinee.D3CameraMDL_Release(ret_native);
                    }
                }
                if (loadStream != null) { GC.KeepAlive(loadStream); }
                return ret;
            }

            internal override D3CameraMDL CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new D3CameraMDL(native);
            }
        }

        /// <summary>
        /// Lazily created, with the same second check under the write lock as the other wrappers'
        /// factories.
        /// </summary>
        public static D3CameraMDLFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new D3CameraMDLFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }

        /// <summary>
        /// Native camera handle; zero after the finalizer has released it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        internal D3CameraMDL(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases a non-zero handle once and clears it, so it is never released twice.
        /// </summary>
        ~D3CameraMDL()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.D3CameraMDL_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static D3CameraMDLFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    }
}
