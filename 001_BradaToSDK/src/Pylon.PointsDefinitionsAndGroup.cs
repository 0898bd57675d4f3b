/*
 * Wraps native pylon points, pylon definitions and pylon groups as managed classes. Each class
 * holds one IntPtr handle and forwards each method to the Djinee function named after the class
 * and the method. Type tests and conversions (IsType_/AsType_) are also native calls, so a
 * converted object comes from a lookup through the target class's Factory rather than from a C#
 * cast. Each class keeps its own lazily built Factory singleton behind its own lock, and that
 * factory makes wrappers through CreateManaged. Every method that passes a handle to native code
 * then calls GC.KeepAlive, so the finalizer that releases the handle cannot run while the native
 * call still uses it.
 */
using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Managed wrapper around one native pylon point handle. It has no managed base class, so it
    /// reaches CompProperties, DomainObject and the other point kinds only through the
    /// IsType_/AsType_ pairs below.
    /// </summary>
    public class PylonPoint
    {
        /// <summary>
        /// Builds a new ObjectID straight from the returned pointer, or returns null when the
        /// native side returns a zero pointer. Unlike the AsType_ methods, it does no Factory
        /// lookup and no Release.
        /// </summary>
        public ObjectID GetObjectID() {
            IntPtr _ret_ = Djinee.PylonPoint_GetObjectID(instance);
            ObjectID ret = (System.IntPtr.Zero != _ret_) ? new ObjectID(_ret_) : null;
            // Keeps this wrapper reachable until the native call has returned. Without it, the
            // finalizer could run as soon as instance was last read and release the handle that
            // the native function is still using.
            GC.KeepAlive(this);
            return ret;
        }
        public Guid GetGuid() {
            IntPtr _ret_ = Djinee.PylonPoint_GetGuid(instance);
            // Guid here must be a reference type with an IntPtr constructor, because null is
            // assigned to it, so it is not System.Guid. A zero pointer again gives null.
            Guid ret = (System.IntPtr.Zero != _ret_) ? new Guid(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// A separate native query: AsType_CompProperties does not call it and only tests its own
        /// returned handle for zero.
        /// </summary>
        public bool IsType_CompProperties() {
            bool ret = Djinee.PylonPoint_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts through native code. A zero handle gives null. Any other handle goes to
        /// CompProperties.Factory.Get, which reports through found.
        /// </summary>
        public CompProperties AsType_CompProperties() {
            IntPtr _ret_ = Djinee.PylonPoint_AsType_CompProperties(instance);
            CompProperties ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = CompProperties.Factory.Get(out found, _ret_);
                // When found is true, the handle just returned is released with
                // CompProperties_Release. When it is false, this method does not release the
                // handle.
                if (found) { Djinee.CompProperties_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_DomainObject() {
            bool ret = Djinee.PylonPoint_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Same steps as AsType_CompProperties, but with DomainObject.Factory and
        /// DomainObject_Release. The Release call matches the target type, not PylonPoint.
        /// </summary>
        public DomainObject AsType_DomainObject() {
            IntPtr _ret_ = Djinee.PylonPoint_AsType_DomainObject(instance);
            DomainObject ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = DomainObject.Factory.Get(out found, _ret_);
                if (found) { Djinee.DomainObject_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PylonPoint() {
            bool ret = Djinee.PylonPoint_IsType_PylonPoint(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Even a conversion to the class's own type makes a native call and goes through this
        /// class's Factory. The method never returns this directly, so this code does not guarantee
        /// reference equality with this.
        /// </summary>
        public PylonPoint AsType_PylonPoint() {
            IntPtr _ret_ = Djinee.PylonPoint_AsType_PylonPoint(instance);
            PylonPoint ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonPoint_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PylonTraversePoint() {
            bool ret = Djinee.PylonPoint_IsType_PylonTraversePoint(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// A non-zero handle is resolved by PylonTraversePoint.Factory. If found is set, the handle
        /// is then released with PylonTraversePoint_Release.
        /// </summary>
        public PylonTraversePoint AsType_PylonTraversePoint() {
            IntPtr _ret_ = Djinee.PylonPoint_AsType_PylonTraversePoint(instance);
            PylonTraversePoint ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = PylonTraversePoint.Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonTraversePoint_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PylonTopHamperPoint() {
            bool ret = Djinee.PylonPoint_IsType_PylonTopHamperPoint(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts to the top-hamper point kind in the same way, with that class's Factory and its
        /// Release function.
        /// </summary>
        public PylonTopHamperPoint AsType_PylonTopHamperPoint() {
            IntPtr _ret_ = Djinee.PylonPoint_AsType_PylonTopHamperPoint(instance);
            PylonTopHamperPoint ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = PylonTopHamperPoint.Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonTopHamperPoint_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Returns the offset as a PointD3 wrapped directly around the returned pointer, or null
        /// for a zero pointer. Like ObjectID, it skips the Factory and calls no Release.
        /// </summary>
        public PointD3 GetOffset() {
            IntPtr _ret_ = Djinee.PylonPoint_GetOffset(instance);
            PointD3 ret = (System.IntPtr.Zero != _ret_) ? new PointD3(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Lazily creates the single PylonPointFactory shared by all callers. The first read takes
        /// no lock. Only a caller that sees null takes the write lock and tests again, so when two
        /// threads race on the first call, the second finds the factory the first stored and both
        /// return it.
        /// </summary>
        public static PylonPointFactory Factory
        {
            get
            {
                // Copying the field into a local makes the null test and the returned value come
                // from the same read.
                PylonPointFactory instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new PylonPointFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }
        /// <summary>
        /// Its only override, CreateManaged, wraps a non-zero native handle in a new PylonPoint
        /// through the internal constructor. The lookup by handle is inherited from DjineeFactory.
        /// </summary>
        public class PylonPointFactory : DjineeFactory<PylonPoint>
        {
            internal
            override PylonPoint
            CreateManaged(IntPtr native)
            {
                // A zero handle breaks this method's precondition and is checked through
                // ILog.Assert before any wrapper is built.
                ILog.Assert(System.IntPtr.Zero != native);
                return new PylonPoint(native);
            }
        }
        /// <summary>
        /// Null until the Factory getter first runs, and written only while locker is held in write
        /// mode.
        /// </summary>
        private static PylonPointFactory factoryInstance = null;
        /// <summary>
        /// Used only by the Factory getter, and only in write mode.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        /// <summary>
        /// The native handle this wrapper holds. Every Djinee call in this class passes it, and the
        /// finalizer releases it and resets it to zero.
        /// </summary>
        internal IntPtr instance = System.IntPtr.Zero;
        /// <summary>
        /// Internal, so outside code cannot wrap arbitrary pointers. In this file its only caller
        /// is the factory's CreateManaged.
        /// </summary>
        internal PylonPoint(IntPtr native) {
         ILog.Assert( IntPtr.Zero != native);
         instance = native;
        }
        // calls PylonPoint destructor
        ~PylonPoint()
        {
          // If instance is zero, there is nothing to release. Setting it back to zero after the
          // release keeps a second pass from releasing the same handle again.
          if (IntPtr.Zero != instance)
          {
            Djinee.PylonPoint_Release(instance);
            instance = IntPtr.Zero;
          }
        }
    }


    /// <summary>
    /// Wraps a native traverse point. Compared with PylonPoint, it has a distance getter and setter
    /// but no offset, and it can be viewed as a PylonPoint through AsType_PylonPoint.
    /// </summary>
    public class PylonTraversePoint
    {
        /// <summary>
        /// A zero pointer maps to null. Otherwise an ObjectID is built directly around the returned
        /// pointer, with no Factory and no Release.
        /// </summary>
        public ObjectID GetObjectID() {
            IntPtr _ret_ = Djinee.PylonTraversePoint_GetObjectID(instance);
            ObjectID ret = (System.IntPtr.Zero != _ret_) ? new ObjectID(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public Guid GetGuid() {
            IntPtr _ret_ = Djinee.PylonTraversePoint_GetGuid(instance);
            Guid ret = (System.IntPtr.Zero != _ret_) ? new Guid(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_CompProperties() {
            bool ret = Djinee.PylonTraversePoint_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Null for a zero handle. Otherwise CompProperties.Factory resolves the handle, which is
        /// released here only when found is true.
        /// </summary>
        public CompProperties AsType_CompProperties() {
            IntPtr _ret_ = Djinee.PylonTraversePoint_AsType_CompProperties(instance);
            CompProperties ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = CompProperties.Factory.Get(out found, _ret_);
                if (found) { Djinee.CompProperties_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_DomainObject() {
            bool ret = Djinee.PylonTraversePoint_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return ret;
        }
        public DomainObject AsType_DomainObject() {
            IntPtr _ret_ = Djinee.PylonTraversePoint_AsType_DomainObject(instance);
            DomainObject ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = DomainObject.Factory.Get(out found, _ret_);
                if (found) { Djinee.DomainObject_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PylonPoint() {
            bool ret = Djinee.PylonTraversePoint_IsType_PylonPoint(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Gives a PylonPoint view of this traverse point, obtained from native code and
        /// PylonPoint.Factory. The result is an object of another class and shares no fields with
        /// this wrapper.
        /// </summary>
        public PylonPoint AsType_PylonPoint() {
            IntPtr _ret_ = Djinee.PylonTraversePoint_AsType_PylonPoint(instance);
            PylonPoint ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = PylonPoint.Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonPoint_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Nothing is cached on the managed side, so each call reads the value from the native
        /// object again.
        /// </summary>
        public double GetDistance() {
            double ret = Djinee.PylonTraversePoint_GetDistance(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Passes the value through unchanged. No range or NaN check happens here, so any double,
        /// negative values included, reaches the native setter.
        /// </summary>
        public void SetDistance( double newDistance) {
            Djinee.PylonTraversePoint_SetDistance_Float64(instance,newDistance);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Separate from PylonPoint.Factory: each class has its own factoryInstance and locker, so
        /// first use of one factory neither creates nor blocks another.
        /// </summary>
        public static PylonTraversePointFactory Factory
        {
            get
            {
                PylonTraversePointFactory instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new PylonTraversePointFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }
        public class PylonTraversePointFactory : DjineeFactory<PylonTraversePoint>
        {
            internal
            override PylonTraversePoint
            CreateManaged(IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PylonTraversePoint(native);
            }
        }
        private static PylonTraversePointFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        internal IntPtr instance = System.IntPtr.Zero;
        internal PylonTraversePoint(IntPtr native) {
         ILog.Assert( IntPtr.Zero != native);
         instance = native;
        }
        // calls PylonTraversePoint destructor
        ~PylonTraversePoint()
        {
          // Finalizers run on the runtime's finalizer thread, so this release can happen at any
          // point after the last use that GC.KeepAlive protects.
          if (IntPtr.Zero != instance)
          {
            Djinee.PylonTraversePoint_Release(instance);
            instance = IntPtr.Zero;
          }
        }
    }


    /// <summary>
    /// Wraps a native top-hamper point. Besides identity, it offers only conversions to
    /// CompProperties, DomainObject and PylonPoint, with no getters of its own.
    /// </summary>
    public class PylonTopHamperPoint
    {
        public ObjectID GetObjectID() {
            IntPtr _ret_ = Djinee.PylonTopHamperPoint_GetObjectID(instance);
            ObjectID ret = (System.IntPtr.Zero != _ret_) ? new ObjectID(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public Guid GetGuid() {
            IntPtr _ret_ = Djinee.PylonTopHamperPoint_GetGuid(instance);
            Guid ret = (System.IntPtr.Zero != _ret_) ? new Guid(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_CompProperties() {
            bool ret = Djinee.PylonTopHamperPoint_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return ret;
        }
        public CompProperties AsType_CompProperties() {
            IntPtr _ret_ = Djinee.PylonTopHamperPoint_AsType_CompProperties(instance);
            CompProperties ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = CompProperties.Factory.Get(out found, _ret_);
                if (found) { Djinee.CompProperties_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_DomainObject() {
            bool ret = Djinee.PylonTopHamperPoint_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return ret;
        }
        public DomainObject AsType_DomainObject() {
            IntPtr _ret_ = Djinee.PylonTopHamperPoint_AsType_DomainObject(instance);
            DomainObject ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = DomainObject.Factory.Get(out found, _ret_);
                if (found) { Djinee.DomainObject_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PylonPoint() {
            bool ret = Djinee.PylonTopHamperPoint_IsType_PylonPoint(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// The way back from PylonPoint.AsType_PylonTopHamperPoint. Each direction is its own
        /// native call plus Factory.Get, so converting there and back returns whatever the
        /// factories give for that handle.
        /// </summary>
        public PylonPoint AsType_PylonPoint() {
            IntPtr _ret_ = Djinee.PylonTopHamperPoint_AsType_PylonPoint(instance);
            PylonPoint ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = PylonPoint.Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonPoint_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// The same double-checked creation as the other factories. Once factoryInstance is set,
        /// the lock is never entered again.
        /// </summary>
        public static PylonTopHamperPointFactory Factory
        {
            get
            {
                PylonTopHamperPointFactory instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new PylonTopHamperPointFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }
        /// <summary>
        /// CreateManaged is its only member, and it relies on the constructor's assert for non-zero
        /// handles.
        /// </summary>
        public class PylonTopHamperPointFactory : DjineeFactory<PylonTopHamperPoint>
        {
            internal
            override PylonTopHamperPoint
            CreateManaged(IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PylonTopHamperPoint(native);
            }
        }
        private static PylonTopHamperPointFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        internal IntPtr instance = System.IntPtr.Zero;
        internal PylonTopHamperPoint(IntPtr native) {
         ILog.Assert( IntPtr.Zero != native);
         instance = native;
        }
        // calls PylonTopHamperPoint destructor
        ~PylonTopHamperPoint()
        {
          // The release uses this class's own Djinee function, matching the handle type it wraps.
          if (IntPtr.Zero != instance)
          {
            Djinee.PylonTopHamperPoint_Release(instance);
            instance = IntPtr.Zero;
          }
        }
    }


    /// <summary>
    /// Wrapper for the general pylon definition. The KorFin and Generic kinds are reached from it
    /// through native conversions, not through C# inheritance.
    /// </summary>
    public class PylonDefinition
    {
        public ObjectID GetObjectID() {
            IntPtr _ret_ = Djinee.PylonDefinition_GetObjectID(instance);
            ObjectID ret = (System.IntPtr.Zero != _ret_) ? new ObjectID(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public Guid GetGuid() {
            IntPtr _ret_ = Djinee.PylonDefinition_GetGuid(instance);
            Guid ret = (System.IntPtr.Zero != _ret_) ? new Guid(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_CompProperties() {
            bool ret = Djinee.PylonDefinition_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return ret;
        }
        public CompProperties AsType_CompProperties() {
            IntPtr _ret_ = Djinee.PylonDefinition_AsType_CompProperties(instance);
            CompProperties ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = CompProperties.Factory.Get(out found, _ret_);
                if (found) { Djinee.CompProperties_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_DomainObject() {
            bool ret = Djinee.PylonDefinition_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return ret;
        }
        public DomainObject AsType_DomainObject() {
            IntPtr _ret_ = Djinee.PylonDefinition_AsType_DomainObject(instance);
            DomainObject ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = DomainObject.Factory.Get(out found, _ret_);
                if (found) { Djinee.DomainObject_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PylonDefinition() {
            bool ret = Djinee.PylonDefinition_IsType_PylonDefinition(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// The conversion to its own type calls the unqualified Factory, which inside this class
        /// means PylonDefinition.Factory.
        /// </summary>
        public PylonDefinition AsType_PylonDefinition() {
            IntPtr _ret_ = Djinee.PylonDefinition_AsType_PylonDefinition(instance);
            PylonDefinition ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonDefinition_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PylonDefinitionKorFin() {
            bool ret = Djinee.PylonDefinition_IsType_PylonDefinitionKorFin(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Returns a PylonDefinitionKorFin wrapper from that class's Factory, or null for a zero
        /// handle. The returned handle is released only when found is set.
        /// </summary>
        public PylonDefinitionKorFin AsType_PylonDefinitionKorFin() {
            IntPtr _ret_ = Djinee.PylonDefinition_AsType_PylonDefinitionKorFin(instance);
            PylonDefinitionKorFin ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = PylonDefinitionKorFin.Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonDefinitionKorFin_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PylonDefinitionGeneric() {
            bool ret = Djinee.PylonDefinition_IsType_PylonDefinitionGeneric(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts to the generic kind in the same way, through PylonDefinitionGeneric.Factory and
        /// PylonDefinitionGeneric_Release.
        /// </summary>
        public PylonDefinitionGeneric AsType_PylonDefinitionGeneric() {
            IntPtr _ret_ = Djinee.PylonDefinition_AsType_PylonDefinitionGeneric(instance);
            PylonDefinitionGeneric ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = PylonDefinitionGeneric.Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonDefinitionGeneric_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// The same lazy, locked creation as in the point classes, with its own lock and field.
        /// </summary>
        public static PylonDefinitionFactory Factory
        {
            get
            {
                PylonDefinitionFactory instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new PylonDefinitionFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }
        public class PylonDefinitionFactory : DjineeFactory<PylonDefinition>
        {
            internal
            override PylonDefinition
            CreateManaged(IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PylonDefinition(native);
            }
        }
        private static PylonDefinitionFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        internal IntPtr instance = System.IntPtr.Zero;
        internal PylonDefinition(IntPtr native) {
         ILog.Assert( IntPtr.Zero != native);
         instance = native;
        }
        // calls PylonDefinition destructor
        ~PylonDefinition()
        {
          if (IntPtr.Zero != instance)
          {
            Djinee.PylonDefinition_Release(instance);
            instance = IntPtr.Zero;
          }
        }
    }


    /// <summary>
    /// The smallest wrapper in this file: identity getters plus the CompProperties and DomainObject
    /// conversions. It has no IsType_/AsType_ pair for its own type.
    /// </summary>
    public class PylonGroup
    {
        public ObjectID GetObjectID() {
            IntPtr _ret_ = Djinee.PylonGroup_GetObjectID(instance);
            ObjectID ret = (System.IntPtr.Zero != _ret_) ? new ObjectID(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public Guid GetGuid() {
            IntPtr _ret_ = Djinee.PylonGroup_GetGuid(instance);
            Guid ret = (System.IntPtr.Zero != _ret_) ? new Guid(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_CompProperties() {
            bool ret = Djinee.PylonGroup_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return ret;
        }
        public CompProperties AsType_CompProperties() {
            IntPtr _ret_ = Djinee.PylonGroup_AsType_CompProperties(instance);
            CompProperties ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = CompProperties.Factory.Get(out found, _ret_);
                if (found) { Djinee.CompProperties_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_DomainObject() {
            bool ret = Djinee.PylonGroup_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Resolves through DomainObject.Factory. A found handle is released at once, and a zero
        /// handle gives null.
        /// </summary>
        public DomainObject AsType_DomainObject() {
            IntPtr _ret_ = Djinee.PylonGroup_AsType_DomainObject(instance);
            DomainObject ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = DomainObject.Factory.Get(out found, _ret_);
                if (found) { Djinee.DomainObject_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Double-checked creation of the single PylonGroupFactory, under this class's own lock.
        /// </summary>
        public static PylonGroupFactory Factory
        {
            get
            {
                PylonGroupFactory instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new PylonGroupFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }
        public class PylonGroupFactory : DjineeFactory<PylonGroup>
        {
            internal
            override PylonGroup
            CreateManaged(IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PylonGroup(native);
            }
        }
        private static PylonGroupFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        internal IntPtr instance = System.IntPtr.Zero;
        internal PylonGroup(IntPtr native) {
         ILog.Assert( IntPtr.Zero != native);
         instance = native;
        }
        // calls PylonGroup destructor
        ~PylonGroup()
        {
          // Guards against releasing a zero handle, then clears the field so the release runs at
          // most once per wrapper.
          if (IntPtr.Zero != instance)
          {
            Djinee.PylonGroup_Release(instance);
            instance = IntPtr.Zero;
          }
        }
    }


    /// <summary>
    /// Wraps the KorFin pylon definition. Its factory adds a lookup by name, which no other factory
    /// in this file has.
    /// </summary>
    public class PylonDefinitionKorFin
    {
        public ObjectID GetObjectID() {
            IntPtr _ret_ = Djinee.PylonDefinitionKorFin_GetObjectID(instance);
            ObjectID ret = (System.IntPtr.Zero != _ret_) ? new ObjectID(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public Guid GetGuid() {
            IntPtr _ret_ = Djinee.PylonDefinitionKorFin_GetGuid(instance);
            Guid ret = (System.IntPtr.Zero != _ret_) ? new Guid(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_CompProperties() {
            bool ret = Djinee.PylonDefinitionKorFin_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return ret;
        }
        public CompProperties AsType_CompProperties() {
            IntPtr _ret_ = Djinee.PylonDefinitionKorFin_AsType_CompProperties(instance);
            CompProperties ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = CompProperties.Factory.Get(out found, _ret_);
                if (found) { Djinee.CompProperties_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_DomainObject() {
            bool ret = Djinee.PylonDefinitionKorFin_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return ret;
        }
        public DomainObject AsType_DomainObject() {
            IntPtr _ret_ = Djinee.PylonDefinitionKorFin_AsType_DomainObject(instance);
            DomainObject ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = DomainObject.Factory.Get(out found, _ret_);
                if (found) { Djinee.DomainObject_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PylonDefinition() {
            bool ret = Djinee.PylonDefinitionKorFin_IsType_PylonDefinition(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts back to the general PylonDefinition through PylonDefinition.Factory, releasing
        /// the handle when found is set.
        /// </summary>
        public PylonDefinition AsType_PylonDefinition() {
            IntPtr _ret_ = Djinee.PylonDefinitionKorFin_AsType_PylonDefinition(instance);
            PylonDefinition ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = PylonDefinition.Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonDefinition_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public static PylonDefinitionKorFinFactory Factory
        {
            get
            {
                PylonDefinitionKorFinFactory instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new PylonDefinitionKorFinFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }
        /// <summary>
        /// Besides CreateManaged, this factory finds definitions by name through Get(UString).
        /// </summary>
        public class PylonDefinitionKorFinFactory : DjineeFactory<PylonDefinitionKorFin>
        {
            /// <summary>
            /// Looks a definition up by name in native code. A null name throws
            /// NullReferenceException when name.instance is read, before any native call. A zero
            /// result gives null.
            /// </summary>
            public PylonDefinitionKorFin Get( UString name) {
                IntPtr _name0_ = name.instance;
                IntPtr _ret_ = Djinee.PylonDefinitionKorFin_Factory_Get_UString(_name0_);
                PylonDefinitionKorFin ret;
                if (IntPtr.Zero == _ret_) { ret = null; }
                else {
                    bool found = false;
                    // Resolves through the static Factory singleton rather than through this
                    // instance, with the same found-then-release rule as the AsType_ methods.
                    ret = PylonDefinitionKorFin.Factory.Get(out found, _ret_);
                    if (found) { Djinee.PylonDefinitionKorFin_Release(_ret_); }
                }
                
                // Only the raw handle of name was passed, so name is kept reachable until the
                // native lookup has finished. Otherwise it could be collected in the middle of the
                // call.
                GC.KeepAlive(name);
                return ret;
            }
            internal
            override PylonDefinitionKorFin
            CreateManaged(IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PylonDefinitionKorFin(native);
            }
        }
        private static PylonDefinitionKorFinFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        internal IntPtr instance = System.IntPtr.Zero;
        internal PylonDefinitionKorFin(IntPtr native) {
         ILog.Assert( IntPtr.Zero != native);
         instance = native;
        }
        // calls PylonDefinitionKorFin destructor
        ~PylonDefinitionKorFin()
        {
          if (IntPtr.Zero != instance)
          {
            Djinee.PylonDefinitionKorFin_Release(instance);
            instance = IntPtr.Zero;
          }
        }
    }


    /// <summary>
    /// Wraps the generic pylon definition. Unlike the other classes, it exposes variants (count,
    /// indexed access, adding by height) and a top hamper.
    /// </summary>
    public class PylonDefinitionGeneric
    {
        /// <summary>
        /// The count is read from native code on each call and is not stored here. GetVariantAt
        /// does not check its index against it.
        /// </summary>
        public int GetNumVariants() {
            int ret = Djinee.PylonDefinitionGeneric_GetNumVariants(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// The index is forwarded unchanged. For example, with GetNumVariants() returning 2,
        /// GetVariantAt(5) is still passed to native code, and a zero handle coming back becomes
        /// null.
        /// </summary>
        public PylonBase GetVariantAt( int i) {
            IntPtr _ret_ = Djinee.PylonDefinitionGeneric_GetVariantAt_IndexT(instance,i);
            PylonBase ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                // Variants come back as PylonBase wrappers from PylonBase.Factory and are released
                // with PylonBase_Release when found is set.
                ret = PylonBase.Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonBase_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// The top hamper comes back through PylonTopHamper.Factory. A zero handle from native code
        /// gives null.
        /// </summary>
        public PylonTopHamper GetTopHamper() {
            IntPtr _ret_ = Djinee.PylonDefinitionGeneric_GetTopHamper(instance);
            PylonTopHamper ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = PylonTopHamper.Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonTopHamper_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// variantHeight is not validated here, and nothing is returned, so this call does not hand
        /// the caller the new variant.
        /// </summary>
        public void AddNewVariant( double variantHeight) {
            Djinee.PylonDefinitionGeneric_AddNewVariant_Float64(instance,variantHeight);
            GC.KeepAlive(this);
        }
        public ObjectID GetObjectID() {
            IntPtr _ret_ = Djinee.PylonDefinitionGeneric_GetObjectID(instance);
            ObjectID ret = (System.IntPtr.Zero != _ret_) ? new ObjectID(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public Guid GetGuid() {
            IntPtr _ret_ = Djinee.PylonDefinitionGeneric_GetGuid(instance);
            Guid ret = (System.IntPtr.Zero != _ret_) ? new Guid(_ret_) : null;
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_CompProperties() {
            bool ret = Djinee.PylonDefinitionGeneric_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return ret;
        }
        public CompProperties AsType_CompProperties() {
            IntPtr _ret_ = Djinee.PylonDefinitionGeneric_AsType_CompProperties(instance);
            CompProperties ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = CompProperties.Factory.Get(out found, _ret_);
                if (found) { Djinee.CompProperties_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_DomainObject() {
            bool ret = Djinee.PylonDefinitionGeneric_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return ret;
        }
        public DomainObject AsType_DomainObject() {
            IntPtr _ret_ = Djinee.PylonDefinitionGeneric_AsType_DomainObject(instance);
            DomainObject ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = DomainObject.Factory.Get(out found, _ret_);
                if (found) { Djinee.DomainObject_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PylonDefinition() {
            bool ret = Djinee.PylonDefinitionGeneric_IsType_PylonDefinition(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Gives the general PylonDefinition view through PylonDefinition.Factory. This wrapper and
        /// the result are separate managed objects.
        /// </summary>
        public PylonDefinition AsType_PylonDefinition() {
            IntPtr _ret_ = Djinee.PylonDefinitionGeneric_AsType_PylonDefinition(instance);
            PylonDefinition ret;
            if (IntPtr.Zero == _ret_) { ret = null; }
            else {
                bool found = false;
                ret = PylonDefinition.Factory.Get(out found, _ret_);
                if (found) { Djinee.PylonDefinition_Release(_ret_); }
            }
            
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Lazily creates the single PylonDefinitionGenericFactory. The write lock is taken only
        /// while the field is still null.
        /// </summary>
        public static PylonDefinitionGenericFactory Factory
        {
            get
            {
                PylonDefinitionGenericFactory instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new PylonDefinitionGenericFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }
        public class PylonDefinitionGenericFactory : DjineeFactory<PylonDefinitionGeneric>
        {
            internal
            override PylonDefinitionGeneric
            CreateManaged(IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new PylonDefinitionGeneric(native);
            }
        }
        private static PylonDefinitionGenericFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        internal IntPtr instance = System.IntPtr.Zero;
        /// <summary>
        /// The handle must be non-zero, which ILog.Assert checks. Within this file, this
        /// constructor is reached only from the factory's CreateManaged.
        /// </summary>
        internal PylonDefinitionGeneric(IntPtr native) {
         ILog.Assert( IntPtr.Zero != native);
         instance = native;
        }
        // calls PylonDefinitionGeneric destructor
        ~PylonDefinitionGeneric()
        {
          // Releases with PylonDefinitionGeneric_Release and zeroes instance, so a repeated
          // finalizer pass does nothing.
          if (IntPtr.Zero != instance)
          {
            Djinee.PylonDefinitionGeneric_Release(instance);
            instance = IntPtr.Zero;
          }
        }
    }
}
