// GENERATED CODE -- DO NOT CHANGE
using System;
using System.Linq;
using System.Threading;

namespace BradaTo.SDK
{
	/** ShapeDB gives read access to the attributes of the polygons stored in a shape file. A shape file is
	\in fact composed of a ".shp" and a ".shx" file. With ShapeDB you can access the content of the
	".shx" file, to find out the meta data for each polygon. The various meta data in the ".dbf" file
	must be accessed through DatasetGeomAny primitives, which you fetch directly from the
	Database.

	To create a Database for ShapeDB, you may use a CADDatabaseLoader in ConnectMode
	CONNECTREADONLY. Then, load the WorkingSchema and use SetActiveDataset to select the
	dataset, which contains your shape file. With GetChannelGeomAny you then obtain
	read-only DatasetGeomAnys, which you may use in your ShapeDB.

	**Example**

	The following snippet shows ShapeDB applied to shape file read from a CAD database.

	@include shapefile_shapedb.cpp

	**/
	public class ShapeDB
	{
		/// <summary>Open the shape database file and populate the member variables.</summary>
		public bool Open()
		{
			// Open must succeed before the field and value readers give meaningful results.
			bool aRes = Djinee.ShapeDB_Open(instance);
			System.GC.KeepAlive(this);
			return aRes;
		}

		/// <summary>Close the shape database file and release associated resourcers.</summary>
		public void Close()
		{
			Djinee.ShapeDB_Close(instance);
			System.GC.KeepAlive(this);
		}

		/// <summary>Get the index of the field with the given name.</summary>
		public int GetFieldIndex(UString name)
		{
			// name must not be null; its pointer is read without a check.
			System.IntPtr applyCppInstanceVar0 = name.instance;
			int aRes = Djinee.ShapeDB_GetFieldIndex_UString(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(name);
			return aRes;
		}

		/// <summary>Get the number of fields.</summary>
		public int GetNumFields()
		{
			int aRes = Djinee.ShapeDB_GetNumFields(instance);
			System.GC.KeepAlive(this);
			return aRes;
		}

		/// <summary>Get the type of the given field.</summary>
		public ShapeDBFieldType GetFieldType(int fieldIndex)
		{
			int aRes = Djinee.ShapeDB_GetFieldType_IndexT(instance, fieldIndex);
			// The native int is cast straight to the enum, so an unknown code yields an undefined
			// enum value instead of an error.
			ShapeDBFieldType ret = (ShapeDBFieldType) aRes;
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Get the name of the given field.</summary>
		public UString GetFieldName(int fieldIndex)
		{
			System.IntPtr aRes = Djinee.ShapeDB_GetFieldName_int(instance, fieldIndex);
			// Each call wraps the returned pointer in a fresh UString, and a zero pointer gives
			// null.
			UString ret = (System.IntPtr.Zero != aRes) ? new UString(aRes) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Read string from column fieldIndex and row shapeObjectIndex.</summary>
		public UString GetUString(int fieldIndex, int shapeObjectIndex)
		{
			// fieldIndex is the column and shapeObjectIndex the row; a zero pointer result gives
			// null.
			System.IntPtr aRes = Djinee.ShapeDB_GetUString_IndexT_IndexT(instance, fieldIndex, shapeObjectIndex);
			UString ret = (System.IntPtr.Zero != aRes) ? new UString(aRes) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Read double value from column fieldIndex and row shapeObjectIndex.</summary>
		public double GetFloat64(int fieldIndex, int shapeObjectIndex)
		{
			// A plain double comes back, so a failed read cannot be told apart from a real value
			// here.
			double aRes = Djinee.ShapeDB_GetFloat64_IndexT_IndexT(instance, fieldIndex, shapeObjectIndex);
			System.GC.KeepAlive(this);
			return aRes;
		}

		/// <summary>Read integer from column fieldIndex and row shapeObjectIndex.</summary>
		public int GetInt32(int fieldIndex, int shapeObjectIndex)
		{
			int aRes = Djinee.ShapeDB_GetInt32_IndexT_IndexT(instance, fieldIndex, shapeObjectIndex);
			System.GC.KeepAlive(this);
			return aRes;
		}

		/// <summary>Read logical from column fieldIndex and row shapeObjectIndex.</summary>
		public UString GetLogical(int fieldIndex, int shapeObjectIndex)
		{
			// Logical values come back as text, not as bool.
			System.IntPtr aRes = Djinee.ShapeDB_GetLogical_IndexT_IndexT(instance, fieldIndex, shapeObjectIndex);
			UString ret = (System.IntPtr.Zero != aRes) ? new UString(aRes) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Read date from column fieldIndex and row shapeObjectIndex.</summary>
		public UString GetDate(int fieldIndex, int shapeObjectIndex)
		{
			// Dates come back as text, not as DateTime.
			System.IntPtr aRes = Djinee.ShapeDB_GetDate_IndexT_IndexT(instance, fieldIndex, shapeObjectIndex);
			UString ret = (System.IntPtr.Zero != aRes) ? new UString(aRes) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Shared UUID based factory.</summary>
		public static ShapeDBFactory Factory {
			get {
				// Double-checked lazy creation: the unlocked read is the fast path once the
				// factory exists.
				ShapeDBFactory aRes = factoryInstance;
				if (null == aRes) {
					locker.EnterWriteLock();
					// Checked again under the lock so two racing threads build only one factory.
					if (null == factoryInstance) {
						factoryInstance = new ShapeDBFactory();
					}
					aRes = factoryInstance;
					// The lock is not released in a finally block, so an exception in the factory
					// constructor would leave it held.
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
		/// The wrapper owns one native reference and frees it in the finalizer.
		/// </summary>
		internal ShapeDB(System.IntPtr native) { ILog.Assert(System.IntPtr.Zero != native); instance = native; }
		~ShapeDB() {
			if (System.IntPtr.Zero != instance) {
				Djinee.ShapeDB_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}

		// Static-local interface.
		// Reader-Writer lock protected singleton instances of the factory.
		private static ShapeDBFactory factoryInstance = null;
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		/// <summary>Native factory implementation class.</summary>
		public class ShapeDBFactory : DjineeFactory<ShapeDB> {
			/// <summary>
			/// The shared factory calls this to wrap a pointer it has not seen before.
			/// </summary>
			internal override ShapeDB CreateManaged(System.IntPtr native) {
				ILog.Assert(System.IntPtr.Zero != native);
				return new ShapeDB(native);
			}
		}
	}
}
