// GENERATED CODE -- DO NOT CHANGE
using System;
using System.Linq;
using System.Threading;

namespace BradaTo.SDK
{
	/** AshapeWriter provides the API to write shape objects to a ShapeFile, it can therefore be seen
	as the antagonist to AShapeFile, in which it creates the file. Since the ShapeObjectType is
	given in the constructor, adding other shape objects without corresponding shape type will
	return an error.
		
	With the AshapeWriter having been opened with the intended ObjectType, you may then
	append the shape objects to be written one by one. Finally Close writes all geometry data to
	the shp and shx files.

	To understand the difference between the two files, please open a valid shapefile in a simple
	text editor, e.g. Notepad on Windows. The shp-file containes a header with the file code and
	bounding box, followed by a sequence of each polyline.  The shx-file starts also with the
	same header, but has a simpler list of the lengths of each object in the shp-file, allowing
	for fast search of a target polyline.

	There is also an optional shape database file, in which each object may store attributes. If the
	AshapeWriter is created with a valid Transformer object, all geometry points will be
	transformed accordingly. Of course the shp and shx-files will then be written in a
	homogeneous coordinate system.

	**Example**

	The following snippet exports all String attributes of a DatasetGeomAny and creates a shape
	file using the first String attribute as object name.

	@include shapefile_shapedb.cpp

	**/
	public class ShapeWriter
	{
		/// <summary>Test if the writer is open.</summary>
		public bool IsOpen()
		{
			// Append and the field calls assume an open writer.
			bool aRes = Djinee.ShapeWriter_IsOpen(instance);
			System.GC.KeepAlive(this);
			return aRes;
		}

