using BradaTo;
using System;
using System.Threading;

namespace BradaTo.SDK
{
	/// <summary>
	/// A managed representation of the native GeoSystem.
	/// </summary>
	public class GeoSystem
	{
		/// <summary>
		/// Obtain the EPSG code from the internal list.
		/// </summary>
		public int GetEpsgCode()
		{
			var __ret = Djinee.GeoSystem_GetEpsgCode(instance);
			GC.KeepAlive(this);
			return __ret;
		}

		/// <summary>
		/// Replace EPSG code for the current instance.
		/// </summary>
		public void SetEpsgCode(int newCode)
		{
			Djinee.GeoSystem_SetEpsgCode_Int32(instance, newCode);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Create and return a copy of the local origin.
		/// </summary>
		public BradaTo.SDK.PointD3 GetLocalOrigin()
		{
			var __ret = Djinee.GeoSystem_GetLocalOrigin(instance);
			var ____retb = IntPtr.Zero != __ret ? new BradaTo.SDK.PointD3(__ret) : null;
			GC.KeepAlive(this);
			return ____retb;
		}

		/// <summary>
		/// Replace the current local origin with a new one.
		/// </summary>
		/// <param name="newOrigin">A new local origin.</param>
		public void SetLocalOrigin(BradaTo.SDK.PointD3 newOrigin)
		{
			var newOrigin_native = newOrigin.instance;
			Djinee.GeoSystem_SetLocalOrigin_PointD3(instance, newOrigin_native);
			GC.KeepAlive(this);
			GC.KeepAlive(newOrigin);
		}

		/// <summary>
		/// Create and return the system to world system transformation matrix.
		/// </summary>
		public void GetSystemToWorld(out BradaTo.SDK.MatrixD44 aimMatrix)
		{
			aimMatrix = MatrixD44.Factory.Get();
			var aimMatrix_native = aimMatrix.instance;
			Djinee.GeoSystem_GetSystemToWorld_MatrixD44(instance, ref aimMatrix_native);
			GC.KeepAlive(this);
			GC.KeepAlive(aimMatrix);
		}

		/// <summary>
		/// Create and return the world system to local system transformation matrix.
		/// </summary>
		public void GetWorldToSystem(out BradaTo.SDK.MatrixD44 aimMatrix)
		{
			aimMatrix = MatrixD44.Factory.Get();
			var aimMatrix_native = aimMatrix.instance;
			Djinee.GeoSystem_GetWorldToSystem_MatrixD44(instance, ref aimMatrix_native);
			GC.KeepAlive(this);
			GC.KeepAlive(aimMatrix);
		}

		public bool IsType_CompProperties()
		{
			var __ret = Djinee.GeoSystem_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return __ret;
		}

		public BradaTo.SDK.CompProperties AsType_CompProperties()
		{
			var __ret = Djinee.GeoSystem_AsType_CompProperties(instance);
			bool found = false;
			var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.CompProperties.Factory.Get(out found, __ret);
			if (found)
				Djinee.CompProperties_Release(__ret);
			GC.KeepAlive(this);
			return ____retb;
		}

		//--- Factory ---
		public class GeoSystemFactory : DjineeFactory<BradaTo.SDK.GeoSystem>
		{
			/// <summary>
			/// Creates an empty coordinate system (no EPSG code and no local origin).
			/// </summary>
			public BradaTo.SDK.GeoSystem GetEmpty()
			{
				var __ret = Djinee.GeoSystem_Factory_GetEmpty();
				bool found = false;
				var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.GeoSystem.Factory.Get(out found, __ret);
				if (found)
					Djinee.GeoSystem_Release(__ret);
				return ____retb;
			}

			/// <summary>
			/// Creates a coordinate system with the specified vertical datum code. Vertical datum code must be either 5701 or 5703.
			/// Identity transformations are used as horizontal transformations. Positions will be use "as is" relative to local origin.
			/// </summary>
			public BradaTo.SDK.GeoSystem Get(BradaTo.SDK.DefaultEPSGCode epsgCode, BradaTo.SDK.PointD3 origin)
			{
				var epsgCode_native = (int)epsgCode;
				var origin_native = origin.instance;
				var __ret = Djinee.GeoSystem_Factory_Get_DefaultEPSGCode_PointD3(epsgCode_native, origin_native);
				bool found = false;
				var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.GeoSystem.Factory.Get(out found, __ret);
				if (found)
					Djinee.GeoSystem_Release(__ret);
				GC.KeepAlive(origin);
				return ____retb;
			}

			/// <summary>
			/// The system is the absolute (global) system either with ellipsoidal or orthometric altitude.
			/// </summary>
			/// <param name="epsgCode">The specific system code. Only codes 4979 and 9707 are valid.</param>
			/// <returns>GeoSystem instance. The origin is always at (0, 0, 0). If the code is not valid an empty system is returned.</returns>
			public BradaTo.SDK.GeoSystem GetAbsolute(BradaTo.SDK.DefaultEPSGCode epsgCode)
			{
				var epsgCode_native = (int)epsgCode;
				var __ret = Djinee.GeoSystem_Factory_GetAbsolute_DefaultEPSGCode(epsgCode_native);
				bool found = false;
				var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.GeoSystem.Factory.Get(out found, __ret);
				if (found)
					Djinee.GeoSystem_Release(__ret);
				return ____retb;
			}

			/// <summary>
			/// Create and return a coordinate system from the EPSG code. The origin is specified as needed.
			/// </summary>
			/// <param name="epsgCode">An identifier for a coordinate reference system.</param>
			/// <param name="origin">A specific origin.</param>
			/// <returns>If the EPSG code is not recognized an empty system is returned.</returns>
			public BradaTo.SDK.GeoSystem Get(int epsgCode, BradaTo.SDK.PointD3 origin)
			{
				var origin_native = origin.instance;
				var __ret = Djinee.GeoSystem_Factory_Get_Int32_PointD3(epsgCode, origin_native);
				bool found = false;
				var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.GeoSystem.Factory.Get(out found, __ret);
				if (found)
					Djinee.GeoSystem_Release(__ret);
				GC.KeepAlive(origin);
				return ____retb;
			}

			/// <summary>
			/// Create and return a coordinate system with 'KorFin Drawing' (EPSG:7701) horizontal and 'Normal Zero' (EPSG:5701) vertical systems.
			/// </summary>
			/// <param name="plansystem">A string from 'PLANSYSTEM' tag. Can be null or empty in which case meridian is used.</param>
			/// <param name="meridian">A value from 'MERIDIAN' tag being a central meridian. Ignored if the previous parameter is not empty.</param>
			/// <param name="origin">The translation of the local origin, as read from the 'ORIGIN' tag.</param>
			/// <returns>If meridian is not a multiple of 15 degrees an empty system is returned (if plansystem parameter is also absent).</returns>
			public BradaTo.SDK.GeoSystem GetFromKorFin(BradaTo.SDK.UString plansystem, double meridian, BradaTo.SDK.PointD3 origin)
			{
				var plansystem_native = plansystem != null ? plansystem.instance : IntPtr.Zero;
				var origin_native = origin.instance;
				var __ret = Djinee.GeoSystem_Factory_GetFromKorFin_UString_Float64_PointD3(plansystem_native, meridian, origin_native);
				bool found = false;
				var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.GeoSystem.Factory.Get(out found, __ret);
				if (found)
					Djinee.GeoSystem_Release(__ret);
				GC.KeepAlive(plansystem);
				GC.KeepAlive(origin);
				return ____retb;
			}

			/// <summary>
			/// Create a copy of the provided geo system.
			/// </summary>
			/// <param name="rhs">The coordinate system to copy.</param>
			/// <returns>The newly created instance.</returns>
			public BradaTo.SDK.GeoSystem Copy(BradaTo.SDK.GeoSystem rhs)
			{
				var rhs_native = rhs != null ? rhs.instance : IntPtr.Zero;
				var __ret = Djinee.GeoSystem_Factory_Copy_GeoSystem(rhs_native);
				bool found = false;
				var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.GeoSystem.Factory.Get(out found, __ret);
				if (found)
					Djinee.GeoSystem_Release(__ret);
				if(rhs != null)
					GC.KeepAlive(rhs);
				return ____retb;
			}

			/// <summary>Creates an instance of managed GeoSystem wrapping a native object given by the specified native handle (pointer).</summary>
			/// <param name="native">Native handle (pointer) of the native instance to be wrapped.</param>
			internal override BradaTo.SDK.GeoSystem CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new BradaTo.SDK.GeoSystem(native);
			}
		}
		//--- Factory ---
		public static GeoSystemFactory Factory
		{
			get
			{
				var instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new GeoSystemFactory();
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
		/// <summary>Creates a managed GeoSystem from a given native handle (pointer).</summary>
		/// <param name="native">Native handle (pointer) of the native instance to be wrapped.</param>
		internal GeoSystem(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		//--- Destructors ---
		~GeoSystem()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.GeoSystem_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		//--- Factory code ---
		static GeoSystemFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
	}
} // namespace BradaTo.SDK
