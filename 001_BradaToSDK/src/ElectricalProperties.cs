using System;
namespace BradaTo.SDK
{
    public class CompBIM {
        /// <summary>
        /// Objects of type <see cref="BradaTo.SDK.CompBIM.CompBIMFactory">BradaTo.SDK.CompBIM.CompBIMFactory</see> intend to create <see cref="BradaTo.SDK.CompBIM">BradaTo.SDK.CompBIM</see>-Objects when requested.
        /// </summary>
        public static CompBIMFactory Factory {
            get {
                // Copy the field once so that the null test and the return use the same value even
                // if another thread assigns the field in between.
                CompBIMFactory temp = factoryInstance;
                if (temp == null) {
                    // The first null check runs without the lock so that, once the factory exists,
                    // reads never take it. The check is repeated under the write lock because
                    // another thread may have created the factory between the first check and
                    // acquiring the lock. Without the second check, two factories could be created
                    // and later callers could see different instances.
                    locker.EnterWriteLock(); 
                    if (factoryInstance == null) {
                        factoryInstance = new CompBIMFactory();
                    }
                    temp = factoryInstance;
                    // Exit is not in a finally block, so an exception from the constructor would
                    // leave the lock held. Keep the region between Enter and Exit limited to the
                    // constructor call and the assignment.
                    locker.ExitWriteLock();
                }
                return temp;
            }
        }

        /// <summary>
        /// Maps native CompBIM handles to managed wrappers. All AsType_CompBIM and lookup calls go
        /// through this factory, so each native handle resolves to a wrapper through a single
        /// place.
        /// </summary>
        public class CompBIMFactory : DjineeFactory<CompBIM> {
            // returns a corresponding managed object instance for a native object instance, called by mid-layer functions when needed
            // might return null, if not implemented by the programmer (returns a new instance on default)
            internal override CompBIM CreateManaged(IntPtr native) {
                // A zero handle is never wrapped. Callers check for IntPtr.Zero before asking the
                // factory.
                ILog.Assert(IntPtr.Zero != native);
                return new CompBIM(native);
            }
        }



