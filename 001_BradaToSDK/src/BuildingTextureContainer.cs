/*
 * Wraps a native container of building textures. Its factory Get takes no inputs and wraps
 * whatever handle the native side returns. The container loads from a location, applies default
 * textures to a building, and exposes default and roof textures by count and index. Textures are
 * wrapped by direct construction, not through a factory.
 */
namespace BradaTo.SDK {
	public class BuildingTextureContainer {
		#region core
		internal nint instance = System.IntPtr.Zero;
		internal BuildingTextureContainer(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		~BuildingTextureContainer()
		{
			if (System.IntPtr.Zero != instance) {
				Djinee.BuildingTextureContainer_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		#endregion

		#region factory
		static BuildingTextureContainerFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// A zero result gives null. If a wrapper for the returned handle already existed, the
		/// extra reference from this call is released.
		/// </summary>
		public class BuildingTextureContainerFactory : DjineeFactory<BuildingTextureContainer> { public BuildingTextureContainer Get()
		{
			nint native = Djinee.BuildingTextureContainer_Factory_Get();
			if (System.IntPtr.Zero == native) {
				return null;
			}
			bool existed = false;
			BuildingTextureContainer result = Factory.Get(out existed, native);
			if (existed) {
				Djinee.BuildingTextureContainer_Release(native);
			}
			return result;
		}
		internal override BuildingTextureContainer CreateManaged(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new BuildingTextureContainer(native);
		}
		}
		public static BuildingTextureContainerFactory Factory
		{
			get {
				var local = factoryInstance;
				if (local == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new BuildingTextureContainerFactory();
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
				// The delegate becomes a native handler, and this accessor drops its own handle to
				// it right after appending.
				nint handler = PropertyChangedMap.Create(value);
				Djinee.BuildingTextureContainer_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, handler);
				Djinee.PropertyChangedHandler_Release(handler);
			}
			remove {
				// A delegate that was never added maps to zero and is ignored.
				nint handler = PropertyChangedMap.TryGetHandler(value);
				if (System.IntPtr.Zero != handler) {
					Djinee.BuildingTextureContainer_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, handler);
				}
			}
		}
		#endregion

		#region Methods

		public void Clear()
		{
			Djinee.BuildingTextureContainer_Clear(this.instance);
			System.GC.KeepAlive(this);
		}

		public bool Load(Location xmlFile)
		{
			// xmlFile must be non-null. The native call's bool result is returned after both
			// wrappers have been kept alive.
			nint native_xmlFile = xmlFile.instance;
			bool result = (bool)Djinee.BuildingTextureContainer_Load_Location(this.instance, native_xmlFile);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(xmlFile);
			return result;
		}

		public bool HasDefaultTextures()
		{
			bool result = (bool)Djinee.BuildingTextureContainer_HasDefaultTextures(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public void SetDefaultTextures(BradaTo.SDK.Building building)
		{
			// A null building reaches the native side as a zero handle.
			nint native_building = (building != null ? building.instance : System.IntPtr.Zero);
			Djinee.BuildingTextureContainer_SetDefaultTextures_Building(this.instance, native_building);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(building);
		}

		public int GetNumDefaultTextures()
		{
			int result = (int)Djinee.BuildingTextureContainer_GetNumDefaultTextures(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public BradaTo.SDK.Texture GetDefaultTextureAt(int index)
		{
			nint retval = Djinee.BuildingTextureContainer_GetDefaultTextureAt_IndexT(this.instance, index);
			// Texture is constructed directly, so each call returns a new wrapper, even for the
			// same index. The index gets no range check here.
			Texture result = (retval != System.IntPtr.Zero ? new Texture(retval) : null);
			System.GC.KeepAlive(this);
			return result;
		}

		public int GetNumRoofTextures()
		{
			int result = (int)Djinee.BuildingTextureContainer_GetNumRoofTextures(this.instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public BradaTo.SDK.Texture GetRoofTextureAt(int index)
		{
			// Roof textures follow the same rule: a fresh wrapper on every call, and null for a
			// zero handle.
			nint retval = Djinee.BuildingTextureContainer_GetRoofTextureAt_IndexT(this.instance, index);
			Texture result = (retval != System.IntPtr.Zero ? new Texture(retval) : null);
			System.GC.KeepAlive(this);
			return result;
		}
		#endregion
	}
}
