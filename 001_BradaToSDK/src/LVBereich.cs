/*
 * Wraps a native LVBereich handle in a managed class, and every getter and setter forwards the
 * stored instance pointer to a matching Djinee function. Text travels as UString wrappers and
 * numbers as doubles. Child areas, positions, catalog assignments and type views come back as
 * wrappers, either built directly or obtained from their type's factory together with a release
 * flag. After each native call, GC.KeepAlive on this and on every wrapper argument stops the
 * finalizer from releasing a handle while native code still uses it. Instances come from the
 * lazily built LVBereichFactory, and the finalizer releases the native handle once.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace BradaTo.SDK
{
    /// <summary>
    /// Keeps no managed copy of any value besides the handle in instance, so every getter reads
    /// from native code again on each call.
    /// </summary>
    public class LVBereich
    {
        public UString GetOZ()
        {
            // A zero pointer from native code means there is no value, and it maps to null rather
            // than to a UString around a zero handle.
            IntPtr _result = Djinee.LVBereich_GetOZ(instance);
            UString _translatedResult = IntPtr.Zero!=_result ? new UString(_result) : null;
            // Keeps this wrapper reachable until the native call has returned. Without it the
            // collector could finalize this object right after instance was read, and the
            // finalizer would release the handle mid-call.
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void SetOZ(UString value)
        {
            // value is dereferenced without a null check, so passing null throws
            // NullReferenceException before any native call. SetKatalogZuordnung instead turns
            // null into IntPtr.Zero.
            IntPtr _value=value.instance;
            Djinee.LVBereich_SetOZ_UString(instance, _value);
            GC.KeepAlive(this);
            // The argument must stay alive as well, because only its raw handle reached native
            // code.
            GC.KeepAlive(value);
        }

        /// <summary>
        /// Read-only here: there is no matching SetLongOZ, and a zero result becomes null as in
        /// GetOZ.
        /// </summary>
        public UString GetLongOZ()
        {
            IntPtr _result = Djinee.LVBereich_GetLongOZ(instance);
            UString _translatedResult = IntPtr.Zero!=_result ? new UString(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public UString GetBezeichnung()
        {
            IntPtr _result = Djinee.LVBereich_GetBezeichnung(instance);
            UString _translatedResult = IntPtr.Zero!=_result ? new UString(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void SetBezeichnung(UString value)
        {
            IntPtr _value=value.instance;
            Djinee.LVBereich_SetBezeichnung_UString(instance, _value);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
        }

        public LVKatalog GetKatalogZuordnung()
        {
            // Unlike the UString getters, which wrap the pointer with new, an object result goes
            // through LVKatalog.Factory, so the factory chooses which wrapper is returned.
            IntPtr _result = Djinee.LVBereich_GetKatalogZuordnung(instance);
            LVKatalog _translatedResult;
            if (IntPtr.Zero==_result)
                _translatedResult= null;
            else
            {
                bool release=false;
                // The factory reports through release whether the raw handle just received has to
                // be released here. When it is set, LVKatalog_Release is called on that pointer at
                // once and the wrapper from the factory is still returned.
                _translatedResult = LVKatalog.Factory.Get(out release, _result);
                if(release)
                    Djinee.LVKatalog_Release(_result);
            }
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void SetKatalogZuordnung(LVKatalog value)
        {
            // null is accepted and sent as IntPtr.Zero instead of throwing. What zero means for
            // the assignment is decided in native code.
            IntPtr _value= null!=value ? value.instance : IntPtr.Zero;
            Djinee.LVBereich_SetKatalogZuordnung_LVKatalog(instance, _value);
            GC.KeepAlive(this);
            // GC.KeepAlive is needed only when a real wrapper was passed.
            if (null!=value)
                GC.KeepAlive(value);
        }

        public UString GetLangtext()
        {
            IntPtr _result = Djinee.LVBereich_GetLangtext(instance);
            UString _translatedResult = IntPtr.Zero!=_result ? new UString(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void SetLangtext(UString value)
        {
            IntPtr _value=value.instance;
            Djinee.LVBereich_SetLangtext_UString(instance, _value);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
        }

        public UString GetKurztext()
        {
            IntPtr _result = Djinee.LVBereich_GetKurztext(instance);
            UString _translatedResult = IntPtr.Zero!=_result ? new UString(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void SetKurztext(UString value)
        {
            IntPtr _value=value.instance;
            Djinee.LVBereich_SetKurztext_UString(instance, _value);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
        }

        public double GetSumme()
        {
            double _result = Djinee.LVBereich_GetSumme(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void SetSumme(double value)
        {
            // A double crosses the boundary by value, so only this has to be kept alive.
            Djinee.LVBereich_SetSumme_Float64(instance, value);
            GC.KeepAlive(this);
        }

        public double GetNachlassProzent()
        {
            double _result = Djinee.LVBereich_GetNachlassProzent(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void SetNachlassProzent(double value)
        {
            Djinee.LVBereich_SetNachlassProzent_Float64(instance, value);
            GC.KeepAlive(this);
        }

        public double GetNachlassAbsolut()
        {
            double _result = Djinee.LVBereich_GetNachlassAbsolut(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void SetNachlassAbsolut(double value)
        {
            Djinee.LVBereich_SetNachlassAbsolut_Float64(instance, value);
            GC.KeepAlive(this);
        }

        public int GetNumBereiche()
        {
            // The count is not cached; each call asks native code again.
            int _result = Djinee.LVBereich_GetNumBereiche(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public Array_LVBereich GetAllBereiche()
        {
            IntPtr _result = Djinee.LVBereich_GetAllBereiche(instance);
            // The child list is wrapped directly with new Array_LVBereich, not through a factory.
            // A zero pointer gives null.
            Array_LVBereich _translatedResult = IntPtr.Zero!=_result ? new Array_LVBereich(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public LVBereich GetBereichAtIndex(int index)
        {
            // index goes to native code unchecked. A zero result, whatever its cause, comes back
            // as null.
            IntPtr _result = Djinee.LVBereich_GetBereichAtIndex_IndexT(instance, index);
            LVBereich _translatedResult;
            if (IntPtr.Zero==_result)
                _translatedResult= null;
            else
            {
                bool release=false;
                // Factory is this class's own LVBereich.Factory, so a sub-area is wrapped the same
                // way as any other LVBereich, with the same release rule.
                _translatedResult = Factory.Get(out release, _result);
                if(release)
                    Djinee.LVBereich_Release(_result);
            }
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void AddBereich(LVBereich value)
        {
            // null is forwarded as IntPtr.Zero rather than rejected here.
            IntPtr _value= null!=value ? value.instance : IntPtr.Zero;
            Djinee.LVBereich_AddBereich_LVBereich(instance, _value);
            GC.KeepAlive(this);
            if (null!=value)
                GC.KeepAlive(value);
        }

        public int GetNumPositionen()
        {
            int _result = Djinee.LVBereich_GetNumPositionen(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public Array_LVPosition GetAllPositionen()
        {
            IntPtr _result = Djinee.LVBereich_GetAllPositionen(instance);
            Array_LVPosition _translatedResult = IntPtr.Zero!=_result ? new Array_LVPosition(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public LVPosition GetPositionAtIndex(int index)
        {
            IntPtr _result = Djinee.LVBereich_GetPositionAtIndex_IndexT(instance, index);
            LVPosition _translatedResult;
            if (IntPtr.Zero==_result)
                _translatedResult= null;
            else
            {
                bool release=false;
                _translatedResult = LVPosition.Factory.Get(out release, _result);
                if(release)
                    Djinee.LVPosition_Release(_result);
            }
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void AddPosition(LVPosition value)
        {
            IntPtr _value= null!=value ? value.instance : IntPtr.Zero;
            Djinee.LVBereich_AddPosition_LVPosition(instance, _value);
            GC.KeepAlive(this);
            if (null!=value)
                GC.KeepAlive(value);
        }

        public LVPosition TryGetLVPositionByGUID(Guid id)
        {
            // id is dereferenced unchecked, so a null id throws NullReferenceException before the
            // lookup. A miss reported as a zero pointer returns null.
            IntPtr _id=id.instance;
            IntPtr _result = Djinee.LVBereich_TryGetLVPositionByGUID_Guid(instance, _id);
            LVPosition _translatedResult;
            if (IntPtr.Zero==_result)
                _translatedResult= null;
            else
            {
                bool release=false;
                _translatedResult = LVPosition.Factory.Get(out release, _result);
                if(release)
                    Djinee.LVPosition_Release(_result);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            return _translatedResult;
        }

        public void GetAllLVPositionsWithReference(out Array_LVPosition aimPositions, Guid id)
        {
            // aimPositions is always assigned from Array_LVPosition.Factory.Get() before the
            // native call, so the out parameter is set even if native code adds nothing.
            aimPositions=Array_LVPosition.Factory.Get();
            IntPtr _aimPositions=aimPositions.instance;
            IntPtr _id=id.instance;
            // The array handle goes by ref together with the Guid handle. aimPositions keeps the
            // wrapper created above.
            Djinee.LVBereich_GetAllLVPositionsWithReference_Array_LVPosition_Guid(instance, ref _aimPositions, _id);
            GC.KeepAlive(this);
            GC.KeepAlive(aimPositions);
            GC.KeepAlive(id);
        }

        public ObjectID GetObjectID()
        {
            IntPtr _result = Djinee.LVBereich_GetObjectID(instance);
            ObjectID _translatedResult = IntPtr.Zero!=_result ? new ObjectID(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public Guid GetGuid()
        {
            IntPtr _result = Djinee.LVBereich_GetGuid(instance);
            // Guid here has an instance handle and can be null, so it is the SDK's wrapper type in
            // this namespace, not System.Guid.
            Guid _translatedResult = IntPtr.Zero!=_result ? new Guid(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public bool IsType_CompProperties()
        {
            // The answer comes from native code. AsType_CompProperties maps a zero result to null,
            // so its null check gives the same information.
            bool _result = Djinee.LVBereich_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public CompProperties AsType_CompProperties()
        {
            IntPtr _result = Djinee.LVBereich_AsType_CompProperties(instance);
            CompProperties _translatedResult;
            if (IntPtr.Zero==_result)
                _translatedResult= null;
            else
            {
                bool release=false;
                // Same release rule as the other factory lookups, here with CompProperties_Release
                // on the raw pointer.
                _translatedResult = CompProperties.Factory.Get(out release, _result);
                if(release)
                    Djinee.CompProperties_Release(_result);
            }
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public bool IsType_DomainObject()
        {
            bool _result = Djinee.LVBereich_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public DomainObject AsType_DomainObject()
        {
            IntPtr _result = Djinee.LVBereich_AsType_DomainObject(instance);
            DomainObject _translatedResult;
            if (IntPtr.Zero==_result)
                _translatedResult= null;
            else
            {
                bool release=false;
                // DomainObject results follow the same pattern, with DomainObject_Release when the
                // factory sets release.
                _translatedResult = DomainObject.Factory.Get(out release, _result);
                if(release)
                    Djinee.DomainObject_Release(_result);
            }
            GC.KeepAlive(this);
            return _translatedResult;
        }

        /// <summary>
        /// Null until Factory is first read. After that it holds the one shared factory.
        /// </summary>
        private static LVBereichFactory factoryInstance=null;
        /// <summary>
        /// Only the write lock is ever taken; it serialises the first creation of the factory.
        /// </summary>
        private static ReaderWriterLockSlim locker=new ReaderWriterLockSlim();
        public static LVBereichFactory Factory
        {
            get
            {
                // Fast path: the field is read without the lock and returned as soon as it is set.
                var lvbereichfactory_result=factoryInstance;
                if(null==lvbereichfactory_result)
                {
                    locker.EnterWriteLock();
                    // Checked again under the lock, because another thread may have created the
                    // factory between the unlocked read and EnterWriteLock. Without this second
                    // check a second factory could replace the first.
                    if(null==factoryInstance)
                        factoryInstance=new LVBereichFactory();
                    lvbereichfactory_result=factoryInstance;
                    locker.ExitWriteLock();
                }
                return lvbereichfactory_result;
            }
        }
        public class LVBereichFactory : DjineeFactory<LVBereich>
        {
            /// <summary>
            /// Every Guid and UString argument is dereferenced unchecked, so null for any of them
            /// throws NullReferenceException. summe goes by value.
            /// </summary>
            public LVBereich Get (Guid id, UString oz, UString bezeichnung, UString kurztext, double summe)
            {
                IntPtr _id=id.instance;
                IntPtr _oz=oz.instance;
                IntPtr _bezeichnung=bezeichnung.instance;
                IntPtr _kurztext=kurztext.instance;
                IntPtr _result = Djinee.LVBereich_Factory_Get_Guid_UString_UString_UString_Float64(_id, _oz, _bezeichnung, _kurztext, summe);
                LVBereich _translatedResult;
                if (IntPtr.Zero==_result)
                    _translatedResult= null;
                else
                {
                    bool release=false;
                    // The new native object is wrapped through LVBereich.Factory.Get(out release,
                    // ...) like any returned handle, releasing the raw pointer when the factory
                    // asks.
                    _translatedResult = LVBereich.Factory.Get(out release, _result);
                    if(release)
                        Djinee.LVBereich_Release(_result);
                }
                GC.KeepAlive(id);
                GC.KeepAlive(oz);
                GC.KeepAlive(bezeichnung);
                GC.KeepAlive(kurztext);
                return _translatedResult;
            }

            internal override LVBereich CreateManaged(IntPtr native)
            {
                // Builds a new wrapper around the handle after asserting that it is non-zero.
                ILog.Assert(IntPtr.Zero!=native);
                return new LVBereich(native);
            }
        } 

        /// <summary>
        /// Set by the constructor and reset to zero by the finalizer after the release.
        /// </summary>
        internal IntPtr instance=IntPtr.Zero;
        /// <summary>
        /// Internal, so outside code obtains wrappers from the factories rather than from a raw
        /// pointer.
        /// </summary>
        internal LVBereich(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero!=native);
            instance=native;
        }
        ~LVBereich()
        {
            // The zero check and the reset after LVBereich_Release mean one wrapper releases its
            // handle at most once.
            if (IntPtr.Zero!=instance)
            {
                Djinee.LVBereich_Release(instance);
                instance=IntPtr.Zero;
            }
        }
    }
}