        /// <summary>
        /// Native handle owned by this wrapper. It is released once in the finalizer and then
        /// zeroed.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        // internal constructor used by the C# proxies
        internal CompBIM(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// manually tries to get the <see cref="BradaTo.SDK.BIMObject">BIMObject</see> instance this component is stored in
        /// </summary>
        /// <param name="manager"> a <see cref="BradaTo.SDK.BIMStorageManager">BIMStorageManager</see> that contains the content</param>
        /// <returns>the <see cref="BradaTo.SDK.BIMObject">BIMObject</see> instance this component is stored in or null</returns>
        public BIMObject TryGetBIMObject(BIMStorageManager manager) {
            IntPtr _managerNative = manager != null ? manager.instance : IntPtr.Zero;
            IntPtr res = Djinee.CompBIM_TryGetBIMObject_BIMStorageManager(instance, _managerNative);
            BIMObject result = null;
            // A zero handle means no BIMObject holds this component, so result stays null.
            if (IntPtr.Zero != res) {
                result = BIMObject.Factory.Get(out bool found, res);
                // Release is paired with an already known wrapper. When Get returns a freshly
                // created wrapper, the handle is not released here. Keep the Get and Release lines
                // together, or the reference count on the native side gets out of step.
                if (found) Djinee.BIMObject_Release(res);
            }
            // Keeps this wrapper reachable until the native call has returned. Otherwise the
            // finalizer could release the handle while native code still uses it.
            GC.KeepAlive(this);
            // The same applies to the manager, whose handle was read before the call. Only a
            // non-null manager needs it.
            if (manager != null) GC.KeepAlive(manager);
            return result;
        }

        /// <summary>
        /// get an existing or creates a new <see cref="BradaTo.SDK.BIMObject">BIMObject</see> instance this component is stored in (convenience method)
        /// </summary>
        /// <param name="manager"> a <see cref="BradaTo.SDK.BIMStorageManager">BIMStorageManager</see> that contains the content</param>
        /// <returns>the <see cref="BradaTo.SDK.BIMObject">BIMObject</see> instance this component is stored in <em>(is not null)</em></returns>
        public BIMObject GetOrCreateBIMObject(BIMStorageManager manager) {
            IntPtr _managerNative = manager != null ? manager.instance : IntPtr.Zero;
            IntPtr res = Djinee.CompBIM_GetOrCreateBIMObject_BIMStorageManager(instance, _managerNative);
            BIMObject result = null;
            if (IntPtr.Zero != res) {
                result = BIMObject.Factory.Get(out bool found, res);
                if (found) Djinee.BIMObject_Release(res);
            }
            GC.KeepAlive(this);
            if (manager != null) GC.KeepAlive(manager);
            return result;
        }

        /// <summary>
        /// Write a new Instance of this Component to the BIMObject if it is not already in there
        /// </summary>
        /// <param name="bimObject"> A <see cref="BradaTo.SDK.BIMObject">BIMObject</see> with the new Instance</param>
        public void WriteBIMObject(BIMObject bimObject) {
            IntPtr _bimObjectNative = bimObject != null ? bimObject.instance : IntPtr.Zero;
            Djinee.CompBIM_WriteBIMObject_BIMObject(instance, _bimObjectNative);
            GC.KeepAlive(this);
            if (bimObject != null) GC.KeepAlive(bimObject);
        }

        #region type conversions 

        /// <summary>
        /// Tests if this instance of main type is type 'CompProperties' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'CompProperties'; otherwise  <see langword="false"/></returns>
        public bool IsType_CompProperties() {
            bool res = Djinee.CompBIM_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'CompProperties' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.CompProperties">CompProperties</see> object instance or 'null' if not type 'CompProperties'</returns>
        public CompProperties AsType_CompProperties() {
            IntPtr res = Djinee.CompBIM_AsType_CompProperties(instance);
            CompProperties result = null;
            if (IntPtr.Zero != res) {
                result = CompProperties.Factory.Get(out bool found, res);
                if (found) Djinee.CompProperties_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'DomainObject' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'DomainObject'; otherwise  <see langword="false"/></returns>
        public bool IsType_DomainObject() {
            bool res = Djinee.CompBIM_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'DomainObject' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.DomainObject">DomainObject</see> object instance or 'null' if not type 'DomainObject'</returns>
        public DomainObject AsType_DomainObject() {
            IntPtr res = Djinee.CompBIM_AsType_DomainObject(instance);
            DomainObject result = null;
            if (IntPtr.Zero != res) {
                result = DomainObject.Factory.Get(out bool found, res);
                if (found) Djinee.DomainObject_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'CompBIM' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'CompBIM'; otherwise  <see langword="false"/></returns>
        public bool IsType_CompBIM() {
            bool res = Djinee.CompBIM_IsType_CompBIM(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'CompBIM' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.CompBIM">CompBIM</see> object instance or 'null' if not type 'CompBIM'</returns>
        public CompBIM AsType_CompBIM() {
            IntPtr res = Djinee.CompBIM_AsType_CompBIM(instance);
            CompBIM result = null;
            if (IntPtr.Zero != res) {
                result = CompBIM.Factory.Get(out bool found, res);
                if (found) Djinee.CompBIM_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'IfcObject' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'IfcObject'; otherwise  <see langword="false"/></returns>
        public bool IsType_IfcObject() {
            bool res = Djinee.CompBIM_IsType_IfcObject(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'IfcObject' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.IfcObject">IfcObject</see> object instance or 'null' if not type 'IfcObject'</returns>
        public IfcObject AsType_IfcObject() {
            IntPtr res = Djinee.CompBIM_AsType_IfcObject(instance);
            IfcObject result = null;
            if (IntPtr.Zero != res) {
                result = IfcObject.Factory.Get(out bool found, res);
                if (found) Djinee.IfcObject_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'CompUpdatable' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'CompUpdatable'; otherwise  <see langword="false"/></returns>
        public bool IsType_CompUpdatable() {
            bool res = Djinee.CompBIM_IsType_CompUpdatable(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'CompUpdatable' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.CompUpdatable">CompUpdatable</see> object instance or 'null' if not type 'CompUpdatable'</returns>
        public CompUpdatable AsType_CompUpdatable() {
            IntPtr res = Djinee.CompBIM_AsType_CompUpdatable(instance);
            CompUpdatable result = null;
            if (IntPtr.Zero != res) {
                result = CompUpdatable.Factory.Get(out bool found, res);
                if (found) Djinee.CompUpdatable_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'GroundType2' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'GroundType2'; otherwise  <see langword="false"/></returns>
        public bool IsType_GroundType2() {
            bool res = Djinee.CompBIM_IsType_GroundType2(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'GroundType2' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.GroundType2">GroundType2</see> object instance or 'null' if not type 'GroundType2'</returns>
        public GroundType2 AsType_GroundType2() {
            IntPtr res = Djinee.CompBIM_AsType_GroundType2(instance);
            GroundType2 result = null;
            if (IntPtr.Zero != res) {
                result = GroundType2.Factory.Get(out bool found, res);
                if (found) Djinee.GroundType2_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'GroundLayer2' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'GroundLayer2'; otherwise  <see langword="false"/></returns>
        public bool IsType_GroundLayer2() {
            bool res = Djinee.CompBIM_IsType_GroundLayer2(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'GroundLayer2' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.GroundLayer2">GroundLayer2</see> object instance or 'null' if not type 'GroundLayer2'</returns>
        public GroundLayer2 AsType_GroundLayer2() {
            IntPtr res = Djinee.CompBIM_AsType_GroundLayer2(instance);
            GroundLayer2 result = null;
            if (IntPtr.Zero != res) {
                result = GroundLayer2.Factory.Get(out bool found, res);
                if (found) Djinee.GroundLayer2_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'GroundModel2' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'GroundModel2'; otherwise  <see langword="false"/></returns>
        public bool IsType_GroundModel2() {
            bool res = Djinee.CompBIM_IsType_GroundModel2(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'GroundModel2' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.GroundModel2">GroundModel2</see> object instance or 'null' if not type 'GroundModel2'</returns>
        public GroundModel2 AsType_GroundModel2() {
            IntPtr res = Djinee.CompBIM_AsType_GroundModel2(instance);
            GroundModel2 result = null;
            if (IntPtr.Zero != res) {
                result = GroundModel2.Factory.Get(out bool found, res);
                if (found) Djinee.GroundModel2_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'CompMeshObject' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'CompMeshObject'; otherwise  <see langword="false"/></returns>
        public bool IsType_CompMeshObject() {
            bool res = Djinee.CompBIM_IsType_CompMeshObject(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'CompMeshObject' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.CompMeshObject">CompMeshObject</see> object instance or 'null' if not type 'CompMeshObject'</returns>
        public CompMeshObject AsType_CompMeshObject() {
            IntPtr res = Djinee.CompBIM_AsType_CompMeshObject(instance);
            CompMeshObject result = null;
            if (IntPtr.Zero != res) {
                result = CompMeshObject.Factory.Get(out bool found, res);
                if (found) Djinee.CompMeshObject_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'GroundVolume2' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'GroundVolume2'; otherwise  <see langword="false"/></returns>
        public bool IsType_GroundVolume2() {
            bool res = Djinee.CompBIM_IsType_GroundVolume2(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'GroundVolume2' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.GroundVolume2">GroundVolume2</see> object instance or 'null' if not type 'GroundVolume2'</returns>
        public GroundVolume2 AsType_GroundVolume2() {
            IntPtr res = Djinee.CompBIM_AsType_GroundVolume2(instance);
            GroundVolume2 result = null;
            if (IntPtr.Zero != res) {
                result = GroundVolume2.Factory.Get(out bool found, res);
                if (found) Djinee.GroundVolume2_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'GroundSurface2' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'GroundSurface2'; otherwise  <see langword="false"/></returns>
        public bool IsType_GroundSurface2() {
            bool res = Djinee.CompBIM_IsType_GroundSurface2(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'GroundSurface2' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.GroundSurface2">GroundSurface2</see> object instance or 'null' if not type 'GroundSurface2'</returns>
        public GroundSurface2 AsType_GroundSurface2() {
            IntPtr res = Djinee.CompBIM_AsType_GroundSurface2(instance);
            GroundSurface2 result = null;
            if (IntPtr.Zero != res) {
                result = GroundSurface2.Factory.Get(out bool found, res);
                if (found) Djinee.GroundSurface2_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'AbstractBorehole' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'AbstractBorehole'; otherwise  <see langword="false"/></returns>
        public bool IsType_AbstractBorehole() {
            bool res = Djinee.CompBIM_IsType_AbstractBorehole(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'AbstractBorehole' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.AbstractBorehole">AbstractBorehole</see> object instance or 'null' if not type 'AbstractBorehole'</returns>
        public AbstractBorehole AsType_AbstractBorehole() {
            IntPtr res = Djinee.CompBIM_AsType_AbstractBorehole(instance);
            AbstractBorehole result = null;
            if (IntPtr.Zero != res) {
                result = AbstractBorehole.Factory.Get(out bool found, res);
                if (found) Djinee.AbstractBorehole_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'VirtualBorehole' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'VirtualBorehole'; otherwise  <see langword="false"/></returns>
        public bool IsType_VirtualBorehole() {
            bool res = Djinee.CompBIM_IsType_VirtualBorehole(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'VirtualBorehole' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.VirtualBorehole">VirtualBorehole</see> object instance or 'null' if not type 'VirtualBorehole'</returns>
        public VirtualBorehole AsType_VirtualBorehole() {
            IntPtr res = Djinee.CompBIM_AsType_VirtualBorehole(instance);
            VirtualBorehole result = null;
            if (IntPtr.Zero != res) {
                result = VirtualBorehole.Factory.Get(out bool found, res);
                if (found) Djinee.VirtualBorehole_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'ConePenetrationTest' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'ConePenetrationTest'; otherwise  <see langword="false"/></returns>
        public bool IsType_ConePenetrationTest() {
            bool res = Djinee.CompBIM_IsType_ConePenetrationTest(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'ConePenetrationTest' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.ConePenetrationTest">ConePenetrationTest</see> object instance or 'null' if not type 'ConePenetrationTest'</returns>
        public ConePenetrationTest AsType_ConePenetrationTest() {
            IntPtr res = Djinee.CompBIM_AsType_ConePenetrationTest(instance);
            ConePenetrationTest result = null;
            if (IntPtr.Zero != res) {
                result = ConePenetrationTest.Factory.Get(out bool found, res);
                if (found) Djinee.ConePenetrationTest_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'Borehole' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'Borehole'; otherwise  <see langword="false"/></returns>
        public bool IsType_Borehole() {
            bool res = Djinee.CompBIM_IsType_Borehole(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'Borehole' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.Borehole">Borehole</see> object instance or 'null' if not type 'Borehole'</returns>
        public Borehole AsType_Borehole() {
            IntPtr res = Djinee.CompBIM_AsType_Borehole(instance);
            Borehole result = null;
            if (IntPtr.Zero != res) {
                result = Borehole.Factory.Get(out bool found, res);
                if (found) Djinee.Borehole_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'CompMaterial' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'CompMaterial'; otherwise  <see langword="false"/></returns>
        public bool IsType_CompMaterial() {
            bool res = Djinee.CompBIM_IsType_CompMaterial(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'CompMaterial' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.CompMaterial">CompMaterial</see> object instance or 'null' if not type 'CompMaterial'</returns>
        public CompMaterial AsType_CompMaterial() {
            IntPtr res = Djinee.CompBIM_AsType_CompMaterial(instance);
            CompMaterial result = null;
            if (IntPtr.Zero != res) {
                result = CompMaterial.Factory.Get(out bool found, res);
                if (found) Djinee.CompMaterial_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'BoreholeLayer' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'BoreholeLayer'; otherwise  <see langword="false"/></returns>
        public bool IsType_BoreholeLayer() {
            bool res = Djinee.CompBIM_IsType_BoreholeLayer(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'BoreholeLayer' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.BoreholeLayer">BoreholeLayer</see> object instance or 'null' if not type 'BoreholeLayer'</returns>
        public BoreholeLayer AsType_BoreholeLayer() {
            IntPtr res = Djinee.CompBIM_AsType_BoreholeLayer(instance);
            BoreholeLayer result = null;
            if (IntPtr.Zero != res) {
                result = BoreholeLayer.Factory.Get(out bool found, res);
                if (found) Djinee.BoreholeLayer_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'GroundSection' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'GroundSection'; otherwise  <see langword="false"/></returns>
        public bool IsType_GroundSection() {
            bool res = Djinee.CompBIM_IsType_GroundSection(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'GroundSection' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.GroundSection">GroundSection</see> object instance or 'null' if not type 'GroundSection'</returns>
        public GroundSection AsType_GroundSection() {
            IntPtr res = Djinee.CompBIM_AsType_GroundSection(instance);
            GroundSection result = null;
            if (IntPtr.Zero != res) {
                result = GroundSection.Factory.Get(out bool found, res);
                if (found) Djinee.GroundSection_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'GroundWaterSurface' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'GroundWaterSurface'; otherwise  <see langword="false"/></returns>
        public bool IsType_GroundWaterSurface() {
            bool res = Djinee.CompBIM_IsType_GroundWaterSurface(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'GroundWaterSurface' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.GroundWaterSurface">GroundWaterSurface</see> object instance or 'null' if not type 'GroundWaterSurface'</returns>
        public GroundWaterSurface AsType_GroundWaterSurface() {
            IntPtr res = Djinee.CompBIM_AsType_GroundWaterSurface(instance);
            GroundWaterSurface result = null;
            if (IntPtr.Zero != res) {
                result = GroundWaterSurface.Factory.Get(out bool found, res);
                if (found) Djinee.GroundWaterSurface_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'GroundWaterType' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'GroundWaterType'; otherwise  <see langword="false"/></returns>
        public bool IsType_GroundWaterType() {
            bool res = Djinee.CompBIM_IsType_GroundWaterType(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'GroundWaterType' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.GroundWaterType">GroundWaterType</see> object instance or 'null' if not type 'GroundWaterType'</returns>
        public GroundWaterType AsType_GroundWaterType() {
            IntPtr res = Djinee.CompBIM_AsType_GroundWaterType(instance);
            GroundWaterType result = null;
            if (IntPtr.Zero != res) {
                result = GroundWaterType.Factory.Get(out bool found, res);
                if (found) Djinee.GroundWaterType_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'CompGeometry3DObject' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'CompGeometry3DObject'; otherwise  <see langword="false"/></returns>
        public bool IsType_CompGeometry3DObject() {
            bool res = Djinee.CompBIM_IsType_CompGeometry3DObject(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'CompGeometry3DObject' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.CompGeometry3DObject">CompGeometry3DObject</see> object instance or 'null' if not type 'CompGeometry3DObject'</returns>
        public CompGeometry3DObject AsType_CompGeometry3DObject() {
            IntPtr res = Djinee.CompBIM_AsType_CompGeometry3DObject(instance);
            CompGeometry3DObject result = null;
            if (IntPtr.Zero != res) {
                result = CompGeometry3DObject.Factory.Get(out bool found, res);
                if (found) Djinee.CompGeometry3DObject_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'ConductorEncasing' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'ConductorEncasing'; otherwise  <see langword="false"/></returns>
        public bool IsType_ConductorEncasing() {
            bool res = Djinee.CompBIM_IsType_ConductorEncasing(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'ConductorEncasing' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.ConductorEncasing">ConductorEncasing</see> object instance or 'null' if not type 'ConductorEncasing'</returns>
        public ConductorEncasing AsType_ConductorEncasing() {
            IntPtr res = Djinee.CompBIM_AsType_ConductorEncasing(instance);
            ConductorEncasing result = null;
            if (IntPtr.Zero != res) {
                result = ConductorEncasing.Factory.Get(out bool found, res);
                if (found) Djinee.ConductorEncasing_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'CompPropertyChanged' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'CompPropertyChanged'; otherwise  <see langword="false"/></returns>
        public bool IsType_CompPropertyChanged() {
            bool res = Djinee.CompBIM_IsType_CompPropertyChanged(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'CompPropertyChanged' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.CompPropertyChanged">CompPropertyChanged</see> object instance or 'null' if not type 'CompPropertyChanged'</returns>
        public CompPropertyChanged AsType_CompPropertyChanged() {
            IntPtr res = Djinee.CompBIM_AsType_CompPropertyChanged(instance);
            CompPropertyChanged result = null;
            if (IntPtr.Zero != res) {
                result = CompPropertyChanged.Factory.Get(out bool found, res);
                if (found) Djinee.CompPropertyChanged_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'Conductor' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'Conductor'; otherwise  <see langword="false"/></returns>
        public bool IsType_Conductor() {
            bool res = Djinee.CompBIM_IsType_Conductor(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'Conductor' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.Conductor">Conductor</see> object instance or 'null' if not type 'Conductor'</returns>
        public Conductor AsType_Conductor() {
            IntPtr res = Djinee.CompBIM_AsType_Conductor(instance);
            Conductor result = null;
            if (IntPtr.Zero != res) {
                result = Conductor.Factory.Get(out bool found, res);
                if (found) Djinee.Conductor_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'Isolator' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'Isolator'; otherwise  <see langword="false"/></returns>
        public bool IsType_Isolator() {
            bool res = Djinee.CompBIM_IsType_Isolator(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'Isolator' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.Isolator">Isolator</see> object instance or 'null' if not type 'Isolator'</returns>
        public Isolator AsType_Isolator() {
            IntPtr res = Djinee.CompBIM_AsType_Isolator(instance);
            Isolator result = null;
            if (IntPtr.Zero != res) {
                result = Isolator.Factory.Get(out bool found, res);
                if (found) Djinee.Isolator_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'ConductorDefinition' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'ConductorDefinition'; otherwise  <see langword="false"/></returns>
        public bool IsType_ConductorDefinition() {
            bool res = Djinee.CompBIM_IsType_ConductorDefinition(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'ConductorDefinition' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.ConductorDefinition">ConductorDefinition</see> object instance or 'null' if not type 'ConductorDefinition'</returns>
        public ConductorDefinition AsType_ConductorDefinition() {
            IntPtr res = Djinee.CompBIM_AsType_ConductorDefinition(instance);
            ConductorDefinition result = null;
            if (IntPtr.Zero != res) {
                result = ConductorDefinition.Factory.Get(out bool found, res);
                if (found) Djinee.ConductorDefinition_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Tests if this instance of main type is type 'ConductorType' 
        /// </summary>
        /// <returns><see langword="true"/> if this instance is of type 'ConductorType'; otherwise  <see langword="false"/></returns>
        public bool IsType_ConductorType() {
            bool res = Djinee.CompBIM_IsType_ConductorType(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Converts this type-ambiguous object to a strictly-typed 'ConductorType' object instance
        /// </summary>
        /// <returns><see cref="BradaTo.SDK.ConductorType">ConductorType</see> object instance or 'null' if not type 'ConductorType'</returns>
        public ConductorType AsType_ConductorType() {
            IntPtr res = Djinee.CompBIM_AsType_ConductorType(instance);
            ConductorType result = null;
            if (IntPtr.Zero != res) {
                result = ConductorType.Factory.Get(out bool found, res);
                if (found) Djinee.ConductorType_Release(res);
            }
            GC.KeepAlive(this);
            return result;
        }
        #endregion

        /// <summary>
        /// The finalizer releases the native handle only if it is still set, and zeroes it so that
        /// a second release cannot happen for this wrapper. The GC.KeepAlive calls in the methods
        /// exist so that this finalizer cannot run during a native call.
        /// </summary>
        ~CompBIM() {
            if (IntPtr.Zero != instance) {
                Djinee.CompBIM_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Used only around the lazy creation of the factory. It is never taken for reading.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        private static CompBIMFactory factoryInstance = null;}

    public class BIMStorageStatistic {
        /// <summary>
        /// Objects of type <see cref="BradaTo.SDK.BIMStorageStatistic.BIMStorageStatisticFactory">BradaTo.SDK.BIMStorageStatistic.BIMStorageStatisticFactory</see> intend to create <see cref="BradaTo.SDK.BIMStorageStatistic">BradaTo.SDK.BIMStorageStatistic</see>-Objects when requested.
        /// </summary>
        public static BIMStorageStatisticFactory Factory {
            get {
                BIMStorageStatisticFactory temp = factoryInstance;
                if (temp == null) {
                    locker.EnterWriteLock(); 
                    if (factoryInstance == null) {
                        factoryInstance = new BIMStorageStatisticFactory();
                    }
                    temp = factoryInstance;
                    locker.ExitWriteLock();
                }
                return temp;
            }
        }

        /// <summary>
        /// Besides mapping handles to wrappers, this factory obtains a statistic object for a
        /// storage from native code.
        /// </summary>
        public class BIMStorageStatisticFactory : DjineeFactory<BIMStorageStatistic> {
            /// <summary>
            /// static factory method that may or may not create a new native object
            /// </summary>
            /// <param name="storage">param</param>
            /// <returns><see cref="BradaTo.SDK.BIMStorageStatistic">BradaTo.SDK.BIMStorageStatistic</see>-Object</returns>
            public BIMStorageStatistic Get(BIMStorage storage) {
                // A null storage is passed to native code as IntPtr.Zero. Whether a new native
                // object is made or an existing one returned is decided natively. A zero result
                // yields null.
                IntPtr _storageNative = storage != null ? storage.instance : IntPtr.Zero;
                IntPtr res = Djinee.BIMStorageStatistic_Factory_Get_BIMStorage(_storageNative);
                BIMStorageStatistic result = null;
                if (IntPtr.Zero != res) {
                    result = BIMStorageStatistic.Factory.Get(out bool found, res);
                    // Released only when Get reused an existing wrapper for this handle, as in the
                    // other factory lookups.
                    if (found) Djinee.BIMStorageStatistic_Release(res);
                }
                if (storage != null) GC.KeepAlive(storage);
                return result;
            }

            // returns a corresponding managed object instance for a native object instance, called by mid-layer functions when needed
            // might return null, if not implemented by the programmer (returns a new instance on default)
            internal override BIMStorageStatistic CreateManaged(IntPtr native) {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMStorageStatistic(native);
            }
        }



        internal IntPtr instance = IntPtr.Zero;

        // internal constructor used by the C# proxies
        internal BIMStorageStatistic(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// adds the information of an <see cref="BradaTo.SDK.BIMObject">BradaTo.SDK.BIMObject</see> by a specific <see cref="BradaTo.SDK.Guid">BradaTo.SDK.Guid</see>
        /// </summary>
        /// <param name="objectID"> param</param>
        public void AddObject(Guid objectID) {
            IntPtr _objectIDNative = objectID.instance;
            Djinee.BIMStorageStatistic_AddObject_Guid(instance, _objectIDNative);
            GC.KeepAlive(this);
            GC.KeepAlive(objectID);
        }

        /// <summary>
        /// returns the number of names of all object types which are contained in the result of <see cref="BradaTo.SDK.BIMStorageStatistic.AddObject(BradaTo.SDK.Guid)">BradaTo.SDK.BIMStorageStatistic.AddObject(Guid)</see>
        /// </summary>
        /// <returns>int</returns>
        public int GetNumObjectInfos() {
            int res = Djinee.BIMStorageStatistic_GetNumObjectInfos(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// returns three <see cref="BradaTo.SDK.UString">BradaTo.SDK.UString</see> values, the number of attributes and the number of families
        /// </summary>
        /// <param name="aimName"> param</param>
        /// <param name="aimID"> param</param>
        /// <param name="aimObjectType"> param</param>
        /// <param name="aimIfcObjectType"> param</param>
        /// <param name="aimNumAttributes"> param</param>
        /// <param name="aimNumFamilies"> param</param>
        /// <param name="aimNumIfcPropertySets"> param</param>
        /// <param name="index"> param</param>
        public void GetObjectInfoAt(out UString aimName, out Guid aimID, out UString aimObjectType, out UString aimIfcObjectType, ref int aimNumAttributes, ref int aimNumFamilies, ref int aimNumIfcPropertySets, int index) {
            aimName = UString.Factory.Get();
            IntPtr _aimNameNative = aimName.instance;
            aimID = Guid.Factory.Get();
            IntPtr _aimIDNative = aimID.instance;
            aimObjectType = UString.Factory.Get();
            IntPtr _aimObjectTypeNative = aimObjectType.instance;
            aimIfcObjectType = UString.Factory.Get();
            IntPtr _aimIfcObjectTypeNative = aimIfcObjectType.instance;
            int _aimNumAttributesNative = aimNumAttributes;
            int _aimNumFamiliesNative = aimNumFamilies;
            int _aimNumIfcPropertySetsNative = aimNumIfcPropertySets;
            // The string handles are passed by ref, so native code may replace them. The managed
            // wrappers created above are what the caller receives.
            Djinee.BIMStorageStatistic_GetObjectInfoAt_UString_Guid_UString_UString_Int32_Int32_Int32_IndexT(instance, ref _aimNameNative, ref _aimIDNative, ref _aimObjectTypeNative, ref _aimIfcObjectTypeNative, ref _aimNumAttributesNative, ref _aimNumFamiliesNative, ref _aimNumIfcPropertySetsNative, index);
            GC.KeepAlive(this);
            // The freshly created out wrappers are kept alive until native code has written into
            // them. Without this, their finalizers could release the handles during the call.
            GC.KeepAlive(aimName);
            GC.KeepAlive(aimID);
            GC.KeepAlive(aimObjectType);
            GC.KeepAlive(aimIfcObjectType);
            // The counts are copied back only after the native call returns. If the call throws,
            // the caller's ref values stay unchanged.
            aimNumAttributes = _aimNumAttributesNative;
            aimNumFamilies = _aimNumFamiliesNative;
            aimNumIfcPropertySets = _aimNumIfcPropertySetsNative;
        }

        /// <summary>
        /// returns the number of object types which are contained in the result of <see cref="BradaTo.SDK.BIMStorageStatistic.AddObject(BradaTo.SDK.Guid)">BradaTo.SDK.BIMStorageStatistic.AddObject(Guid)</see>
        /// </summary>
        /// <returns>int</returns>
        public int GetNumObjectTypeInfos() {
            int res = Djinee.BIMStorageStatistic_GetNumObjectTypeInfos(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// returns a <see cref="BradaTo.SDK.UString">BradaTo.SDK.UString</see> value and the number of objects
        /// </summary>
        /// <param name="aimObjectType"> param</param>
        /// <param name="aimNumObjects"> param</param>
        /// <param name="index"> param</param>
        public void GetObjectTypeInfoAt(out UString aimObjectType, ref int aimNumObjects, int index) {
            aimObjectType = UString.Factory.Get();
            IntPtr _aimObjectTypeNative = aimObjectType.instance;
            int _aimNumObjectsNative = aimNumObjects;
            Djinee.BIMStorageStatistic_GetObjectTypeInfoAt_UString_Int32_IndexT(instance, ref _aimObjectTypeNative, ref _aimNumObjectsNative, index);
            GC.KeepAlive(this);
            GC.KeepAlive(aimObjectType);
            aimNumObjects = _aimNumObjectsNative;
        }

        /// <summary>
        /// returns the number of attribute names which are contained in the result of <see cref="BradaTo.SDK.BIMStorageStatistic.AddObject(BradaTo.SDK.Guid)">BradaTo.SDK.BIMStorageStatistic.AddObject(Guid)</see>
        /// </summary>
        /// <returns>int</returns>
        public int GetNumAttributeInfos() {
            int res = Djinee.BIMStorageStatistic_GetNumAttributeInfos(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// returns a <see cref="BradaTo.SDK.UString">BradaTo.SDK.UString</see> value, an <see cref="BradaTo.SDK.IBIMValue.Type">BradaTo.SDK.IBIMValue.Type</see> value and the number of objects
        /// </summary>
        /// <param name="aimName"> param</param>
        /// <param name="aimValueType"> param</param>
        /// <param name="aimNumObjects"> param</param>
        /// <param name="index"> param</param>
        public void GetAttributeInfoAt(out UString aimName, ref BIMValueType aimValueType, ref int aimNumObjects, int index) {
            aimName = UString.Factory.Get();
            IntPtr _aimNameNative = aimName.instance;
            int _aimValueTypeNative = (int)aimValueType;
            int _aimNumObjectsNative = aimNumObjects;
            Djinee.BIMStorageStatistic_GetAttributeInfoAt_UString_BIMValueType_Int32_IndexT(instance, ref _aimNameNative, ref _aimValueTypeNative, ref _aimNumObjectsNative, index);
            GC.KeepAlive(this);
            GC.KeepAlive(aimName);
            aimValueType = (BIMValueType)_aimValueTypeNative;
            aimNumObjects = _aimNumObjectsNative;
        }

        /// <summary>
        /// returns the number of family names which are contained in the result of <see cref="BradaTo.SDK.BIMStorageStatistic.AddObject(BradaTo.SDK.Guid)">BradaTo.SDK.BIMStorageStatistic.AddObject(Guid)</see>
        /// </summary>
        /// <returns>int</returns>
        public int GetNumFamilyInfos() {
            int res = Djinee.BIMStorageStatistic_GetNumFamilyInfos(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// returns a <see cref="BradaTo.SDK.UString">BradaTo.SDK.UString</see> value and the number of attributes and objects
        /// </summary>
        /// <param name="aimName"> param</param>
        /// <param name="aimNumAttributes"> param</param>
        /// <param name="aimNumObjects"> param</param>
        /// <param name="index"> param</param>
        public void GetFamilyInfoAt(out UString aimName, ref int aimNumAttributes, ref int aimNumObjects, int index) {
            aimName = UString.Factory.Get();
            IntPtr _aimNameNative = aimName.instance;
            int _aimNumAttributesNative = aimNumAttributes;
            int _aimNumObjectsNative = aimNumObjects;
            Djinee.BIMStorageStatistic_GetFamilyInfoAt_UString_Int32_Int32_IndexT(instance, ref _aimNameNative, ref _aimNumAttributesNative, ref _aimNumObjectsNative, index);
            GC.KeepAlive(this);
            GC.KeepAlive(aimName);
            aimNumAttributes = _aimNumAttributesNative;
            aimNumObjects = _aimNumObjectsNative;
        }

        /// <summary>
        /// returns the number of ifc object names which are contained in the result of <see cref="BradaTo.SDK.BIMStorageStatistic.AddObject(BradaTo.SDK.Guid)">BradaTo.SDK.BIMStorageStatistic.AddObject(Guid)</see>
        /// </summary>
        /// <returns>int</returns>
        public int GetNumIfcObjectTypeInfos() {
            int res = Djinee.BIMStorageStatistic_GetNumIfcObjectTypeInfos(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// returns a <see cref="BradaTo.SDK.UString">BradaTo.SDK.UString</see> value and the number of objects
        /// </summary>
        /// <param name="aimIfcObjectType"> param</param>
        /// <param name="aimNumObjects"> param</param>
        /// <param name="index"> param</param>
        public void GetIfcObjectTypeInfoAt(out UString aimIfcObjectType, ref int aimNumObjects, int index) {
            aimIfcObjectType = UString.Factory.Get();
            IntPtr _aimIfcObjectTypeNative = aimIfcObjectType.instance;
            int _aimNumObjectsNative = aimNumObjects;
            Djinee.BIMStorageStatistic_GetIfcObjectTypeInfoAt_UString_Int32_IndexT(instance, ref _aimIfcObjectTypeNative, ref _aimNumObjectsNative, index);
            GC.KeepAlive(this);
            GC.KeepAlive(aimIfcObjectType);
            aimNumObjects = _aimNumObjectsNative;
        }

        /// <summary>
        /// returns the number of ifc property set names which are contained in the result of <see cref="BradaTo.SDK.BIMStorageStatistic.AddObject(BradaTo.SDK.Guid)">BradaTo.SDK.BIMStorageStatistic.AddObject(Guid)</see>
        /// </summary>
        /// <returns>int</returns>
        public int GetNumIfcPropertySetInfos() {
            int res = Djinee.BIMStorageStatistic_GetNumIfcPropertySetInfos(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// returns a <see cref="BradaTo.SDK.UString">BradaTo.SDK.UString</see> value and the number of attributes and objects
        /// </summary>
        /// <param name="aimName"> param</param>
        /// <param name="aimNumAttributes"> param</param>
        /// <param name="aimNumObjects"> param</param>
        /// <param name="index"> param</param>
        public void GetIfcPropertySetInfoAt(out UString aimName, ref int aimNumAttributes, ref int aimNumObjects, int index) {
            aimName = UString.Factory.Get();
            IntPtr _aimNameNative = aimName.instance;
            int _aimNumAttributesNative = aimNumAttributes;
            int _aimNumObjectsNative = aimNumObjects;
            Djinee.BIMStorageStatistic_GetIfcPropertySetInfoAt_UString_Int32_Int32_IndexT(instance, ref _aimNameNative, ref _aimNumAttributesNative, ref _aimNumObjectsNative, index);
            GC.KeepAlive(this);
            GC.KeepAlive(aimName);
            aimNumAttributes = _aimNumAttributesNative;
            aimNumObjects = _aimNumObjectsNative;
        }

        /// <summary>
        /// Releases the native statistic once and zeroes the handle.
        /// </summary>
        ~BIMStorageStatistic() {
            if (IntPtr.Zero != instance) {
                Djinee.BIMStorageStatistic_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        private static BIMStorageStatisticFactory factoryInstance = null;}

    public class BIMMapping {
        /// <summary>
        /// Objects of type <see cref="BradaTo.SDK.BIMMapping.BIMMappingFactory">BradaTo.SDK.BIMMapping.BIMMappingFactory</see> intend to create <see cref="BradaTo.SDK.BIMMapping">BradaTo.SDK.BIMMapping</see>-Objects when requested.
        /// </summary>
        public static BIMMappingFactory Factory {
            get {
                BIMMappingFactory temp = factoryInstance;
                if (temp == null) {
                    locker.EnterWriteLock(); 
                    if (factoryInstance == null) {
                        factoryInstance = new BIMMappingFactory();
                    }
                    temp = factoryInstance;
                    locker.ExitWriteLock();
                }
                return temp;
            }
        }

        public class BIMMappingFactory : DjineeFactory<BIMMapping> {
            /// <summary>
            /// static factory method that may or may not create a new native object
            /// </summary>
            /// <param name="xmlFile">param</param>
            /// <returns><see cref="BradaTo.SDK.BIMMapping">BradaTo.SDK.BIMMapping</see>-Object</returns>
            public BIMMapping TryLoad(Location xmlFile) {
                IntPtr _xmlFileNative = xmlFile.instance;
                IntPtr res = Djinee.BIMMapping_Factory_TryLoad_Location(_xmlFileNative);
                BIMMapping result = null;
                if (IntPtr.Zero != res) {
                    result = BIMMapping.Factory.Get(out bool found, res);
                    // Released only when Get reused an existing wrapper for this mapping handle.
                    if (found) Djinee.BIMMapping_Release(res);
                }
                GC.KeepAlive(xmlFile);
                return result;
            }

            // returns a corresponding managed object instance for a native object instance, called by mid-layer functions when needed
            // might return null, if not implemented by the programmer (returns a new instance on default)
            internal override BIMMapping CreateManaged(IntPtr native) {
                ILog.Assert(IntPtr.Zero != native);
                return new BIMMapping(native);
            }
        }



        internal IntPtr instance = IntPtr.Zero;

        // internal constructor used by the C# proxies
        internal BIMMapping(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// returns the number of mappings
        /// </summary>
        /// <returns>int</returns>
        public int GetNumMappings() {
            int res = Djinee.BIMMapping_GetNumMappings(instance);
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// returns the name of the mapping at position index
        /// </summary>
        /// <param name="index"> param</param>
        /// <returns>UString</returns>
        /// <remarks>index must be a valid for GetNumMappings()</remarks>
        public UString GetMappingNameAt(int index) {
            IntPtr res = Djinee.BIMMapping_GetMappingNameAt_IndexT(instance, index);
            // The returned handle is wrapped directly with the UString constructor rather than
            // through a factory, so each call yields a new wrapper. A zero handle yields null.
            UString result = IntPtr.Zero != res ? new UString(res) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// executes the mapping at position index
        /// </summary>
        /// <param name="index"> param</param>
        /// <param name="storage"> param</param>
        /// <remarks>index must be a valid number for GetNumMappings()</remarks>
        public void ExecuteMappingAt(int index, BIMStorage storage) {
            // A null storage is passed as IntPtr.Zero. The mapping and the storage are both kept
            // alive until the native execution finishes.
            IntPtr _storageNative = storage != null ? storage.instance : IntPtr.Zero;
            Djinee.BIMMapping_ExecuteMappingAt_IndexT_BIMStorage(instance, index, _storageNative);
            GC.KeepAlive(this);
            if (storage != null) GC.KeepAlive(storage);
        }

        /// <summary>
        /// Releases the native mapping once and zeroes the handle.
        /// </summary>
        ~BIMMapping() {
            if (IntPtr.Zero != instance) {
                Djinee.BIMMapping_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        private static BIMMappingFactory factoryInstance = null;}
}
