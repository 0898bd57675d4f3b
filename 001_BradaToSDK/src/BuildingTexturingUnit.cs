/*
 * Wraps a native building texturing unit. It is created through its factory from an object
 * provider and a selection context, and its finalizer releases it. A building and area index can
 * be set, a skew image location supplied and auto focus switched. The image viewport, 3D viewport,
 * building, area and skew image are each wrapped through that type's shared factory. Every method
 * keeps the wrapper reachable until its native call returns.
 */
namespace BradaTo.SDK {
	public class BuildingTexturingUnit {
		#region core
		internal nint instance = System.IntPtr.Zero;
		internal BuildingTexturingUnit(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		~BuildingTexturingUnit()
		{
			if (System.IntPtr.Zero != instance) {
				Djinee.BuildingTexturingUnit_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		#endregion

		#region factory
		static BuildingTexturingUnitFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public class BuildingTexturingUnitFactory : DjineeFactory<BuildingTexturingUnit> {
			public BuildingTexturingUnit Get(BradaTo.SDK.ObjectProvider objects, BradaTo.SDK.SelectionContext selectionContext)
		{
			// Null inputs are passed as zero handles.
			nint native_objects = (objects != null ? objects.instance : System.IntPtr.Zero);
			nint native_selectionContext = (selectionContext != null ? selectionContext.instance : System.IntPtr.Zero);
			nint native = Djinee.BuildingTexturingUnit_Factory_Get_ObjectProvider_SelectionContext(native_objects, native_selectionContext);
			if (System.IntPtr.Zero == native) {
				return null;
			}
			bool existed = false;
			BuildingTexturingUnit result = Factory.Get(out existed, native);
			// If the factory already held a wrapper for this handle, that wrapper keeps its
			// reference and the one from this call is released. Otherwise the new wrapper owns it.
			if (existed) {
				Djinee.BuildingTexturingUnit_Release(native);
			}
			// The inputs stay reachable until after the native factory call and the wrapping.
			System.GC.KeepAlive(objects);
			System.GC.KeepAlive(selectionContext);
			return result;
		}
		internal override BuildingTexturingUnit CreateManaged(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new BuildingTexturingUnit(native);
		}
		}
		public static BuildingTexturingUnitFactory Factory
		{
			get {
				// This read takes no lock. On null, the write lock and the recheck let only one
				// factory be created.
				var local = factoryInstance;
				if (local == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new BuildingTexturingUnitFactory();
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
				// The delegate becomes a native handler, and the local handle is released once it
				// has been appended.
				nint handler = PropertyChangedMap.Create(value);
				Djinee.BuildingTexturingUnit_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, handler);
				Djinee.PropertyChangedHandler_Release(handler);
			}
			remove {
				// An unknown delegate gives zero, and nothing is removed.
				nint handler = PropertyChangedMap.TryGetHandler(value);
				if (System.IntPtr.Zero != handler) {
					Djinee.BuildingTexturingUnit_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, handler);
				}
			}
		}
		#endregion

		#region Methods

		public void Init()
		{
			// Init and Shutdown only forward the handle. No started state is tracked on the
			// managed side.
			Djinee.BuildingTexturingUnit_Init(this.instance);
			System.GC.KeepAlive(this);
		}

		public void Shutdown()
		{
			Djinee.BuildingTexturingUnit_Shutdown(this.instance);
			System.GC.KeepAlive(this);
		}

		public BradaTo.SDK.Viewport GetImageViewport()
		{
			nint retval = Djinee.BuildingTexturingUnit_GetImageViewport(this.instance);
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

		public BradaTo.SDK.Viewport GetViewport3D()
		{
			nint retval = Djinee.BuildingTexturingUnit_GetViewport3D(this.instance);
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

		public void SetBuildingAndArea(BradaTo.SDK.Building building, int areaIndex)
		{
			// A null building is passed as zero. areaIndex goes through unchanged, with no range
			// check here.
			nint native_building = (building != null ? building.instance : System.IntPtr.Zero);
			Djinee.BuildingTexturingUnit_SetBuildingAndArea_Building_IndexT(this.instance, native_building, areaIndex);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(building);
		}

		public void UseSkewImage(BradaTo.SDK.Location imageLoc)
		{
			// imageLoc is dereferenced and must be non-null.
			nint native_imageLoc = imageLoc.instance;
			Djinee.BuildingTexturingUnit_UseSkewImage_Location(this.instance, native_imageLoc);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(imageLoc);
		}

		public bool GetAutoFocus()
		{
			bool result = (bool)Djinee.BuildingTexturingUnit_GetAutoFocus(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public void SetAutoFocus(bool newAutoFocus)
		{
			Djinee.BuildingTexturingUnit_SetAutoFocus_bool(this.instance, newAutoFocus);
			System.GC.KeepAlive(this);
		}

		public BradaTo.SDK.Building GetBuilding()
		{
			nint retval = Djinee.BuildingTexturingUnit_GetBuilding(this.instance);
			if (System.IntPtr.Zero == retval) {
				return null;
			}
			bool existed = false;
			// The building, area and skew image getters each wrap through their own factory. They
			// release the returned handle when a wrapper already existed.
			Building result = Building.Factory.Get(out existed, retval);
			if (existed) {
				Djinee.Building_Release(retval);
			}
			System.GC.KeepAlive(this);
			return result;
		}

		public BradaTo.SDK.BuildingArea GetBuildingArea()
		{
			nint retval = Djinee.BuildingTexturingUnit_GetBuildingArea(this.instance);
			if (System.IntPtr.Zero == retval) {
				return null;
			}
			bool existed = false;
			BuildingArea result = BuildingArea.Factory.Get(out existed, retval);
			if (existed) {
				Djinee.BuildingArea_Release(retval);
			}
			System.GC.KeepAlive(this);
			return result;
		}

		public BradaTo.SDK.SkewImage GetSkewImage()
		{
			nint retval = Djinee.BuildingTexturingUnit_GetSkewImage(this.instance);
			if (System.IntPtr.Zero == retval) {
				return null;
			}
			bool existed = false;
			SkewImage result = SkewImage.Factory.Get(out existed, retval);
			if (existed) {
				Djinee.SkewImage_Release(retval);
			}
			System.GC.KeepAlive(this);
			return result;
		}
		#endregion
	}
}
