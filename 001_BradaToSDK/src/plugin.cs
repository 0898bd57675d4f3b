using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading;

namespace BradaTo.SDK
{
	public class Array_GeoRefImage : IEnumerable<GeoRefImage>
	{
		public System.Collections.Generic.IEnumerator<GeoRefImage> GetEnumerator()
		{
			// The size is read once, before the first item, so items added while enumerating are
			// not visited.
			for (int i = 0, iEnd = Size(); i < iEnd; i++)
				yield return GetAt(i);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}


		//ArrayGeoRefImage_Abstract start
		/** Return the size of the array.*/
		public Int32 Size()
		{
			// KeepAlive after every native call keeps this wrapper reachable until the call
			// returns. Otherwise the finalizer could release the native handle while native code
			// is still using it.
			Int32 cv_ret = Djinee.Array_GeoRefImage_Size(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Return the element at position index. Indexes are 0 based and from 0 to size()-1.*/
		public GeoRefImage GetAt(Int32 index)
		{
			// A zero pointer from native code becomes null. No exception is thrown for it.
			IntPtr cv_ret = Djinee.Array_GeoRefImage_GetAt_IndexT(instance, index);
			GeoRefImage cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				// The factory may hand back a wrapper that already exists for this pointer. The
				// pointer is released here only when the factory reports found, and left alone
				// when it is false.
				cs_cret = GeoRefImage.Factory.Get(out found, cv_ret);
				if(found) { Djinee.GeoRefImage_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Append newItem to the Array*/
		public void Add(GeoRefImage newItem)
		{
			// Null is passed to native code as a zero pointer. How the array treats a zero entry
			// is left to the native side.
			IntPtr newItem_ptr = newItem != null ? newItem.instance : IntPtr.Zero;
			Djinee.Array_GeoRefImage_Add_GeoRefImage(instance, newItem_ptr);
			GC.KeepAlive(this);
			// newItem is kept alive only when it exists, because KeepAlive on null has nothing to
			// hold.
			if(newItem != null) GC.KeepAlive(newItem);
		}

		/** Remove all Elements. The size afterwards is 0.*/
		public void Clear()
		{
			Djinee.Array_GeoRefImage_Clear(instance);
			GC.KeepAlive(this);
		}
		//ArrayGeoRefImage_Abstract end

		internal IntPtr instance = System.IntPtr.Zero;
		/// <summary>
		/// The wrapper takes the native handle as given and releases it once, in its finalizer.
		/// </summary>
		internal Array_GeoRefImage(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// The handle is set to zero after release, so this finalizer never releases it twice.
		/// </summary>
		~Array_GeoRefImage()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.Array_GeoRefImage_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Each Get creates a new empty native array and a new wrapper that owns it.
		/// </summary>
		public static class Factory
		{
			public static Array_GeoRefImage Get()
			{
				IntPtr ret = Djinee.Array_GeoRefImage_DefaultCTR();
			
				// The constructor only asserts that the handle is not zero. Get adds no check of
				// its own.
				Array_GeoRefImage retObj = new Array_GeoRefImage(ret);
				return retObj;
			}
		};

	};

	/// <summary>
	/// Only static members are shown. The native engine does all the transforming.
	/// </summary>
	public class GistGeoTransformer
	{
		//GistGeoTransformer_Abstract start
		/** Given a Array of Files create multiple files with targetDir.*/
		public static bool TransformFiles(Location targetDir, Array_Location files, Transformer transformer, GistFileType fileType)
		{
			// targetDir and files are dereferenced without a null test, so null for either throws
			// before any native call. Only transformer may be null.
			IntPtr targetDir_ptr = targetDir.instance;
			IntPtr files_ptr = files.instance;
			IntPtr transformer_ptr = transformer != null ? transformer.instance : IntPtr.Zero;
			// The enum goes across as its Int32 value, so native code depends on these numeric
			// values staying the same.
			Int32 fileType_ptr = (Int32)fileType;
			bool cv_ret = Djinee.GistGeoTransformer_TransformFiles_Location_Array_Location_Transformer_GistFileType(targetDir_ptr, files_ptr, transformer_ptr, fileType_ptr);
			GC.KeepAlive(targetDir);
			GC.KeepAlive(files);
			if(transformer != null) GC.KeepAlive(transformer);
			return cv_ret;
		}
		//GistGeoTransformer_Abstract end
	};

	/// <summary>
	/// This wraps a native handle. The lazy Factory below maps native pointers to managed wrappers.
	/// </summary>
	public class CompGist
	{
		//CompGist_Abstract start
		/** Get the GroundFile referenced*/
		public Location GetLocation()
		{
			IntPtr cv_ret = Djinee.CompGist_GetLocation(instance);
			// Location results are wrapped directly in a new object, without the factory and
			// without a release step.
			Location cs_cret = (IntPtr.Zero != cv_ret) ? new Location(cv_ret) : null;
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Return true if the composition component has been prepared. Returns false otherwise.*/
		public bool IsPrepared()
		{
			bool cv_ret = Djinee.CompGist_IsPrepared(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Once we know, that we need to redraw, we call this,
* eventually asked from the database in a passive thread.*/
		public bool TryPrepare()
		{
			// The result is returned as is. Whether the component is prepared afterwards can be
			// checked with IsPrepared.
			bool cv_ret = Djinee.CompGist_TryPrepare(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Get the GeoSystem associated if any. If no GeoSystem is associated
* nullptr is returned. This can be used to for example check if georeferencing is available.*/
		public GeoSystem TryGetGeoSystem()
		{
			IntPtr cv_ret = Djinee.CompGist_TryGetGeoSystem(instance);
			GeoSystem cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = GeoSystem.Factory.Get(out found, cv_ret);
				if(found) { Djinee.GeoSystem_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Set the GeoSystem associated. An association of nullptr is not allowed.*/
		public void SetGeoSystem(GeoSystem newSystem)
		{
			// Null becomes a zero pointer, which the comment above says the engine does not allow.
			// No managed check rejects it.
			IntPtr newSystem_ptr = newSystem != null ? newSystem.instance : IntPtr.Zero;
			Djinee.CompGist_SetGeoSystem_GeoSystem(instance, newSystem_ptr);
			GC.KeepAlive(this);
			if(newSystem != null) GC.KeepAlive(newSystem);
		}

		/** Returns the Bounding Box of the related file on Disc.
* The coordinates are transformed when georeferenced data is available for
* the project. If not the resulting bounding box contains local values.*/
		public BBox3D GetBBox3D()
		{
			IntPtr cv_ret = Djinee.CompGist_GetBBox3D(instance);
			// A new BBox3D wrapper is made on each call.
			BBox3D cs_cret = (IntPtr.Zero != cv_ret) ? new BBox3D(cv_ret) : null;
			GC.KeepAlive(this);
			return cs_cret;
		}
		//CompGist_Abstract end

		private static CompGistFactory factoryInstance = null;
		/// <summary>
		/// One lock per class guards only the first creation of the factory.
		/// </summary>
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public static CompGistFactory Factory {
			get {
				// Reading the field once into a local means later calls skip the lock once the
				// factory exists.
				CompGistFactory instance = factoryInstance;
				if (instance == null) {
					locker.EnterWriteLock(); // Lock entry for writer
					// This second check inside the lock stops two threads that both saw null from
					// each creating a factory.
					if (factoryInstance == null)
						factoryInstance = new CompGistFactory();
					instance = factoryInstance;
					locker.ExitWriteLock(); // Unlock
				}
				return instance;
			}
		}
		public class CompGistFactory : DjineeFactory<CompGist>
		{
			public CompGistFactory() : base() { }
			/// <summary>
			/// The base factory calls this to build a wrapper for a native pointer it has not
			/// wrapped yet.
			/// </summary>
			internal override CompGist CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new CompGist(native);
			}
		};

		internal IntPtr instance = System.IntPtr.Zero;
		internal CompGist(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		~CompGist()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.CompGist_Release(instance);
				instance = IntPtr.Zero;
			}
		}
	};

	/// <summary>
	/// The layout matches CompGist: a native handle, a lazy factory, and release in the finalizer.
	/// </summary>
	public class PointsFile
	{
		//PointsFile_Abstract start
		/** Get aimplan object guid*/
		public ObjectID GetObjectID()
		{
			IntPtr cv_ret = Djinee.PointsFile_GetObjectID(instance);
			ObjectID cs_cret = (IntPtr.Zero != cv_ret) ? new ObjectID(cv_ret) : null;
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Get untyped guid*/
		public Guid GetGuid()
		{
			IntPtr cv_ret = Djinee.PointsFile_GetGuid(instance);
			// The Guid here is an SDK wrapper built from a native pointer, so a zero pointer gives
			// null.
			Guid cs_cret = (IntPtr.Zero != cv_ret) ? new Guid(cv_ret) : null;
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Return true if this could be casted to composition component CompProperties*/
		public bool IsType_CompProperties()
		{
			bool cv_ret = Djinee.PointsFile_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Get the instance as type CompProperties. Returns nullptr if not possible*/
		public CompProperties AsType_CompProperties()
		{
			// The AsType_ methods return null when the cast is not possible. They never throw for
			// that case.
			IntPtr cv_ret = Djinee.PointsFile_AsType_CompProperties(instance);
			CompProperties cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = CompProperties.Factory.Get(out found, cv_ret);
				if(found) { Djinee.CompProperties_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Return true if this could be casted to improved aimplan object DomainObject*/
		public bool IsType_DomainObject()
		{
			bool cv_ret = Djinee.PointsFile_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Get the instance as type DomainObject. Returns nullptr if not possible*/
		public DomainObject AsType_DomainObject()
		{
			IntPtr cv_ret = Djinee.PointsFile_AsType_DomainObject(instance);
			DomainObject cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = DomainObject.Factory.Get(out found, cv_ret);
				if(found) { Djinee.DomainObject_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** GetShowDetails*/
		public bool GetShowDetails()
		{
			bool cv_ret = Djinee.PointsFile_GetShowDetails(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** SetShowDetails*/
		public void SetShowDetails(bool newShowDetails)
		{
			Djinee.PointsFile_SetShowDetails_bool(instance, newShowDetails);
			GC.KeepAlive(this);
		}
		//PointsFile_Abstract end

		private static PointsFileFactory factoryInstance = null;
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public static PointsFileFactory Factory {
			get {
				PointsFileFactory instance = factoryInstance;
				if (instance == null) {
					locker.EnterWriteLock(); // Lock entry for writer
					if (factoryInstance == null)
						factoryInstance = new PointsFileFactory();
					instance = factoryInstance;
					locker.ExitWriteLock(); // Unlock
				}
				return instance;
			}
		}
		public class PointsFileFactory : DjineeFactory<PointsFile>
		{
			public PointsFileFactory() : base() { }
			internal override PointsFile CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new PointsFile(native);
			}
		};

		internal IntPtr instance = System.IntPtr.Zero;
		internal PointsFile(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		~PointsFile()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.PointsFile_Release(instance);
				instance = IntPtr.Zero;
			}
		}
	};

	/// <summary>
	/// This has the same handle, factory and cast pattern as PointsFile, but no ShowDetails
	/// members.
	/// </summary>
	public class ShapeGist
	{
		//ShapeGist_Abstract start
		/** Get aimplan object guid*/
		public ObjectID GetObjectID()
		{
			IntPtr cv_ret = Djinee.ShapeGist_GetObjectID(instance);
			ObjectID cs_cret = (IntPtr.Zero != cv_ret) ? new ObjectID(cv_ret) : null;
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Get untyped guid*/
		public Guid GetGuid()
		{
			IntPtr cv_ret = Djinee.ShapeGist_GetGuid(instance);
			Guid cs_cret = (IntPtr.Zero != cv_ret) ? new Guid(cv_ret) : null;
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Return true if this could be casted to composition component CompProperties*/
		public bool IsType_CompProperties()
		{
			bool cv_ret = Djinee.ShapeGist_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Get the instance as type CompProperties. Returns nullptr if not possible*/
		public CompProperties AsType_CompProperties()
		{
			IntPtr cv_ret = Djinee.ShapeGist_AsType_CompProperties(instance);
			CompProperties cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = CompProperties.Factory.Get(out found, cv_ret);
				if(found) { Djinee.CompProperties_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Return true if this could be casted to improved aimplan object DomainObject*/
		public bool IsType_DomainObject()
		{
			bool cv_ret = Djinee.ShapeGist_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Get the instance as type DomainObject. Returns nullptr if not possible*/
		public DomainObject AsType_DomainObject()
		{
			IntPtr cv_ret = Djinee.ShapeGist_AsType_DomainObject(instance);
			DomainObject cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = DomainObject.Factory.Get(out found, cv_ret);
				if(found) { Djinee.DomainObject_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			return cs_cret;
		}
		//ShapeGist_Abstract end

		private static ShapeGistFactory factoryInstance = null;
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public static ShapeGistFactory Factory {
			get {
				ShapeGistFactory instance = factoryInstance;
				if (instance == null) {
					locker.EnterWriteLock(); // Lock entry for writer
					if (factoryInstance == null)
						factoryInstance = new ShapeGistFactory();
					instance = factoryInstance;
					locker.ExitWriteLock(); // Unlock
				}
				return instance;
			}
		}
		public class ShapeGistFactory : DjineeFactory<ShapeGist>
		{
			public ShapeGistFactory() : base() { }
			internal override ShapeGist CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new ShapeGist(native);
			}
		};

		internal IntPtr instance = System.IntPtr.Zero;
		internal ShapeGist(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		~ShapeGist()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.ShapeGist_Release(instance);
				instance = IntPtr.Zero;
			}
		}
	};

	public class SoundplanReader
	{
		//SoundplanReader_Abstract start
		/** Prepare a UMG project using a SoundPlan result point ASCII (.txt) file*/
		public void PrepareKFMFromASCII(Location txtFile)
		{
			// txtFile must not be null, because its handle is read directly.
			IntPtr txtFile_ptr = txtFile.instance;
			Djinee.SoundplanReader_PrepareKFMFromASCII_Location(instance, txtFile_ptr);
			GC.KeepAlive(this);
			GC.KeepAlive(txtFile);
		}
		//SoundplanReader_Abstract end

		private static SoundplanReaderFactory factoryInstance = null;
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public static SoundplanReaderFactory Factory {
			get {
				SoundplanReaderFactory instance = factoryInstance;
				if (instance == null) {
					locker.EnterWriteLock(); // Lock entry for writer
					if (factoryInstance == null)
						factoryInstance = new SoundplanReaderFactory();
					instance = factoryInstance;
					locker.ExitWriteLock(); // Unlock
				}
				return instance;
			}
		}
		public class SoundplanReaderFactory : DjineeFactory<SoundplanReader>
		{
			//SoundplanReaderFactory_Abstract start
			/** Get the system default instance of SoundplanReader*/
			public SoundplanReader Get()
			{
				// The native side supplies the default reader. Wrapping goes through the same lazy
				// factory, so repeated calls can yield the same wrapper.
				IntPtr cv_ret = Djinee.SoundplanReader_Factory_Get();
				SoundplanReader cs_cret;
				if (IntPtr.Zero == cv_ret)
				{
					cs_cret = null;
				}
				else
				{
					bool found = false;
					cs_cret = SoundplanReader.Factory.Get(out found, cv_ret);
					if(found) { Djinee.SoundplanReader_Release(cv_ret); };
				}
				return cs_cret;
			}
			//SoundplanReaderFactory_Abstract end

			internal override SoundplanReader CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new SoundplanReader(native);
			}
		};

		internal IntPtr instance = System.IntPtr.Zero;
		internal SoundplanReader(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		~SoundplanReader()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.SoundplanReader_Release(instance);
				instance = IntPtr.Zero;
			}
		}
	};

	/// <summary>
	/// These are static entry points. kmlFile is required in both, while transformer may be null,
	/// in which case no transform is applied.
	/// </summary>
	public class PortKML
	{
		//PortKML_Abstract start
		/** Load a KML File and transform it if a geotransformer is given. Returns empty DomainObject in case of errors*/
		public static DomainObject TryLoad(Location kmlFile, Transformer transformer)
		{
			IntPtr kmlFile_ptr = kmlFile.instance;
			IntPtr transformer_ptr = transformer != null ? transformer.instance : IntPtr.Zero;
			// An empty result from native code comes back as a zero pointer, which becomes null
			// here.
			IntPtr cv_ret = Djinee.PortKML_TryLoad_Location_Transformer(kmlFile_ptr, transformer_ptr);
			DomainObject cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = DomainObject.Factory.Get(out found, cv_ret);
				if(found) { Djinee.DomainObject_Release(cv_ret); };
			}
			GC.KeepAlive(kmlFile);
			if(transformer != null) GC.KeepAlive(transformer);
			return cs_cret;
		}

		/** Write a DomainObject to KML*/
		public static bool TryWrite(DomainObject root, Location kmlFile, Transformer transformer)
		{
			// root may be null and is passed on as a zero pointer. The boolean result is the only
			// report of failure.
			IntPtr root_ptr = root != null ? root.instance : IntPtr.Zero;
			IntPtr kmlFile_ptr = kmlFile.instance;
			IntPtr transformer_ptr = transformer != null ? transformer.instance : IntPtr.Zero;
			bool cv_ret = Djinee.PortKML_TryWrite_DomainObject_Location_Transformer(root_ptr, kmlFile_ptr, transformer_ptr);
			if(root != null) GC.KeepAlive(root);
			GC.KeepAlive(kmlFile);
			if(transformer != null) GC.KeepAlive(transformer);
			return cv_ret;
		}
		//PortKML_Abstract end
	};

	/// <summary>
	/// This has the same structure and rules as Array_GeoRefImage, with PointsFile elements.
	/// </summary>
	public class Array_PointsFile : IEnumerable<PointsFile>
	{
		public System.Collections.Generic.IEnumerator<PointsFile> GetEnumerator()
		{
			for (int i = 0, iEnd = Size(); i < iEnd; i++)
				yield return GetAt(i);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}


		//ArrayPointsFile_Abstract start
		/** Return the size of the array.*/
		public Int32 Size()
		{
			Int32 cv_ret = Djinee.Array_PointsFile_Size(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Return the element at position index. Indexes are 0 based and from 0 to size()-1.*/
		public PointsFile GetAt(Int32 index)
		{
			IntPtr cv_ret = Djinee.Array_PointsFile_GetAt_IndexT(instance, index);
			PointsFile cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = PointsFile.Factory.Get(out found, cv_ret);
				if(found) { Djinee.PointsFile_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Append newItem to the Array*/
		public void Add(PointsFile newItem)
		{
			IntPtr newItem_ptr = newItem != null ? newItem.instance : IntPtr.Zero;
			Djinee.Array_PointsFile_Add_PointsFile(instance, newItem_ptr);
			GC.KeepAlive(this);
			if(newItem != null) GC.KeepAlive(newItem);
		}

		/** Remove all Elements. The size afterwards is 0.*/
		public void Clear()
		{
			Djinee.Array_PointsFile_Clear(instance);
			GC.KeepAlive(this);
		}
		//ArrayPointsFile_Abstract end

		internal IntPtr instance = System.IntPtr.Zero;
		internal Array_PointsFile(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		~Array_PointsFile()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.Array_PointsFile_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		public static class Factory
		{
			public static Array_PointsFile Get()
			{
				IntPtr ret = Djinee.Array_PointsFile_DefaultCTR();
			
				Array_PointsFile retObj = new Array_PointsFile(ret);
				return retObj;
			}
		};

	};

	public class GroundPort
	{
		//GroundPort_Abstract start
		/** Get the valid file extensions of GroundPort*/
		public static UString GetFileExtensions()
		{
			// A static call with no receiver, so there is nothing to keep alive.
			IntPtr cv_ret = Djinee.GroundPort_GetFileExtensions();
			UString cs_cret = (IntPtr.Zero != cv_ret) ? new UString(cv_ret) : null;
			return cs_cret;
		}

		/** Check Update from new GroundDataPackage to this (old) ObjectProvider((AI_Project)*/
		public static UpdateContainer TryUpdateFromZip(ObjectProvider projectContext, Location zipFile, Transformer optTransformer, Location targetDir)
		{
			// projectContext and optTransformer may be null. zipFile and targetDir are
			// dereferenced and must not be.
			IntPtr projectContext_ptr = projectContext != null ? projectContext.instance : IntPtr.Zero;
			IntPtr zipFile_ptr = zipFile.instance;
			IntPtr optTransformer_ptr = optTransformer != null ? optTransformer.instance : IntPtr.Zero;
			IntPtr targetDir_ptr = targetDir.instance;
			IntPtr cv_ret = Djinee.GroundPort_TryUpdateFromZip_ObjectProvider_Location_Transformer_Location(projectContext_ptr, zipFile_ptr, optTransformer_ptr, targetDir_ptr);
			UpdateContainer cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = UpdateContainer.Factory.Get(out found, cv_ret);
				// A null result means no UpdateContainer was produced.
				if(found) { Djinee.UpdateContainer_Release(cv_ret); };
			}
			if(projectContext != null) GC.KeepAlive(projectContext);
			GC.KeepAlive(zipFile);
			if(optTransformer != null) GC.KeepAlive(optTransformer);
			GC.KeepAlive(targetDir);
			return cs_cret;
		}

		/** TryGetProjectInfo.
* Tries to fetch the three needed properties:
* GUID of the project
* Plansystem as defined in the Aimplan project aka MGauss, Estonian, etc..
* Origin of the project*/
		public static bool TryGetProjectInfo(out UString aimProjectName, out Guid aimProjectGUID, out UString aimPlansystem, ref Int32 aimMeridian, out PointD3 aimOrigin, Location zipFile)
		{
			// Every out object is created before the call so native code can fill the handles
			// passed by ref. The caller gets these objects even when the call returns false.
			aimProjectName = UString.Factory.Get();
			IntPtr aimProjectName_ptr = aimProjectName.instance;
			aimProjectGUID = Guid.Factory.Get();
			IntPtr aimProjectGUID_ptr = aimProjectGUID.instance;
			aimPlansystem = UString.Factory.Get();
			IntPtr aimPlansystem_ptr = aimPlansystem.instance;
			// aimMeridian is in and out. The caller's value is sent, and whatever native code
			// leaves is copied back after the call.
			Int32 aimMeridian_ptr = aimMeridian;
			aimOrigin = PointD3.Factory.Get();
			IntPtr aimOrigin_ptr = aimOrigin.instance;
			IntPtr zipFile_ptr = zipFile.instance;
			// All handles go by ref, so native code may replace them. The wrappers keep the
			// handles set before the call.
			bool cv_ret = Djinee.GroundPort_TryGetProjectInfo_UString_Guid_UString_Int32_PointD3_Location(ref aimProjectName_ptr, ref aimProjectGUID_ptr, ref aimPlansystem_ptr, ref aimMeridian_ptr, ref aimOrigin_ptr, zipFile_ptr);
			GC.KeepAlive(aimProjectName);
			GC.KeepAlive(aimProjectGUID);
			GC.KeepAlive(aimPlansystem);
			// The copy back happens whatever the return value is.
			aimMeridian = aimMeridian_ptr;
			GC.KeepAlive(aimOrigin);
			GC.KeepAlive(zipFile);
			return cv_ret;
		}

		/** TrySaveToZip. Create a GroundPort from the objectProvider and write it to zipFile in Zip Format.*/
		public static bool TrySaveToZip(ObjectProvider objectProvider, Location zipFile, GeoSystem geoSystem, Transformer optTransformer)
		{
			// Only zipFile is required. The provider, geoSystem and transformer may each be null.
			IntPtr objectProvider_ptr = objectProvider != null ? objectProvider.instance : IntPtr.Zero;
			IntPtr zipFile_ptr = zipFile.instance;
			IntPtr geoSystem_ptr = geoSystem != null ? geoSystem.instance : IntPtr.Zero;
			IntPtr optTransformer_ptr = optTransformer != null ? optTransformer.instance : IntPtr.Zero;
			bool cv_ret = Djinee.GroundPort_TrySaveToZip_ObjectProvider_Location_GeoSystem_Transformer(objectProvider_ptr, zipFile_ptr, geoSystem_ptr, optTransformer_ptr);
			if(objectProvider != null) GC.KeepAlive(objectProvider);
			GC.KeepAlive(zipFile);
			if(geoSystem != null) GC.KeepAlive(geoSystem);
			if(optTransformer != null) GC.KeepAlive(optTransformer);
			return cv_ret;
		}
		//GroundPort_Abstract end
	};

	/// <summary>
	/// This carries ObjectID and Guid access, update checks, BIM linking, and casts to several
	/// component types.
	/// </summary>
	public class GroundType2
	{
		//GroundType2_Abstract start
		/** Get aimplan object object id.*/
		public ObjectID GetObjectID()
		{
			IntPtr cv_ret = Djinee.GroundType2_GetObjectID(instance);
			ObjectID cs_cret = (IntPtr.Zero != cv_ret) ? new ObjectID(cv_ret) : null;
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Get aimplan guid.*/
		public Guid GetGuid()
		{
			IntPtr cv_ret = Djinee.GroundType2_GetGuid(instance);
			Guid cs_cret = (IntPtr.Zero != cv_ret) ? new Guid(cv_ret) : null;
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Return information if this GroundType2 has data to import.
* Import might be usefull to check if a later Update makes sense, since
* an imported file can be updated through Aimplan.*/
		public bool CanImport()
		{
			// CanImport and IsUpToDate are queries. TryUpdate is the call that changes state.
			bool cv_ret = Djinee.GroundType2_CanImport(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Check if the UST file is up to date. Use this before an update
* if some delay can be accepted.*/
		public bool IsUpToDate()
		{
			bool cv_ret = Djinee.GroundType2_IsUpToDate(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Checks for newer data and update this from UST file through Aimplan.
* Update can have a unpredictable and non functional delay caused by Aimplan
* process, especially if this is the first update.*/
		public bool TryUpdate()
		{
			// Per the comment above, this may block for a long time, so avoid calling it where a
			// delay is unacceptable.
			bool cv_ret = Djinee.GroundType2_TryUpdate(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Invalidate*/
		public void Invalidate()
		{
			Djinee.GroundType2_Invalidate(instance);
			GC.KeepAlive(this);
		}

		/** Get the associated BIM object if any. Returns nullptr otherwise.*/
		public BIMObject TryGetBIMObject(BIMStorageManager manager)
		{
			// A null manager is passed on as a zero pointer. The native side decides the outcome.
			IntPtr manager_ptr = manager != null ? manager.instance : IntPtr.Zero;
			IntPtr cv_ret = Djinee.GroundType2_TryGetBIMObject_BIMStorageManager(instance, manager_ptr);
			BIMObject cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = BIMObject.Factory.Get(out found, cv_ret);
				if(found) { Djinee.BIMObject_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			if(manager != null) GC.KeepAlive(manager);
			return cs_cret;
		}

		/** Get the Associated BIM data or create a new empty BIM Object and associate the BIM Object in Aimplan.
* The BIM object is ready to be used AND NOT yet bound to the storage manager.
* GetOrCreateBIMObject will get the alraedy existing associated BIM object or create
* a new object and associate a GroundType2 with aimplan object "BIMObject".
* The aimplan object can be accessed through GroundType2::AsType_DomainObject.*/
		public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
		{
			IntPtr manager_ptr = manager != null ? manager.instance : IntPtr.Zero;
			// The object returned is not yet bound to the manager. Binding happens through
			// WriteBIMObject.
			IntPtr cv_ret = Djinee.GroundType2_GetOrCreateBIMObject_BIMStorageManager(instance, manager_ptr);
			BIMObject cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = BIMObject.Factory.Get(out found, cv_ret);
				if(found) { Djinee.BIMObject_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			if(manager != null) GC.KeepAlive(manager);
			return cs_cret;
		}

		/** Associate the passed-in Object with the current GroundType2, replacing
* an existing object.
* A GroundType2 representing an BIM element will fail to be updated from upstream data without
* an associated BIM object.
* The passed-in BIMObject pointer will get bound the BIMStorageManager and needs to be discarded. The getter/setter of ObjectProvider do not
* work when using SQLITE stores.*/
		public void WriteBIMObject(BIMObject bimObject)
		{
			// After this call the caller should discard bimObject, as the comment above says. The
			// managed wrapper still exists and still releases its handle in its finalizer.
			IntPtr bimObject_ptr = bimObject != null ? bimObject.instance : IntPtr.Zero;
			Djinee.GroundType2_WriteBIMObject_BIMObject(instance, bimObject_ptr);
			GC.KeepAlive(this);
			if(bimObject != null) GC.KeepAlive(bimObject);
		}

		/** Return true if this could be casted to composition component CompProperties*/
		public bool IsType_CompProperties()
		{
			bool cv_ret = Djinee.GroundType2_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Get the instance as type CompProperties. Returns nullptr if not possible*/
		public CompProperties AsType_CompProperties()
		{
			IntPtr cv_ret = Djinee.GroundType2_AsType_CompProperties(instance);
			CompProperties cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = CompProperties.Factory.Get(out found, cv_ret);
				if(found) { Djinee.CompProperties_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Return true if this could be casted to improved aimplan object DomainObject*/
		public bool IsType_DomainObject()
		{
			bool cv_ret = Djinee.GroundType2_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Get the instance as type DomainObject. Returns nullptr if not possible*/
		public DomainObject AsType_DomainObject()
		{
			IntPtr cv_ret = Djinee.GroundType2_AsType_DomainObject(instance);
			DomainObject cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = DomainObject.Factory.Get(out found, cv_ret);
				if(found) { Djinee.DomainObject_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Return true if this could be casted to improved aimplan object CompUpdatable*/
		public bool IsType_CompUpdatable()
		{
			bool cv_ret = Djinee.GroundType2_IsType_CompUpdatable(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Get the instance as type CompUpdatable. Returns nullptr if not possible*/
		public CompUpdatable AsType_CompUpdatable()
		{
			// This is the same cast pattern as AsType_CompProperties. A failed cast yields null,
			// and only a newly made wrapper releases the pointer.
			IntPtr cv_ret = Djinee.GroundType2_AsType_CompUpdatable(instance);
			CompUpdatable cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = CompUpdatable.Factory.Get(out found, cv_ret);
				if(found) { Djinee.CompUpdatable_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			return cs_cret;
		}

		/** Return true if this could be casted to improved aimplan object CompBIM*/
		public bool IsType_CompBIM()
		{
			bool cv_ret = Djinee.GroundType2_IsType_CompBIM(instance);
			GC.KeepAlive(this);
			return cv_ret;
		}

		/** Get the instance as type CompBIM. Returns nullptr if not possible*/
		public CompBIM AsType_CompBIM()
		{
			IntPtr cv_ret = Djinee.GroundType2_AsType_CompBIM(instance);
			CompBIM cs_cret;
			if (IntPtr.Zero == cv_ret)
			{
				cs_cret = null;
			}
			else
			{
				bool found = false;
				cs_cret = CompBIM.Factory.Get(out found, cv_ret);
				if(found) { Djinee.CompBIM_Release(cv_ret); };
			}
			GC.KeepAlive(this);
			return cs_cret;
		}
		//GroundType2_Abstract end

		private static GroundType2Factory factoryInstance = null;
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public static GroundType2Factory Factory {
			get {
				GroundType2Factory instance = factoryInstance;
				if (instance == null) {
					locker.EnterWriteLock(); // Lock entry for writer
					if (factoryInstance == null)
						factoryInstance = new GroundType2Factory();
					instance = factoryInstance;
					locker.ExitWriteLock(); // Unlock
				}
				return instance;
			}
		}
		public class GroundType2Factory : DjineeFactory<GroundType2>
		{
			public GroundType2Factory() : base() { }
			internal override GroundType2 CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new GroundType2(native);
			}
		};

		/// <summary>
		/// Zero means the handle has already been released. The finalizer checks this before
		/// releasing.
		/// </summary>
		internal IntPtr instance = System.IntPtr.Zero;
		internal GroundType2(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		~GroundType2()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.GroundType2_Release(instance);
				instance = IntPtr.Zero;
			}
		}
	};
}
