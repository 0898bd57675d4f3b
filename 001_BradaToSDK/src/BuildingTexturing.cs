/*
 * One static call hands a building group, a folder and a project system to the native side to
 * create a texturing task.
 */
namespace BradaTo.SDK {
	public class BuildingTexturing {
		#region Static methods

		public static void CreateTexturingTask(BradaTo.SDK.BuildingGroup buildingGroup, BradaTo.SDK.Location folder, BradaTo.SDK.GeoSystem projectSystem)
		{
			nint native_buildingGroup = (buildingGroup != null ? buildingGroup.instance : System.IntPtr.Zero);
			// folder is dereferenced and must be non-null. The other two may be null.
			nint native_folder = folder.instance;
			nint native_projectSystem = (projectSystem != null ? projectSystem.instance : System.IntPtr.Zero);
			Djinee.BuildingTexturing_CreateTexturingTask_BuildingGroup_Location_GeoSystem(native_buildingGroup, native_folder, native_projectSystem);
			System.GC.KeepAlive(buildingGroup);
			System.GC.KeepAlive(folder);
			System.GC.KeepAlive(projectSystem);
		}
		#endregion
	}
}
