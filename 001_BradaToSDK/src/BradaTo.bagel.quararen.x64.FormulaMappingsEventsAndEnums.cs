/*
 * Wraps native objects reached through the Djinee entry points in managed classes, and passes
 * native event callbacks on to managed delegates. Each wrapper holds one native pointer in its
 * instance field and forwards every getter and setter to a Djinee call. Each wrapper releases that
 * pointer in its finalizer, and GC.KeepAlive after each call keeps the wrapper from being
 * finalized while native code is still using the pointer. Returned objects come back either as
 * newly built UString, ObjectID or Guid wrappers or through a type's Factory; when the Factory
 * reports found, the code releases the pointer it was just handed. The Array_ classes expose
 * native lists as IEnumerable by indexing from 0 to Size, and the Map classes pair each native
 * handler handle with its EventData in a static dictionary. The closing enums fix the numeric
 * values of several option sets.
 */
using System;
using System.Collections.Generic;
namespace BradaTo.SDK
{
    /// <summary>
    /// Managed handle for one native formula-mapping object. Name, formula type and formula text
    /// are read and written directly through native calls, so nothing is cached on the managed side
    /// and each getter asks native code again.
    /// </summary>
    public class LeistungskatalogFormulaMapping
    {
        /// <summary>
        /// Builds a new UString around the returned pointer on every call, or returns null when
        /// native code returns zero. Unlike the AsType_ methods, there is no factory lookup and no
        /// release here.
        /// </summary>
        public UString GetName()
        {
            IntPtr nativeResult = Djinee.LeistungskatalogFormulaMapping_GetName(this.instance);
            UString result = IntPtr.Zero != nativeResult ? new UString(nativeResult) : null;
            // Keeps this wrapper reachable until the native call has returned. Without it, the
            // finalizer could run during the call and release instance while native code is still
            // using it.
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The int comes straight from native code; nothing here checks its range, so callers
        /// interpret it themselves.
        /// </summary>
        public int GetFormulaType()
        {
            int result = Djinee.LeistungskatalogFormulaMapping_GetFormulaType(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        public UString GetFormula()
        {
            IntPtr nativeResult = Djinee.LeistungskatalogFormulaMapping_GetFormula(this.instance);
            UString result = IntPtr.Zero != nativeResult ? new UString(nativeResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Any int is passed on unchanged; no range check is done before the native call.
        /// </summary>
        public void SetFormulaType(int formulaType)
        {
            Djinee.LeistungskatalogFormulaMapping_SetFormulaType_Int32(this.instance, formulaType);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// newFormula must not be null. Its instance field is read directly, so a null argument
        /// throws NullReferenceException before native code is reached. The Array_ Add methods
        /// differ: they map null to IntPtr.Zero.
        /// </summary>
        public void SetFormula(UString newFormula)
        {
            IntPtr nativeNewFormula = newFormula.instance;
            Djinee.LeistungskatalogFormulaMapping_SetFormula_UString(this.instance, nativeNewFormula);
            GC.KeepAlive(this);
            // Also keeps the argument alive, because only its raw pointer was passed and its
            // finalizer could otherwise release that pointer during the call.
            GC.KeepAlive(newFormula);
        }

        /// <summary>
        /// name must not be null, for the same reason as in SetFormula: its instance is read
        /// without a check.
        /// </summary>
        public void SetName(UString name)
        {
            IntPtr nativeName = name.instance;
            Djinee.LeistungskatalogFormulaMapping_SetName_UString(this.instance, nativeName);
            GC.KeepAlive(this);
            GC.KeepAlive(name);
        }

        public ObjectID GetObjectID()
        {
            IntPtr nativeResult = Djinee.LeistungskatalogFormulaMapping_GetObjectID(this.instance);
            ObjectID result = IntPtr.Zero != nativeResult ? new ObjectID(nativeResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Guid here accepts null, as the null branch shows, so it is a reference type. A zero
        /// pointer yields null rather than an empty identifier.
        /// </summary>
        public Guid GetGuid()
        {
            IntPtr nativeResult = Djinee.LeistungskatalogFormulaMapping_GetGuid(this.instance);
            Guid result = IntPtr.Zero != nativeResult ? new Guid(nativeResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        public Boolean IsType_CompProperties()
        {
            Boolean result = Djinee.LeistungskatalogFormulaMapping_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Returns null when native code returns a zero pointer for the CompProperties view.
        /// Otherwise the wrapper comes from CompProperties.Factory, and what happens to the pointer
        /// depends on the factory's found flag.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            IntPtr nativeResult = Djinee.LeistungskatalogFormulaMapping_AsType_CompProperties(this.instance);
            CompProperties result;
            if (IntPtr.Zero == nativeResult)
            {
                result = null;
            }
            else
            {
                Boolean found;
                result = CompProperties.Factory.Get(out found, nativeResult);
                // Example: the factory returns found = true, so the pointer from this AsType_ call
                // is released once here and the caller gets the wrapper the factory returned. With
                // found = false, this method does not release it.
                if (found) Djinee.CompProperties_Release(nativeResult);
            }
            GC.KeepAlive(this);
            return result;
        }

        public Boolean IsType_DomainObject()
        {
            Boolean result = Djinee.LeistungskatalogFormulaMapping_IsType_DomainObject(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Same shape as AsType_CompProperties: zero gives null, and a found DomainObject wrapper
        /// causes the returned pointer to be released here.
        /// </summary>
        public DomainObject AsType_DomainObject()
        {
            IntPtr nativeResult = Djinee.LeistungskatalogFormulaMapping_AsType_DomainObject(this.instance);
            DomainObject result;
            if (IntPtr.Zero == nativeResult)
            {
                result = null;
            }
            else
            {
                Boolean found;
                result = DomainObject.Factory.Get(out found, nativeResult);
                if (found) Djinee.DomainObject_Release(nativeResult);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Native pointer used by every Djinee call in this class. It is set once by the
        /// constructor and set back to zero only by the finalizer after release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;

        /// <summary>
        /// Internal, so wrappers are made only inside this assembly, for example by the nested
        /// factory. The assert rejects a zero pointer.
        /// </summary>
        internal LeistungskatalogFormulaMapping(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Releases the native object once. The zero check and the reset after release keep a
        /// repeated pass from releasing it twice.
        /// </summary>
        ~LeistungskatalogFormulaMapping()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.LeistungskatalogFormulaMapping_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Created on first use by the Factory property and then shared by all callers.
        /// </summary>
        private static LeistungskatalogFormulaMappingFactory factoryInstance = null;
        /// <summary>
        /// Guards only the creation of factoryInstance; once it is set, reads take no lock.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Double-checked creation. The unlocked read returns at once when a factory already
        /// exists; otherwise the write lock is taken and factoryInstance is checked again. Example:
        /// two threads both read null, the first creates the factory inside the lock, and the
        /// second then finds it set and returns the same instance.
        /// </summary>
        public static LeistungskatalogFormulaMappingFactory Factory
        {
            get
            {
                LeistungskatalogFormulaMappingFactory localInstance = factoryInstance;
                if (localInstance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new LeistungskatalogFormulaMappingFactory();
                    }
                    localInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localInstance;
            }
        }

        /// <summary>
        /// Supplies CreateManaged, the hook through which DjineeFactory turns a non-zero native
        /// pointer into a LeistungskatalogFormulaMapping wrapper.
        /// </summary>
        public class LeistungskatalogFormulaMappingFactory : DjineeFactory<LeistungskatalogFormulaMapping>
        {
            override internal LeistungskatalogFormulaMapping CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new LeistungskatalogFormulaMapping(native);
            }
        }
    }

    /// <summary>
    /// Follows the same wrapper pattern as LeistungskatalogFormulaMapping, with a name and a
    /// replacement string instead of a formula. It has its own static factory and lock, separate
    /// from the other class.
    /// </summary>
    public class LKFormulaMappingAlias
    {
        public UString GetName()
        {
            IntPtr nativeResult = Djinee.LKFormulaMappingAlias_GetName(this.instance);
            UString result = IntPtr.Zero != nativeResult ? new UString(nativeResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// name must be non-null, since its instance is read without a check.
        /// </summary>
        public void SetName(UString name)
        {
            IntPtr nativeName = name.instance;
            Djinee.LKFormulaMappingAlias_SetName_UString(this.instance, nativeName);
            GC.KeepAlive(this);
            GC.KeepAlive(name);
        }

        /// <summary>
        /// Returns a new UString per call, or null for a zero pointer; no factory is involved.
        /// </summary>
        public UString GetReplacement()
        {
            IntPtr nativeResult = Djinee.LKFormulaMappingAlias_GetReplacement(this.instance);
            UString result = IntPtr.Zero != nativeResult ? new UString(nativeResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// _replacement must be non-null; otherwise reading its instance throws before the native
        /// call.
        /// </summary>
        public void SetReplacement(UString _replacement)
        {
            IntPtr nativeReplacement = _replacement.instance;
            Djinee.LKFormulaMappingAlias_SetReplacement_UString(this.instance, nativeReplacement);
            GC.KeepAlive(this);
            GC.KeepAlive(_replacement);
        }

        public ObjectID GetObjectID()
        {
            IntPtr nativeResult = Djinee.LKFormulaMappingAlias_GetObjectID(this.instance);
            ObjectID result = IntPtr.Zero != nativeResult ? new ObjectID(nativeResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        public Guid GetGuid()
        {
            IntPtr nativeResult = Djinee.LKFormulaMappingAlias_GetGuid(this.instance);
            Guid result = IntPtr.Zero != nativeResult ? new Guid(nativeResult) : null;
            GC.KeepAlive(this);
            return result;
        }

        public Boolean IsType_CompProperties()
        {
            Boolean result = Djinee.LKFormulaMappingAlias_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Zero from native code gives null. A found wrapper from the factory makes this method
        /// release the pointer it was just given.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            IntPtr nativeResult = Djinee.LKFormulaMappingAlias_AsType_CompProperties(this.instance);
            CompProperties result;
            if (IntPtr.Zero == nativeResult)
            {
                result = null;
            }
            else
            {
                Boolean found;
                result = CompProperties.Factory.Get(out found, nativeResult);
                if (found) Djinee.CompProperties_Release(nativeResult);
            }
            GC.KeepAlive(this);
            return result;
        }

        public Boolean IsType_DomainObject()
        {
            Boolean result = Djinee.LKFormulaMappingAlias_IsType_DomainObject(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Same conversion as AsType_CompProperties, but through DomainObject.Factory and
        /// DomainObject_Release.
        /// </summary>
        public DomainObject AsType_DomainObject()
        {
            IntPtr nativeResult = Djinee.LKFormulaMappingAlias_AsType_DomainObject(this.instance);
            DomainObject result;
            if (IntPtr.Zero == nativeResult)
            {
                result = null;
            }
            else
            {
                Boolean found;
                result = DomainObject.Factory.Get(out found, nativeResult);
                if (found) Djinee.DomainObject_Release(nativeResult);
            }
            GC.KeepAlive(this);
            return result;
        }

        internal IntPtr instance = IntPtr.Zero;

        internal LKFormulaMappingAlias(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// Releases once and zeroes instance, so a later pass does nothing.
        /// </summary>
        ~LKFormulaMappingAlias()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.LKFormulaMappingAlias_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        private static LKFormulaMappingAliasFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Same double-checked lazy creation as the LeistungskatalogFormulaMapping factory, under
        /// this class's own lock.
        /// </summary>
        public static LKFormulaMappingAliasFactory Factory
        {
            get
            {
                LKFormulaMappingAliasFactory localInstance = factoryInstance;
                if (localInstance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new LKFormulaMappingAliasFactory();
                    }
                    localInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return localInstance;
            }
        }

        public class LKFormulaMappingAliasFactory : DjineeFactory<LKFormulaMappingAlias>
        {
            override internal LKFormulaMappingAlias CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new LKFormulaMappingAlias(native);
            }
        }
    }

    /// <summary>
    /// List wrapper over a native array. Size, GetAt, Add and Clear each go straight to native
    /// code, and enumeration is built only from Size and GetAt.
    /// </summary>
    public class Array_LeistungskatalogFormulaMappingContainer : System.Collections.Generic.IEnumerable<LeistungskatalogFormulaMappingContainer>
    {
        /// <summary>
        /// Being an iterator, this runs nothing until the first MoveNext; Size is then read once,
        /// so the bound stays fixed for that enumeration. Example: Size returns 3, so GetAt(0),
        /// GetAt(1) and GetAt(2) are yielded even if Add is called during the loop.
        /// </summary>
        public System.Collections.Generic.IEnumerator<LeistungskatalogFormulaMappingContainer> GetEnumerator()
        {
            for (int i = 0, iEnd = this.Size(); i < iEnd; ++i)
            {
                yield return this.GetAt(i);
            }
        }

        /// <summary>
        /// Non-generic IEnumerable path; it delegates to the generic enumerator, so both produce
        /// the same items.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public int Size()
        {
            int result = Djinee.Array_LeistungskatalogFormulaMappingContainer_Size(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// No bounds check is done here; index goes to native code as is. A zero pointer comes back
        /// as null, and a found wrapper causes the returned pointer to be released.
        /// </summary>
        public LeistungskatalogFormulaMappingContainer GetAt(int index)
        {
            IntPtr nativeResult = Djinee.Array_LeistungskatalogFormulaMappingContainer_GetAt_IndexT(this.instance, index);
            LeistungskatalogFormulaMappingContainer result;
            if (IntPtr.Zero == nativeResult)
            {
                result = null;
            }
            else
            {
                Boolean found;
                result = LeistungskatalogFormulaMappingContainer.Factory.Get(out found, nativeResult);
                if (found) Djinee.LeistungskatalogFormulaMappingContainer_Release(nativeResult);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Unlike the setters, Add accepts null: it is sent as IntPtr.Zero, and KeepAlive is
        /// skipped because there is no wrapper to keep.
        /// </summary>
        public void Add(LeistungskatalogFormulaMappingContainer newItem)
        {
            IntPtr nativeNewItem = null != newItem ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LeistungskatalogFormulaMappingContainer_Add_LeistungskatalogFormulaMappingContainer(this.instance, nativeNewItem);
            GC.KeepAlive(this);
            if (null != newItem) GC.KeepAlive(newItem);
        }

        /// <summary>
        /// Only the native call is made; element wrappers already handed out keep their own
        /// pointers.
        /// </summary>
        public void Clear()
        {
            Djinee.Array_LeistungskatalogFormulaMappingContainer_Clear(this.instance);
            GC.KeepAlive(this);
        }

        internal IntPtr instance = IntPtr.Zero;

        internal Array_LeistungskatalogFormulaMappingContainer(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        ~Array_LeistungskatalogFormulaMappingContainer()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Array_LeistungskatalogFormulaMappingContainer_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Unlike the element types' Factory property, this is a static class. Its Get makes a new
        /// native array on every call rather than looking up an existing wrapper.
        /// </summary>
        public static class Factory
        {
            public static Array_LeistungskatalogFormulaMappingContainer Get()
            {
                IntPtr nativeResult = Djinee.Array_LeistungskatalogFormulaMappingContainer_DefaultCTR();
                // The constructor's assert requires the native default constructor to return a
                // non-zero pointer.
                Array_LeistungskatalogFormulaMappingContainer result = new Array_LeistungskatalogFormulaMappingContainer(nativeResult);
                return result;
            }
        }
    }

    /// <summary>
    /// Same design as Array_LeistungskatalogFormulaMappingContainer, holding
    /// LeistungskatalogFormulaMapping items.
    /// </summary>
    public class Array_LeistungskatalogFormulaMapping : System.Collections.Generic.IEnumerable<LeistungskatalogFormulaMapping>
    {
        public System.Collections.Generic.IEnumerator<LeistungskatalogFormulaMapping> GetEnumerator()
        {
            // Size is read on the first MoveNext and never again during this enumeration.
            for (int i = 0, iEnd = this.Size(); i < iEnd; ++i)
            {
                yield return this.GetAt(i);
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public int Size()
        {
            int result = Djinee.Array_LeistungskatalogFormulaMapping_Size(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Converts through LeistungskatalogFormulaMapping.Factory, so the found-then-release rule
        /// of the AsType_ methods applies to each item.
        /// </summary>
        public LeistungskatalogFormulaMapping GetAt(int index)
        {
            IntPtr nativeResult = Djinee.Array_LeistungskatalogFormulaMapping_GetAt_IndexT(this.instance, index);
            LeistungskatalogFormulaMapping result;
            if (IntPtr.Zero == nativeResult)
            {
                result = null;
            }
            else
            {
                Boolean found;
                result = LeistungskatalogFormulaMapping.Factory.Get(out found, nativeResult);
                if (found) Djinee.LeistungskatalogFormulaMapping_Release(nativeResult);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// A null item is forwarded as IntPtr.Zero; no check rejects it here.
        /// </summary>
        public void Add(LeistungskatalogFormulaMapping newItem)
        {
            IntPtr nativeNewItem = null != newItem ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LeistungskatalogFormulaMapping_Add_LeistungskatalogFormulaMapping(this.instance, nativeNewItem);
            GC.KeepAlive(this);
            if (null != newItem) GC.KeepAlive(newItem);
        }

        public void Clear()
        {
            Djinee.Array_LeistungskatalogFormulaMapping_Clear(this.instance);
            GC.KeepAlive(this);
        }

        internal IntPtr instance = IntPtr.Zero;

        internal Array_LeistungskatalogFormulaMapping(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        ~Array_LeistungskatalogFormulaMapping()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Array_LeistungskatalogFormulaMapping_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            /// <summary>
            /// Each call allocates a separate native array; two calls never share one.
            /// </summary>
            public static Array_LeistungskatalogFormulaMapping Get()
            {
                IntPtr nativeResult = Djinee.Array_LeistungskatalogFormulaMapping_DefaultCTR();
                Array_LeistungskatalogFormulaMapping result = new Array_LeistungskatalogFormulaMapping(nativeResult);
                return result;
            }
        }
    }

    /// <summary>
    /// Same list design again, for LKEval items, with its own Djinee entry points.
    /// </summary>
    public class Array_LKEval : System.Collections.Generic.IEnumerable<LKEval>
    {
        public System.Collections.Generic.IEnumerator<LKEval> GetEnumerator()
        {
            for (int i = 0, iEnd = this.Size(); i < iEnd; ++i)
            {
                yield return this.GetAt(i);
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public int Size()
        {
            int result = Djinee.Array_LKEval_Size(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// A zero pointer gives null; otherwise LKEval.Factory supplies the item, and on found the
        /// pointer is released here.
        /// </summary>
        public LKEval GetAt(int index)
        {
            IntPtr nativeResult = Djinee.Array_LKEval_GetAt_IndexT(this.instance, index);
            LKEval result;
            if (IntPtr.Zero == nativeResult)
            {
                result = null;
            }
            else
            {
                Boolean found;
                result = LKEval.Factory.Get(out found, nativeResult);
                if (found) Djinee.LKEval_Release(nativeResult);
            }
            GC.KeepAlive(this);
            return result;
        }

        public void Add(LKEval newItem)
        {
            IntPtr nativeNewItem = null != newItem ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LKEval_Add_LKEval(this.instance, nativeNewItem);
            GC.KeepAlive(this);
            if (null != newItem) GC.KeepAlive(newItem);
        }

        public void Clear()
        {
            Djinee.Array_LKEval_Clear(this.instance);
            GC.KeepAlive(this);
        }

        internal IntPtr instance = IntPtr.Zero;

        internal Array_LKEval(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        ~Array_LKEval()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Array_LKEval_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Array_LKEval Get()
            {
                IntPtr nativeResult = Djinee.Array_LKEval_DefaultCTR();
                Array_LKEval result = new Array_LKEval(nativeResult);
                return result;
            }
        }
    }

    /// <summary>
    /// Same list design for LKFormulaMappingAlias items.
    /// </summary>
    public class Array_LKFormulaMappingAlias : System.Collections.Generic.IEnumerable<LKFormulaMappingAlias>
    {
        public System.Collections.Generic.IEnumerator<LKFormulaMappingAlias> GetEnumerator()
        {
            for (int i = 0, iEnd = this.Size(); i < iEnd; ++i)
            {
                yield return this.GetAt(i);
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public int Size()
        {
            int result = Djinee.Array_LKFormulaMappingAlias_Size(this.instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Uses the lazily created LKFormulaMappingAlias factory, so the first GetAt may also
        /// create that factory.
        /// </summary>
        public LKFormulaMappingAlias GetAt(int index)
        {
            IntPtr nativeResult = Djinee.Array_LKFormulaMappingAlias_GetAt_IndexT(this.instance, index);
            LKFormulaMappingAlias result;
            if (IntPtr.Zero == nativeResult)
            {
                result = null;
            }
            else
            {
                Boolean found;
                result = LKFormulaMappingAlias.Factory.Get(out found, nativeResult);
                if (found) Djinee.LKFormulaMappingAlias_Release(nativeResult);
            }
            GC.KeepAlive(this);
            return result;
        }

        public void Add(LKFormulaMappingAlias newItem)
        {
            IntPtr nativeNewItem = null != newItem ? newItem.instance : IntPtr.Zero;
            Djinee.Array_LKFormulaMappingAlias_Add_LKFormulaMappingAlias(this.instance, nativeNewItem);
            GC.KeepAlive(this);
            if (null != newItem) GC.KeepAlive(newItem);
        }

        public void Clear()
        {
            Djinee.Array_LKFormulaMappingAlias_Clear(this.instance);
            GC.KeepAlive(this);
        }

        internal IntPtr instance = IntPtr.Zero;

        internal Array_LKFormulaMappingAlias(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        ~Array_LKFormulaMappingAlias()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Array_LKFormulaMappingAlias_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Array_LKFormulaMappingAlias Get()
            {
                IntPtr nativeResult = Djinee.Array_LKFormulaMappingAlias_DefaultCTR();
                Array_LKFormulaMappingAlias result = new Array_LKFormulaMappingAlias(nativeResult);
                return result;
            }
        }
    }

    /// <summary>
    /// Carries the wrapped native container to the callback. Container is null when native code
    /// passed a zero pointer.
    /// </summary>
    public class CreateObjectRequestHandlerArgs : System.EventArgs
    {
        public CreateObjectContainer Container;

        public CreateObjectRequestHandlerArgs(CreateObjectContainer container)
        {
            this.Container = container;
        }
    }

    /// <summary>
    /// Signature stored in EventData by CreateObjectRequestMap. It returns nothing, so the bool
    /// handed back by TryRaise comes from EventData.TryRaise.
    /// </summary>
    public delegate void CreateObjectRequestCallback(CreateObjectRequestHandlerArgs arg);

    /// <summary>
    /// Links native handler handles to managed callbacks. Create registers a callback and gets a
    /// handle from native code, and the tryRaise and destroy delegates given to native code lead
    /// back into TryRaise and Destroy with that handle.
    /// </summary>
    internal static class CreateObjectRequestMap
    {
        internal static IntPtr Create(CreateObjectRequestCallback method)
        {
            ILog.Assert(method != null);
            EventData data = new EventData(method);
            // Passes the two static delegates rather than new ones, so the same delegate objects
            // serve every handler.
            IntPtr handler = Djinee.CreateObjectRequestHandler_Create(tryRaise, destroy);
            // Dictionary.Add throws ArgumentException if native code returns a handle already in
            // the map. Registering the same method twice otherwise yields two separate handles.
            registeredHandlers.Add(handler, data);
            return handler;
        }

        /// <summary>
        /// Handle-to-callback table shared by all handlers of this kind; entries stay until Destroy
        /// removes them.
        /// </summary>
        private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
        /// <summary>
        /// Held in static fields, so the garbage collector cannot collect these delegates while
        /// native code holds function pointers to them.
        /// </summary>
        private static Djinee.CreateObjectRequest_CallbackFunc tryRaise = new Djinee.CreateObjectRequest_CallbackFunc(TryRaise);
        private static Djinee.CreateObjectRequest_CallbackDestroy destroy = new Djinee.CreateObjectRequest_CallbackDestroy(Destroy);

        /// <summary>
        /// Linear search by callback. It returns the first matching handle in dictionary order, or
        /// IntPtr.Zero when the callback was never registered or has been destroyed.
        /// </summary>
        internal static IntPtr TryGetHandler(CreateObjectRequestCallback method)
        {
            foreach (KeyValuePair<IntPtr, EventData> data in registeredHandlers)
            {
                if (data.Value.IsEqual(method))
                    return data.Key;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Returns false for an unknown or destroyed handle, without touching the container
        /// pointer. Otherwise it wraps the container and returns whatever EventData.TryRaise
        /// reports.
        /// </summary>
        internal static bool TryRaise(IntPtr _handler, IntPtr _container)
        {
            if (false == registeredHandlers.ContainsKey(_handler))
                return false;

            EventData data = registeredHandlers[_handler];

            CreateObjectContainer container;
            if (IntPtr.Zero == _container)
            {
                container = null;
            }
            else
            {
                Boolean found;
                container = CreateObjectContainer.Factory.Get(out found, _container);
                // As in the wrapper classes, the incoming pointer is released here only when the
                // factory reports found.
                if (found)
                    Djinee.CreateObjectContainer_Release(_container);
            }
            
            var args = new CreateObjectRequestHandlerArgs(container);
            return data.TryRaise(args);
        }

        /// <summary>
        /// Removes the entry, so TryRaise and TryGetHandler no longer see it. An unknown handle is
        /// ignored, so a second Destroy for the same handle does nothing.
        /// </summary>
        internal static void Destroy(IntPtr _handler)
        {
            if (false == registeredHandlers.ContainsKey(_handler))
                return;

            registeredHandlers.Remove(_handler);
        }
    }

    /// <summary>
    /// Carries the wrapped request; Request is null when native code passed a zero pointer.
    /// </summary>
    public class RequestBimObjectHandlerArgs : System.EventArgs
    {
        public BimRequestObject Request;

        public RequestBimObjectHandlerArgs(BimRequestObject request)
        {
            this.Request = request;
        }
    }

    /// <summary>
    /// Same registry pattern as CreateObjectRequestMap, with its own dictionary and delegates, so
    /// handles from the two maps never share a table.
    /// </summary>
    internal static class RequestBimObjectMap
    {
        internal static IntPtr Create(RequestBimObjectCallback method)
        {
            ILog.Assert(method != null);
            EventData data = new EventData(method);
            IntPtr handler = Djinee.RequestBimObjectHandler_Create(tryRaise, destroy);
            registeredHandlers.Add(handler, data);
            return handler;
        }

        private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
        private static Djinee.RequestBimObject_CallbackFunc tryRaise = new Djinee.RequestBimObject_CallbackFunc(TryRaise);
        private static Djinee.RequestBimObject_CallbackDestroy destroy = new Djinee.RequestBimObject_CallbackDestroy(Destroy);

        /// <summary>
        /// Returns the first handle whose EventData matches method, or IntPtr.Zero if there is
        /// none.
        /// </summary>
        internal static IntPtr TryGetHandler(RequestBimObjectCallback method)
        {
            foreach (KeyValuePair<IntPtr, EventData> data in registeredHandlers)
            {
                if (data.Value.IsEqual(method))
                    return data.Key;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// An unknown handle gives false. A known one gets its request converted through
        /// BimRequestObject.Factory, with release on found, before the callback is raised.
        /// </summary>
        internal static bool TryRaise(IntPtr _handler, IntPtr _request)
        {
            if (false == registeredHandlers.ContainsKey(_handler))
                return false;

            EventData data = registeredHandlers[_handler];

            BimRequestObject request;
            if (IntPtr.Zero == _request)
            {
                request = null;
            }
            else
            {
                Boolean found;
                request = BimRequestObject.Factory.Get(out found, _request);
                if (found)
                    Djinee.BimRequestObject_Release(_request);
            }
            
            var args = new RequestBimObjectHandlerArgs(request);
            return data.TryRaise(args);
        }

        /// <summary>
        /// Ignores handles that are not registered; otherwise drops the entry.
        /// </summary>
        internal static void Destroy(IntPtr _handler)
        {
            if (false == registeredHandlers.ContainsKey(_handler))
                return;

            registeredHandlers.Remove(_handler);
        }
    }

    /// <summary>
    /// Each of the three fields may be null on its own when native code passes a zero pointer for
    /// it.
    /// </summary>
    public class WriteBimObjectHandlerArgs : System.EventArgs
    {
        public BimOperation Operation;
        public Guid ObjectId;
        public BIMObject BimObject;

        public WriteBimObjectHandlerArgs(BimOperation operation, Guid objectId, BIMObject bimObject)
        {
            this.Operation = operation;
            this.ObjectId = objectId;
            this.BimObject = bimObject;
        }
    }

    /// <summary>
    /// Same registry pattern, for callbacks that take an operation, an identifier and an object.
    /// </summary>
    internal static class WriteBimObjectMap
    {
        internal static IntPtr Create(WriteBimObjectCallback method)
        {
            ILog.Assert(method != null);
            EventData data = new EventData(method);
            IntPtr handler = Djinee.WriteBimObjectHandler_Create(tryRaise, destroy);
            registeredHandlers.Add(handler, data);
            return handler;
        }

        private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
        private static Djinee.WriteBimObject_CallbackFunc tryRaise = new Djinee.WriteBimObject_CallbackFunc(TryRaise);
        private static Djinee.WriteBimObject_CallbackDestroy destroy = new Djinee.WriteBimObject_CallbackDestroy(Destroy);

        internal static IntPtr TryGetHandler(WriteBimObjectCallback method)
        {
            foreach (KeyValuePair<IntPtr, EventData> data in registeredHandlers)
            {
                if (data.Value.IsEqual(method))
                    return data.Key;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Converts the three arguments separately. operation and bimObject go through their
        /// factories with the found-then-release step, while objectId is built directly as a new
        /// Guid and nothing is released for it. Example: with a zero _objectId and non-zero others,
        /// the args carry a null ObjectId but real operation and object wrappers.
        /// </summary>
        internal static bool TryRaise(IntPtr _handler, IntPtr _operation, IntPtr _objectId, IntPtr _bimObject)
        {
            if (false == registeredHandlers.ContainsKey(_handler))
                return false;

            EventData data = registeredHandlers[_handler];

            BimOperation operation;
            if (IntPtr.Zero == _operation)
            {
                operation = null;
            }
            else
            {
                Boolean found;
                operation = BimOperation.Factory.Get(out found, _operation);
                if (found)
                    Djinee.BimOperation_Release(_operation);
            }
            // Like GetGuid on the wrappers, this builds a new Guid per call with no factory
            // lookup.
            Guid objectId = IntPtr.Zero != _objectId ? new Guid(_objectId) : null;
            BIMObject bimObject;
            if (IntPtr.Zero == _bimObject)
            {
                bimObject = null;
            }
            else
            {
                Boolean found;
                bimObject = BIMObject.Factory.Get(out found, _bimObject);
                if (found)
                    Djinee.BIMObject_Release(_bimObject);
            }
            
            var args = new WriteBimObjectHandlerArgs(operation, objectId, bimObject);
            return data.TryRaise(args);
        }

        /// <summary>
        /// Removing the entry makes any later TryRaise with this handle return false.
        /// </summary>
        internal static void Destroy(IntPtr _handler)
        {
            if (false == registeredHandlers.ContainsKey(_handler))
                return;

            registeredHandlers.Remove(_handler);
        }
    }

    /// <summary>
    /// Carries the wrapped connection; Connection is null for a zero pointer.
    /// </summary>
    public class DbServer_OnConnectionHandlerArgs : System.EventArgs
    {
        public DbConnection Connection;

        public DbServer_OnConnectionHandlerArgs(DbConnection connection)
        {
            this.Connection = connection;
        }
    }

    /// <summary>
    /// Callback type stored by DbServer_OnConnectionMap.
    /// </summary>
    public delegate void DbServer_OnConnectionCallback(DbServer_OnConnectionHandlerArgs arg);

    /// <summary>
    /// Registry for connection callbacks, built like the other maps with its own static table and
    /// delegates.
    /// </summary>
    internal static class DbServer_OnConnectionMap
    {
        internal static IntPtr Create(DbServer_OnConnectionCallback method)
        {
            ILog.Assert(method != null);
            EventData data = new EventData(method);
            IntPtr handler = Djinee.DbServer_OnConnectionHandler_Create(tryRaise, destroy);
            registeredHandlers.Add(handler, data);
            return handler;
        }

        private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
        private static Djinee.DbServer_OnConnection_CallbackFunc tryRaise = new Djinee.DbServer_OnConnection_CallbackFunc(TryRaise);
        private static Djinee.DbServer_OnConnection_CallbackDestroy destroy = new Djinee.DbServer_OnConnection_CallbackDestroy(Destroy);

        internal static IntPtr TryGetHandler(DbServer_OnConnectionCallback method)
        {
            foreach (KeyValuePair<IntPtr, EventData> data in registeredHandlers)
            {
                if (data.Value.IsEqual(method))
                    return data.Key;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// An unknown handle gives false. Otherwise the connection pointer is wrapped through
        /// DbConnection.Factory, and released here on found, before raising.
        /// </summary>
        internal static bool TryRaise(IntPtr _handler, IntPtr _connection)
        {
            if (false == registeredHandlers.ContainsKey(_handler))
                return false;

            EventData data = registeredHandlers[_handler];

            DbConnection connection;
            if (IntPtr.Zero == _connection)
            {
                connection = null;
            }
            else
            {
                Boolean found;
                connection = DbConnection.Factory.Get(out found, _connection);
                if (found)
                    Djinee.DbConnection_Release(_connection);
            }
            
            var args = new DbServer_OnConnectionHandlerArgs(connection);
            return data.TryRaise(args);
        }

        /// <summary>
        /// A handle that is not registered is ignored.
        /// </summary>
        internal static void Destroy(IntPtr _handler)
        {
            if (false == registeredHandlers.ContainsKey(_handler))
                return;

            registeredHandlers.Remove(_handler);
        }
    }

    /// <summary>
    /// Carries the wrapped command task; Task is null for a zero pointer.
    /// </summary>
    public class DbConnection_OnCommandHandlerArgs : System.EventArgs
    {
        public DbCommandTask Task;

        public DbConnection_OnCommandHandlerArgs(DbCommandTask task)
        {
            this.Task = task;
        }
    }

    /// <summary>
    /// Callback type stored by DbConnection_OnCommandMap.
    /// </summary>
    public delegate void DbConnection_OnCommandCallback(DbConnection_OnCommandHandlerArgs arg);

    /// <summary>
    /// Registry for command callbacks, with the same Create, TryGetHandler, TryRaise and Destroy
    /// flow as the other maps.
    /// </summary>
    internal static class DbConnection_OnCommandMap
    {
        internal static IntPtr Create(DbConnection_OnCommandCallback method)
        {
            ILog.Assert(method != null);
            EventData data = new EventData(method);
            IntPtr handler = Djinee.DbConnection_OnCommandHandler_Create(tryRaise, destroy);
            registeredHandlers.Add(handler, data);
            return handler;
        }

        private static Dictionary<IntPtr, EventData> registeredHandlers = new Dictionary<IntPtr, EventData>();
        private static Djinee.DbConnection_OnCommand_CallbackFunc tryRaise = new Djinee.DbConnection_OnCommand_CallbackFunc(TryRaise);
        private static Djinee.DbConnection_OnCommand_CallbackDestroy destroy = new Djinee.DbConnection_OnCommand_CallbackDestroy(Destroy);

        internal static IntPtr TryGetHandler(DbConnection_OnCommandCallback method)
        {
            foreach (KeyValuePair<IntPtr, EventData> data in registeredHandlers)
            {
                if (data.Value.IsEqual(method))
                    return data.Key;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// An unknown handle gives false. Otherwise DbCommandTask.Factory wraps the task, and on
        /// found the pointer is released here.
        /// </summary>
        internal static bool TryRaise(IntPtr _handler, IntPtr _task)
        {
            if (false == registeredHandlers.ContainsKey(_handler))
                return false;

            EventData data = registeredHandlers[_handler];

            DbCommandTask task;
            if (IntPtr.Zero == _task)
            {
                task = null;
            }
            else
            {
                Boolean found;
                task = DbCommandTask.Factory.Get(out found, _task);
                if (found)
                    Djinee.DbCommandTask_Release(_task);
            }
            
            var args = new DbConnection_OnCommandHandlerArgs(task);
            return data.TryRaise(args);
        }

        /// <summary>
        /// Drops the entry; repeated or unknown handles are ignored.
        /// </summary>
        internal static void Destroy(IntPtr _handler)
        {
            if (false == registeredHandlers.ContainsKey(_handler))
                return;

            registeredHandlers.Remove(_handler);
        }
    }

    /// <summary>
    /// Explicit values starting at 0 tie each member to a fixed number, so reordering members
    /// changes nothing, but changing a value changes what a stored or passed integer means.
    /// default(Budget) is Fine.
    /// </summary>
    public enum Budget
    {
        Fine = 0,
        Diminutive = 1,
        Tiny = 2,
        Small = 3,
        Medium = 4,
        Large = 5,
        Huge = 6,
        Gargantuan = 7,
        Colossal = 8,

    };

    /// <summary>
    /// Values run from 0 to 10 without gaps; default(BuildZRangeItemMethod) is RemainHeight.
    /// </summary>
    public enum BuildZRangeItemMethod
    {
        RemainHeight = 0,
        ReachedHeight = 1,
        ReachedLayer = 2,
        LayerIncrement = 3,
        Finished = 4,
        Length = 5,
        Volume = 6,
        LengthPercent = 7,
        VolumePercent = 8,
        ReachedDepth = 9,
        RemainDepth = 10,

    };

    /// <summary>
    /// Unknown is 0, so default(CrossType) and any zero integer cast to this type read as Unknown.
    /// </summary>
    public enum CrossType
    {
        Unknown = 0,
        Banquet = 1,
        BicycleStrip = 2,
        BicycleWalkerStrip = 3,
        BorderDrainBuildingStrip = 4,
        BorderDrainStrip = 5,
        BorderStrip = 6,
        BorderTrackStrip = 7,
        Building = 8,
        Bus = 9,
        Bypass = 10,
        Crotch = 11,
        CrotchOrStrip = 12,
        Emergency = 13,
        Overall = 14,
        Overcross = 15,
        OvercrossOrBypass = 16,
        Parking = 17,
        Plate = 18,
        PlateOrPlatePart = 19,
        PlatePart = 20,
        Rail = 21,
        SeparatorStrip = 22,
        SideStrip = 23,
        Slope = 24,
        Strip = 25,
        Track = 26,
        TrackStrip = 27,
        Traffic = 28,
        TrafficIsle = 29,
        Trench = 30,
        TrenchOrTrough = 31,
        Trough = 32,
        Walker = 33,
        WalkerStrip = 34,
        Way = 35,
        WayRural = 36,

    };

    /// <summary>
    /// Ok is 0, so an unset DbTaskErrorCode field or default value reads as Ok.
    /// </summary>
    public enum DbTaskErrorCode
    {
        Ok = 0,
        NotExecuted = 1,
        Failed = 2,

    };

    /// <summary>
    /// Its only member has value 0, which is also the default.
    /// </summary>
    public enum DelphiObjectMember
    {
        definitionDGM = 0,

    };

    /// <summary>
    /// Its only member has value 0, so default(DelphiObjectType) is TsfDGM.
    /// </summary>
    public enum DelphiObjectType
    {
        TsfDGM = 0,

    };

    /// <summary>
    /// default(ExposureScenario) is RunOfTheMill, the member with value 0.
    /// </summary>
    public enum ExposureScenario
    {
        RunOfTheMill = 0,
        Surveying = 1,
        Custom = 2,

    };

    /// <summary>
    /// Plus is 0 and therefore the default; Minus is 1.
    /// </summary>
    public enum LVReferenceOperator
    {
        Plus = 0,
        Minus = 1,

    };

    /// <summary>
    /// Round is 0 and therefore the default.
    /// </summary>
    public enum MICOffsetType
    {
        Round = 0,
        Bevel = 1,
        Mitre = 2,

    };

}
