/*
 * Wraps a native path location and forwards queries and edits to it: resolved text, file and
 * directory parts, relative paths between locations, serialization and several boolean tests.
 * String results come back as new UString wrappers, or null when native returns zero. Arguments
 * are passed by their handles and kept alive with GC.KeepAlive until the call returns. The nested
 * Factory builds locations from nothing, from a UString, from a raw wide-character pointer, or
 * from a directory plus a relative path.
 */
namespace BradaTo.SDK {
	public partial class Location {
		public void ChangeFileExtension(UString? newExt) {
			// The new extension is passed as a handle, so a null argument throws
			// NullReferenceException before the location is touched.
			var param1_instance = newExt!.instance;
			Djinee.Location_ChangeFileExtension_UString(this.instance, param1_instance);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newExt);
		}

		public UString? GetResolved() {
			var native = Djinee.Location_GetResolved(instance);
			// Zero from native becomes null, so callers must handle a null UString.
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public UString? GetResolvedOrEmpty() {
			var native = Djinee.Location_GetResolvedOrEmpty(instance);
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public UString? GetFullPathWithoutFilename() {
			var native = Djinee.Location_GetFullPathWithoutFilename(instance);
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public UString? GetFileName() {
			var native = Djinee.Location_GetFileName(instance);
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public UString? GetFileNameOnly() {
			var native = Djinee.Location_GetFileNameOnly(instance);
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public UString? GetDirectoryName() {
			var native = Djinee.Location_GetDirectoryName(instance);
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public Location? GetDirectory() {
			// The parent is returned as a new Location wrapper that owns its own native handle,
			// separate from this one.
			var native = Djinee.Location_GetDirectory(instance);
			Location? ret = ((System.IntPtr.Zero != native)) ? new Location(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Static helper: both folders must be non-null, since each is dereferenced here, and both
		/// are kept alive until the native computation finishes.
		/// </summary>
		public static Location? GetRelativePathFromFolderToFolder(Location? sourceFolderPath, Location? targetFolderPath) {
			var param1_instance = sourceFolderPath!.instance;
			var param2_instance = targetFolderPath!.instance;
			var native = Djinee.Location_GetRelativePathFromFolderToFolder_Location_Location(param1_instance, param2_instance);
			Location? ret = ((System.IntPtr.Zero != native)) ? new Location(native) : null;
			System.GC.KeepAlive(sourceFolderPath);
			System.GC.KeepAlive(targetFolderPath);
			return ret;
		}

		public static Location? GetRelativePathOfFileToFolder(Location? filepath, Location? folderPath) {
			var param1_instance = filepath!.instance;
			var param2_instance = folderPath!.instance;
			var native = Djinee.Location_GetRelativePathOfFileToFolder_Location_Location(param1_instance, param2_instance);
			// A zero result, meaning native produced no relative path, is returned as null.
			Location? ret = ((System.IntPtr.Zero != native)) ? new Location(native) : null;
			System.GC.KeepAlive(filepath);
			System.GC.KeepAlive(folderPath);
			return ret;
		}

		public UString? Serialize() {
			var native = Djinee.Location_Serialize(instance);
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public void SetLocationString(UString? newLocationString) {
			var param1_instance = newLocationString!.instance;
			// The location is changed in place on the native side; the UString's handle is only
			// borrowed for the call.
			Djinee.Location_SetLocationString_UString(this.instance, param1_instance);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newLocationString);
		}

		public bool IsResolveable() {
			var ret = Djinee.Location_IsResolveable(instance);
			System.GC.KeepAlive(this);
			return ret;
		}

		public bool IsEmpty() {
			var ret = Djinee.Location_IsEmpty(instance);
			System.GC.KeepAlive(this);
			return ret;
		}

		public bool DoesRepresentFile() {
			var ret = Djinee.Location_DoesRepresentFile(instance);
			System.GC.KeepAlive(this);
			return ret;
		}

		internal System.IntPtr instance = System.IntPtr.Zero;

		internal Location(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
#pragma warning disable 1591
		// Warns for missing XML comment

		~Location() {
			// Releases the native location once, then zeroes the handle so the guard sees it as
			// released.
			if (System.IntPtr.Zero != this.instance) {
				Djinee.Location_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		public static class Factory {
			public static Location? Get() {
				// Every Get overload wraps the native result directly, so a zero pointer trips the
				// constructor's assert instead of producing null.
				var shared = new Location(Djinee.Location_DefaultCTR());
				return shared;
			}
			public static Location? Get(UString? location) {
				var param1_instance = location!.instance;
				// The UString is kept alive past the native call so its handle stays valid while
				// native code reads it.
				var shared = new Location(Djinee.Location_Get_UString(param1_instance));
				System.GC.KeepAlive(location);
				return shared;
			}
			public static Location? Get(System.IntPtr ptr) {
				// The pointer is handed straight to native code; it must stay valid for the
				// duration of the call.
				var shared = new Location(Djinee.Location_Get_wchar_t(ptr));
				return shared;
			}
			public static Location? Get(Location? directory, UString? relativePath) {
				var param1_instance = directory!.instance;
				var param2_instance = relativePath!.instance;
				// Both inputs must be non-null, and both stay reachable until the combined
				// location has been built.
				var shared = new Location(Djinee.Location_Get_Location_UString(param1_instance, param2_instance));
				System.GC.KeepAlive(directory);
				System.GC.KeepAlive(relativePath);
				return shared;
			}
		}
#pragma warning restore 1591
	}
}
