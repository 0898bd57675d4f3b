/*
 * Wraps a native selection set. It tracks a main selected object and any number of selected
 * ObjectIDs, gives counts overall or per object type, and can clear, reset, append or remove
 * entries. Property-change subscriptions go through a native handler map. The factory's
 * parameterless Get asks native code for a selection context and converts the handle. Every other
 * method passes the stored handle, plus any ObjectID handles, to native code and keeps those
 * wrappers alive until the call returns.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace BradaTo.SDK
{
    #region SelectionContext
    public class SelectionContext
    {
        /// <summary>
        /// Subscribing creates and appends a handler map, then releases the local map reference;
        /// unsubscribing calls the native remove only if PropertyChangedMap finds a map for the
        /// delegate.
        /// </summary>
        public event PropertyChangedCallback OnPropertyChanged
        {
            add
            {
                var map = PropertyChangedMap.Create(value);
                Djinee.SelectionContext_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, map);
                Djinee.PropertyChangedHandler_Release(map);
            }
            remove
            {
                var map = PropertyChangedMap.TryGetHandler(value);
                if (IntPtr.Zero != map)
                    Djinee.SelectionContext_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, map);
            }
        }
        # region methods

        public Boolean HasMainSelected()
        {
            bool result_ = Djinee.SelectionContext_HasMainSelected(instance);
            GC.KeepAlive(this);
            return result_;
        }

        /// <summary>
        /// Each non-zero handle becomes a new ObjectID; a zero handle gives null.
        /// </summary>
        public ObjectID GetMainSelected()
        {
            var result_ = Djinee.SelectionContext_GetMainSelected(instance);
            var r_ = (IntPtr.Zero != result_) ? new ObjectID(result_) : null;
            GC.KeepAlive(this);
            return r_;
        }

        /// <summary>
        /// The out array is created here before the native call, and its handle is passed by ref
        /// for native code to fill; the caller receives the array object created here.
        /// </summary>
        public void GetSelectedItems(out Array_ObjectID aimSelection)
        {
            aimSelection = Array_ObjectID.Factory.Get();
            var @aimSelection_instance = aimSelection.instance;
            Djinee.SelectionContext_GetSelectedItems_Array_ObjectID(instance, ref @aimSelection_instance);
            GC.KeepAlive(this);
        // Keeps the new array reachable until the native call that fills it has finished.
        GC.KeepAlive(aimSelection);
        }

        public Boolean HasSelectedItems()
        {
            bool result_ = Djinee.SelectionContext_HasSelectedItems(instance);
            GC.KeepAlive(this);
            return result_;
        }

        public Boolean IsSelected(ObjectID objID)
        {
            var @objID_instance = objID.instance;
            bool result_ = Djinee.SelectionContext_IsSelected_ObjectID(instance, @objID_instance);
            GC.KeepAlive(this);
            GC.KeepAlive(objID);
            return result_;
        }

        public void Clear()
        {
            Djinee.SelectionContext_Clear(instance);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reset and Append both dereference newSelected, so a null ID throws before any native
        /// call.
        /// </summary>
        public void Reset(ObjectID newSelected)
        {
            var @newSelected_instance = newSelected.instance;
            Djinee.SelectionContext_Reset_ObjectID(instance, @newSelected_instance);
            GC.KeepAlive(this);
            GC.KeepAlive(newSelected);
        }

        public void Append(ObjectID newSelected)
        {
            var @newSelected_instance = newSelected.instance;
            Djinee.SelectionContext_Append_ObjectID(instance, @newSelected_instance);
            GC.KeepAlive(this);
            GC.KeepAlive(newSelected);
        }

        /// <summary>
        /// The same null rule applies to selected.
        /// </summary>
        public void Remove(ObjectID selected)
        {
            var @selected_instance = selected.instance;
            Djinee.SelectionContext_Remove_ObjectID(instance, @selected_instance);
            GC.KeepAlive(this);
            GC.KeepAlive(selected);
        }

        public Int32 GetNumSelected()
        {
            int result_ = Djinee.SelectionContext_GetNumSelected(instance);
            GC.KeepAlive(this);
            return result_;
        }

        /// <summary>
        /// The enum is cast to Int32 and passed as a plain integer; the count comes straight from
        /// native code.
        /// </summary>
        public Int32 GetNumSelected(PredefinedObjectType objectType)
        {
            var @objectType_native = (Int32)objectType;
            int result_ = Djinee.SelectionContext_GetNumSelected_PredefinedObjectType(instance, @objectType_native);
            GC.KeepAlive(this);
            return result_;
        }

        #endregion


        #region Factory
        private static SelectionContextFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
public class SelectionContextFactory : DjineeFactory<SelectionContext>
{
	/// <summary>
	/// Takes no arguments: native code supplies the context handle, the singleton factory turns it
	/// into a wrapper and it is released when release_ is set; a zero handle gives null.
	/// </summary>
	public SelectionContext Get()
	{
		var result_ = Djinee.SelectionContext_Factory_Get();
		SelectionContext r_ = null;
		if (IntPtr.Zero != result_)
		{
			bool release_ = false;
			r_ = SelectionContext.Factory.Get(out release_, result_);
			if (release_)
				Djinee.SelectionContext_Release(result_);
		}
		return r_;
	}

	internal override SelectionContext CreateManaged(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		return new SelectionContext(native);
	}

};

        /// <summary>
        /// Created once under the write lock; later reads skip the lock.
        /// </summary>
        public static SelectionContextFactory Factory
        {
            get
            {
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new SelectionContextFactory();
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
        internal SelectionContext(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Finalizer that releases the context handle once and zeroes it.
        /// </summary>
        ~SelectionContext()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.SelectionContext_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        #endregion
    }
    #endregion

}
