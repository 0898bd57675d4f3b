/*
 * Wraps a native pylon basement by handle, using the same calling pattern as PylonBaseGeneric but
 * with Djinee functions prefixed PylonBasement_. Returned handles become wrappers or null, and
 * GC.KeepAlive holds this reachable across every native call. There are no pylon point lookups,
 * and the type views include SimplePylonBaseGeneric instead of PylonBase and the generic pylon
 * types. PylonBasementFactory, created once by the Factory property, builds the wrappers, and the
 * finalizer releases the handle.
 */
using System;

namespace BradaTo.SDK
{
    public class PylonBasement
    {
        /// <summary>
        /// GetGeometry, GetObjectID and GetGuid each wrap a non-zero handle directly with new,
        /// skipping any factory, and return null for zero; nothing is released on this path.
        /// </summary>
        public Geometry3D GetGeometry()
        {
            var result = Djinee.PylonBasement_GetGeometry(instance);
            Geometry3D r = IntPtr.Zero != result ? new Geometry3D(result) : null;
            GC.KeepAlive(this);
            return r;
        }
        /// <summary>
        /// Plain cast of the native result to PylonType, with no check on its value here.
        /// </summary>
        public PylonType GetPylonType()
        {
            var result = Djinee.PylonBasement_GetPylonType(instance);
            PylonType r = (PylonType)(result);
            GC.KeepAlive(this);
            return r;
        }
        public ObjectID GetObjectID()
        {
            var result = Djinee.PylonBasement_GetObjectID(instance);
            ObjectID r = IntPtr.Zero != result ? new ObjectID(result) : null;
            GC.KeepAlive(this);
            return r;
        }
        public Guid GetGuid()
        {
            var result = Djinee.PylonBasement_GetGuid(instance);
            Guid r = IntPtr.Zero != result ? new Guid(result) : null;
            GC.KeepAlive(this);
            return r;
        }
        /// <summary>
        /// A null exporter is sent as a zero handle instead of being rejected, and the native side
        /// decides what that means. KeepAlive on the exporter is skipped in that case.
        /// </summary>
        public void AddToXYHTExport(ExportXYHT exporter)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonBasement_AddToXYHTExport_ExportXYHT(instance, _exporter);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        public void AddToBewuchsXMLExport(ExportBewuchsXML exporter)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonBasement_AddToBewuchsXMLExport_ExportBewuchsXML(instance, _exporter);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        /// <summary>
        /// absolut is passed through unchanged; only the OBJ, XYZ and Shape exports take it.
        /// </summary>
        public void AddToOBJExport(ExportOBJ exporter, bool absolut)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonBasement_AddToOBJExport_ExportOBJ_bool(instance, _exporter, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        public void AddToXYZExport(ExportXYZ exporter, bool absolut)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonBasement_AddToXYZExport_ExportXYZ_bool(instance, _exporter, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        public void AddToShapeExport(ExportShape exporter, bool absolut)
        {
            nint _exporter = (exporter != null) ? exporter.instance : IntPtr.Zero;
            Djinee.PylonBasement_AddToShapeExport_ExportShape_bool(instance, _exporter, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }
        /// <summary>
        /// Returns the native flag unchanged. The AsType_ counterpart can be called without
        /// checking this first, since it returns null for a zero handle.
        /// </summary>
        public bool IsType_CompProperties()
        {
            var result = Djinee.PylonBasement_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// When CompProperties.Factory reports found, the handle returned by this call is released
        /// at once through CompProperties_Release. When it does not, no release happens here.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            var result = Djinee.PylonBasement_AsType_CompProperties(instance);
            CompProperties r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = CompProperties.Factory.Get(out found, result); if (found) Djinee.CompProperties_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_DomainObject()
        {
            var result = Djinee.PylonBasement_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return result;
        }
        public DomainObject AsType_DomainObject()
        {
            var result = Djinee.PylonBasement_AsType_DomainObject(instance);
            DomainObject r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = DomainObject.Factory.Get(out found, result); if (found) Djinee.DomainObject_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_CompExport()
        {
            var result = Djinee.PylonBasement_IsType_CompExport(instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompExport AsType_CompExport()
        {
            var result = Djinee.PylonBasement_AsType_CompExport(instance);
            CompExport r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = CompExport.Factory.Get(out found, result); if (found) Djinee.CompExport_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_SimplePylonBase()
        {
            var result = Djinee.PylonBasement_IsType_SimplePylonBase(instance);
            GC.KeepAlive(this);
            return result;
        }
        public SimplePylonBase AsType_SimplePylonBase()
        {
            var result = Djinee.PylonBasement_AsType_SimplePylonBase(instance);
            SimplePylonBase r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = SimplePylonBase.Factory.Get(out found, result); if (found) Djinee.SimplePylonBase_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        public bool IsType_SimplePylonBaseGeneric()
        {
            var result = Djinee.PylonBasement_IsType_SimplePylonBaseGeneric(instance);
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Pairs SimplePylonBaseGeneric.Factory with SimplePylonBaseGeneric_Release. Every AsType_
        /// must use the factory and release function of one and the same type.
        /// </summary>
        public SimplePylonBaseGeneric AsType_SimplePylonBaseGeneric()
        {
            var result = Djinee.PylonBasement_AsType_SimplePylonBaseGeneric(instance);
            SimplePylonBaseGeneric r;
            if (IntPtr.Zero == result) r = null;
            else { var found = false; r = SimplePylonBaseGeneric.Factory.Get(out found, result); if (found) Djinee.SimplePylonBaseGeneric_Release(result); }
            GC.KeepAlive(this);
            return r;
        }
        /// <summary>
        /// Static, so one factory and one lock serve every PylonBasement; the lock is used only
        /// while the factory is first created.
        /// </summary>
        private static PylonBasementFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class PylonBasementFactory : DjineeFactory<PylonBasement>
        {
            internal override PylonBasement CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new PylonBasement(native);
            }
        }
        /// <summary>
        /// An unlocked read returns the factory once it exists. Otherwise the write lock is taken
        /// and the field rechecked, so concurrent first calls still create at most one factory.
        /// </summary>
        public static PylonBasementFactory Factory
        {
            get
            {
                var pi = factoryInstance; // use local variable to avoid another lock 
                if (pi == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) factoryInstance = new PylonBasementFactory();
                    pi = factoryInstance;
                    locker.ExitWriteLock();
                }
                return pi;
            }
        }
        internal nint instance = IntPtr.Zero;
        /// <summary>
        /// Internal, so wrappers are made inside the assembly, as CreateManaged does; ILog.Assert
        /// flags a zero handle.
        /// </summary>
        internal PylonBasement(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        /// <summary>
        /// Runs when the wrapper is collected. It releases the native object and sets instance to
        /// zero, so the release is not issued again for this wrapper.
        /// </summary>
        ~PylonBasement()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.PylonBasement_Release(this.instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
