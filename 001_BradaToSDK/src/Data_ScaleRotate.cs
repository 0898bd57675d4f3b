/*
 * Wraps native scale-and-rotate handles in managed objects, each owning one IntPtr. The nested
 * factory gets one either from eight doubles (three scales, three alpha angles and two translate
 * values) or from a VectorD3 scale, the three alphas and a VectorD2 translate. Both routes send
 * any non-zero handle through the shared Factory.Get. The getters read the same values back: the
 * scale and translate as new vector wrappers, and the alphas as plain doubles.
 */
using System;

namespace BradaTo.SDK {
    public class Data_ScaleRotate {

        public class Data_ScaleRotateFactory : DjineeFactory<Data_ScaleRotate> {
            /// <summary>
            /// Passes the eight doubles unchanged, in the order listed, to the native call. A zero
            /// result gives null and any other handle is wrapped.
            /// </summary>
            public Data_ScaleRotate Get ( double scaleX , double scaleY , double scaleZ , double alphaXY , double alphaXZ , double alphaYZ , double translate_r , double translate_s ) {
                IntPtr nativeRet = Djinee.Data_ScaleRotate_Factory_Get_Float64_Float64_Float64_Float64_Float64_Float64_Float64_Float64( scaleX , scaleY , scaleZ , alphaXY , alphaXZ , alphaYZ , translate_r , translate_s  );
                Data_ScaleRotate managedRet = null;
                if ( IntPtr.Zero != nativeRet ) {
                    bool found = false;
                    managedRet = Data_ScaleRotate.Factory.Get( out found, nativeRet );
                    if ( found ) {
                        Djinee.Data_ScaleRotate_Release( nativeRet );
                    }
                }
                // No GC.KeepAlive is needed here, because every argument is a double copied into
                // the call and no wrapper's handle is passed.
                return managedRet;
            }
            /// <summary>
            /// Same result as the eight-double overload, but the scale and translate arrive as
            /// vector wrappers whose raw handles are passed.
            /// </summary>
            public Data_ScaleRotate Get ( VectorD3 scale , double alphaXY , double alphaXZ , double alphaYZ , VectorD2 translate_rs ) {
                // Both scale and translate_rs must be non-null; reading instance on null throws
                // before the native call.
                IntPtr nativescale = scale.instance;
                IntPtr nativetranslate_rs = translate_rs.instance;
                IntPtr nativeRet = Djinee.Data_ScaleRotate_Factory_Get_VectorD3_Float64_Float64_Float64_VectorD2( nativescale , alphaXY , alphaXZ , alphaYZ , nativetranslate_rs  );
                Data_ScaleRotate managedRet = null;
                if ( IntPtr.Zero != nativeRet ) {
                    bool found = false;
                    managedRet = Data_ScaleRotate.Factory.Get( out found, nativeRet );
                    if ( found ) {
                        Djinee.Data_ScaleRotate_Release( nativeRet );
                    }
                }
                // Keeps both vector wrappers reachable until the native call returns, so their
                // handles are not finalized while it runs.
                GC.KeepAlive(scale);
                GC.KeepAlive(translate_rs);
                return managedRet;
            }
            internal override Data_ScaleRotate CreateManaged ( IntPtr native ) {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_ScaleRotate(native);
            }
        }

        /// <summary>
        /// Each call wraps the returned handle in a new VectorD3, without any factory, and returns
        /// null on a zero handle.
        /// </summary>
        public VectorD3 GetScale () {
            IntPtr nativeRet = Djinee.Data_ScaleRotate_GetScale( instance );
            VectorD3 managedRet = IntPtr.Zero != nativeRet ? new VectorD3( nativeRet ) : null;
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// The double is returned as the native side gives it, with no conversion. The KeepAlive
        /// still matters because the call reads through this wrapper's handle.
        /// </summary>
        public double GetAlphaXY () {
            double nativeRet = Djinee.Data_ScaleRotate_GetAlphaXY( instance );
            double managedRet = nativeRet;
            GC.KeepAlive(this);
            return managedRet;
        }

        public double GetAlphaXZ () {
            double nativeRet = Djinee.Data_ScaleRotate_GetAlphaXZ( instance );
            double managedRet = nativeRet;
            GC.KeepAlive(this);
            return managedRet;
        }

        public double GetAlphaYZ () {
            double nativeRet = Djinee.Data_ScaleRotate_GetAlphaYZ( instance );
            double managedRet = nativeRet;
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// Returns the two translate values as a new VectorD2 on every call, or null on a zero
        /// handle.
        /// </summary>
        public VectorD2 GetTranslate_RS () {
            IntPtr nativeRet = Djinee.Data_ScaleRotate_GetTranslate_RS( instance );
            VectorD2 managedRet = IntPtr.Zero != nativeRet ? new VectorD2( nativeRet ) : null;
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// The single factory is created lazily. The write lock is entered only while it is null,
        /// and the null check is repeated inside.
        /// </summary>
        public static Data_ScaleRotateFactory Factory {
            get {
                Data_ScaleRotateFactory inst = factoryInstance;
                if ( null == inst) {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) {
                        factoryInstance = new Data_ScaleRotateFactory();
                    }
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        /// <summary>
        /// Native handle owned by this wrapper, set non-zero by the constructor.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal Data_ScaleRotate ( IntPtr native ) {
            ILog.Assert( IntPtr.Zero != native );
            instance = native;
        }
        /// <summary>
        /// Releases a non-zero handle once and zeroes it, so it is never released twice.
        /// </summary>
        ~Data_ScaleRotate () {
            if ( IntPtr.Zero != instance ) {
                Djinee.Data_ScaleRotate_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        private static Data_ScaleRotateFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
