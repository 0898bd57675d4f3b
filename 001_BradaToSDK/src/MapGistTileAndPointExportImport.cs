/*
 * Wraps native handles for a map tile with an optional image, a triangle writer, an XYZ point
 * writer, an ASCII point reader and a multi-file point importer. The writers and readers come from
 * their factories, which take a file Location (plus project and layer names for the triangle
 * writer) and return null when native returns zero. Later calls go straight to native with the
 * held instance, followed by GC.KeepAlive so the finalizer cannot release a handle still in use.
 * ImportPoints links managed delegates to native callback handlers through a map, so a delegate
 * that was added can later be found again and removed.
 */
namespace BradaTo.SDK
{
	/// <summary>
	/// Managed handle for a map tile, giving three corner points, a width, a height and an optional
	/// image.
	/// </summary>
	public class MapGistTile
	{
		public PointD2 GetTopLeft()
		{
			// Each corner comes back as a new PointD2 wrapper, or as null when native returns
			// zero.
			global::System.IntPtr nativeResult = Djinee.MapGistTile_GetTopLeft(instance);
			global::BradaTo.SDK.PointD2 returnValue = global::System.IntPtr.Zero != nativeResult ? new PointD2(nativeResult) : null;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public PointD2 GetBottomLeft()
		{
			global::System.IntPtr nativeResult = Djinee.MapGistTile_GetBottomLeft(instance);
			global::BradaTo.SDK.PointD2 returnValue = global::System.IntPtr.Zero != nativeResult ? new PointD2(nativeResult) : null;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public PointD2 GetTopRight()
		{
			global::System.IntPtr nativeResult = Djinee.MapGistTile_GetTopRight(instance);
			global::BradaTo.SDK.PointD2 returnValue = global::System.IntPtr.Zero != nativeResult ? new PointD2(nativeResult) : null;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public uint GetWidth()
		{
			// The uint result means the width and height can never be negative.
			uint nativeResult = Djinee.MapGistTile_GetWidth(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		public uint GetHeight()
		{
			uint nativeResult = Djinee.MapGistTile_GetHeight(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		public global::BradaTo.SDK.Image TryGetImage()
		{
			global::System.IntPtr returnValueInternal = Djinee.MapGistTile_TryGetImage(instance);
			global::BradaTo.SDK.Image returnValue = null;
			// A zero handle means the tile has no image, and null is returned.
			if (global::System.IntPtr.Zero != returnValueInternal)
			{
				bool found;
				// The factory reports through "found" whether it handed back a wrapper that already
				// existed for this handle.
				returnValue = global::BradaTo.SDK.Image.Factory.Get(out found, returnValueInternal);
				// The returned handle is released here only when the factory says it found a
				// wrapper. Otherwise it is left untouched. Keep this pairing if the call changes.
				if(found)
				{
					Djinee.Image_Release(returnValueInternal);
				}
			}
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public static MapGistTileFactory Factory
		{
			get
			{
				// Read without the lock. On null, the write lock is taken and the field is checked
				// again, so concurrent first callers share one factory.
				MapGistTileFactory value = factoryInstance;
				if(value == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new MapGistTileFactory();
					}
					value = factoryInstance;
					locker.ExitWriteLock();
				}
				return value;
			}
		}
		internal System.IntPtr instance = global::System.IntPtr.Zero;
		internal MapGistTile(System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// Releases the tile handle once and zeroes it so it is never released twice.
		/// </summary>
		~MapGistTile()
		{
			if (global::System.IntPtr.Zero != instance)
			{
				Djinee.MapGistTile_Release(instance);
				instance = global::System.IntPtr.Zero;
			}
		}
		private static MapGistTileFactory factoryInstance = null;
		private static global::System.Threading.ReaderWriterLockSlim locker = new global::System.Threading.ReaderWriterLockSlim();
		public class MapGistTileFactory : BradaTo.SDK.DjineeFactory<MapGistTile>
		{
			internal override MapGistTile CreateManaged(global::System.IntPtr native)
			{
				BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
				return new MapGistTile(native);
			}
		}
	}
	/// <summary>
	/// Writer that takes triangles, each given as three 3D points.
	/// </summary>
	public class ExportDRE
	{
		public void WriteTriangle(BradaTo.SDK.PointD3 a, BradaTo.SDK.PointD3 b, BradaTo.SDK.PointD3 c)
		{
			// All three points are dereferenced, so none of them may be null.
			global::System.IntPtr nativeA = a.instance;
			global::System.IntPtr nativeB = b.instance;
			global::System.IntPtr nativeC = c.instance;
			Djinee.ExportDRE_WriteTriangle_PointD3_PointD3_PointD3(instance, nativeA, nativeB, nativeC);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(a);
			global::System.GC.KeepAlive(b);
			global::System.GC.KeepAlive(c);
		}
		public static ExportDREFactory Factory
		{
			get
			{
				ExportDREFactory value = factoryInstance;
				if(value == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new ExportDREFactory();
					}
					value = factoryInstance;
					locker.ExitWriteLock();
				}
				return value;
			}
		}
		internal System.IntPtr instance = global::System.IntPtr.Zero;
		internal ExportDRE(System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
			instance = native;
		}
		~ExportDRE()
		{
			if (global::System.IntPtr.Zero != instance)
			{
				Djinee.ExportDRE_Release(instance);
				instance = global::System.IntPtr.Zero;
			}
		}
		private static ExportDREFactory factoryInstance = null;
		private static global::System.Threading.ReaderWriterLockSlim locker = new global::System.Threading.ReaderWriterLockSlim();
		public class ExportDREFactory : BradaTo.SDK.DjineeFactory<ExportDRE>
		{
			/// <summary>
			/// Returns null when native returns zero, so callers must check the result before
			/// writing.
			/// </summary>
			public ExportDRE TryGetOpenedWriter(BradaTo.SDK.Location dreFile, BradaTo.SDK.UString projectName, BradaTo.SDK.UString layerName)
			{
				global::System.IntPtr nativeDreFile = dreFile.instance;
				global::System.IntPtr nativeProjectName = projectName.instance;
				global::System.IntPtr nativeLayerName = layerName.instance;
				global::System.IntPtr nativeResult = Djinee.ExportDRE_Factory_TryGetOpenedWriter_Location_UString_UString(nativeDreFile, nativeProjectName, nativeLayerName);
				global::BradaTo.SDK.ExportDRE returnValue = null;
				if (global::System.IntPtr.Zero != nativeResult)
				{
					bool found;
					// The handle from native is released here only when the factory reports found.
					returnValue = global::BradaTo.SDK.ExportDRE.Factory.Get(out found, nativeResult);
					if(found)
					{
						Djinee.ExportDRE_Release(nativeResult);
					}
				}
				global::System.GC.KeepAlive(dreFile);
				global::System.GC.KeepAlive(projectName);
				global::System.GC.KeepAlive(layerName);
				return returnValue;
			}
			internal override ExportDRE CreateManaged(global::System.IntPtr native)
			{
				BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
				return new ExportDRE(native);
			}
		}
	}
	/// <summary>
	/// Writer that takes single points, point arrays and meshes.
	/// </summary>
	public class ExportXYZ
	{
		public void WritePoint(BradaTo.SDK.PointD3 p)
		{
			// p is dereferenced, so it must not be null; only WriteMesh accepts null.
			global::System.IntPtr nativeP = p.instance;
			Djinee.ExportXYZ_WritePoint_PointD3(instance, nativeP);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(p);
		}
		public void WritePoints(BradaTo.SDK.PointD3Array points)
		{
			global::System.IntPtr nativePoints = points.instance;
			Djinee.ExportXYZ_WritePoints_PointD3Array(instance, nativePoints);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(points);
		}
		public void WriteMesh(BradaTo.SDK.Mesh mesh)
		{
			// A null mesh is passed to native as a zero handle, and KeepAlive is then skipped.
			global::System.IntPtr nativeMesh = null != mesh ? mesh.instance : global::System.IntPtr.Zero;
			Djinee.ExportXYZ_WriteMesh_Mesh(instance, nativeMesh);
			global::System.GC.KeepAlive(this);
			if(null != mesh)
			{
				global::System.GC.KeepAlive(mesh);
			}
		}
		public void StartNewPointArray()
		{
			Djinee.ExportXYZ_StartNewPointArray(instance);
			global::System.GC.KeepAlive(this);
		}
		public static ExportXYZFactory Factory
		{
			get
			{
				ExportXYZFactory value = factoryInstance;
				if(value == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new ExportXYZFactory();
					}
					value = factoryInstance;
					locker.ExitWriteLock();
				}
				return value;
			}
		}
		internal System.IntPtr instance = global::System.IntPtr.Zero;
		internal ExportXYZ(System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
			instance = native;
		}
		~ExportXYZ()
		{
			if (global::System.IntPtr.Zero != instance)
			{
				Djinee.ExportXYZ_Release(instance);
				instance = global::System.IntPtr.Zero;
			}
		}
		private static ExportXYZFactory factoryInstance = null;
		private static global::System.Threading.ReaderWriterLockSlim locker = new global::System.Threading.ReaderWriterLockSlim();
		public class ExportXYZFactory : BradaTo.SDK.DjineeFactory<ExportXYZ>
		{
			/// <summary>
			/// Returns null when native returns zero.
			/// </summary>
			public ExportXYZ TryGet(BradaTo.SDK.Location xyzFile)
			{
				global::System.IntPtr nativeXyzFile = xyzFile.instance;
				global::System.IntPtr nativeResult = Djinee.ExportXYZ_Factory_TryGet_Location(nativeXyzFile);
				global::BradaTo.SDK.ExportXYZ returnValue = null;
				if (global::System.IntPtr.Zero != nativeResult)
				{
					bool found;
					returnValue = global::BradaTo.SDK.ExportXYZ.Factory.Get(out found, nativeResult);
					if(found)
					{
						Djinee.ExportXYZ_Release(nativeResult);
					}
				}
				global::System.GC.KeepAlive(xyzFile);
				return returnValue;
			}
			internal override ExportXYZ CreateManaged(global::System.IntPtr native)
			{
				BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
				return new ExportXYZ(native);
			}
		}
	}
	/// <summary>
	/// Reader that gives points from a file, either one at a time or all at once.
	/// </summary>
	public class ImportASCIIC4D
	{
		public bool TryGetNextPoint(out BradaTo.SDK.PointD3 aimData)
		{
			// A new point wrapper is made on each call and assigned to aimData before the native
			// call, so aimData is set even when false is returned.
			aimData = global::BradaTo.SDK.PointD3.Factory.Get();
			global::System.IntPtr nativeAimData = aimData.instance;
			// The handle is passed by ref. Only the bool comes back to the caller, and aimData
			// keeps the wrapper built above.
			bool nativeResult = Djinee.ImportASCIIC4D_TryGetNextPoint_PointD3(instance, ref nativeAimData);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(aimData);
			return nativeResult;
		}
		public void GetAllPoints(out BradaTo.SDK.PointD3Array aimData)
		{
			// A new array wrapper is likewise made on every call before native is asked for the
			// points.
			aimData = global::BradaTo.SDK.PointD3Array.Factory.Get();
			global::System.IntPtr nativeAimData = aimData.instance;
			Djinee.ImportASCIIC4D_GetAllPoints_PointD3Array(instance, ref nativeAimData);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(aimData);
		}
		public static ImportASCIIC4DFactory Factory
		{
			get
			{
				ImportASCIIC4DFactory value = factoryInstance;
				if(value == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new ImportASCIIC4DFactory();
					}
					value = factoryInstance;
					locker.ExitWriteLock();
				}
				return value;
			}
		}
		internal System.IntPtr instance = global::System.IntPtr.Zero;
		internal ImportASCIIC4D(System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
			instance = native;
		}
		~ImportASCIIC4D()
		{
			if (global::System.IntPtr.Zero != instance)
			{
				Djinee.ImportASCIIC4D_Release(instance);
				instance = global::System.IntPtr.Zero;
			}
		}
		private static ImportASCIIC4DFactory factoryInstance = null;
		private static global::System.Threading.ReaderWriterLockSlim locker = new global::System.Threading.ReaderWriterLockSlim();
		public class ImportASCIIC4DFactory : BradaTo.SDK.DjineeFactory<ImportASCIIC4D>
		{
			public ImportASCIIC4D TryGetOpenedReader(BradaTo.SDK.Location file)
			{
				global::System.IntPtr nativeFile = file.instance;
				// A zero result from native makes this return null.
				global::System.IntPtr nativeResult = Djinee.ImportASCIIC4D_Factory_TryGetOpenedReader_Location(nativeFile);
				global::BradaTo.SDK.ImportASCIIC4D returnValue = null;
				if (global::System.IntPtr.Zero != nativeResult)
				{
					bool found;
					returnValue = global::BradaTo.SDK.ImportASCIIC4D.Factory.Get(out found, nativeResult);
					if(found)
					{
						Djinee.ImportASCIIC4D_Release(nativeResult);
					}
				}
				global::System.GC.KeepAlive(file);
				return returnValue;
			}
			internal override ImportASCIIC4D CreateManaged(global::System.IntPtr native)
			{
				BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
				return new ImportASCIIC4D(native);
			}
		}
	}
	/// <summary>
	/// Importer that collects files with AddFile, runs TryParse, and lets delegates subscribe to
	/// OnHandlePoints.
	/// </summary>
	public class ImportPoints
	{
		public event ImportPoints_HandlePointsCallbackCallback OnHandlePoints
		{
			add
			{
				// The map turns the delegate into a native handler handle. Once that handle is
				// appended to the event, this method releases the handle it got.
				global::System.IntPtr nativeValue = ImportPoints_HandlePointsCallbackMap.Create(value);
				Djinee.ImportPoints_OnHandlePoints_Append_DjineeImportPoints_HandlePointsCallbackHandler(instance, nativeValue);
				Djinee.ImportPoints_HandlePointsCallbackHandler_Release(nativeValue);
			}
			remove
			{
				// The delegate is looked up through the same map. A delegate that was never added
				// gives zero, and the removal is skipped.
				global::System.IntPtr nativeValue = ImportPoints_HandlePointsCallbackMap.TryGetHandler(value);
				if (global::System.IntPtr.Zero != nativeValue)
				{
					Djinee.ImportPoints_OnHandlePoints_Remove_DjineeImportPoints_HandlePointsCallbackHandler(instance, nativeValue);
				}
			}
		}
		public void AddFile(BradaTo.SDK.Location file)
		{
			// file is dereferenced, so it must not be null.
			global::System.IntPtr nativeFile = file.instance;
			Djinee.ImportPoints_AddFile_Location(instance, nativeFile);
			global::System.GC.KeepAlive(this);
			global::System.GC.KeepAlive(file);
		}
		public bool TryParse()
		{
			// Returns native's bool result unchanged.
			bool nativeResult = Djinee.ImportPoints_TryParse(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		/// <summary>
		/// The method is static, so there is no wrapper to keep alive, and a zero result gives
		/// null.
		/// </summary>
		public static BradaTo.SDK.UString GetFileExtensions()
		{
			global::System.IntPtr nativeResult = Djinee.ImportPoints_GetFileExtensions();
			global::BradaTo.SDK.UString returnValue = global::System.IntPtr.Zero != nativeResult ? new UString(nativeResult) : null;
			return returnValue;
		}
		public static ImportPointsFactory Factory
		{
			get
			{
				ImportPointsFactory value = factoryInstance;
				if(value == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new ImportPointsFactory();
					}
					value = factoryInstance;
					locker.ExitWriteLock();
				}
				return value;
			}
		}
		internal System.IntPtr instance = global::System.IntPtr.Zero;
		internal ImportPoints(System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
			instance = native;
		}
		~ImportPoints()
		{
			if (global::System.IntPtr.Zero != instance)
			{
				Djinee.ImportPoints_Release(instance);
				instance = global::System.IntPtr.Zero;
			}
		}
		private static ImportPointsFactory factoryInstance = null;
		private static global::System.Threading.ReaderWriterLockSlim locker = new global::System.Threading.ReaderWriterLockSlim();
		public class ImportPointsFactory : BradaTo.SDK.DjineeFactory<ImportPoints>
		{
			public ImportPoints Get()
			{
				// Takes no arguments and returns null when native returns zero.
				global::System.IntPtr nativeResult = Djinee.ImportPoints_Factory_Get();
				global::BradaTo.SDK.ImportPoints returnValue = null;
				if (global::System.IntPtr.Zero != nativeResult)
				{
					bool found;
					returnValue = global::BradaTo.SDK.ImportPoints.Factory.Get(out found, nativeResult);
					if(found)
					{
						Djinee.ImportPoints_Release(nativeResult);
					}
				}
				return returnValue;
			}
			/// <summary>
			/// Override that the base factory uses to build a new ImportPoints wrapper from a
			/// non-zero handle.
			/// </summary>
			internal override ImportPoints CreateManaged(global::System.IntPtr native)
			{
				BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
				return new ImportPoints(native);
			}
		}
	}
}
