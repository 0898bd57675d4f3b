/*
 * Forest wrapper methods that forward to native Djinee functions on the instance pointer: reading
 * identifiers and area, handing the forest to exporters, and testing for or converting to
 * component types. Each method calls GC.KeepAlive on this and on non-null wrapper arguments after
 * the native call, so no finalizer can release a native instance while that call still uses it.
 * The AsType methods turn a zero pointer into null and route other pointers through the target
 * type's factory.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
    public partial class Forest
    {
        /// <summary>
        /// ObjectID and Guid results are wrapped with new directly rather than looked up in a
        /// factory, so each call yields a distinct wrapper; a zero pointer gives null.
        /// </summary>
        public ObjectID GetObjectID() { System.IntPtr nativeRet = Djinee.Forest_GetObjectID(instance); ObjectID managedRet = System.IntPtr.Zero != nativeRet ? new ObjectID ( nativeRet ) : null; GC.KeepAlive(this); return managedRet; }
        public Guid GetGuid() { System.IntPtr nativeRet = Djinee.Forest_GetGuid(instance); Guid managedRet = System.IntPtr.Zero != nativeRet ? new Guid ( nativeRet ) : null; GC.KeepAlive(this); return managedRet; }
        public void AddToXYHTExport(ExportXYHT exporter)
        {
            // A null exporter is passed to native code as a zero pointer; the same holds in each
            // AddTo method below.
            System.IntPtr nativeParam_1 = exporter != null ? exporter.instance : System.IntPtr.Zero;
            Djinee.Forest_AddToXYHTExport_ExportXYHT(instance, nativeParam_1);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }

        /// <summary>
        /// Bewuchs XML export takes no absolut flag, unlike the OBJ, XYZ and shape exports.
        /// </summary>
        public void AddToBewuchsXMLExport(ExportBewuchsXML exporter)
        {
            System.IntPtr nativeParam_1 = exporter != null ? exporter.instance : System.IntPtr.Zero;
            Djinee.Forest_AddToBewuchsXMLExport_ExportBewuchsXML(instance, nativeParam_1);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }

        /// <summary>
        /// The absolut flag is forwarded unchanged to the native export call, as in the XYZ and
        /// shape exports.
        /// </summary>
        public void AddToOBJExport(ExportOBJ exporter, bool absolut)
        {
            System.IntPtr nativeParam_1 = exporter != null ? exporter.instance : System.IntPtr.Zero;
            Djinee.Forest_AddToOBJExport_ExportOBJ_bool(instance, nativeParam_1, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }

        public void AddToXYZExport(ExportXYZ exporter, bool absolut)
        {
            System.IntPtr nativeParam_1 = exporter != null ? exporter.instance : System.IntPtr.Zero;
            Djinee.Forest_AddToXYZExport_ExportXYZ_bool(instance, nativeParam_1, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }

        public void AddToShapeExport(ExportShape exporter, bool absolut)
        {
            System.IntPtr nativeParam_1 = exporter != null ? exporter.instance : System.IntPtr.Zero;
            Djinee.Forest_AddToShapeExport_ExportShape_bool(instance, nativeParam_1, absolut);
            GC.KeepAlive(this);
            if (exporter != null) GC.KeepAlive(exporter);
        }

        /// <summary>
        /// IsType_CompProperties only reports the native answer; AsType_CompProperties still
        /// returns null on its own when the native conversion yields a zero pointer, so callers may
        /// skip the test.
        /// </summary>
        public bool IsType_CompProperties() { bool nativeRet = Djinee.Forest_IsType_CompProperties(instance); GC.KeepAlive(this); return nativeRet; }
        public CompProperties AsType_CompProperties()
        {
            System.IntPtr nativeRet = Djinee.Forest_AsType_CompProperties(instance);
            CompProperties managedRet;
            if (System.IntPtr.Zero == nativeRet) {
                managedRet = null;
            } else {
                bool found;
                // When the factory reports found as true, the native reference returned here is
                // released at once. This keeps the native reference count balanced when a wrapper
                // for that pointer is reused.
                managedRet = CompProperties.Factory.Get(out found, nativeRet);
                if (found) Djinee.CompProperties_Release(nativeRet);
            }

            // KeepAlive comes after the factory lookup, so this forest stays reachable until the
            // converted pointer is wrapped or released.
            GC.KeepAlive(this);
            return managedRet;
        }

        public bool IsType_DomainObject() { bool nativeRet = Djinee.Forest_IsType_DomainObject(instance); GC.KeepAlive(this); return nativeRet; }
        /// <summary>
        /// Same conversion pattern as AsType_CompProperties: a null pointer becomes null, and a
        /// surplus native reference is released when found is true.
        /// </summary>
        public DomainObject AsType_DomainObject()
        {
            System.IntPtr nativeRet = Djinee.Forest_AsType_DomainObject(instance);
            DomainObject managedRet;
            if (System.IntPtr.Zero == nativeRet) {
                managedRet = null;
            } else {
                bool found;
                managedRet = DomainObject.Factory.Get(out found, nativeRet);
                if (found) Djinee.DomainObject_Release(nativeRet);
            }

            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// The CompExport and CompPropertyChanged pairs below follow the same test-then-convert
        /// pattern, each releasing through its own type's Release function.
        /// </summary>
        public bool IsType_CompExport() { bool nativeRet = Djinee.Forest_IsType_CompExport(instance); GC.KeepAlive(this); return nativeRet; }
        public CompExport AsType_CompExport()
        {
            System.IntPtr nativeRet = Djinee.Forest_AsType_CompExport(instance);
            CompExport managedRet;
            if (System.IntPtr.Zero == nativeRet) {
                managedRet = null;
            } else {
                bool found;
                // Release must match the factory type: a pointer obtained for CompExport is
                // released with CompExport_Release, not Forest_Release.
                managedRet = CompExport.Factory.Get(out found, nativeRet);
                if (found) Djinee.CompExport_Release(nativeRet);
            }

            GC.KeepAlive(this);
            return managedRet;
        }

        public bool IsType_CompPropertyChanged() { bool nativeRet = Djinee.Forest_IsType_CompPropertyChanged(instance); GC.KeepAlive(this); return nativeRet; }
        public CompPropertyChanged AsType_CompPropertyChanged()
        {
            System.IntPtr nativeRet = Djinee.Forest_AsType_CompPropertyChanged(instance);
            CompPropertyChanged managedRet;
            if (System.IntPtr.Zero == nativeRet) {
                managedRet = null;
            } else {
                bool found;
                managedRet = CompPropertyChanged.Factory.Get(out found, nativeRet);
                if (found) Djinee.CompPropertyChanged_Release(nativeRet);
            }

            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// The area comes back as a plain double with no wrapper, so nothing needs releasing.
        /// </summary>
        public double GetForestArea() { double nativeRet = Djinee.Forest_GetForestArea(instance); GC.KeepAlive(this); return nativeRet; }
    }
}