		/// <summary>Open the shape writer and set the shape type.</summary>
		public bool Open(ShapeObjectType shapeObjectType)
		{
			// The enum goes over as its int value, which the native side must recognise.
			int applyCppInstanceVar0 = (int) shapeObjectType;
			bool aRes = Djinee.ShapeWriter_Open_ShapeObjectType(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			return aRes;
		}

		/// <summary>Close the writer and flush the data.</summary>
		public void Close()
		{
			// Close is where geometry gets written to the shp and shx files; skipping it leaves
			// them unwritten.
			Djinee.ShapeWriter_Close(instance);
			System.GC.KeepAlive(this);
		}

		/// <summary>Get the shape type of the writer.</summary>
		public ShapeObjectType GetShapeType()
		{
			int aRes = Djinee.ShapeWriter_GetShapeType(instance);
			// The native code is cast back to the enum unchecked.
			ShapeObjectType ret = (ShapeObjectType) aRes;
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>Append the given shape object to the shape file.</summary>
		public int Append(ShapeObject aobject)
		{
			// Null becomes a zero pointer; how that is handled is up to the native side.
			System.IntPtr applyCppInstanceVar0 = (null != aobject) ? aobject.instance : System.IntPtr.Zero;
			// The returned int is the native result of the append; attribute setters take a
			// shapeObjectIndex for each object.
			int aRes = Djinee.ShapeWriter_Append_ShapeObject(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			// Keep alive the C# instance only if it wasn't null, for consistency with JNI, when
			// we had to extract native object from the given instance, which would crash for null.
			if(null != aobject)
			{
				System.GC.KeepAlive(aobject);
			}
			return aRes;
		}

		/// <summary>Test if the writer has already a column defined with the given name and type.</summary>
		public bool HasField(UString name, ShapeDBFieldType fieldType)
		{
			// name must not be null.
			System.IntPtr applyCppInstanceVar0 = name.instance;
			// The field type goes over as its int value.
			int applyCppInstanceVar1 = (int) fieldType;
			bool aRes = Djinee.ShapeWriter_HasField_UString_ShapeDBFieldType(instance, applyCppInstanceVar0, applyCppInstanceVar1);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(name);
			return aRes;
		}

		/// <summary>Append an attribute field of type double to the shape database.</summary>
		public bool AppendField_Float64(UString name)
		{
			System.IntPtr applyCppInstanceVar0 = name.instance;
			// Fields should be appended before values are set under their names.
			bool aRes = Djinee.ShapeWriter_AppendField_Float64_UString(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(name);
			return aRes;
		}

		/// <summary>Append an attribute field of type integer to the shape database.</summary>
		public bool AppendField_Int32(UString name)
		{
			System.IntPtr applyCppInstanceVar0 = name.instance;
			bool aRes = Djinee.ShapeWriter_AppendField_Int32_UString(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(name);
			return aRes;
		}

		/// <summary>Append an attribute field of type UString to the shape database.</summary>
		public bool AppendField_UString(UString name)
		{
			System.IntPtr applyCppInstanceVar0 = name.instance;
			bool aRes = Djinee.ShapeWriter_AppendField_UString_UString(instance, applyCppInstanceVar0);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(name);
			return aRes;
		}

		/// <summary>Assign a value of type double to a shape object.</summary>
		public void SetValue_Float64(UString fieldName, int shapeObjectIndex, double value)
		{
			// Values are addressed by field name and object index, so the field must exist first.
			System.IntPtr applyCppInstanceVar0 = fieldName.instance;
			Djinee.ShapeWriter_SetValue_Float64_UString_IndexT_Float64(instance, applyCppInstanceVar0, shapeObjectIndex, value);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(fieldName);
		}

		/// <summary>Assign a value of type integer to a shape object.</summary>
		public void SetValue_Int32(UString fieldName, int shapeObjectIndex, int value)
		{
			System.IntPtr applyCppInstanceVar0 = fieldName.instance;
			Djinee.ShapeWriter_SetValue_Int32_UString_IndexT_Int32(instance, applyCppInstanceVar0, shapeObjectIndex, value);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(fieldName);
		}

		/// <summary>Assign a value of type String to a shape object.</summary>
		public void SetValue_UString(UString fieldName, int shapeObjectIndex, UString value)
		{
			System.IntPtr applyCppInstanceVar0 = fieldName.instance;
			// value must not be null, since its pointer is read unchecked.
			System.IntPtr applyCppInstanceVar1 = value.instance;
			Djinee.ShapeWriter_SetValue_UString_UString_IndexT_UString(instance, applyCppInstanceVar0, shapeObjectIndex, applyCppInstanceVar1);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(fieldName);
			System.GC.KeepAlive(value);
		}

		/// <summary>Shared UUID based factory.</summary>
		public static ShapeWriterFactory Factory {
			get {
				// Double-checked lazy singleton of the writer factory.
				ShapeWriterFactory aRes = factoryInstance;
				if (null == aRes) {
					locker.EnterWriteLock();
					// Checked again under the lock so only one factory gets built.
					if (null == factoryInstance) {
						factoryInstance = new ShapeWriterFactory();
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
		internal ShapeWriter(System.IntPtr native) { ILog.Assert(System.IntPtr.Zero != native); instance = native; }
		~ShapeWriter() {
			if (System.IntPtr.Zero != instance) {
				Djinee.ShapeWriter_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}

		// Static-local interface.
		// Reader-Writer lock protected singleton instances of the factory.
		private static ShapeWriterFactory factoryInstance = null;
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		/// <summary>Native factory implementation class.</summary>
		public class ShapeWriterFactory : DjineeFactory<ShapeWriter> {
			/// <summary>Get the AshapeWriter given just a location.</summary>
			/// @return An instance of AshapeWriter or null in case of an error.
			/// @note All shape objects added to the writer will be written at their native coordinates.
			public ShapeWriter Get(Location shapeLocation, bool utf8Encoded, Transformer optTransfomer)
			{
				// shapeLocation must not be null.
				System.IntPtr applyCppInstanceVar0 = shapeLocation.instance;
				// For optional parameter accept null as an equivalent to IntPtr.Zero.
				System.IntPtr applyCppInstanceVar1 = (null != optTransfomer) ? optTransfomer.instance : System.IntPtr.Zero;
				// A zero result means creation failed and is turned into null.
				System.IntPtr aRes = Djinee.ShapeWriter_Factory_Get_Location_bool_Transformer(applyCppInstanceVar0, utf8Encoded, applyCppInstanceVar1);
				ShapeWriter ret;
				if(System.IntPtr.Zero == aRes)
				{
					ret = null;
				}
				else
				{
					bool found = false;
					// Any existing wrapper for this pointer is reused.
					ret = ShapeWriter.Factory.Get(out found, aRes);
					// Returned new instances have to be released because the factory retains them,
					// however we also need to clean up the ref we have to balance the implicit
					// ref that comes with a new instance.
					if(found)
					{
						Djinee.ShapeWriter_Release(aRes);
					}
				}
				// Keeps the location wrapper, and so its native data, alive until the native call
				// is done.
				System.GC.KeepAlive(shapeLocation);
				// Keep alive the C# instance only if it wasn't null, for consistency with JNI, when
				// we had to extract native object from the given instance, which would crash for null.
				if(null != optTransfomer)
				{
					System.GC.KeepAlive(optTransfomer);
				}
				return ret;
			}
			/// <summary>
			/// Called by the shared factory for pointers not yet wrapped.
			/// </summary>
			internal override ShapeWriter CreateManaged(System.IntPtr native) {
				ILog.Assert(System.IntPtr.Zero != native);
				return new ShapeWriter(native);
			}
		}
	}
}
