/*
 * Wraps a native object-tree component pointer so managed code can read its tree, test and perform
 * drops, and convert the component to related types. Each method passes the stored pointer to a
 * matching Djinee native function and then calls GC.KeepAlive, so the finalizer cannot release the
 * pointer while the call runs. Native pointers that come back are turned into managed wrappers by
 * each type's shared Factory, and a returned pointer is released at once when that factory reports
 * a recycled wrapper. Construction is internal and goes through CompObjectTreeFactory, and the
 * finalizer releases the pointer once.
 */
using System;

namespace BradaTo
{
namespace SDK
{
    /// <summary>
    /// Holds one native pointer in instance. The internal constructor sets it and only the
    /// finalizer clears it, and every public method reads it directly.
    /// </summary>
    public class CompObjectTree
    {
        // NOTE: This class is meant to wrap the following C++ header: CompObjectTree.h
        //Function:ObjectTree GetObjectTree()
        //Function:pure virtual bool ObjectTree_CanDrop(parentID, childID)
        //Function:pure virtual void ObjectTree_Drop(parentID, childID)
        //Function:pure virtual void ObjectTree_DropBefore(childID, childBeforeID)
        public ObjectTree GetObjectTree()
        {
            // Asks the native component for its tree. The result is a raw pointer that may be
            // zero.
            var tmp_ret = Djinee.CompObjectTree_GetObjectTree(instance);
            ObjectTree ret_val_ret;
            if (IntPtr.Zero == tmp_ret)
            {
                // A zero pointer maps to null rather than to a wrapper, so callers must test the
                // result before using it.
                ret_val_ret = null;
            }
            else
            {
                var ret_val_was_recycled = false;
                // Factory.Get sets ret_val_was_recycled. When it is true, the pointer from this
                // call is released at once; otherwise the pointer is left with the returned
                // wrapper.
                ret_val_ret = ObjectTree.Factory.Get(out ret_val_was_recycled, tmp_ret);
                if (ret_val_was_recycled) { Djinee.ObjectTree_Release(tmp_ret); }
            }
            // Keeps this wrapper reachable until the native call has returned, so the finalizer
            // cannot release instance while the native side still uses it.
            GC.KeepAlive(this);
            return ret_val_ret;
        }
        public bool ObjectTree_CanDrop(ObjectID parentID, ObjectID childID)
        {
            // Both IDs are read before the call, so a null ObjectID throws NullReferenceException
            // here before anything reaches the native side.
            var tmp_parentID = parentID.instance;
            var tmp_childID = childID.instance;
            // The boolean comes straight from the native side, and nothing in this method changes
            // the tree.
            var tmp_ret = Djinee.CompObjectTree_ObjectTree_CanDrop_ObjectID_ObjectID(instance, tmp_parentID, tmp_childID);
            GC.KeepAlive(this);
            // The ID wrappers are kept alive too, because only their raw pointers went to native
            // code and the wrappers could otherwise be collected during the call.
            GC.KeepAlive(parentID);
            GC.KeepAlive(childID);
            return tmp_ret;
        }
        public void ObjectTree_Drop(ObjectID parentID, ObjectID childID)
        {
            var tmp_parentID = parentID.instance;
            var tmp_childID = childID.instance;
            // Performs the drop without calling ObjectTree_CanDrop first. A caller that needs that
            // check must make it itself, and the outcome is left to the native side.
            Djinee.CompObjectTree_ObjectTree_Drop_ObjectID_ObjectID(instance, tmp_parentID, tmp_childID);
            GC.KeepAlive(this);
            GC.KeepAlive(parentID);
            GC.KeepAlive(childID);
        }
        /// <summary>
        /// Takes two child IDs rather than a parent and a child, and passes them to the native call
        /// in the order given.
        /// </summary>
        public void ObjectTree_DropBefore(ObjectID childID, ObjectID childBeforeID)
        {
            var tmp_childID = childID.instance;
            var tmp_childBeforeID = childBeforeID.instance;
            Djinee.CompObjectTree_ObjectTree_DropBefore_ObjectID_ObjectID(instance, tmp_childID, tmp_childBeforeID);
            GC.KeepAlive(this);
            GC.KeepAlive(childID);
            GC.KeepAlive(childBeforeID);
        }
        // NOTE: The following functions are for determining the true typeand getting a blessed type to operate on.
        public bool IsType_ObjectProvider()
        {
            // Returns the native answer on whether this component can also be treated as an
            // ObjectProvider. The IsType_ methods below all follow this form.
            var tmp_ret = Djinee.CompObjectTree_IsType_ObjectProvider(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public ObjectProvider AsType_ObjectProvider()
        {
            // Each AsType_ method asks for a pointer of the target type and wraps it with that
            // type's factory. A zero pointer gives null, and the same release-on-recycle rule as
            // GetObjectTree applies.
            var native = Djinee.CompObjectTree_AsType_ObjectProvider(instance);
            ObjectProvider managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = ObjectProvider.Factory.Get(out recycled, native);
                if (recycled)
                {
                    // Releases the pointer returned by this call, because the reused wrapper is
                    // what the caller receives.
                    Djinee.ObjectProvider_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_ObjectContainer()
        {
            var tmp_ret = Djinee.CompObjectTree_IsType_ObjectContainer(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public ObjectContainer AsType_ObjectContainer()
        {
            var native = Djinee.CompObjectTree_AsType_ObjectContainer(instance);
            ObjectContainer managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = ObjectContainer.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.ObjectContainer_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_BaseProject()
        {
            var tmp_ret = Djinee.CompObjectTree_IsType_BaseProject(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public BaseProject AsType_BaseProject()
        {
            var native = Djinee.CompObjectTree_AsType_BaseProject(instance);
            BaseProject managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = BaseProject.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.BaseProject_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_CompObjectTree()
        {
            var tmp_ret = Djinee.CompObjectTree_IsType_CompObjectTree(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public CompObjectTree AsType_CompObjectTree()
        {
            // Converting to the class's own type still makes a native call and goes through
            // CompObjectTree.Factory, like the other conversions.
            var native = Djinee.CompObjectTree_AsType_CompObjectTree(instance);
            CompObjectTree managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = CompObjectTree.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.CompObjectTree_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_BaseTreeProject()
        {
            var tmp_ret = Djinee.CompObjectTree_IsType_BaseTreeProject(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public BaseTreeProject AsType_BaseTreeProject()
        {
            var native = Djinee.CompObjectTree_AsType_BaseTreeProject(instance);
            BaseTreeProject managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = BaseTreeProject.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.BaseTreeProject_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_DesignProject()
        {
            var tmp_ret = Djinee.CompObjectTree_IsType_DesignProject(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public DesignProject AsType_DesignProject()
        {
            var native = Djinee.CompObjectTree_AsType_DesignProject(instance);
            DesignProject managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = DesignProject.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.DesignProject_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_InventoryProject()
        {
            var tmp_ret = Djinee.CompObjectTree_IsType_InventoryProject(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public InventoryProject AsType_InventoryProject()
        {
            var native = Djinee.CompObjectTree_AsType_InventoryProject(instance);
            InventoryProject managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = InventoryProject.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.InventoryProject_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        public bool IsType_SpotlightAlgorithmProject()
        {
            var tmp_ret = Djinee.CompObjectTree_IsType_SpotlightAlgorithmProject(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public SpotlightAlgorithmProject AsType_SpotlightAlgorithmProject()
        {
            var native = Djinee.CompObjectTree_AsType_SpotlightAlgorithmProject(instance);
            SpotlightAlgorithmProject managed;
            if (IntPtr.Zero == native)
            {
                managed = null;
            }
            else
            {
                var recycled = false;
                managed = SpotlightAlgorithmProject.Factory.Get(out recycled, native);
                if (recycled)
                {
                    Djinee.SpotlightAlgorithmProject_Release(native);
                }
            }
            GC.KeepAlive(this);
            return managed;
        }
        /// <summary>
        /// Creates the shared factory on first use with double-checked locking. An unlocked read
        /// serves every later call, and the write lock guards only the first creation.
        /// </summary>
        public static CompObjectTreeFactory Factory
        {
            get
            {
                var instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock ();
                    // Checked again under the lock, because another thread may have created the
                    // factory between the unlocked read and taking the lock.
                    if (factoryInstance == null)
                    {
                        factoryInstance = new CompObjectTreeFactory ();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock ();
                }
                return instance;
            }
        }

        /// <summary>
        /// Releases the native pointer when the wrapper is collected. Zeroing instance afterwards
        /// makes a second run do nothing.
        /// </summary>
        ~CompObjectTree()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CompObjectTree_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Supplies how DjineeFactory&lt;CompObjectTree&gt; builds a new wrapper from a native
        /// pointer.
        /// </summary>
        public class CompObjectTreeFactory : DjineeFactory<CompObjectTree>
        {
            internal override CompObjectTree CreateManaged(IntPtr native)
            {
                // A zero pointer is reported through ILog.Assert. The callers in this class check
                // for zero before they reach the factory.
                ILog.Assert(IntPtr.Zero != native);
                return new CompObjectTree(native);
            }
        }

        /// <summary>
        /// The native pointer passed to every Djinee call. IntPtr.Zero means none is held or it has
        /// already been released.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero; // Api end pointer.

        /// <summary>
        /// Internal, so code outside the assembly gets instances only through factory results.
        /// </summary>
        internal CompObjectTree(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }

        private static CompObjectTreeFactory factoryInstance = null;
        /// <summary>
        /// Static lock shared by all CompObjectTree instances. Only the Factory getter uses it, and
        /// always in write mode.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker =
            new System.Threading.ReaderWriterLockSlim();
        
    }
}
}
