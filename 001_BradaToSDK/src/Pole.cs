/*
 * Wraps a native pole, giving lookups of its pylon points and pole suspension points by name, id,
 * phase or pylon point, plus its geometry, position and pylon. Each method passes the held handle
 * to a Djinee call. Reference-type results go through their singleton factory and its mustRelease
 * flag, while geometry, position and arrays are built directly, and a zero handle returns null.
 * Methods with out parameters first create the output object through its factory and pass its
 * handle by reference. Poles come from the nested factory, and the finalizer releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK {

    public class Pole
    {
        /// <summary>
        /// Looks up a point by name, and the same pattern covers the id and phase lookups below: a
        /// zero handle gives null, otherwise PylonPoint.Factory wraps the handle and may ask for it
        /// to be released.
        /// </summary>
        public PylonPoint TryGetPointByName(UString name)
        {
            // name is read without a null check and must be non-null.
            nint nameNative = name.instance;
            nint returnNative = Djinee.Pole_TryGetPointByName_UString(instance, nameNative);

            PylonPoint returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = PylonPoint.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.PylonPoint_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return returnValue;
        }
        public PylonPoint TryGetPointByID(Guid id)
        {
            nint idNative = id.instance;
            nint returnNative = Djinee.Pole_TryGetPointByID_Guid(instance, idNative);

            PylonPoint returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = PylonPoint.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.PylonPoint_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            return returnValue;
        }
        public PylonPoint TryGetPointByPhase(int phase)
        {
            // phase is sent to native code unchanged as a 32-bit integer, with no range check
            // here.
            nint returnNative = Djinee.Pole_TryGetPointByPhase_Int32(instance, phase);

            PylonPoint returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = PylonPoint.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.PylonPoint_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        public void GetAllPoints(out Array_PylonPoint aimPoints)
        {
            // A new array is made through its factory before the call, and its handle is passed by
            // reference, so the caller receives the object created here.
            aimPoints = Array_PylonPoint.Factory.Get();
            nint aimPointsNative = aimPoints.instance;
            Djinee.Pole_GetAllPoints_Array_PylonPoint(instance, ref aimPointsNative);

            GC.KeepAlive(this);
            // The output array is kept alive across the call, because native code holds only its
            // raw handle while the call runs.
            GC.KeepAlive(aimPoints);
        }
        public Geometry3D GetLocalGeometry(out MatrixD44 modelTForm)
        {
            // The matrix is created first and its handle is passed by reference, while the
            // geometry that comes back is wrapped directly, with zero giving null.
            modelTForm = MatrixD44.Factory.Get();
            nint modelTFormNative = modelTForm.instance;
            nint returnNative = Djinee.Pole_GetLocalGeometry_MatrixD44(instance, ref modelTFormNative);

            var returnValue = nint.Zero != returnNative ? new Geometry3D(returnNative) : null;
            GC.KeepAlive(this);
            GC.KeepAlive(modelTForm);
            return returnValue;
        }
        public PointD3 GetPosition3D()
        {
            nint returnNative = Djinee.Pole_GetPosition3D(instance);

            // The position is wrapped directly from the handle, with no factory step, and a zero
            // handle gives null.
            var returnValue = nint.Zero != returnNative ? new PointD3(returnNative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }
        public void AddSuspensionPoint(PoleSuspensionPoint sp)
        {
            // A null suspension point is sent as a zero handle.
            nint spNative = sp != null ? sp.instance : nint.Zero;
            Djinee.Pole_AddSuspensionPoint_PoleSuspensionPoint(instance, spNative);

            GC.KeepAlive(this);
            GC.KeepAlive(sp);
        }
        public PoleSuspensionPoint TryGetSuspensionPointByName(out UString name)
        {
            // name is an out parameter: a new UString from its factory is created here and passed
            // by reference, so the caller gets that object and passes no name in.
            name = UString.Factory.Get();
            nint nameNative = name.instance;
            nint returnNative = Djinee.Pole_TryGetSuspensionPointByName_UString(instance, ref nameNative);

            PoleSuspensionPoint returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = PoleSuspensionPoint.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.PoleSuspensionPoint_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return returnValue;
        }
        public PoleSuspensionPoint TryGetSuspensionPointByPhase(int phase)
        {
            // phase goes to native code unchanged, and a zero result returns null.
            nint returnNative = Djinee.Pole_TryGetSuspensionPointByPhase_Int32(instance, phase);

            PoleSuspensionPoint returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = PoleSuspensionPoint.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.PoleSuspensionPoint_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        public PoleSuspensionPoint TryGetSuspensionPointByID(Guid id)
        {
            nint idNative = id.instance;
            nint returnNative = Djinee.Pole_TryGetSuspensionPointByID_Guid(instance, idNative);

            PoleSuspensionPoint returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = PoleSuspensionPoint.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.PoleSuspensionPoint_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            return returnValue;
        }
        public PoleSuspensionPoint TryGetSuspensionPointByPylonPoint(PylonPoint pp)
        {
            // A null pp is sent as a zero handle, and pp is kept alive until the call returns.
            nint ppNative = pp != null ? pp.instance : nint.Zero;
            nint returnNative = Djinee.Pole_TryGetSuspensionPointByPylonPoint_PylonPoint(instance, ppNative);

            PoleSuspensionPoint returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = PoleSuspensionPoint.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.PoleSuspensionPoint_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(pp);
            return returnValue;
        }
        public Array_PoleSuspensionPoint GetAllSuspensionPoints()
        {
            nint returnNative = Djinee.Pole_GetAllSuspensionPoints(instance);

            // The array is wrapped directly from the returned handle, not through a factory.
            var returnValue = nint.Zero != returnNative ? new Array_PoleSuspensionPoint(returnNative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }
        public PylonBase TryGetPylon()
        {
            nint returnNative = Djinee.Pole_TryGetPylon(instance);

            PylonBase returnValue = null;
            if (nint.Zero != returnNative)
            {
                // When mustRelease is set, the pylon handle is released here before the wrapper is
                // returned.
                returnValue = PylonBase.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.PylonBase_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        public ObjectID GetObjectID()
        {
            nint returnNative = Djinee.Pole_GetObjectID(instance);

            var returnValue = nint.Zero != returnNative ? new ObjectID(returnNative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }
        public Guid GetGuid()
        {
            nint returnNative = Djinee.Pole_GetGuid(instance);

            var returnValue = nint.Zero != returnNative ? new Guid(returnNative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }
        public bool IsType_CompProperties()
        {
            bool returnNative = Djinee.Pole_IsType_CompProperties(instance);

            var returnValue = returnNative;
            GC.KeepAlive(this);
            return returnValue;
        }
        public CompProperties AsType_CompProperties()
        {
            nint returnNative = Djinee.Pole_AsType_CompProperties(instance);

            CompProperties returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = CompProperties.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.CompProperties_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        public bool IsType_DomainObject()
        {
            bool returnNative = Djinee.Pole_IsType_DomainObject(instance);

            var returnValue = returnNative;
            GC.KeepAlive(this);
            return returnValue;
        }
        public DomainObject AsType_DomainObject()
        {
            nint returnNative = Djinee.Pole_AsType_DomainObject(instance);

            DomainObject returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = DomainObject.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.DomainObject_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Uses lazy creation like the other wrappers, but the first check is a plain read of the
        /// field. The write lock and the second null check still ensure that the first caller
        /// stores one PoleFactory and later callers reuse it.
        /// </summary>
        public static PoleFactory Factory
        {
            get
            {
                var result = factoryInstance;
                if (result is null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance is null)
                    {
                        factoryInstance = new PoleFactory();
                    }
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }
        private static PoleFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class PoleFactory : DjineeFactory<Pole>
        {
            /// <summary>
            /// rotation is passed as a double. position, id and name are read without null checks
            /// and must be non-null, while pylon may be null and is then sent as zero.
            /// </summary>
            public Pole Get(PointD3 position, double rotation, Guid id, PylonBase pylon, UString name)
            {
                nint positionNative = position.instance;
                nint idNative = id.instance;
                nint pylonNative = pylon != null ? pylon.instance : nint.Zero;
                nint nameNative = name.instance;
                nint returnNative = Djinee.Pole_Factory_Get_PointD3_Float64_Guid_PylonBase_UString(positionNative, rotation, idNative, pylonNative, nameNative);

                Pole returnValue = null;
                if (nint.Zero != returnNative)
                {
                    returnValue = Pole.Factory.Get(out bool mustRelease, returnNative);
                    if (mustRelease)
                    {
                        Djinee.Pole_Release(returnNative);
                    }
                }
                // All four reference arguments are held until the native call has returned.
                GC.KeepAlive(position);
                GC.KeepAlive(id);
                GC.KeepAlive(pylon);
                GC.KeepAlive(name);
                return returnValue;
            }
            /// <summary>
            /// Used by the base factory to wrap a handle. It requires a non-zero handle and always
            /// creates a new Pole.
            /// </summary>
            internal override Pole CreateManaged(nint native)
            {
                ILog.Assert(nint.Zero != native);
                return new Pole(native);
            }
        }

        /// <summary>
        /// The native handle this wrapper holds, which is zero only after the finalizer has run.
        /// </summary>
        internal nint instance = nint.Zero;

        internal Pole(nint native)
        {
            ILog.Assert(nint.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the held handle once and clears it, which marks the wrapper as released.
        /// </summary>
        ~Pole()
        {
            if (nint.Zero != instance) {
                Djinee.Pole_Release(instance);
                instance = nint.Zero;
            }
        }
    }
}
