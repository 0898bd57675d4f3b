// GENERATED CODE -- DO NOT CHANGE
using System;
using System.Linq;
using System.Threading;

namespace BradaTo.SDK
{
	/** AshapeFile represents the collection of data read from a shapefile.

	**Example**

	The following snippet iterates through all object on the shape file.

	@include shapefile_component_loadfile.cpp

	**/
	public class ShapeFile
	{
		/// <summary>Given a file path, try to guess if the encoding is of type Utf8.</summary>
		public static bool GuessIfUTF8Encoded(Location shapeFile)
		{
			// shapeFile must not be null; its pointer is read unchecked.
			System.IntPtr applyCppInstanceVar0 = shapeFile.instance;
			bool aRes = Djinee.ShapeFile_GuessIfUTF8Encoded_Location(applyCppInstanceVar0);
			System.GC.KeepAlive(shapeFile);
			return aRes;
		}

		/// <summary>Load the shape file and populate the members with data.</summary>
		public bool Load()
		{
			// Load must succeed before counts, objects and bounding boxes are read.
			bool aRes = Djinee.ShapeFile_Load(instance);
			System.GC.KeepAlive(this);
			return aRes;
		}

		/// <summary>Get the file type - Point, Polyline or Polygon.</summary>
		public ShapeObjectType GetFileObjectType()
		{
			int aRes = Djinee.ShapeFile_GetFileObjectType(instance);
			// The native code is cast to the enum unchecked.
			ShapeObjectType ret = (ShapeObjectType) aRes;
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Get the total number of objects.</summary>
		public int GetNumObjects()
		{
			int aRes = Djinee.ShapeFile_GetNumObjects(instance);
			System.GC.KeepAlive(this);
			return aRes;
		}

		/// <summary>Try to get the bounding box of the shape.</summary>
		/// @retval true if the bounding box for the shape could be found.
		/// @retval false if the shape hasn't got a valid bounding box.
		public bool TryGetObjectBoundingBox(out BBox2D aimBBox, int shapeObjectIndex)
		{
			// A fresh box is always assigned, even when false is returned, so the out value is
			// never null.
			aimBBox = BBox2D.Factory.Get();
			System.IntPtr applyCppInstanceVar0 = aimBBox.instance;
			// The native side may swap the pointer by ref, but the managed box keeps its original
			// pointer, so the result is in the box filled from that pointer.
			bool aRes = Djinee.ShapeFile_TryGetObjectBoundingBox_BBox2D_IndexT(instance, ref applyCppInstanceVar0, shapeObjectIndex);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimBBox);
			return aRes;
		}

