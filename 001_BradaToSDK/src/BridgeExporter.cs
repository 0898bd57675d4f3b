/*
 * Wraps a native bridge exporter handle. The nested factory's TryGet builds the exporter from a
 * bridge setting, geo system, 2D axis curve, gradient polyline and resource manager. The Set
 * methods then pass road value containers, parameter mappings and truss axis points to it, and
 * TryExportTcl hands it a target location and returns the native bool. Every call forwards this
 * object's handle and the arguments' handles to Djinee, then keeps the managed objects alive until
 * the native call has returned. The finalizer releases the handle, and the static Factory property
 * creates the factory lazily under a lock.
 */
using System;

namespace BradaTo.SDK {
    public class BridgeExporter
    {
        public void SetCrossSlopeLeft(RoadValueContainer container)
        {
            // A null container reaches native code as a zero handle instead of throwing. The other
            // Set methods in this class follow the same null-to-zero rule, except
            // SetTrussAxisPoints.
            IntPtr containerAsIntPtr = (container != null) ? (container).instance : System.IntPtr.Zero;
            Djinee.BridgeExporter_SetCrossSlopeLeft_RoadValueContainer((this.instance), containerAsIntPtr);
            // KeepAlive keeps this wrapper reachable until after the native call, so the finalizer
            // cannot release the handle while native code is still using it. The next line gives
            // the argument the same protection.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((RoadValueContainer)container);
        }
        public void SetCrossSlopeRight(RoadValueContainer container)
        {
            IntPtr containerAsIntPtr = (container != null) ? (container).instance : System.IntPtr.Zero;
            Djinee.BridgeExporter_SetCrossSlopeRight_RoadValueContainer((this.instance), containerAsIntPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((RoadValueContainer)container);
        }
        public void SetOffsetAxisToGradient(RoadValueContainer container)
        {
            IntPtr containerAsIntPtr = (container != null) ? (container).instance : System.IntPtr.Zero;
            Djinee.BridgeExporter_SetOffsetAxisToGradient_RoadValueContainer((this.instance), containerAsIntPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((RoadValueContainer)container);
        }
        public void SetDistanceLaneLeft(RoadValueContainer container)
        {
            IntPtr containerAsIntPtr = (container != null) ? (container).instance : System.IntPtr.Zero;
            Djinee.BridgeExporter_SetDistanceLaneLeft_RoadValueContainer((this.instance), containerAsIntPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((RoadValueContainer)container);
        }
        public void SetDistanceLaneRight(RoadValueContainer container)
        {
            IntPtr containerAsIntPtr = (container != null) ? (container).instance : System.IntPtr.Zero;
            Djinee.BridgeExporter_SetDistanceLaneRight_RoadValueContainer((this.instance), containerAsIntPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((RoadValueContainer)container);
        }
        public void SetBridgeMapping(ParameterMapping mapping)
        {
            IntPtr mappingAsIntPtr = (mapping != null) ? (mapping).instance : System.IntPtr.Zero;
            Djinee.BridgeExporter_SetBridgeMapping_ParameterMapping((this.instance), mappingAsIntPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((ParameterMapping)mapping);
        }
        public void SetPierMapping(BridgePierSetting pier, ParameterMapping mapping)
        {
            // pier and mapping are mapped independently, so either one, or both, may arrive at
            // native code as a zero handle.
            IntPtr pierAsIntPtr = (pier != null) ? (pier).instance : System.IntPtr.Zero;
            IntPtr mappingAsIntPtr = (mapping != null) ? (mapping).instance : System.IntPtr.Zero;
            Djinee.BridgeExporter_SetPierMapping_BridgePierSetting_ParameterMapping((this.instance), pierAsIntPtr, mappingAsIntPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((BridgePierSetting)pier);
            System.GC.KeepAlive((ParameterMapping)mapping);
        }
        public void SetTrussAxisPoints(PointD3 start, PointD3 end)
        {
            // Unlike the Set methods above, start and end are not null-checked. A null point
            // throws NullReferenceException on this read, before any native call is made.
            IntPtr startAsIntPtr = (start).instance;
            IntPtr endAsIntPtr = (end).instance;
            Djinee.BridgeExporter_SetTrussAxisPoints_PointD3_PointD3((this.instance), startAsIntPtr, endAsIntPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((PointD3)start);
            System.GC.KeepAlive((PointD3)end);
        }
        public bool TryExportTcl(Location tclFile)
        {
            // A null tclFile throws NullReferenceException here, so the export is never attempted.
            IntPtr tclFileAsIntPtr = (tclFile).instance;
            // The native result is stored first and returned only after both KeepAlive calls, so
            // both handles stay valid for the whole call.
            bool __ret = (bool)(Djinee.BridgeExporter_TryExportTcl_Location((this.instance), tclFileAsIntPtr));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((Location)tclFile);
            return __ret;
        }
        /// <summary>
        /// Native handle owned by this wrapper. It is nonzero after construction and set back to
        /// zero only by the finalizer once it has been released.
        /// </summary>
        internal IntPtr instance = System.IntPtr.Zero;
        internal BridgeExporter(IntPtr native)
        {
            // The constructor expects a nonzero handle, and ILog.Assert checks this.
            ILog.Assert((System.IntPtr.Zero != native));
            this.instance = native;
        }

        /// <summary>
        /// Shared factory singleton, created on the first read of Factory. The locker on the next
        /// line guards that one creation.
        /// </summary>
        private static BridgeExporterFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class BridgeExporterFactory : DjineeFactory<BridgeExporter>
        {
            /// <summary>
            /// All five arguments may be null, and each one reaches native code as a zero handle. A
            /// zero result gives null instead of a wrapper.
            /// </summary>
            public BridgeExporter TryGet(BridgeSetting setting, GeoSystem geoSystem, Curve2D axis, GradientePolyline gradiente, ResourceManager resourceManager)
            {
                IntPtr settingAsIntPtr = (setting != null) ? (setting).instance : System.IntPtr.Zero;
                IntPtr geoSystemAsIntPtr = (geoSystem != null) ? (geoSystem).instance : System.IntPtr.Zero;
                IntPtr axisAsIntPtr = (axis != null) ? (axis).instance : System.IntPtr.Zero;
                IntPtr gradienteAsIntPtr = (gradiente != null) ? (gradiente).instance : System.IntPtr.Zero;
                IntPtr resourceManagerAsIntPtr = (resourceManager != null) ? (resourceManager).instance : System.IntPtr.Zero;
                IntPtr __result0 = (Djinee.BridgeExporter_Factory_TryGet_BridgeSetting_GeoSystem_Curve2D_GradientePolyline_ResourceManager(settingAsIntPtr, geoSystemAsIntPtr, axisAsIntPtr, gradienteAsIntPtr, resourceManagerAsIntPtr));
                BridgeExporter __ret;
                if (System.IntPtr.Zero == __result0) { __ret  = null; }
                else {
                    bool alreadyExists_18 = false;
                    // Get reports through alreadyExists whether a wrapper for this pointer already
                    // existed. If one did, it is returned and the reference just received is
                    // released, because the existing wrapper's finalizer releases only its own.
                    __ret  = BridgeExporter.Factory.Get(out alreadyExists_18, __result0);
                    if (alreadyExists_18) { Djinee.BridgeExporter_Release(__result0); }
                }
                System.GC.KeepAlive((BridgeSetting)setting);
                System.GC.KeepAlive((GeoSystem)geoSystem);
                System.GC.KeepAlive((Curve2D)axis);
                System.GC.KeepAlive((GradientePolyline)gradiente);
                System.GC.KeepAlive((ResourceManager)resourceManager);
                return __ret;
            }

            /// <summary>
            /// Override of DjineeFactory that builds a new wrapper around a nonzero native handle.
            /// No code in this class calls it directly.
            /// </summary>
            internal override BridgeExporter CreateManaged(IntPtr native) {
                ILog.Assert((System.IntPtr.Zero != native));
                return new BridgeExporter(native);
            }
        }

        public static BridgeExporterFactory Factory { get {
            // Double-checked creation. The fast path reads the field without locking, and under
            // the write lock the field is checked again, so threads racing here all end up with
            // the same factory.
            var instance = factoryInstance;
            if (instance == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null) {
                    factoryInstance = new BridgeExporterFactory();
                    
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } }

        /// <summary>
        /// Releases the handle once and then zeroes it. A zero handle makes no native call.
        /// </summary>
        ~BridgeExporter() {
            if (System.IntPtr.Zero != instance) {
                Djinee.BridgeExporter_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

    }
}
