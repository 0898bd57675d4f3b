/*
 * Exposes a native pylon variant through a wrapper holding its handle, in the same shape as
 * PylonBaseGeneric, with each method a single Djinee call prefixed PylonVariantGeneric_. Returned
 * handles become wrappers, through a type's Factory or through new, and a zero handle maps to
 * null. GC.KeepAlive keeps this and any handle-carrying argument reachable until each call
 * returns. Its type views reach PylonBaseGeneric but have no IsType_ or AsType_ for its own type,
 * and the finalizer releases the handle.
 */
using System;

namespace BradaTo.SDK
{
    public class PylonVariantGeneric
    {
        /// <summary>
        /// Callers must check for null, which comes back when the native lookup gives a zero
        /// handle. name itself must be non-null because its handle is read directly.
        /// </summary>
        public PylonPoint TryGetPylonPointByName(UString name)
        {
            nint _name = name.instance;
            var result = Djinee.PylonVariantGeneric_TryGetPylonPointByName_UString(instance, _name);
            PylonPoint r;
            // The factory's found flag decides what happens to the handle. If found, the handle
            // returned by this call goes straight to PylonPoint_Release; otherwise this call
            // releases nothing.
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = PylonPoint.Factory.Get(out found, result); if (found) Djinee.PylonPoint_Release(result); }
            // These calls follow the native call because, without them, this wrapper or name could
            // be collected once their handles were read. A finalizer could then release a handle
            // Djinee is still using.
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return r;
        }
        /// <summary>
        /// name is a Guid wrapper here, a reference type with an instance handle and not
        /// System.Guid. A null argument throws NullReferenceException at the handle read.
        /// </summary>
        public PylonPoint TryGetPylonPointByID(Guid name)
        {
            nint _name = name.instance;
            var result = Djinee.PylonVariantGeneric_TryGetPylonPointByID_Guid(instance, _name);
            PylonPoint r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = PylonPoint.Factory.Get(out found, result); if (found) Djinee.PylonPoint_Release(result); }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return r;
        }
        /// <summary>
        /// Output only: aimPoints always receives a new array from Array_PylonPoint.Factory.Get(),
        /// and the native call gets that array's handle by reference.
        /// </summary>
        public void GetAllPylonPoints(out Array_PylonPoint aimPoints)
        {
            aimPoints = Array_PylonPoint.Factory.Get();
            nint _aimPoints = aimPoints.instance;
            Djinee.PylonVariantGeneric_GetAllPylonPoints_Array_PylonPoint(instance, ref _aimPoints);
            GC.KeepAlive(this);
            // Keeps the new array from being finalized until the native call has returned.
            GC.KeepAlive(aimPoints);
        }
        /// <summary>
        /// Geometry3D is built with new around the handle instead of being taken from a factory; a
        /// zero handle gives null.
        /// </summary>
        public Geometry3D GetGeometry()
        {
            var result = Djinee.PylonVariantGeneric_GetGeometry(instance);
            Geometry3D r = IntPtr.Zero != result ? new Geometry3D(result) : null;
            GC.KeepAlive(this);
            return r;
        }
        public PylonType GetPylonType()
        {
            var result = Djinee.PylonVariantGeneric_GetPylonType(instance);
            PylonType r = (PylonType)(result);
            GC.KeepAlive(this);
            return r;
        }
        public ObjectID GetObjectID()
        {
            var result = Djinee.PylonVariantGeneric_GetObjectID(instance);
            ObjectID r = IntPtr.Zero != result ? new ObjectID(result) : null;
            GC.KeepAlive(this);
            return r;
        }
        /// <summary>
        /// Same as GetObjectID: a non-zero handle is wrapped with new, otherwise null.
        /// </summary>
        public Guid GetGuid()
        {
            var result = Djinee.PylonVariantGeneric_GetGuid(instance);
            Guid r = IntPtr.Zero != result ? new Guid(result) : null;
            GC.KeepAlive(this);
            return r;
        }
        /// <summary>
        /// A null exporter reaches Djinee as a zero handle; KeepAlive is applied to the exporter
        /// only when one was given.
        /// </summary>
        public void AddToXYHTExport(ExportXYHT exporter)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonVariantGeneric_AddToXYHTExport_ExportXYHT(instance, _exporter);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        public void AddToBewuchsXMLExport(ExportBewuchsXML exporter)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonVariantGeneric_AddToBewuchsXMLExport_ExportBewuchsXML(instance, _exporter);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        public void AddToOBJExport(ExportOBJ exporter, bool absolut)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonVariantGeneric_AddToOBJExport_ExportOBJ_bool(instance, _exporter, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        public void AddToXYZExport(ExportXYZ exporter, bool absolut)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonVariantGeneric_AddToXYZExport_ExportXYZ_bool(instance, _exporter, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        public void AddToShapeExport(ExportShape exporter, bool absolut)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonVariantGeneric_AddToShapeExport_ExportShape_bool(instance, _exporter, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        /// <summary>
        /// The flag from Djinee is returned unchanged; the matching AsType_ handles a zero handle
        /// on its own.
        /// </summary>
        public bool IsType_CompProperties()
        {
            var result = Djinee.PylonVariantGeneric_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompProperties AsType_CompProperties()
        {
            var result = Djinee.PylonVariantGeneric_AsType_CompProperties(instance);
            CompProperties r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = CompProperties.Factory.Get(out found, result); if (found) Djinee.CompProperties_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_DomainObject()
        {
            var result = Djinee.PylonVariantGeneric_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return result;
        }
        public DomainObject AsType_DomainObject()
        {
            var result = Djinee.PylonVariantGeneric_AsType_DomainObject(instance);
            DomainObject r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = DomainObject.Factory.Get(out found, result); if (found) Djinee.DomainObject_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_CompExport()
        {
            var result = Djinee.PylonVariantGeneric_IsType_CompExport(instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompExport AsType_CompExport()
        {
            var result = Djinee.PylonVariantGeneric_AsType_CompExport(instance);
            CompExport r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = CompExport.Factory.Get(out found, result); if (found) Djinee.CompExport_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_SimplePylonBase()
        {
            var result = Djinee.PylonVariantGeneric_IsType_SimplePylonBase(instance);
            GC.KeepAlive(this);
            return result;
        }
        public SimplePylonBase AsType_SimplePylonBase()
        {
            var result = Djinee.PylonVariantGeneric_AsType_SimplePylonBase(instance);
            SimplePylonBase r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = SimplePylonBase.Factory.Get(out found, result); if (found) Djinee.SimplePylonBase_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_PylonBase()
        {
            var result = Djinee.PylonVariantGeneric_IsType_PylonBase(instance);
            GC.KeepAlive(this);
            return result;
        }
        public PylonBase AsType_PylonBase()
        {
            var result = Djinee.PylonVariantGeneric_AsType_PylonBase(instance);
            PylonBase r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = PylonBase.Factory.Get(out found, result); if (found) Djinee.PylonBase_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_PylonBaseGeneric()
        {
            var result = Djinee.PylonVariantGeneric_IsType_PylonBaseGeneric(instance);
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Takes the wrapper from PylonBaseGeneric.Factory. When the factory reports found, the
        /// returned handle is released through PylonBaseGeneric_Release; a zero handle gives null.
        /// </summary>
        public PylonBaseGeneric AsType_PylonBaseGeneric()
        {
            var result = Djinee.PylonVariantGeneric_AsType_PylonBaseGeneric(instance);
            PylonBaseGeneric r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = PylonBaseGeneric.Factory.Get(out found, result); if (found) Djinee.PylonBaseGeneric_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        /// <summary>
        /// One lazily created factory and one lock are shared by every PylonVariantGeneric.
        /// </summary>
        private static PylonVariantGenericFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class PylonVariantGenericFactory : DjineeFactory<PylonVariantGeneric>
        {
            internal override PylonVariantGeneric CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new PylonVariantGeneric(native);
            }
        }
        /// <summary>
        /// Returns the cached factory without locking once it exists. On first use the write lock
        /// is taken and the field rechecked, so threads racing here all get the same single
        /// factory.
        /// </summary>
        public static PylonVariantGenericFactory Factory
        {
            get
            {
                var pi = factoryInstance; // use local variable to avoid another lock 
                if (pi == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) factoryInstance = new PylonVariantGenericFactory();
                    pi = factoryInstance;
                    locker.ExitWriteLock();
                }
                return pi;
            }
        }
        /// <summary>
        /// The handle sent to every Djinee call. The constructor asserts it is non-zero, and the
        /// finalizer resets it to zero after release.
        /// </summary>
        internal nint instance = IntPtr.Zero;
        internal PylonVariantGeneric(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        /// <summary>
        /// Releases the native variant when the wrapper is collected and zeroes the handle, so this
        /// wrapper never releases it twice.
        /// </summary>
        ~PylonVariantGeneric()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.PylonVariantGeneric_Release(this.instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
