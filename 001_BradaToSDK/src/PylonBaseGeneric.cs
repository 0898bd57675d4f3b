/*
 * Wraps a native pylon object, held as a handle in instance, and forwards each call to the
 * matching Djinee function with that handle first. Returned handles become managed wrappers,
 * either built with new or obtained from a type's Factory, and a zero handle becomes null. Each
 * method calls GC.KeepAlive on this and on any argument carrying a handle after the native call.
 * That stops the finalizer from releasing the native object mid-call.
 * PylonBaseGenericFactory.CreateManaged builds wrappers through the internal constructor, and the
 * Factory property creates that factory once, lazily, under a lock.
 */
using System;

namespace BradaTo.SDK
{
    public class PylonBaseGeneric
    {
        /// <summary>
        /// Returns a PylonPoint for the given name, or null when the native lookup yields a zero
        /// handle.
        /// </summary>
        public PylonPoint TryGetPylonPointByName(UString name)
        {
            // name must not be null: its handle is read unchecked, so a null argument throws
            // NullReferenceException before the native call.
            nint _name = name.instance;
            var result = Djinee.PylonBaseGeneric_TryGetPylonPointByName_UString(instance, _name);
            PylonPoint r;
            // A zero handle gives null. Otherwise PylonPoint.Factory.Get supplies the wrapper.
            // When it reports found, the handle returned by this call is released at once through
            // PylonPoint_Release; when it does not, nothing is released here.
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = PylonPoint.Factory.Get(out found, result); if (found) Djinee.PylonPoint_Release(result); }
            // Without this, the GC could collect the wrapper once instance has been read, and the
            // finalizer could release the handle while Djinee still uses it. The next line does
            // the same for name.
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return r;
        }
        public PylonPoint TryGetPylonPointByID(Guid name)
        {
            nint _name = name.instance;
            var result = Djinee.PylonBaseGeneric_TryGetPylonPointByID_Guid(instance, _name);
            PylonPoint r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = PylonPoint.Factory.Get(out found, result); if (found) Djinee.PylonPoint_Release(result); }
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return r;
        }
        /// <summary>
        /// aimPoints is always set to a fresh array from Array_PylonPoint.Factory.Get(), and the
        /// native call receives that array's handle by reference.
        /// </summary>
        public void GetAllPylonPoints(out Array_PylonPoint aimPoints)
        {
            aimPoints = Array_PylonPoint.Factory.Get();
            nint _aimPoints = aimPoints.instance;
            Djinee.PylonBaseGeneric_GetAllPylonPoints_Array_PylonPoint(instance, ref _aimPoints);
            GC.KeepAlive(this);
            GC.KeepAlive(aimPoints);
        }
        /// <summary>
        /// The geometry wrapper is built directly with new around the returned handle rather than
        /// through a factory, and nothing is released here; a zero handle gives null.
        /// </summary>
        public Geometry3D GetGeometry()
        {
            var result = Djinee.PylonBaseGeneric_GetGeometry(instance);
            Geometry3D r = IntPtr.Zero != result ? new Geometry3D(result) : null;
            GC.KeepAlive(this);
            return r;
        }
        /// <summary>
        /// The native result is turned into a PylonType by a plain cast, with no check on its value
        /// here.
        /// </summary>
        public PylonType GetPylonType()
        {
            var result = Djinee.PylonBaseGeneric_GetPylonType(instance);
            PylonType r = (PylonType)(result);
            GC.KeepAlive(this);
            return r;
        }
        public ObjectID GetObjectID()
        {
            var result = Djinee.PylonBaseGeneric_GetObjectID(instance);
            ObjectID r = IntPtr.Zero != result ? new ObjectID(result) : null;
            GC.KeepAlive(this);
            return r;
        }
        public Guid GetGuid()
        {
            var result = Djinee.PylonBaseGeneric_GetGuid(instance);
            Guid r = IntPtr.Zero != result ? new Guid(result) : null;
            GC.KeepAlive(this);
            return r;
        }
        /// <summary>
        /// A null exporter is not rejected; it is sent to the native side as a zero handle, and
        /// KeepAlive on the exporter is then skipped.
        /// </summary>
        public void AddToXYHTExport(ExportXYHT exporter)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonBaseGeneric_AddToXYHTExport_ExportXYHT(instance, _exporter);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        public void AddToBewuchsXMLExport(ExportBewuchsXML exporter)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonBaseGeneric_AddToBewuchsXMLExport_ExportBewuchsXML(instance, _exporter);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        /// <summary>
        /// absolut is forwarded unchanged; the OBJ, XYZ and Shape exports take this flag, the XYHT
        /// and BewuchsXML exports do not.
        /// </summary>
        public void AddToOBJExport(ExportOBJ exporter, bool absolut)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonBaseGeneric_AddToOBJExport_ExportOBJ_bool(instance, _exporter, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        public void AddToXYZExport(ExportXYZ exporter, bool absolut)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonBaseGeneric_AddToXYZExport_ExportXYZ_bool(instance, _exporter, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        public void AddToShapeExport(ExportShape exporter, bool absolut)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonBaseGeneric_AddToShapeExport_ExportShape_bool(instance, _exporter, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        /// <summary>
        /// IsType_ methods return the Djinee flag as is. The AsType_ methods do not rely on them,
        /// because they return null on a zero handle themselves.
        /// </summary>
        public bool IsType_CompProperties()
        {
            var result = Djinee.PylonBaseGeneric_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Each AsType_ pairs the target type's factory with that same type's release function,
        /// here CompProperties.Factory with CompProperties_Release. A mismatched pair would release
        /// a handle through another type's function.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            var result = Djinee.PylonBaseGeneric_AsType_CompProperties(instance);
            CompProperties r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = CompProperties.Factory.Get(out found, result); if (found) Djinee.CompProperties_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_DomainObject()
        {
            var result = Djinee.PylonBaseGeneric_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return result;
        }
        public DomainObject AsType_DomainObject()
        {
            var result = Djinee.PylonBaseGeneric_AsType_DomainObject(instance);
            DomainObject r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = DomainObject.Factory.Get(out found, result); if (found) Djinee.DomainObject_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_CompExport()
        {
            var result = Djinee.PylonBaseGeneric_IsType_CompExport(instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompExport AsType_CompExport()
        {
            var result = Djinee.PylonBaseGeneric_AsType_CompExport(instance);
            CompExport r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = CompExport.Factory.Get(out found, result); if (found) Djinee.CompExport_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_SimplePylonBase()
        {
            var result = Djinee.PylonBaseGeneric_IsType_SimplePylonBase(instance);
            GC.KeepAlive(this);
            return result;
        }
        public SimplePylonBase AsType_SimplePylonBase()
        {
            var result = Djinee.PylonBaseGeneric_AsType_SimplePylonBase(instance);
            SimplePylonBase r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = SimplePylonBase.Factory.Get(out found, result); if (found) Djinee.SimplePylonBase_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_PylonBase()
        {
            var result = Djinee.PylonBaseGeneric_IsType_PylonBase(instance);
            GC.KeepAlive(this);
            return result;
        }
        public PylonBase AsType_PylonBase()
        {
            var result = Djinee.PylonBaseGeneric_AsType_PylonBase(instance);
            PylonBase r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = PylonBase.Factory.Get(out found, result); if (found) Djinee.PylonBase_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_PylonBaseGeneric()
        {
            var result = Djinee.PylonBaseGeneric_IsType_PylonBaseGeneric(instance);
            GC.KeepAlive(this);
            return result;
        }
        public PylonBaseGeneric AsType_PylonBaseGeneric()
        {
            var result = Djinee.PylonBaseGeneric_AsType_PylonBaseGeneric(instance);
            PylonBaseGeneric r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = Factory.Get(out found, result); if (found) Djinee.PylonBaseGeneric_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_PylonVariantGeneric()
        {
            var result = Djinee.PylonBaseGeneric_IsType_PylonVariantGeneric(instance);
            GC.KeepAlive(this);
            return result;
        }
        public PylonVariantGeneric AsType_PylonVariantGeneric()
        {
            var result = Djinee.PylonBaseGeneric_AsType_PylonVariantGeneric(instance);
            PylonVariantGeneric r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = PylonVariantGeneric.Factory.Get(out found, result); if (found) Djinee.PylonVariantGeneric_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        /// <summary>
        /// Static, so one factory and one lock serve all PylonBaseGeneric instances; locker guards
        /// only the factory's creation.
        /// </summary>
        private static PylonBaseGenericFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class PylonBaseGenericFactory : DjineeFactory<PylonBaseGeneric>
        {
            internal override PylonBaseGeneric CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new PylonBaseGeneric(native);
            }
        }
        /// <summary>
        /// Double-checked lazy creation: the field is read unlocked, and only if it is null is the
        /// write lock taken and the field checked again, so racing first calls create at most one
        /// factory.
        /// </summary>
        public static PylonBaseGenericFactory Factory
        {
            get
            {
                var pi = factoryInstance; // use local variable to avoid another lock 
                if (pi == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) factoryInstance = new PylonBaseGenericFactory();
                    pi = factoryInstance;
                    locker.ExitWriteLock();
                }
                return pi;
            }
        }
        internal nint instance = IntPtr.Zero;
        internal PylonBaseGeneric(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        /// <summary>
        /// Releases the native object when the wrapper is collected, then zeroes the handle so this
        /// wrapper never issues the release twice.
        /// </summary>
        ~PylonBaseGeneric()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.PylonBaseGeneric_Release(this.instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
