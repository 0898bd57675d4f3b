/*
 * Wraps a native folder object. It forwards property-change subscriptions, adds and lists child
 * domain objects, reports the folder's ID and GUID, and converts the folder to a properties or
 * domain-object view. Each call passes the stored handle to a native function and keeps this
 * wrapper, and any argument wrapper, alive until the call returns, since finalizers release those
 * handles. Folder wrappers come from the nested factory, either from a raw handle or looked up by
 * name.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace BradaTo.SDK
{
    #region FolderObject
    public class FolderObject
    {
        /// <summary>
        /// Subscribing creates a native handler map for the delegate, appends it to this folder,
        /// then releases the local reference to the map. Unsubscribing looks the delegate up again
        /// and calls the native remove only if a map is found, so removing a delegate with no map
        /// makes no native call.
        /// </summary>
        public event PropertyChangedCallback OnPropertyChanged
        {
            add
            {
                var map = PropertyChangedMap.Create(value);
                Djinee.FolderObject_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, map);
                Djinee.PropertyChangedHandler_Release(map);
            }
            remove
            {
                var map = PropertyChangedMap.TryGetHandler(value);
                if (IntPtr.Zero != map)
                    Djinee.FolderObject_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, map);
            }
        }
        # region methods

        public void AddChild(DomainObject child)
        {
            // A null child is sent as IntPtr.Zero instead of throwing; what a zero child means is
            // left to the native side.
            var @child_instance = (null != child) ? child.instance : IntPtr.Zero;
            Djinee.FolderObject_AddChild_DomainObject(instance, @child_instance);
            GC.KeepAlive(this);
        // Only a non-null child has a wrapper that needs keeping alive.
        if (null != child)
                GC.KeepAlive(child);
        }

        public Int32 GetNumChilds()
        {
            int result_ = Djinee.FolderObject_GetNumChilds(instance);
            GC.KeepAlive(this);
            return result_;
        }

        /// <summary>
        /// The index is passed on with no managed range check. For example, with GetNumChilds
        /// returning 3, calls with 0, 1 and 2 each go straight to native code. A zero handle
        /// becomes null; otherwise the DomainObject factory supplies the wrapper.
        /// </summary>
        public DomainObject GetChildAt(Int32 index)
        {
            var result_ = Djinee.FolderObject_GetChildAt_IndexT(instance, index);
            DomainObject r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = DomainObject.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.DomainObject_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public ObjectID GetObjectID()
        {
            var result_ = Djinee.FolderObject_GetObjectID(instance);
            // A new ObjectID wrapper is built from each non-zero handle, so two calls return two
            // distinct managed objects.
            var r_ = (IntPtr.Zero != result_) ? new ObjectID(result_) : null;
            GC.KeepAlive(this);
            return r_;
        }

        public SDK.Guid GetGuid()
        {
            var result_ = Djinee.FolderObject_GetGuid(instance);
            // Same as GetObjectID but for the GUID; a zero handle gives null.
            var r_ = (IntPtr.Zero != result_) ? new SDK.Guid(result_) : null;
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_CompProperties()
        {
            bool result_ = Djinee.FolderObject_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return result_;
        }

        /// <summary>
        /// Converts through the CompProperties factory and releases with the CompProperties release
        /// function when asked to; a zero handle gives null.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            var result_ = Djinee.FolderObject_AsType_CompProperties(instance);
            CompProperties r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = CompProperties.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.CompProperties_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        public Boolean IsType_DomainObject()
        {
            bool result_ = Djinee.FolderObject_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return result_;
        }

        public DomainObject AsType_DomainObject()
        {
            var result_ = Djinee.FolderObject_AsType_DomainObject(instance);
            DomainObject r_ = null;
            if (IntPtr.Zero != result_)
            {
                bool release_ = false;
                r_ = DomainObject.Factory.Get(out release_, result_);
                if (release_)
                    Djinee.DomainObject_Release(result_);
            }
            GC.KeepAlive(this);
            return r_;
        }

        #endregion


        #region Factory
        private static FolderObjectFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
/// <summary>
/// Adds lookup by name to the handle-to-wrapper factory.
/// </summary>
public class FolderObjectFactory : DjineeFactory<FolderObject>
{
	public FolderObject Get(UString name)
	{
		// name is dereferenced without a null check, so a null name throws NullReferenceException
		// before the native call.
		var @name_instance = name.instance;
		var result_ = Djinee.FolderObject_Factory_Get_UString(@name_instance);
		FolderObject r_ = null;
		if (IntPtr.Zero != result_)
		{
			bool release_ = false;
			// Goes through the singleton factory to turn the handle into a wrapper and learn
			// whether to release it.
			r_ = FolderObject.Factory.Get(out release_, result_);
			if (release_)
				Djinee.FolderObject_Release(result_);
		}
		// name's handle was passed to native code, so its wrapper is kept reachable until the call
		// has finished.
		GC.KeepAlive(name);
		return r_;
	}

	internal override FolderObject CreateManaged(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		return new FolderObject(native);
	}

};

        /// <summary>
        /// Same double-checked lazy creation as the other wrappers: an unlocked read first, then a
        /// re-check inside the write lock.
        /// </summary>
        public static FolderObjectFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new FolderObjectFactory();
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
        internal FolderObject(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the folder handle on finalization and zeroes it, so this wrapper releases it at
        /// most once.
        /// </summary>
        ~FolderObject()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.FolderObject_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion
    }
    #endregion

}
