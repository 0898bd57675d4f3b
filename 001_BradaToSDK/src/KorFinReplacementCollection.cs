/*
 * Wraps a native collection of replacement records that is filled from definition files and
 * queried by ID. Queries pass the collection handle and an ID string handle to native.
 * GetReplacement turns the returned handle into a KorFinReplacement through that type's shared
 * factory, so repeated lookups of one handle can yield the same wrapper. The collection itself
 * comes from its own lazily created factory, whose Get applies the same reuse check.
 */
using System;

namespace BradaTo.SDK
{
    public class KorFinReplacementCollection
    {
        public void AddReplacementDefinitionFile (Location replacementFile)

        {        
                
                // replacementFile must be non-null, because its handle is read directly.
                var _replacementFile = replacementFile.instance;
                
                Djinee.KorFinReplacementCollection_AddReplacementDefinitionFile_Location(instance, _replacementFile);
                
                
                GC.KeepAlive(this);
                GC.KeepAlive(replacementFile);
                
        }
        /// <summary>
        /// Returns native's answer for this ID. A null replacementID throws before native is
        /// reached.
        /// </summary>
        public Boolean HasReplacement (UString replacementID)

        {        
                
                var _replacementID = replacementID.instance;
                
                var _result = Djinee.KorFinReplacementCollection_HasReplacement_UString(instance, _replacementID);
                
                
                GC.KeepAlive(this);
                GC.KeepAlive(replacementID);
                
                return _result;
        }
        public KorFinReplacement GetReplacement (UString replacementID)

        {        
                
                var _replacementID = replacementID.instance;
                
                var _result = Djinee.KorFinReplacementCollection_GetReplacement_UString(instance, _replacementID);
                
                KorFinReplacement result;
                // A zero handle from native gives null instead of a wrapper.
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = KorFinReplacement.Factory.Get(out found, _result);
                    // The native handle is released only when Get reports a reused existing wrapper.
                    if (found)
                    {
                        Djinee.KorFinReplacement_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                GC.KeepAlive(replacementID);
                return result;
        }
        

        /// <summary>
        /// Each read goes through LazyFactory, which takes the write lock only while the factory is
        /// still unset.
        /// </summary>
        public static KorFinReplacementCollection.KorFinReplacementCollectionFactory Factory
        {
            get { return  LazyFactory();}
        }

        internal IntPtr instance = IntPtr.Zero;
        internal KorFinReplacementCollection(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Runs on the finalizer thread. The handle is zeroed after release, so the release cannot
        /// repeat for this wrapper.
        /// </summary>
        ~KorFinReplacementCollection()
        {
            if(IntPtr.Zero != instance)
            {
                Djinee.KorFinReplacementCollection_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        private static KorFinReplacementCollection.KorFinReplacementCollectionFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// The second null test under the lock keeps racing first callers from building two
        /// factories.
        /// </summary>
        private static KorFinReplacementCollection.KorFinReplacementCollectionFactory LazyFactory()
        {
            var f = factoryInstance;
            if (null == f)
            {
                locker.EnterWriteLock();
                if (null == factoryInstance)
                {
                    factoryInstance = new KorFinReplacementCollectionFactory(); ;
                }

                f = factoryInstance;
                locker.ExitWriteLock();
            }
            return f;
        }

        public class KorFinReplacementCollectionFactory : DjineeFactory<KorFinReplacementCollection>
        {
            public KorFinReplacementCollection Get ()

            {        

                // This call takes no arguments, so native decides which collection handle comes
                // back. The found check below maps a handle the factory already knows to its
                // existing wrapper.
                var _result = Djinee.KorFinReplacementCollection_Factory_Get();
                
                KorFinReplacementCollection result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.KorFinReplacementCollection_Release(_result);
                    }
                }
                return result;
            }
            

            /// <summary>
            /// Builds the wrapper that owns a fresh handle; its finalizer releases that handle.
            /// </summary>
            internal override KorFinReplacementCollection CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new KorFinReplacementCollection(native);
            }

        }
    }
}
