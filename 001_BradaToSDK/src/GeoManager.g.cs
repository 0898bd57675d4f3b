using BradaTo;
using System;
using System.IO;
using System.Threading;

namespace BradaTo.SDK
{
	/// <summary>
	/// A managed representation of the native GeoManager.
	/// </summary>
	public class GeoManager
	{
		/// <summary>
		/// Return the singleton.
		/// </summary>
		public static BradaTo.SDK.GeoManager Instance()
		{
			var instance = Djinee.GeoManager_Instance();
			bool found = false;
			var ____ret = IntPtr.Zero == instance ? null : BradaTo.SDK.GeoManager.Factory.Get(out found, instance);
			if (found)
				Djinee.GeoManager_Release(instance);
			return ____ret;
		}

		/// <summary>
		/// Read a GT file and fill the coordinate reference system list. The singleton holds the only copy of the list.
		/// </summary>
		/// <param name="geoTransformationsFile">Path to a Geo transformations file (.gt).</param>
		/// <returns>True if successful, false otherwise.</returns>
		public bool TryLoad(Location geoTransformationsFile)
		{
			var geoTransformationsFile_native = geoTransformationsFile.instance;
			var __ret = Djinee.GeoManager_TryLoad_Location(instance, geoTransformationsFile_native);
			GC.KeepAlive(this);
			GC.KeepAlive(geoTransformationsFile);
			return __ret;
		}

		/// <summary>
		/// Return number of coordinate reference systems across all loaded files.
		/// </summary>
		public int GetNumCRS()
		{
			var __ret = Djinee.GeoManager_GetNumCRS(instance);
			GC.KeepAlive(this);
			return __ret;
		}

		/// <summary>
		/// Return a coordinate reference system at the specified index, from the full list.
		/// </summary>
		/// <param name="index">Zero-based index.</param>
		public BradaTo.SDK.GeoCRS GetCRSAt(int index)
		{
			var __ret = Djinee.GeoManager_GetCRSAt_IndexT(instance, index);
			bool found = false;
			var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.GeoCRS.Factory.Get(out found, __ret);
			if (found)
				Djinee.GeoCRS_Release(__ret);
			GC.KeepAlive(this);
			return ____retb;
		}

		/// <summary>
		/// Return a coordinate reference system for the specified EPSG code.
		/// </summary>
		/// <param name="epsgCode">An identifier for a coordinate reference system.</param>
		/// <returns>If no item for the given code is found null is returned.</returns>
		public BradaTo.SDK.GeoCRS TryGetCRS(int epsgCode)
		{
			var __ret = Djinee.GeoManager_TryGetCRS_Int32(instance, epsgCode);
			bool found = false;
			var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.GeoCRS.Factory.Get(out found, __ret);
			if (found)
				Djinee.GeoCRS_Release(__ret);
			GC.KeepAlive(this);
			return ____retb;
		}

		/// <summary>
		/// Try to get a transformer from source to target.
		/// </summary>
		public BradaTo.SDK.Transformer TryGetTransformer(BradaTo.SDK.GeoSystem source, BradaTo.SDK.GeoSystem target)
		{
			var source_native = source != null ? source.instance : IntPtr.Zero;
			var target_native = target != null ? target.instance : IntPtr.Zero;
			var __ret = Djinee.GeoManager_TryGetTransformer_GeoSystem_GeoSystem(instance, source_native, target_native);
			bool found = false;
			var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.Transformer.Factory.Get(out found, __ret);
			if (found)
				Djinee.Transformer_Release(__ret);
			GC.KeepAlive(this);
			if(source != null)
				GC.KeepAlive(source);
			if(target != null)
				GC.KeepAlive(target);
			return ____retb;
		}

		public void GetTransformers(out BradaTo.SDK.Array_Transformer aimTransformers, BradaTo.SDK.GeoSystem source, BradaTo.SDK.GeoSystem target)
		{
			aimTransformers = Array_Transformer.Factory.Get();
			var aimTransformers_native = aimTransformers.instance;
			var source_native = source != null ? source.instance : IntPtr.Zero;
			var target_native = target != null ? target.instance : IntPtr.Zero;
			Djinee.GeoManager_GetTransformers_Array_Transformer_GeoSystem_GeoSystem(instance, ref aimTransformers_native, source_native, target_native);
			GC.KeepAlive(this);
			GC.KeepAlive(aimTransformers);
			if(source != null)
				GC.KeepAlive(source);
			if(target != null)
				GC.KeepAlive(target);
		}

		//--- Factory ---
		public static GeoManagerFactory Factory
		{
			get
			{
				var instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new GeoManagerFactory();
					}

					instance = factoryInstance;
					locker.ExitWriteLock();
				}
				return instance;
			}
		}
		//--- Fields ---
		internal IntPtr instance = IntPtr.Zero;
		//--- Constructors ---
		internal GeoManager(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		//--- Destructors ---
		~GeoManager()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.GeoManager_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		//--- Factory code ---
		static GeoManagerFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class GeoManagerFactory : DjineeFactory<BradaTo.SDK.GeoManager>
		{
			internal override BradaTo.SDK.GeoManager CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new BradaTo.SDK.GeoManager(native);
			}
		}
	}
} // namespace BradaTo.SDK
