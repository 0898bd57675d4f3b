/*
 * Wraps a native LVPosition handle so managed code can read and change its texts, Menge values,
 * prices, Teilmengen and Guid references. Each call forwards the stored instance pointer to a
 * matching Djinee function. Object results come back either as wrappers built directly (UString,
 * arrays, ObjectID, Guid) or through the target type's factory with its release flag, and a zero
 * pointer becomes null in both cases. After every native call, GC.KeepAlive holds this and each
 * wrapper argument so the finalizer cannot release a handle mid-call. Instances come from
 * LVPositionFactory, which is created once under a write lock, and the finalizer releases them.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace BradaTo.SDK
{
    /// <summary>
    /// Holds only the native handle, so every getter asks native code again and no value is cached.
    /// </summary>
    public class LVPosition
    {
        public UString GetOZ()
        {
            IntPtr _result = Djinee.LVPosition_GetOZ(instance);
            // A zero pointer means there is no text, and the result is null instead of a UString
            // around a zero handle.
            UString _translatedResult = IntPtr.Zero!=_result ? new UString(_result) : null;
            // Without this the collector could finalize the wrapper once instance has been read,
            // releasing the handle while the native call is still running.
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void SetOZ(UString value)
        {
            // value is dereferenced before the native call, so null throws NullReferenceException.
            // The same holds for every UString setter in this class.
            IntPtr _value=value.instance;
            Djinee.LVPosition_SetOZ_UString(instance, _value);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
        }

        public UString GetLongOZ()
        {
            // This class has no setter for LongOZ, and a zero result becomes null as in GetOZ.
            IntPtr _result = Djinee.LVPosition_GetLongOZ(instance);
            UString _translatedResult = IntPtr.Zero!=_result ? new UString(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public UString GetLangtext()
        {
            IntPtr _result = Djinee.LVPosition_GetLangtext(instance);
            UString _translatedResult = IntPtr.Zero!=_result ? new UString(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void SetLangtext(UString value)
        {
            IntPtr _value=value.instance;
            Djinee.LVPosition_SetLangtext_UString(instance, _value);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
        }

        public UString GetKurztext()
        {
            IntPtr _result = Djinee.LVPosition_GetKurztext(instance);
            UString _translatedResult = IntPtr.Zero!=_result ? new UString(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void SetKurztext(UString value)
        {
            IntPtr _value=value.instance;
            Djinee.LVPosition_SetKurztext_UString(instance, _value);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
        }

        public double GetMenge()
        {
            double _result = Djinee.LVPosition_GetMenge(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void SetMenge(double value)
        {
            Djinee.LVPosition_SetMenge_Float64(instance, value);
            GC.KeepAlive(this);
        }

        public UString GetMengeneinheit()
        {
            // The text form of the Mengeneinheit; GetMengeneinheitEnum reads the same setting
            // through a separate native call.
            IntPtr _result = Djinee.LVPosition_GetMengeneinheit(instance);
            UString _translatedResult = IntPtr.Zero!=_result ? new UString(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public Unit GetMengeneinheitEnum()
        {
            int _result = Djinee.LVPosition_GetMengeneinheitEnum(instance);
            // The native int is cast straight to Unit with no range check, so a number outside
            // Unit's named members comes back unchanged, typed as Unit.
            Unit _translatedResult = (Unit)_result;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void SetMengeneinheit(UString value)
        {
            // The overload is chosen by argument type: a UString uses this text path, and a Unit
            // uses the int path below.
            IntPtr _value=value.instance;
            Djinee.LVPosition_SetMengeneinheit_UString(instance, _value);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
        }

        public void SetMengeneinheit(Unit unit)
        {
            // The cast keeps the enum's numeric value, so the number sent here is the one
            // GetMengeneinheitEnum casts back.
            int _unit=(int)unit;
            Djinee.LVPosition_SetMengeneinheit_Unit(instance, _unit);
            GC.KeepAlive(this);
        }

        public double GetVAMenge()
        {
            double _result = Djinee.LVPosition_GetVAMenge(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void SetVAMenge(double value)
        {
            // VAMenge is stored separately from Menge; this class does not link the two.
            Djinee.LVPosition_SetVAMenge_Float64(instance, value);
            GC.KeepAlive(this);
        }

        public int GetNumTeilmengen()
        {
            // Read from native code on every call, never cached.
            int _result = Djinee.LVPosition_GetNumTeilmengen(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public Array_LVTeilmenge GetAllTeilmengen()
        {
            IntPtr _result = Djinee.LVPosition_GetAllTeilmengen(instance);
            // The list is wrapped directly with new Array_LVTeilmenge, not through a factory. A
            // zero pointer gives null.
            Array_LVTeilmenge _translatedResult = IntPtr.Zero!=_result ? new Array_LVTeilmenge(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public LVTeilmenge GetTeilmengeAtIndex(int index)
        {
            // index goes to native code unchecked, and a zero result comes back as null.
            IntPtr _result = Djinee.LVPosition_GetTeilmengeAtIndex_IndexT(instance, index);
            LVTeilmenge _translatedResult;
            if (IntPtr.Zero==_result)
                _translatedResult= null;
            else
            {
                bool release=false;
                // When the factory sets release, LVTeilmenge_Release is called on the raw pointer
                // just received, and the factory's wrapper is still returned.
                _translatedResult = LVTeilmenge.Factory.Get(out release, _result);
                if(release)
                    Djinee.LVTeilmenge_Release(_result);
            }
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void AddTeilmenge(LVTeilmenge value)
        {
            // null is forwarded as IntPtr.Zero instead of throwing.
            IntPtr _value= null!=value ? value.instance : IntPtr.Zero;
            Djinee.LVPosition_AddTeilmenge_LVTeilmenge(instance, _value);
            GC.KeepAlive(this);
            if (null!=value)
                GC.KeepAlive(value);
        }

        public double GetEinheitspreis()
        {
            // Each price value is its own native get/set pair passed as a double. Any dependency
            // between Einheitspreis, its lower and upper forms, NachlassProzent and Gesamtbetrag
            // is not computed in this class.
            double _result = Djinee.LVPosition_GetEinheitspreis(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void SetEinheitspreis(double value)
        {
            Djinee.LVPosition_SetEinheitspreis_Float64(instance, value);
            GC.KeepAlive(this);
        }

        public double GetUntererEinheitspreis()
        {
            double _result = Djinee.LVPosition_GetUntererEinheitspreis(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void SetUntererEinheitspreis(double value)
        {
            Djinee.LVPosition_SetUntererEinheitspreis_Float64(instance, value);
            GC.KeepAlive(this);
        }

        public double GetObererEinheitspreis()
        {
            double _result = Djinee.LVPosition_GetObererEinheitspreis(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void SetObererEinheitspreis(double value)
        {
            Djinee.LVPosition_SetObererEinheitspreis_Float64(instance, value);
            GC.KeepAlive(this);
        }

        public double GetNachlassProzent()
        {
            double _result = Djinee.LVPosition_GetNachlassProzent(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void SetNachlassProzent(double value)
        {
            Djinee.LVPosition_SetNachlassProzent_Float64(instance, value);
            GC.KeepAlive(this);
        }

        public double GetGesamtbetrag()
        {
            double _result = Djinee.LVPosition_GetGesamtbetrag(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void SetGesamtbetrag(double value)
        {
            // Sets Gesamtbetrag directly, independently of Menge and Einheitspreis as far as this
            // class is concerned.
            Djinee.LVPosition_SetGesamtbetrag_Float64(instance, value);
            GC.KeepAlive(this);
        }

        public int GetNumReferences()
        {
            int _result = Djinee.LVPosition_GetNumReferences(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void AddReference(Guid reference)
        {
            // reference is dereferenced unchecked, so null throws before the native call. Only its
            // handle reaches native code, which is why it is kept alive afterwards.
            IntPtr _reference=reference.instance;
            Djinee.LVPosition_AddReference_Guid(instance, _reference);
            GC.KeepAlive(this);
            GC.KeepAlive(reference);
        }

        public void TryDeleteReference(Guid reference)
        {
            IntPtr _reference=reference.instance;
            // Returns nothing. A caller that needs to know whether the reference was present has
            // to ask IsGuidReferenced before calling this.
            Djinee.LVPosition_TryDeleteReference_Guid(instance, _reference);
            GC.KeepAlive(this);
            GC.KeepAlive(reference);
        }

        public Array_Guid GetAllReferences()
        {
            IntPtr _result = Djinee.LVPosition_GetAllReferences(instance);
            // Wrapped directly with new Array_Guid, and a zero pointer gives null.
            Array_Guid _translatedResult = IntPtr.Zero!=_result ? new Array_Guid(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public bool IsGuidReferenced(Guid reference)
        {
            IntPtr _reference=reference.instance;
            // The bool comes straight from native code. A null reference throws before the call.
            bool _result = Djinee.LVPosition_IsGuidReferenced_Guid(instance, _reference);
            GC.KeepAlive(this);
            GC.KeepAlive(reference);
            return _result;
        }

        public void ClearAllReferences()
        {
            // Takes no argument, so only this needs keeping alive.
            Djinee.LVPosition_ClearAllReferences(instance);
            GC.KeepAlive(this);
        }

        public ObjectID GetObjectID()
        {
            IntPtr _result = Djinee.LVPosition_GetObjectID(instance);
            ObjectID _translatedResult = IntPtr.Zero!=_result ? new ObjectID(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public Guid GetGuid()
        {
            IntPtr _result = Djinee.LVPosition_GetGuid(instance);
            // Guid has an instance handle and can be null, so it is the SDK's wrapper type in this
            // namespace, not System.Guid.
            Guid _translatedResult = IntPtr.Zero!=_result ? new Guid(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public bool IsType_CompProperties()
        {
            bool _result = Djinee.LVPosition_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public CompProperties AsType_CompProperties()
        {
            IntPtr _result = Djinee.LVPosition_AsType_CompProperties(instance);
            CompProperties _translatedResult;
            if (IntPtr.Zero==_result)
                _translatedResult= null;
            else
            {
                bool release=false;
                // Same release rule as the other factory lookups, using CompProperties_Release.
                _translatedResult = CompProperties.Factory.Get(out release, _result);
                if(release)
                    Djinee.CompProperties_Release(_result);
            }
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public bool IsType_DomainObject()
        {
            bool _result = Djinee.LVPosition_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public DomainObject AsType_DomainObject()
        {
            IntPtr _result = Djinee.LVPosition_AsType_DomainObject(instance);
            DomainObject _translatedResult;
            if (IntPtr.Zero==_result)
                _translatedResult= null;
            else
            {
                bool release=false;
                // DomainObject results follow the same pattern, releasing with
                // DomainObject_Release when the factory asks.
                _translatedResult = DomainObject.Factory.Get(out release, _result);
                if(release)
                    Djinee.DomainObject_Release(_result);
            }
            GC.KeepAlive(this);
            return _translatedResult;
        }

        /// <summary>
        /// Null until Factory is first read, then the one shared factory.
        /// </summary>
        private static LVPositionFactory factoryInstance=null;
        private static ReaderWriterLockSlim locker=new ReaderWriterLockSlim();
        public static LVPositionFactory Factory
        {
            get
            {
                // Unlocked fast path that returns the factory once it exists.
                var lvpositionfactory_result=factoryInstance;
                if(null==lvpositionfactory_result)
                {
                    locker.EnterWriteLock();
                    // Checked again under the write lock, because another thread may have created
                    // the factory after the unlocked read. Without the check a second instance
                    // could overwrite the first.
                    if(null==factoryInstance)
                        factoryInstance=new LVPositionFactory();
                    lvpositionfactory_result=factoryInstance;
                    locker.ExitWriteLock();
                }
                return lvpositionfactory_result;
            }
        }
        public class LVPositionFactory : DjineeFactory<LVPosition>
        {
            /// <summary>
            /// id, oz, kurztext, langtext and mengeneinheit are all dereferenced unchecked, so null
            /// for any of them throws NullReferenceException. menge, einheitspreis and gesamtbetrag
            /// go by value.
            /// </summary>
            public LVPosition Get (Guid id, UString oz, UString kurztext, UString langtext, double menge, UString mengeneinheit, double einheitspreis, double gesamtbetrag)
            {
                IntPtr _id=id.instance;
                IntPtr _oz=oz.instance;
                IntPtr _kurztext=kurztext.instance;
                IntPtr _langtext=langtext.instance;
                IntPtr _mengeneinheit=mengeneinheit.instance;
                IntPtr _result = Djinee.LVPosition_Factory_Get_Guid_UString_UString_UString_Float64_UString_Float64_Float64(_id, _oz, _kurztext, _langtext, menge, _mengeneinheit, einheitspreis, gesamtbetrag);
                LVPosition _translatedResult;
                if (IntPtr.Zero==_result)
                    _translatedResult= null;
                else
                {
                    bool release=false;
                    // The new native object goes through LVPosition.Factory.Get(out release, ...),
                    // and the raw pointer is released when the factory sets release.
                    _translatedResult = LVPosition.Factory.Get(out release, _result);
                    if(release)
                        Djinee.LVPosition_Release(_result);
                }
                // Each argument wrapper stays reachable until the native factory call has
                // returned; doubles need no KeepAlive.
                GC.KeepAlive(id);
                GC.KeepAlive(oz);
                GC.KeepAlive(kurztext);
                GC.KeepAlive(langtext);
                GC.KeepAlive(mengeneinheit);
                return _translatedResult;
            }

            internal override LVPosition CreateManaged(IntPtr native)
            {
                // Asserts a non-zero handle before wrapping it in a new LVPosition.
                ILog.Assert(IntPtr.Zero!=native);
                return new LVPosition(native);
            }
        } 

        /// <summary>
        /// Set by the internal constructor and reset to zero by the finalizer after release.
        /// </summary>
        internal IntPtr instance=IntPtr.Zero;
        internal LVPosition(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero!=native);
            instance=native;
        }
        ~LVPosition()
        {
            // The zero check and the reset after LVPosition_Release mean one wrapper releases its
            // handle at most once.
            if (IntPtr.Zero!=instance)
            {
                Djinee.LVPosition_Release(instance);
                instance=IntPtr.Zero;
            }
        }
    }
}
