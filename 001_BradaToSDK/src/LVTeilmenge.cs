/*
 * Wraps a native LVTeilmenge handle that carries a Menge value and a list of LVKatalog
 * assignments, forwarding each call with the stored instance pointer to Djinee. Catalog entries
 * are read all at once as an Array_LVKatalog, read one at a time by index through
 * LVKatalog.Factory with its release flag, or appended one at a time. GC.KeepAlive after each
 * native call keeps every handle valid for the length of the call, and the finalizer releases the
 * native object once. New instances come from LVTeilmengeFactory, which takes the initial catalog
 * list as an array.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace BradaTo.SDK
{
    public class LVTeilmenge
    {
        /// <summary>
        /// Menge is a plain double read from native code each time, so only this needs keeping
        /// alive.
        /// </summary>
        public double GetMenge()
        {
            double _result = Djinee.LVTeilmenge_GetMenge(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public void SetMenge(double value)
        {
            Djinee.LVTeilmenge_SetMenge_Float64(instance, value);
            GC.KeepAlive(this);
        }

        public int GetNumKatalogZuordnungen()
        {
            // The count is not cached and is read again on every call.
            int _result = Djinee.LVTeilmenge_GetNumKatalogZuordnungen(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public Array_LVKatalog GetAllKatalogZuordnungen()
        {
            IntPtr _result = Djinee.LVTeilmenge_GetAllKatalogZuordnungen(instance);
            // The whole list is wrapped directly with new Array_LVKatalog; a zero pointer gives
            // null.
            Array_LVKatalog _translatedResult = IntPtr.Zero!=_result ? new Array_LVKatalog(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public LVKatalog GetKatalogZuordnungenAtIndex(int index)
        {
            // index goes to native code unchecked, and a zero result comes back as null.
            IntPtr _result = Djinee.LVTeilmenge_GetKatalogZuordnungenAtIndex_IndexT(instance, index);
            LVKatalog _translatedResult;
            if (IntPtr.Zero==_result)
                _translatedResult= null;
            else
            {
                bool release=false;
                // When the factory sets release, LVKatalog_Release is called on the raw pointer at
                // once, while the wrapper from the factory is still returned.
                _translatedResult = LVKatalog.Factory.Get(out release, _result);
                if(release)
                    Djinee.LVKatalog_Release(_result);
            }
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public void AddKatalogZuordnungen(LVKatalog value)
        {
            // null is forwarded as IntPtr.Zero rather than rejected.
            IntPtr _value= null!=value ? value.instance : IntPtr.Zero;
            Djinee.LVTeilmenge_AddKatalogZuordnungen_LVKatalog(instance, _value);
            GC.KeepAlive(this);
            if (null!=value)
                GC.KeepAlive(value);
        }

        public ObjectID GetObjectID()
        {
            IntPtr _result = Djinee.LVTeilmenge_GetObjectID(instance);
            ObjectID _translatedResult = IntPtr.Zero!=_result ? new ObjectID(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public Guid GetGuid()
        {
            IntPtr _result = Djinee.LVTeilmenge_GetGuid(instance);
            // Guid has an instance handle and can be null, so it is the SDK's own wrapper type,
            // not System.Guid.
            Guid _translatedResult = IntPtr.Zero!=_result ? new Guid(_result) : null;
            GC.KeepAlive(this);
            return _translatedResult;
        }

        public bool IsType_CompProperties()
        {
            bool _result = Djinee.LVTeilmenge_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public CompProperties AsType_CompProperties()
        {
            IntPtr _result = Djinee.LVTeilmenge_AsType_CompProperties(instance);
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
            bool _result = Djinee.LVTeilmenge_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return _result;
        }

        public DomainObject AsType_DomainObject()
        {
            IntPtr _result = Djinee.LVTeilmenge_AsType_DomainObject(instance);
            DomainObject _translatedResult;
            if (IntPtr.Zero==_result)
                _translatedResult= null;
            else
            {
                bool release=false;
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
        private static LVTeilmengeFactory factoryInstance=null;
        private static ReaderWriterLockSlim locker=new ReaderWriterLockSlim();
        public static LVTeilmengeFactory Factory
        {
            get
            {
                var lvteilmengefactory_result=factoryInstance;
                if(null==lvteilmengefactory_result)
                {
                    locker.EnterWriteLock();
                    // Checked again inside the write lock, because another thread may have set the
                    // field after the unlocked read; this keeps a single factory.
                    if(null==factoryInstance)
                        factoryInstance=new LVTeilmengeFactory();
                    lvteilmengefactory_result=factoryInstance;
                    locker.ExitWriteLock();
                }
                return lvteilmengefactory_result;
            }
        }
        public class LVTeilmengeFactory : DjineeFactory<LVTeilmenge>
        {
            public LVTeilmenge Get (Guid id, double menge, Array_LVKatalog katalogZuordnungen)
            {
                IntPtr _id=id.instance;
                // katalogZuordnungen is dereferenced unchecked, so pass an Array_LVKatalog even
                // when there are no entries; null throws NullReferenceException, as a null id
                // does.
                IntPtr _katalogZuordnungen=katalogZuordnungen.instance;
                IntPtr _result = Djinee.LVTeilmenge_Factory_Get_Guid_Float64_Array_LVKatalog(_id, menge, _katalogZuordnungen);
                LVTeilmenge _translatedResult;
                if (IntPtr.Zero==_result)
                    _translatedResult= null;
                else
                {
                    bool release=false;
                    // The new native object is wrapped through LVTeilmenge.Factory.Get(out
                    // release, ...), with the raw pointer released when the factory asks.
                    _translatedResult = LVTeilmenge.Factory.Get(out release, _result);
                    if(release)
                        Djinee.LVTeilmenge_Release(_result);
                }
                GC.KeepAlive(id);
                GC.KeepAlive(katalogZuordnungen);
                return _translatedResult;
            }

            internal override LVTeilmenge CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero!=native);
                return new LVTeilmenge(native);
            }
        } 

        /// <summary>
        /// Set by the internal constructor and reset to zero by the finalizer after
        /// LVTeilmenge_Release.
        /// </summary>
        internal IntPtr instance=IntPtr.Zero;
        internal LVTeilmenge(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero!=native);
            instance=native;
        }
        ~LVTeilmenge()
        {
            // The zero check and the reset mean each wrapper releases its handle at most once.
            if (IntPtr.Zero!=instance)
            {
                Djinee.LVTeilmenge_Release(instance);
                instance=IntPtr.Zero;
            }
        }
    }
}
