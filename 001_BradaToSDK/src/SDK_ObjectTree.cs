/*
 * Wraps a native tree of DomainObject nodes. Callers read the top level by count and index, then
 * descend by asking for a node's number of children and fetching each child by index. Every
 * returned node handle is resolved through DomainObject's shared factory, so the same node can
 * come back as the same wrapper, with the extra handle released. Trees are obtained from
 * SDK_Project.GetObjectTree.
 */
using System;

namespace BradaTo.SDK
{
    public class SDK_ObjectTree
    {
        /// <summary>
        /// Walking from 0 to this count minus one with GetTopLevelNodeAt visits the roots; a count
        /// of 0 means there are no roots to fetch.
        /// </summary>
        public Int32 GetNumTopLevelNodes()

        {        
                
                var _result = Djinee.SDK_ObjectTree_GetNumTopLevelNodes(instance);
                
                
                GC.KeepAlive(this);
                
                return _result;
        }
        public DomainObject GetTopLevelNodeAt (Int32 index)

        {        
                
                
                
                var _result = Djinee.SDK_ObjectTree_GetTopLevelNodeAt_IndexT(instance, index);
                
                DomainObject result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    // The handle is released only when Get reports that it reused an existing wrapper.
                    result = DomainObject.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.DomainObject_Release(_result);
                    }
                }
                GC.KeepAlive(this);
                
                return result;
        }
        /// <summary>
        /// A null aobject is sent to native as a zero handle instead of throwing; what native
        /// counts for it is not decided here.
        /// </summary>
        public Int32 GetNumChilds (DomainObject aobject)

        {        
                
                var _aobject = IntPtr.Zero;
                if(aobject != null)
                {
                    _aobject = aobject.instance;
                }
                
                var _result = Djinee.SDK_ObjectTree_GetNumChilds_DomainObject(instance, _aobject);
                
                
                GC.KeepAlive(this);
                if(aobject != null)
                {
                    GC.KeepAlive(aobject);
                }
                
                return _result;
        }
        /// <summary>
        /// The index comes before the parent node here; for example, GetChildAt(0, node) fetches
        /// the child at index 0 of node.
        /// </summary>
        public DomainObject GetChildAt (Int32 index, DomainObject aobject)

        {        
                
                
                var _aobject = IntPtr.Zero;
                if(aobject != null)
                {
                    _aobject = aobject.instance;
                }
                
                var _result = Djinee.SDK_ObjectTree_GetChildAt_IndexT_DomainObject(instance, index, _aobject);
                
                DomainObject result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = DomainObject.Factory.Get(out found, _result);
                    if (found)
                    {
                        Djinee.DomainObject_Release(_result);
                    }
                }
                // The parent wrapper is kept alive across the native call only when one was given,
                // matching the null handling above.
                GC.KeepAlive(this);
                if(aobject != null)
                {
                    GC.KeepAlive(aobject);
                }
                
                return result;
        }
        

        /// <summary>
        /// Shared factory, built on first read by LazyFactory.
        /// </summary>
        public static SDK_ObjectTree.SDK_ObjectTreeFactory Factory
        {
            get { return  LazyFactory();}
        }

        internal IntPtr instance = IntPtr.Zero;
        internal SDK_ObjectTree(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the owned tree handle when collected; zeroing the field blocks a repeat
        /// release.
        /// </summary>
        ~SDK_ObjectTree()
        {
            if(IntPtr.Zero != instance)
            {
                Djinee.SDK_ObjectTree_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        private static SDK_ObjectTree.SDK_ObjectTreeFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Double-checked creation keeps a single factory when first callers race.
        /// </summary>
        private static SDK_ObjectTree.SDK_ObjectTreeFactory LazyFactory()
        {
            var f = factoryInstance;
            if (null == f)
            {
                locker.EnterWriteLock();
                if (null == factoryInstance)
                {
                    factoryInstance = new SDK_ObjectTreeFactory(); ;
                }

                f = factoryInstance;
                locker.ExitWriteLock();
            }
            return f;
        }

        /// <summary>
        /// Offers no creation method; trees reach callers through factory Get calls such as the one
        /// in SDK_Project.GetObjectTree.
        /// </summary>
        public class SDK_ObjectTreeFactory : DjineeFactory<SDK_ObjectTree>
        {
            

            /// <summary>
            /// Wraps a handle in a new SDK_ObjectTree that owns it.
            /// </summary>
            internal override SDK_ObjectTree CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new SDK_ObjectTree(native);
            }

        }
    }
}