		/// <summary>Load a shape object by the given index.</summary>
		public ShapeObject LoadObject(int shapeObjectIndex)
		{
			// A zero result for an invalid index or a failed read becomes null.
			System.IntPtr aRes = Djinee.ShapeFile_LoadObject_IndexT(instance, shapeObjectIndex);
			ShapeObject ret;
			if(System.IntPtr.Zero == aRes)
			{
				ret = null;
			}
			else
			{
				bool found = false;
				// A pointer seen before returns the same managed ShapeObject.
				ret = ShapeObject.Factory.Get(out found, aRes);
				// Returned new instances have to be released because the factory retains them,
				// however we also need to clean up the ref we have to balance the implicit
				// ref that comes with a new instance.
				if(found)
				{
					Djinee.ShapeObject_Release(aRes);
				}
			}
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Test if the shape file has a Shape Database.</summary>
		public bool HasShapeDB()
		{
			// Check this before GetShapeDB; without a database the getter is expected to give
			// null.
			bool aRes = Djinee.ShapeFile_HasShapeDB(instance);
			System.GC.KeepAlive(this);
			return aRes;
		}

		/// <summary>Return the shape DB.</summary>
		public ShapeDB GetShapeDB()
		{
			// A zero pointer, as when there is no database, becomes null.
			System.IntPtr aRes = Djinee.ShapeFile_GetShapeDB(instance);
			ShapeDB ret;
			if(System.IntPtr.Zero == aRes)
			{
				ret = null;
			}
			else
			{
				bool found = false;
				ret = ShapeDB.Factory.Get(out found, aRes);
				// Returned new instances have to be released because the factory retains them,
				// however we also need to clean up the ref we have to balance the implicit
				// ref that comes with a new instance.
				if(found)
				{
					Djinee.ShapeDB_Release(aRes);
				}
			}
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Return the bounding box of the whole shape file.</summary>
		public BBox2D GetBBox()
		{
			System.IntPtr aRes = Djinee.ShapeFile_GetBBox(instance);
			// Wraps the pointer directly, without going through a factory.
			BBox2D ret = (System.IntPtr.Zero != aRes) ? new BBox2D(aRes) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Shared UUID based factory.</summary>
		public static ShapeFileFactory Factory {
			get {
				// Double-checked lazy creation of the shared factory.
				ShapeFileFactory aRes = factoryInstance;
				if (null == aRes) {
					locker.EnterWriteLock();
					// Checked again under the write lock so concurrent first calls build only one
					// instance.
					if (null == factoryInstance) {
						factoryInstance = new ShapeFileFactory();
					}
					aRes = factoryInstance;
					locker.ExitWriteLock();
				}
				return aRes;
			}
		}

		// Internal members
		// Each Phi obect keeps native instance reference, provides construction
		// from native pointer and class release method on finalization.
		internal System.IntPtr instance = System.IntPtr.Zero;
		/// <summary>
		/// Holds one native reference, freed by the finalizer.
		/// </summary>
		internal ShapeFile(System.IntPtr native) { ILog.Assert(System.IntPtr.Zero != native); instance = native; }
		~ShapeFile() {
			if (System.IntPtr.Zero != instance) {
				Djinee.ShapeFile_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}

		// Static-local interface.
		// Reader-Writer lock protected singleton instances of the factory.
		private static ShapeFileFactory factoryInstance = null;
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		/// <summary>Native factory implementation class.</summary>
		public class ShapeFileFactory : DjineeFactory<ShapeFile> {
			/// <summary>Create a shape file from a given absolute file path.</summary>
			/// @retval nullAshapeFile on failure, i.e. if the file was not found.
			public ShapeFile TryGet(Location shapeFile)
			{
				System.IntPtr applyCppInstanceVar0 = shapeFile.instance;
				// A missing file gives a zero pointer and so a null result, not an exception.
				System.IntPtr aRes = Djinee.ShapeFile_Factory_TryGet_Location(applyCppInstanceVar0);
				ShapeFile ret;
				if(System.IntPtr.Zero == aRes)
				{
					ret = null;
				}
				else
				{
					bool found = false;
					// Goes through the shared factory to reuse any wrapper that already exists.
					ret = ShapeFile.Factory.Get(out found, aRes);
					// Returned new instances have to be released because the factory retains them,
					// however we also need to clean up the ref we have to balance the implicit
					// ref that comes with a new instance.
					if(found)
					{
						Djinee.ShapeFile_Release(aRes);
					}
				}
				System.GC.KeepAlive(shapeFile);
				return ret;
			}

			/// <summary>Create a shape file from a given absolute file path and an initial guess for the used encoding.</summary>
			/// @retval nullAshapeFile on failure, i.e. if the file was not found.
			public ShapeFile TryGet(Location shapeFile, bool utf8Encoded)
			{
				System.IntPtr applyCppInstanceVar0 = shapeFile.instance;
				// utf8Encoded sets the text decoding up front; GuessIfUTF8Encoded can supply it.
				System.IntPtr aRes = Djinee.ShapeFile_Factory_TryGet_Location_bool(applyCppInstanceVar0, utf8Encoded);
				ShapeFile ret;
				if(System.IntPtr.Zero == aRes)
				{
					ret = null;
				}
				else
				{
					bool found = false;
					ret = ShapeFile.Factory.Get(out found, aRes);
					// Returned new instances have to be released because the factory retains them,
					// however we also need to clean up the ref we have to balance the implicit
					// ref that comes with a new instance.
					if(found)
					{
						Djinee.ShapeFile_Release(aRes);
					}
				}
				System.GC.KeepAlive(shapeFile);
				return ret;
			}
			/// <summary>
			/// Called by the shared factory only for pointers not wrapped before.
			/// </summary>
			internal override ShapeFile CreateManaged(System.IntPtr native) {
				ILog.Assert(System.IntPtr.Zero != native);
				return new ShapeFile(native);
			}
		}
	}
}
