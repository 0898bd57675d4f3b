/*
 * Wraps a native building editor object so managed code can drive it. A wrapper is made through
 * the nested factory from an object provider and a selection context, and it keeps the native
 * handle in instance. Its finalizer hands the handle back to the native side. Every method passes
 * instance to one native call and then keeps the wrapper reachable. Viewports are wrapped through
 * the shared Viewport factory, and delegates subscribe to property changes through
 * OnPropertyChanged.
 */
namespace BradaTo.SDK {
	public class BuildingEditorUnit {
		#region core
		internal nint instance = System.IntPtr.Zero;
		internal BuildingEditorUnit(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// The zero check keeps a cleared handle from being released, and the reset marks this
		/// wrapper as already released.
		/// </summary>
		~BuildingEditorUnit()
		{
			if (System.IntPtr.Zero != instance) {
				Djinee.BuildingEditorUnit_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		#endregion

		#region factory
		static BuildingEditorUnitFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public class BuildingEditorUnitFactory : DjineeFactory<BuildingEditorUnit> {
			public BuildingEditorUnit Get(BradaTo.SDK.ObjectProvider objects, BradaTo.SDK.SelectionContext selectionContext)
		{
			nint native_objects = (objects != null ? objects.instance : System.IntPtr.Zero);
			nint native_selectionContext = (selectionContext != null ? selectionContext.instance : System.IntPtr.Zero);
			nint native = Djinee.BuildingEditorUnit_Factory_Get_ObjectProvider_SelectionContext(native_objects, native_selectionContext);
			// Null arguments travel as zero handles. A zero result means no unit was made, so null
			// is returned and nothing needs releasing.
			if (System.IntPtr.Zero == native) {
				return null;
			}
			bool existed = false;
			BuildingEditorUnit result = Factory.Get(out existed, native);
			// If the factory reports that a wrapper for this handle already existed, that wrapper
			// keeps its own reference and the extra one from this call is released. Otherwise the
			// new wrapper takes the handle, and its finalizer releases it later.
			if (existed) {
				Djinee.BuildingEditorUnit_Release(native);
			}
			// Both argument wrappers stay reachable until here, so their finalizers cannot release
			// handles that the native call is still using.
			System.GC.KeepAlive(objects);
			System.GC.KeepAlive(selectionContext);
			return result;
		}
		internal override BuildingEditorUnit CreateManaged(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new BuildingEditorUnit(native);
		}
		}
		public static BuildingEditorUnitFactory Factory
		{
			get {
				// This read takes no lock. When it finds null, the write lock and the second check
				// make sure only one factory is ever created, even if two threads arrive together.
				var local = factoryInstance;
				if (local == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new BuildingEditorUnitFactory();
					}
					local = factoryInstance;
					locker.ExitWriteLock();
				}
				return local;
			}
		}
		#endregion

		#region OnPropertyChanged
		public event PropertyChangedCallback OnPropertyChanged {
			add {
				// The delegate is turned into a native handler and appended. This accessor then
				// releases its own handle to that handler.
				nint handler = PropertyChangedMap.Create(value);
				Djinee.BuildingEditorUnit_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, handler);
				Djinee.PropertyChangedHandler_Release(handler);
			}
			remove {
				// This finds the handler made when the delegate was added. For a delegate that was
				// never added, the lookup gives zero and nothing is removed.
				nint handler = PropertyChangedMap.TryGetHandler(value);
				if (System.IntPtr.Zero != handler) {
					Djinee.BuildingEditorUnit_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, handler);
				}
			}
		}
		#endregion

		#region Methods

		public void Init()
		{
			Djinee.BuildingEditorUnit_Init(this.instance);
			System.GC.KeepAlive(this);
		}

		public void Shutdown()
		{
			Djinee.BuildingEditorUnit_Shutdown(this.instance);
			System.GC.KeepAlive(this);
		}

		public BradaTo.SDK.Viewport GetEdit2D()
		{
			nint retval = Djinee.BuildingEditorUnit_GetEdit2D(this.instance);
			if (System.IntPtr.Zero == retval) {
				return null;
			}
			bool existed = false;
			Viewport result = Viewport.Factory.Get(out existed, retval);
			if (existed) {
				Djinee.Viewport_Release(retval);
			}
			System.GC.KeepAlive(this);
			return result;
		}

		public BradaTo.SDK.Viewport GetEdit3D()
		{
			nint retval = Djinee.BuildingEditorUnit_GetEdit3D(this.instance);
			if (System.IntPtr.Zero == retval) {
				return null;
			}
			bool existed = false;
			Viewport result = Viewport.Factory.Get(out existed, retval);
			if (existed) {
				Djinee.Viewport_Release(retval);
			}
			System.GC.KeepAlive(this);
			return result;
		}

		public int GetNumRoofPitches()
		{
			int result = (int)Djinee.BuildingEditorUnit_GetNumRoofPitches(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public double GetRoofPitchAt(int index)
		{
			// The index gets no range check here and is passed unchanged to the native call.
			double result = (double)Djinee.BuildingEditorUnit_GetRoofPitchAt_IndexT(this.instance, index);
			System.GC.KeepAlive(this);
			return result;
		}

		public void SetRoofPitchAt(int index, double newRoofPitch)
		{
			Djinee.BuildingEditorUnit_SetRoofPitchAt_IndexT_Float64(this.instance, index, newRoofPitch);
			System.GC.KeepAlive(this);
		}

		public bool CanSubmitGeometry()
		{
			bool result = (bool)Djinee.BuildingEditorUnit_CanSubmitGeometry(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public void SubmitGeometry()
		{
			Djinee.BuildingEditorUnit_SubmitGeometry(this.instance);
			System.GC.KeepAlive(this);
		}

		public double GetBuildingHeight()
		{
			double result = (double)Djinee.BuildingEditorUnit_GetBuildingHeight(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public void SetBuildingHeight(double newBuildingHeight)
		{
			Djinee.BuildingEditorUnit_SetBuildingHeight_Float64(this.instance, newBuildingHeight);
			System.GC.KeepAlive(this);
		}
		#endregion
	}
}
