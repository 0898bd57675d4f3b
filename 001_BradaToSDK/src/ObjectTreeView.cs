/*
 * Wraps a native tree view obtained for an ObjectTree. It provides nodes by index, per-node
 * expansion state and ident, parent and child navigation by ObjectID, the central node, and a way
 * to feed TreeChangedArgs into the view. ID-based methods read the handle straight from each
 * ObjectID argument, so a null ID throws before reaching native code. The tree and args parameters
 * accept null and send a zero handle. Every method keeps this view and its arguments alive until
 * the native call returns, since finalizers release those handles.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace BradaTo.SDK
{
    #region ObjectTreeView
    public class ObjectTreeView
    {
        /// <summary>
        /// Add creates a map, appends it and releases the local map reference; remove acts only
        /// when a map exists for that delegate.
        /// </summary>
        public event PropertyChangedCallback OnPropertyChanged
        {
            add
            {
                var map = PropertyChangedMap.Create(value);
                Djinee.ObjectTreeView_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, map);
                Djinee.PropertyChangedHandler_Release(map);
            }
            remove
            {
                var map = PropertyChangedMap.TryGetHandler(value);
                if (IntPtr.Zero != map)
                    Djinee.ObjectTreeView_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, map);
            }
        }
        # region methods

        public Int32 GetNumNodes()
        {
            int result_ = Djinee.ObjectTreeView_GetNumNodes(instance);
            GC.KeepAlive(this);
            return result_;
        }

        /// <summary>
        /// Pairs with GetNumNodes; the index goes to native code unchecked, and a zero handle gives
        /// null.
        /// </summary>
        public ObjectID GetNodeAt(Int32 index)
        {
            var result_ = Djinee.ObjectTreeView_GetNodeAt_IndexT(instance, index);
            var r_ = (IntPtr.Zero != result_) ? new ObjectID(result_) : null;
            GC.KeepAlive(this);
            return r_;
        }

        /// <summary>
        /// nodeID must be non-null, because its instance is read without a check.
        /// </summary>
        public Boolean IsExpanded(ObjectID nodeID)
        {
            var @nodeID_instance = nodeID.instance;
            bool result_ = Djinee.ObjectTreeView_IsExpanded_ObjectID(instance, @nodeID_instance);
            GC.KeepAlive(this);
            GC.KeepAlive(nodeID);
            return result_;
        }

        /// <summary>
        /// Both this view and nodeID stay reachable until the expansion state has been set
        /// natively.
        /// </summary>
        public void SetIsExpanded(ObjectID nodeID, Boolean isExpanded)
        {
            var @nodeID_instance = nodeID.instance;
            Djinee.ObjectTreeView_SetIsExpanded_ObjectID_bool(instance, @nodeID_instance, isExpanded);
            GC.KeepAlive(this);
            GC.KeepAlive(nodeID);
        }

        /// <summary>
        /// The native unsigned value is returned unchanged.
        /// </summary>
        public UInt32 GetIdent(ObjectID nodeID)
        {
            var @nodeID_instance = nodeID.instance;
            uint result_ = Djinee.ObjectTreeView_GetIdent_ObjectID(instance, @nodeID_instance);
            GC.KeepAlive(this);
            GC.KeepAlive(nodeID);
            return result_;
        }

        public Int32 GetNumChilds(ObjectID parentID)
        {
            var @parentID_instance = parentID.instance;
            int result_ = Djinee.ObjectTreeView_GetNumChilds_ObjectID(instance, @parentID_instance);
            GC.KeepAlive(this);
            GC.KeepAlive(parentID);
            return result_;
        }

        /// <summary>
        /// Example: with GetNumChilds(p) returning 2, GetChildAt(p, 0) and GetChildAt(p, 1) each
        /// call native code with p's handle, and any zero result becomes null.
        /// </summary>
        public ObjectID GetChildAt(ObjectID parentID, Int32 index)
        {
            var @parentID_instance = parentID.instance;
            var result_ = Djinee.ObjectTreeView_GetChildAt_ObjectID_IndexT(instance, @parentID_instance, index);
            var r_ = (IntPtr.Zero != result_) ? new ObjectID(result_) : null;
            GC.KeepAlive(this);
            GC.KeepAlive(parentID);
            return r_;
        }

        public Boolean HasNode(ObjectID nodeID)
        {
            var @nodeID_instance = nodeID.instance;
            bool result_ = Djinee.ObjectTreeView_HasNode_ObjectID(instance, @nodeID_instance);
            GC.KeepAlive(this);
            GC.KeepAlive(nodeID);
            return result_;
        }

        /// <summary>
        /// Both IDs are dereferenced, so a null parentID or childID throws before the native call;
        /// the native int is returned unchanged.
        /// </summary>
        public Int32 GetChildIndex(ObjectID parentID, ObjectID childID)
        {
            var @parentID_instance = parentID.instance;
            var @childID_instance = childID.instance;
            int result_ = Djinee.ObjectTreeView_GetChildIndex_ObjectID_ObjectID(instance, @parentID_instance, @childID_instance);
            GC.KeepAlive(this);
            GC.KeepAlive(parentID);
            GC.KeepAlive(childID);
            return result_;
        }

        /// <summary>
        /// A zero handle from the native call becomes null.
        /// </summary>
        public ObjectID GetParentID(ObjectID childID)
        {
            var @childID_instance = childID.instance;
            var result_ = Djinee.ObjectTreeView_GetParentID_ObjectID(instance, @childID_instance);
            var r_ = (IntPtr.Zero != result_) ? new ObjectID(result_) : null;
            GC.KeepAlive(this);
            GC.KeepAlive(childID);
            return r_;
        }

        /// <summary>
        /// Passes one tree change into this view. A null args is sent as a zero handle, and only a
        /// non-null args is kept alive.
        /// </summary>
        public void OnTreeChanged(TreeChangedArgs args)
        {
            var @args_instance = (null != args) ? args.instance : IntPtr.Zero;
            Djinee.ObjectTreeView_OnTreeChanged_TreeChangedArgs(instance, @args_instance);
            GC.KeepAlive(this);
        if (null != args)
                GC.KeepAlive(args);
        }

        public ObjectID GetCentralID()
        {
            var result_ = Djinee.ObjectTreeView_GetCentralID(instance);
            var r_ = (IntPtr.Zero != result_) ? new ObjectID(result_) : null;
            GC.KeepAlive(this);
            return r_;
        }

        #endregion


        #region Factory
        private static ObjectTreeViewFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
public class ObjectTreeViewFactory : DjineeFactory<ObjectTreeView>
{
	/// <summary>
	/// A null tree is sent as IntPtr.Zero rather than throwing.
	/// </summary>
	public ObjectTreeView Get(ObjectTree tree)
	{
		var @tree_instance = (null != tree) ? tree.instance : IntPtr.Zero;
		var result_ = Djinee.ObjectTreeView_Factory_Get_ObjectTree(@tree_instance);
		ObjectTreeView r_ = null;
		if (IntPtr.Zero != result_)
		{
			bool release_ = false;
			// Converts the returned handle through the singleton factory and releases it when
			// release_ is set.
			r_ = ObjectTreeView.Factory.Get(out release_, result_);
			if (release_)
				Djinee.ObjectTreeView_Release(result_);
		}
		if (null != tree)
				GC.KeepAlive(tree);
		return r_;
	}

	internal override ObjectTreeView CreateManaged(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		return new ObjectTreeView(native);
	}

};

        /// <summary>
        /// Double-checked lazy factory, the same pattern as the other wrapper types.
        /// </summary>
        public static ObjectTreeViewFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new ObjectTreeViewFactory();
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
        internal ObjectTreeView(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the view handle once on finalization and clears it.
        /// </summary>
        ~ObjectTreeView()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.ObjectTreeView_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion
    }
    #endregion

}
