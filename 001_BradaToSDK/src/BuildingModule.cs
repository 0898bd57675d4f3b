/*
 * Exposes a native building module that imports, splits, filters, exports and summarizes building
 * groups. The module is reached through the static TryGet, which wraps the native handle with the
 * nested factory. Each method turns its wrapper arguments into native handles, makes one native
 * call, and wraps any returned handle through the matching factory or a direct constructor. It
 * then keeps every argument reachable until the native work is done. Two methods return a pair of
 * groups through out parameters and map a zero handle to null.
 */
namespace BradaTo.SDK {
	public class BuildingModule {
		#region core
		/// <summary>
		/// Set once by the constructor, which asserts that it is non-zero. The finalizer releases
		/// it and resets it to zero.
		/// </summary>
		internal nint instance = System.IntPtr.Zero;
		internal BuildingModule(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// The zero check and the reset stop this wrapper from releasing the same handle a second
		/// time.
		/// </summary>
		~BuildingModule()
		{
			if (System.IntPtr.Zero != instance) {
				Djinee.BuildingModule_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		#endregion

		#region factory
		static BuildingModuleFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// This factory defines no Get of its own and only wraps existing handles through
		/// CreateManaged. Instances therefore come from TryGet.
		/// </summary>
		public class BuildingModuleFactory : DjineeFactory<BuildingModule> {
			internal override BuildingModule CreateManaged(nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new BuildingModule(native);
			}
		}
		public static BuildingModuleFactory Factory
		{
			get {
				var local = factoryInstance;
				// This read takes no lock. When it finds null, the write lock and the recheck let
				// only one thread create the factory, and every caller gets that same instance.
				if (local == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new BuildingModuleFactory();
					}
					local = factoryInstance;
					locker.ExitWriteLock();
				}
				return local;
			}
		}
		#endregion

		#region Static methods

		public static BradaTo.SDK.BuildingModule TryGet()
		{
			// A zero result means no module is available, so null is returned. No KeepAlive is
			// needed because no wrapper argument is passed in.
			nint retval = Djinee.BuildingModule_TryGet();
			if (System.IntPtr.Zero == retval) {
				return null;
			}
			bool existed = false;
			BuildingModule result = Factory.Get(out existed, retval);
			// If existed is true, the caller gets a wrapper that was already there, and the handle
			// from this call is released at once. That way no extra native reference is left
			// behind.
			if (existed) {
				Djinee.BuildingModule_Release(retval);
			}
			return result;
		}
		#endregion

		#region Methods

		public BradaTo.SDK.BuildingGroup ExtractBuildings(BradaTo.SDK.BuildingGroup source, BradaTo.SDK.BuildingGroup stock)
		{
			// A null group becomes a zero handle, so the native call sees it as absent instead of
			// the wrapper throwing.
			nint native_source = (source != null ? source.instance : System.IntPtr.Zero);
			nint native_stock = (stock != null ? stock.instance : System.IntPtr.Zero);
			nint retval = Djinee.BuildingModule_ExtractBuildings_BuildingGroup_BuildingGroup(this.instance, native_source, native_stock);
			if (System.IntPtr.Zero == retval) {
				return null;
			}
			bool existed = false;
			BuildingGroup result = BuildingGroup.Factory.Get(out existed, retval);
			if (existed) {
				Djinee.BuildingGroup_Release(retval);
			}
			// Keeping this and both groups alive until after the call stops their finalizers from
			// releasing handles while the extraction still uses them.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(source);
			System.GC.KeepAlive(stock);
			return result;
		}

		public void ImportIDFileToGroup(BradaTo.SDK.BuildingGroup group, BradaTo.SDK.Location idFile)
		{
			nint native_group = (group != null ? group.instance : System.IntPtr.Zero);
			// idFile is dereferenced with no null check, so a null location throws
			// NullReferenceException before the native call. A null group instead goes through as
			// zero.
			nint native_idFile = idFile.instance;
			Djinee.BuildingModule_ImportIDFileToGroup_BuildingGroup_Location(this.instance, native_group, native_idFile);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(group);
			System.GC.KeepAlive(idFile);
		}

		public BradaTo.SDK.GeoSystem TryGetGeoSystem(BradaTo.SDK.Location file)
		{
			// file must be non-null for the same reason. A zero result gives null.
			nint native_file = file.instance;
			nint retval = Djinee.BuildingModule_TryGetGeoSystem_Location(this.instance, native_file);
			if (System.IntPtr.Zero == retval) {
				return null;
			}
			bool existed = false;
			GeoSystem result = GeoSystem.Factory.Get(out existed, retval);
			if (existed) {
				Djinee.GeoSystem_Release(retval);
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(file);
			return result;
		}

		public BradaTo.SDK.Array_BuildingGroup ImportBuildingFilesAPS(BradaTo.SDK.Array_Location files, BradaTo.SDK.GeoSystem projectSystem)
		{
			nint native_files = files.instance;
			nint native_projectSystem = (projectSystem != null ? projectSystem.instance : System.IntPtr.Zero);
			nint retval = Djinee.BuildingModule_ImportBuildingFilesAPS_Array_Location_GeoSystem(this.instance, native_files, native_projectSystem);
			// The array comes from its constructor, not a factory, so every call returns a new
			// wrapper. A zero handle gives null.
			Array_BuildingGroup result = (retval != System.IntPtr.Zero ? new Array_BuildingGroup(retval) : null);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(files);
			System.GC.KeepAlive(projectSystem);
			return result;
		}

		public BradaTo.SDK.BuildingGroup TryImportBuildingFilesCGML(BradaTo.SDK.Array_Location files, BradaTo.SDK.GeoSystem projectSystem, BradaTo.SDK.GeoSystem source, bool fixTriangleMessup, bool fixOrientations, bool isPlacedOnDTM, BradaTo.SDK.Location optRestrictionArea, BradaTo.SDK.GeoSystem optRestrictionAreaSystem)
		{
			// files must be non-null. projectSystem, source and optRestrictionAreaSystem may be
			// null and travel as zero handles. The three flags pass through unchanged.
			nint native_files = files.instance;
			nint native_projectSystem = (projectSystem != null ? projectSystem.instance : System.IntPtr.Zero);
			nint native_source = (source != null ? source.instance : System.IntPtr.Zero);
			nint native_optRestrictionArea = optRestrictionArea.instance;
			nint native_optRestrictionAreaSystem = (optRestrictionAreaSystem != null ? optRestrictionAreaSystem.instance : System.IntPtr.Zero);
			nint retval = Djinee.BuildingModule_TryImportBuildingFilesCGML_Array_Location_GeoSystem_GeoSystem_bool_bool_bool_Location_GeoSystem(this.instance, native_files, native_projectSystem, native_source, fixTriangleMessup, fixOrientations, isPlacedOnDTM, native_optRestrictionArea, native_optRestrictionAreaSystem);
			// A zero result means the import produced no group, so null comes back without
			// releasing anything.
			if (System.IntPtr.Zero == retval) {
				return null;
			}
			bool existed = false;
			BuildingGroup result = BuildingGroup.Factory.Get(out existed, retval);
			if (existed) {
				Djinee.BuildingGroup_Release(retval);
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(files);
			System.GC.KeepAlive(projectSystem);
			System.GC.KeepAlive(source);
			System.GC.KeepAlive(optRestrictionArea);
			System.GC.KeepAlive(optRestrictionAreaSystem);
			return result;
		}

		public BradaTo.SDK.BuildingGroup TryImportBuildingFilesShape(BradaTo.SDK.Array_Location files, BradaTo.SDK.GeoSystem projectSystem, BradaTo.SDK.GeoSystem source, BradaTo.SDK.UString buildingNumberExpression, BradaTo.SDK.UString heightExpression, BradaTo.SDK.UString nameExpression, BradaTo.SDK.UString adressExpression, BradaTo.SDK.UString cgmlIDExpression, BradaTo.SDK.UString descriptionExpression, bool isPlacedOnDTM, BradaTo.SDK.Location optRestrictionArea, BradaTo.SDK.GeoSystem optRestrictionAreaSystem, bool utf8Encoded)
		{
			// The file array and all six expression strings are dereferenced directly, so each
			// must be non-null. projectSystem, source and optRestrictionAreaSystem accept null as
			// zero handles.
			nint native_files = files.instance;
			nint native_projectSystem = (projectSystem != null ? projectSystem.instance : System.IntPtr.Zero);
			nint native_source = (source != null ? source.instance : System.IntPtr.Zero);
			nint native_buildingNumberExpression = buildingNumberExpression.instance;
			nint native_heightExpression = heightExpression.instance;
			nint native_nameExpression = nameExpression.instance;
			nint native_adressExpression = adressExpression.instance;
			nint native_cgmlIDExpression = cgmlIDExpression.instance;
			nint native_descriptionExpression = descriptionExpression.instance;
			nint native_optRestrictionArea = optRestrictionArea.instance;
			nint native_optRestrictionAreaSystem = (optRestrictionAreaSystem != null ? optRestrictionAreaSystem.instance : System.IntPtr.Zero);
			nint retval = Djinee.BuildingModule_TryImportBuildingFilesShape_Array_Location_GeoSystem_GeoSystem_UString_UString_UString_UString_UString_UString_bool_Location_GeoSystem_bool(this.instance, native_files, native_projectSystem, native_source, native_buildingNumberExpression, native_heightExpression, native_nameExpression, native_adressExpression, native_cgmlIDExpression, native_descriptionExpression, isPlacedOnDTM, native_optRestrictionArea, native_optRestrictionAreaSystem, utf8Encoded);
			if (System.IntPtr.Zero == retval) {
				return null;
			}
			bool existed = false;
			BuildingGroup result = BuildingGroup.Factory.Get(out existed, retval);
			if (existed) {
				Djinee.BuildingGroup_Release(retval);
			}
			// Twelve wrappers are kept alive here: the module plus its eleven wrapper parameters.
			// The two bools need no such step.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(files);
			System.GC.KeepAlive(projectSystem);
			System.GC.KeepAlive(source);
			System.GC.KeepAlive(buildingNumberExpression);
			System.GC.KeepAlive(heightExpression);
			System.GC.KeepAlive(nameExpression);
			System.GC.KeepAlive(adressExpression);
			System.GC.KeepAlive(cgmlIDExpression);
			System.GC.KeepAlive(descriptionExpression);
			System.GC.KeepAlive(optRestrictionArea);
			System.GC.KeepAlive(optRestrictionAreaSystem);
			return result;
		}

		public void SplittGroupByTexturing(out BradaTo.SDK.BuildingGroup aimOptPhotos, out BradaTo.SDK.BuildingGroup aimOptNoPhotos, BradaTo.SDK.BuildingGroup buildingGroup)
		{
			// Both out handles start at zero and are passed by reference. The native call may fill
			// either one, and any that stays zero comes back as null.
			nint native_aimOptPhotos = System.IntPtr.Zero;
			nint native_aimOptNoPhotos = System.IntPtr.Zero;
			nint native_buildingGroup = (buildingGroup != null ? buildingGroup.instance : System.IntPtr.Zero);
			Djinee.BuildingModule_SplittGroupByTexturing_BuildingGroup_BuildingGroup_BuildingGroup(this.instance, ref native_aimOptPhotos, ref native_aimOptNoPhotos, native_buildingGroup);
			// Only this is kept alive before the outputs are wrapped. buildingGroup is kept alive
			// at the end, after both results exist.
			System.GC.KeepAlive(this);
			if (System.IntPtr.Zero == native_aimOptPhotos) {
				aimOptPhotos = null;
			} else {
				bool existed_aimOptPhotos = false;
				// Each output is wrapped separately. When the factory already had a wrapper for
				// it, the handle just received is released.
				aimOptPhotos = BuildingGroup.Factory.Get(out existed_aimOptPhotos, native_aimOptPhotos);
				if (existed_aimOptPhotos) {
					Djinee.BuildingGroup_Release(native_aimOptPhotos);
				}
			}
			if (System.IntPtr.Zero == native_aimOptNoPhotos) {
				aimOptNoPhotos = null;
			} else {
				bool existed_aimOptNoPhotos = false;
				aimOptNoPhotos = BuildingGroup.Factory.Get(out existed_aimOptNoPhotos, native_aimOptNoPhotos);
				if (existed_aimOptNoPhotos) {
					Djinee.BuildingGroup_Release(native_aimOptNoPhotos);
				}
			}
			System.GC.KeepAlive(buildingGroup);
		}

		public void SplittGroupIntoBlocks(out BradaTo.SDK.Array_BuildingGroup aimGroups, BradaTo.SDK.BuildingGroup group, int blockSize)
		{
			// The output array is made by its factory before the call. Its handle is what the
			// native side gets by reference.
			aimGroups = Array_BuildingGroup.Factory.Get();
			nint native_aimGroups = aimGroups.instance;
			nint native_group = (group != null ? group.instance : System.IntPtr.Zero);
			// blockSize is passed as given, with no check here for zero or negative values.
			Djinee.BuildingModule_SplittGroupIntoBlocks_Array_BuildingGroup_BuildingGroup_SizeT(this.instance, ref native_aimGroups, native_group, blockSize);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimGroups);
			System.GC.KeepAlive(group);
		}

		public void ExtractBuildingsByArea(out BradaTo.SDK.BuildingGroup aimOptInside, out BradaTo.SDK.BuildingGroup aimOptOnBorder, BradaTo.SDK.Array_BuildingGroup groups, BradaTo.SDK.Area area)
		{
			// This is the same out-pair pattern: both handles start at zero, and whichever stays
			// zero becomes null. groups is dereferenced and must be non-null, while a null area
			// passes as zero.
			nint native_aimOptInside = System.IntPtr.Zero;
			nint native_aimOptOnBorder = System.IntPtr.Zero;
			nint native_groups = groups.instance;
			nint native_area = (area != null ? area.instance : System.IntPtr.Zero);
			Djinee.BuildingModule_ExtractBuildingsByArea_BuildingGroup_BuildingGroup_Array_BuildingGroup_Area(this.instance, ref native_aimOptInside, ref native_aimOptOnBorder, native_groups, native_area);
			System.GC.KeepAlive(this);
			if (System.IntPtr.Zero == native_aimOptInside) {
				aimOptInside = null;
			} else {
				bool existed_aimOptInside = false;
				aimOptInside = BuildingGroup.Factory.Get(out existed_aimOptInside, native_aimOptInside);
				if (existed_aimOptInside) {
					Djinee.BuildingGroup_Release(native_aimOptInside);
				}
			}
			if (System.IntPtr.Zero == native_aimOptOnBorder) {
				aimOptOnBorder = null;
			} else {
				bool existed_aimOptOnBorder = false;
				aimOptOnBorder = BuildingGroup.Factory.Get(out existed_aimOptOnBorder, native_aimOptOnBorder);
				if (existed_aimOptOnBorder) {
					Djinee.BuildingGroup_Release(native_aimOptOnBorder);
				}
			}
			System.GC.KeepAlive(groups);
			System.GC.KeepAlive(area);
		}

		public void ExtractBuildingsByNumbersFile(BradaTo.SDK.BuildingGroup group, BradaTo.SDK.Location buildingNumbersFile)
		{
			// A null group passes as zero, but the file location is dereferenced, so a null file
			// throws before anything reaches the native side.
			nint native_group = (group != null ? group.instance : System.IntPtr.Zero);
			nint native_buildingNumbersFile = buildingNumbersFile.instance;
			Djinee.BuildingModule_ExtractBuildingsByNumbersFile_BuildingGroup_Location(this.instance, native_group, native_buildingNumbersFile);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(group);
			System.GC.KeepAlive(buildingNumbersFile);
		}

		public void ExtractBuildingsByIDFile(BradaTo.SDK.BuildingGroup group, BradaTo.SDK.Location buildingIDsFile)
		{
			nint native_group = (group != null ? group.instance : System.IntPtr.Zero);
			nint native_buildingIDsFile = buildingIDsFile.instance;
			Djinee.BuildingModule_ExtractBuildingsByIDFile_BuildingGroup_Location(this.instance, native_group, native_buildingIDsFile);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(group);
			System.GC.KeepAlive(buildingIDsFile);
		}

		public void ExtractBuildingsWithoutGeometry(BradaTo.SDK.BuildingGroup group)
		{
			nint native_group = (group != null ? group.instance : System.IntPtr.Zero);
			// Nothing is returned. A null group reaches the native call as a zero handle.
			Djinee.BuildingModule_ExtractBuildingsWithoutGeometry_BuildingGroup(this.instance, native_group);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(group);
		}

		public void ExtractDuplicateBuildings(BradaTo.SDK.BuildingGroup group)
		{
			nint native_group = (group != null ? group.instance : System.IntPtr.Zero);
			Djinee.BuildingModule_ExtractDuplicateBuildings_BuildingGroup(this.instance, native_group);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(group);
		}

		public void ExportBuildingGroupAsObj(BradaTo.SDK.BuildingGroup group, BradaTo.SDK.Location objFile)
		{
			nint native_group = (group != null ? group.instance : System.IntPtr.Zero);
			// objFile must be non-null. Both handles go to a single native export call.
			nint native_objFile = objFile.instance;
			Djinee.BuildingModule_ExportBuildingGroupAsObj_BuildingGroup_Location(this.instance, native_group, native_objFile);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(group);
			System.GC.KeepAlive(objFile);
		}

		public void SummarizeGroups(BradaTo.SDK.Array_BuildingGroup groups)
		{
			// groups is dereferenced, so it must be non-null.
			nint native_groups = groups.instance;
			Djinee.BuildingModule_SummarizeGroups_Array_BuildingGroup(this.instance, native_groups);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(groups);
		}

		public BradaTo.SDK.BuildingTextureContainer GetTextureContainer()
		{
			// A zero result gives null. A handle that already had a wrapper is released after
			// lookup, as in the other getters.
			nint retval = Djinee.BuildingModule_GetTextureContainer(this.instance);
			if (System.IntPtr.Zero == retval) {
				return null;
			}
			bool existed = false;
			BuildingTextureContainer result = BuildingTextureContainer.Factory.Get(out existed, retval);
			if (existed) {
				Djinee.BuildingTextureContainer_Release(retval);
			}
			System.GC.KeepAlive(this);
			return result;
		}
		#endregion
	}
}
