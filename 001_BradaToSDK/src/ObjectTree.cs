/*
 * Defines two native wrappers. TreeChangedArgs is a read-only view of one tree change: the
 * affected child IDs, the operation, and the new and old parent. ObjectTree exposes only a
 * tree-changed event, whose subscriptions go through a native handler map. Both types hold a
 * native handle, keep themselves alive across each native call, release the handle in their
 * finalizer, and are built by a lazily created per-type factory.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace BradaTo.SDK
{
    #region TreeChangedArgs
    /// <summary>
    /// Every method only queries the native handle; nothing here changes the change record.
    /// </summary>
    public class TreeChangedArgs
    {
        # region methods

        /// <summary>
        /// Number of child IDs recorded for the change; use it with GetChildAt.
        /// </summary>
        public Int32 GetNumChilds()
        {
            int result_ = Djinee.TreeChangedArgs_GetNumChilds(instance);
            GC.KeepAlive(this);
            return result_;
        }

        /// <summary>
        /// Each non-zero result builds a new ObjectID; the index is not range-checked here.
        /// </summary>
        public ObjectID GetChildAt(Int32 index)
        {
            var result_ = Djinee.TreeChangedArgs_GetChildAt_IndexT(instance, index);
            var r_ = (IntPtr.Zero != result_) ? new ObjectID(result_) : null;
            GC.KeepAlive(this);
            return r_;
        }

        public TreeChangedOperation GetOperation()
        {
            var result_ = Djinee.TreeChangedArgs_GetOperation(instance);
            // The native value is cast straight to TreeChangedOperation without validation.
            var r_ = ((TreeChangedOperation)result_);
            GC.KeepAlive(this);
            return r_;
        }

        /// <summary>
        /// GetParent and GetOldParent return null whenever the native call gives a zero handle.
        /// </summary>
        public ObjectID GetParent()
        {
            var result_ = Djinee.TreeChangedArgs_GetParent(instance);
            var r_ = (IntPtr.Zero != result_) ? new ObjectID(result_) : null;
            GC.KeepAlive(this);
            return r_;
        }

        public ObjectID GetOldParent()
        {
            var result_ = Djinee.TreeChangedArgs_GetOldParent(instance);
            var r_ = (IntPtr.Zero != result_) ? new ObjectID(result_) : null;
            GC.KeepAlive(this);
            return r_;
        }

        #endregion


        #region Factory
        /// <summary>
        /// Lazily set singleton, guarded by locker only during creation.
        /// </summary>
        private static TreeChangedArgsFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
public class TreeChangedArgsFactory : DjineeFactory<TreeChangedArgs>
{
	internal override TreeChangedArgs CreateManaged(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		return new TreeChangedArgs(native);
	}

};

        /// <summary>
        /// An existing factory is returned without locking; otherwise the write lock serializes
        /// creation so only one factory object is ever stored.
        /// </summary>
        public static TreeChangedArgsFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new TreeChangedArgsFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }

        #endregion
        #region Attributes
        internal IntPtr instance = IntPtr.Zero;
        internal TreeChangedArgs(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the args handle once and clears it.
        /// </summary>
        ~TreeChangedArgs()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.TreeChangedArgs_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion
    }
    #endregion

    #region ObjectTree
    /// <summary>
    /// Has no methods of its own beyond the tree-changed subscription, plus the factory and
    /// lifetime handling.
    /// </summary>
    public class ObjectTree
    {
        /// <summary>
        /// Subscribing builds a native handler map for the delegate, appends it to this tree and
        /// then drops the local map reference. Unsubscribing reaches native code only when
        /// TreeChangedMap finds a map for that delegate.
        /// </summary>
        public event TreeChangedCallback OnTreeChanged
        {
            add
            {
                var map = TreeChangedMap.Create(value);
                Djinee.ObjectTree_OnTreeChanged_Append_DjineeTreeChangedHandler(instance, map);
                Djinee.TreeChangedHandler_Release(map);
            }
            remove
            {
                var map = TreeChangedMap.TryGetHandler(value);
                if (IntPtr.Zero != map)
                    Djinee.ObjectTree_OnTreeChanged_Remove_DjineeTreeChangedHandler(instance, map);
            }
        }
        #region Factory
        private static ObjectTreeFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
public class ObjectTreeFactory : DjineeFactory<ObjectTree>
{
	internal override ObjectTree CreateManaged(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		return new ObjectTree(native);
	}

};

        public static ObjectTreeFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new ObjectTreeFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }

        #endregion
        #region Attributes
        internal IntPtr instance = IntPtr.Zero;
        internal ObjectTree(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Finalizer that releases the tree handle at most once per wrapper.
        /// </summary>
        ~ObjectTree()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.ObjectTree_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion
    }
    #endregion

}
