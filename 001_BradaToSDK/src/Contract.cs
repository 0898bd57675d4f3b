/*
 * Wraps a native contract handle so managed code can read the description of a job and report back
 * on it. Each getter passes the stored handle to a Djinee entry point. It then either wraps a
 * returned pointer in a new managed object or copies plain values back into ref parameters.
 * Multi-value getters first take empty String, Location, Polygon2D, BBox2D, Guid or Color4 objects
 * from their factories and hand their handles to native code, which fills them in place. Source
 * lists are read by pairing a GetNum...Sources count with the matching Get...SourceAt call.
 * Progress, success and failure go back through the Send methods.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
namespace BradaTo.SDK
{
	/// <summary>
	/// Holds one native handle in instance. Every public method passes that handle on, and the
	/// finalizer releases it.
	/// </summary>
	public class Contract
	{
		public UString GetName()
		{
			IntPtr result = BradaTo.SDK.Djinee. Contract_GetName(instance);
			// A zero pointer becomes null. Any other pointer is wrapped in a new UString directly,
			// without going through a factory lookup.
			UString managedResult = IntPtr.Zero == result ? null : new UString(result);
			// KeepAlive keeps this wrapper reachable until the native call has returned, so the
			// finalizer cannot release instance while native code is still using it.
			GC.KeepAlive(this);
			return managedResult;
		}
		public String GetResID()
		{
			IntPtr result = BradaTo.SDK.Djinee. Contract_GetResID(instance);
			// String here is the SDK's own handle-backed String type with a Factory and an
			// instance field, not System.String. A zero pointer gives null.
			String managedResult = IntPtr.Zero == result ? null : new String(result);
			GC.KeepAlive(this);
			return managedResult;
		}
		public Location GetResourceFile()
		{
			IntPtr result = BradaTo.SDK.Djinee. Contract_GetResourceFile(instance);
			Location managedResult = IntPtr.Zero == result ? null : new Location(result);
			GC.KeepAlive(this);
			return managedResult;
		}

        //target projection or current view

		public void GetSourceProjection(out String aimPlanSystem, ref double aimMeridian, out String aimNTv2)
		{
			// The out strings are created empty before the call so their handles can be handed to
			// native code to fill. The objects the caller receives are the ones created here.
			aimPlanSystem = String.Factory.Get();
			IntPtr ptraimPlanSystem = (aimPlanSystem).instance;
			// The meridian goes through a local copy so native code can read the caller's value
			// and write a new one. That new value is copied back after the call.
			double ptraimMeridian = aimMeridian;
			aimNTv2 = String.Factory.Get();
			IntPtr ptraimNTv2 = (aimNTv2).instance;
			BradaTo.SDK.Djinee. Contract_GetSourceProjection_String_Float64_String(instance, ref ptraimPlanSystem, ref ptraimMeridian, ref ptraimNTv2);
			GC.KeepAlive(this);
			// The out objects are kept alive past the call so their handles cannot be released
			// while native code writes into them.
			GC.KeepAlive(aimPlanSystem);
			aimMeridian = ptraimMeridian;
			GC.KeepAlive(aimNTv2);
		}

        //target projection or new view
		public void GetTargetProjection(out String aimPlanSystem, ref double aimMeridian, out String aimNTv2)
		{
			// Uses the same sequence as GetSourceProjection: empty strings are filled through
			// their handles and the meridian is copied in and back out.
			aimPlanSystem = String.Factory.Get();
			IntPtr ptraimPlanSystem = (aimPlanSystem).instance;
			double ptraimMeridian = aimMeridian;
			aimNTv2 = String.Factory.Get();
			IntPtr ptraimNTv2 = (aimNTv2).instance;
			BradaTo.SDK.Djinee. Contract_GetTargetProjection_String_Float64_String(instance, ref ptraimPlanSystem, ref ptraimMeridian, ref ptraimNTv2);
			GC.KeepAlive(this);
			GC.KeepAlive(aimPlanSystem);
			aimMeridian = ptraimMeridian;
			GC.KeepAlive(aimNTv2);
		}
		public PointD2 GetOrigin()
		{
			IntPtr result = BradaTo.SDK.Djinee. Contract_GetOrigin(instance);
			// Returns a new PointD2 over the returned pointer, or null when native code gives
			// zero.
			PointD2 managedResult = IntPtr.Zero == result ? null : new PointD2(result);
			GC.KeepAlive(this);
			return managedResult;
		}
		/// <summary>
		/// The exclude flag travels both ways: the caller's value goes in, and whatever native code
		/// leaves in it is copied back. The polygon and box start empty from their factories and
		/// are filled through their handles.
		/// </summary>
		public void GetBorder(ref bool aimExcludeIntersectedSectors, out Polygon2D aimPolygon, out BBox2D aimRect)
		{
			bool ptraimExcludeIntersectedSectors = aimExcludeIntersectedSectors;
			aimPolygon = Polygon2D.Factory.Get();
			IntPtr ptraimPolygon = (aimPolygon).instance;
			aimRect = BBox2D.Factory.Get();
			IntPtr ptraimRect = (aimRect).instance;
			BradaTo.SDK.Djinee. Contract_GetBorder_bool_Polygon2D_BBox2D(instance, ref ptraimExcludeIntersectedSectors, ref ptraimPolygon, ref ptraimRect);
			GC.KeepAlive(this);
			aimExcludeIntersectedSectors = ptraimExcludeIntersectedSectors;
			GC.KeepAlive(aimPolygon);
			GC.KeepAlive(aimRect);
		}
		/// <summary>
		/// All six values are copied into locals, passed by reference and copied back in the same
		/// order. The caller's inputs reach native code and its outputs replace them.
		/// </summary>
		public void GetQuality(ref double aimCellx, ref double aimCelly, ref double aimSectorX, ref double aimSectorY, ref double aimResolutionX, ref double aimResolutionY)
		{
			double ptraimCellx = aimCellx;
			double ptraimCelly = aimCelly;
			double ptraimSectorX = aimSectorX;
			double ptraimSectorY = aimSectorY;
			double ptraimResolutionX = aimResolutionX;
			double ptraimResolutionY = aimResolutionY;
			BradaTo.SDK.Djinee. Contract_GetQuality_Float64_Float64_Float64_Float64_Float64_Float64(instance, ref ptraimCellx, ref ptraimCelly, ref ptraimSectorX, ref ptraimSectorY, ref ptraimResolutionX, ref ptraimResolutionY);
			GC.KeepAlive(this);
			aimCellx = ptraimCellx;
			aimCelly = ptraimCelly;
			aimSectorX = ptraimSectorX;
			aimSectorY = ptraimSectorY;
			aimResolutionX = ptraimResolutionX;
			aimResolutionY = ptraimResolutionY;
		}
		public Location GetEnvironmentRuleDefinitionFile()
		{
			IntPtr result = BradaTo.SDK.Djinee. Contract_GetEnvironmentRuleDefinitionFile(instance);
			Location managedResult = IntPtr.Zero == result ? null : new Location(result);
			GC.KeepAlive(this);
			return managedResult;
		}
		public int GetNumEnvironmentSources()
		{
			// The count comes straight from native code, with no caching on the managed side.
			int result = BradaTo.SDK.Djinee. Contract_GetNumEnvironmentSources(instance);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// Four out objects are created empty and filled through their handles, while index is
		/// passed by value. Guid is the SDK's handle-backed type from Guid.Factory, not
		/// System.Guid.
		/// </summary>
		public void GetEnvironmentSourceAt(out String aimPlanSystem, ref double aimMeridian, out String aimNTv2, out Location aimFile, out Guid aimRuleRoot, int index)
		{
			aimPlanSystem = String.Factory.Get();
			IntPtr ptraimPlanSystem = (aimPlanSystem).instance;
			double ptraimMeridian = aimMeridian;
			aimNTv2 = String.Factory.Get();
			IntPtr ptraimNTv2 = (aimNTv2).instance;
			aimFile = Location.Factory.Get();
			IntPtr ptraimFile = (aimFile).instance;
			aimRuleRoot = Guid.Factory.Get();
			IntPtr ptraimRuleRoot = (aimRuleRoot).instance;
			BradaTo.SDK.Djinee. Contract_GetEnvironmentSourceAt_String_Float64_String_Location_Guid_IndexT(instance, ref ptraimPlanSystem, ref ptraimMeridian, ref ptraimNTv2, ref ptraimFile, ref ptraimRuleRoot, index);
			GC.KeepAlive(this);
			GC.KeepAlive(aimPlanSystem);
			aimMeridian = ptraimMeridian;
			GC.KeepAlive(aimNTv2);
			GC.KeepAlive(aimFile);
			GC.KeepAlive(aimRuleRoot);
		}
		public Color4 GetImageDefaultColor()
		{
			IntPtr result = BradaTo.SDK.Djinee. Contract_GetImageDefaultColor(instance);
			// A zero pointer gives null instead of a Color4.
			Color4 managedResult = IntPtr.Zero == result ? null : new Color4(result);
			GC.KeepAlive(this);
			return managedResult;
		}
		public int GetNumImagesSources()
		{
			int result = BradaTo.SDK.Djinee. Contract_GetNumImagesSources(instance);
			GC.KeepAlive(this);
			return result;
		}

        /// <summary>
        /// Gets call to the image rasterization.
        /// </summary>
        /// <param name = "aimPlanSystem">target projection or current view </param>
        /// <param name = "aimMeridian">target projection or current view </param>
        /// <param name = "aimImageFile">local image (rarely used)</param>
        /// <param name = "aimGeoRefFile">local image (rarely used)</param>
        /// <param name = "aimHasTransparentColor">Has a defined transparent color, e.g. for SVG images.</param>
        /// <param name = "aimColorTolerance">Difference of the RGB values relative to 255 of the colors to the target color </param>
        /// <param name = "index">By default 0</param>
		public void GetImageSourceAt(out String aimPlanSystem, ref double aimMeridian, out String aimNTv2, out Location aimImageFile, out Location aimGeoRefFile, ref double aimAlpha, ref bool aimHasTransparentColor, out Color4 aimTransparentColor, ref byte aimColorTolerance, int index)
		{
			// Mixes three kinds of parameter. Out objects (both strings, both files and the
			// transparent color) are created empty and filled through their handles. Ref values
			// (meridian, alpha, transparency flag and tolerance) are copied in and copied back.
			// Index is passed by value.
			aimPlanSystem = String.Factory.Get();
			IntPtr ptraimPlanSystem = (aimPlanSystem).instance;
			double ptraimMeridian = aimMeridian;
			aimNTv2 = String.Factory.Get();
			IntPtr ptraimNTv2 = (aimNTv2).instance;
			aimImageFile = Location.Factory.Get();
			IntPtr ptraimImageFile = (aimImageFile).instance;
			aimGeoRefFile = Location.Factory.Get();
			IntPtr ptraimGeoRefFile = (aimGeoRefFile).instance;
			double ptraimAlpha = aimAlpha;
			bool ptraimHasTransparentColor = aimHasTransparentColor;
			aimTransparentColor = Color4.Factory.Get();
			IntPtr ptraimTransparentColor = (aimTransparentColor).instance;
			// The tolerance travels as a byte, so whatever native code writes back is limited to
			// 0..255.
			byte ptraimColorTolerance = aimColorTolerance;
			BradaTo.SDK.Djinee. Contract_GetImageSourceAt_String_Float64_String_Location_Location_Float64_bool_Color4_UByte_IndexT(instance, ref ptraimPlanSystem, ref ptraimMeridian, ref ptraimNTv2, ref ptraimImageFile, ref ptraimGeoRefFile, ref ptraimAlpha, ref ptraimHasTransparentColor, ref ptraimTransparentColor, ref ptraimColorTolerance, index);
			GC.KeepAlive(this);
			GC.KeepAlive(aimPlanSystem);
			aimMeridian = ptraimMeridian;
			GC.KeepAlive(aimNTv2);
			GC.KeepAlive(aimImageFile);
			GC.KeepAlive(aimGeoRefFile);
			aimAlpha = ptraimAlpha;
			aimHasTransparentColor = ptraimHasTransparentColor;
			GC.KeepAlive(aimTransparentColor);
			aimColorTolerance = ptraimColorTolerance;
		}
		public int GetNumPointSources()
		{
			int result = BradaTo.SDK.Djinee. Contract_GetNumPointSources(instance);
			GC.KeepAlive(this);
			return result;
		}

        ///<summary>
        ///If file.exists() is true
        ///just ignore everything else and read from this file.
        ///
        ///Otherwise pay attention to chapters
        ///SourceFiels
        ///CoordinateSystem
        ///</summary>
		public void GetPointSourceAt(out String aimPlanSystem, ref double aimMeridian, out String aimNTv2, out Location aimFile, int index)
		{
			// Follows the same pattern as the other source getters: the two strings and the file
			// are filled through their handles, and the meridian is copied back.
			aimPlanSystem = String.Factory.Get();
			IntPtr ptraimPlanSystem = (aimPlanSystem).instance;
			double ptraimMeridian = aimMeridian;
			aimNTv2 = String.Factory.Get();
			IntPtr ptraimNTv2 = (aimNTv2).instance;
			aimFile = Location.Factory.Get();
			IntPtr ptraimFile = (aimFile).instance;
			BradaTo.SDK.Djinee. Contract_GetPointSourceAt_String_Float64_String_Location_IndexT(instance, ref ptraimPlanSystem, ref ptraimMeridian, ref ptraimNTv2, ref ptraimFile, index);
			GC.KeepAlive(this);
			GC.KeepAlive(aimPlanSystem);
			aimMeridian = ptraimMeridian;
			GC.KeepAlive(aimNTv2);
			GC.KeepAlive(aimFile);
		}
		public int GetNumBuildingSources()
		{
			int result = BradaTo.SDK.Djinee. Contract_GetNumBuildingSources(instance);
			GC.KeepAlive(this);
			return result;
		}

        ///<summary>
        ///If file.exists() is true
        ///just ignore everything else and read from this file.
        ///
        ///Otherwise pay attention to chapters
        ///SourceFiels
        ///CoordinateSystem
        ///</summary>
		public void GetBuildingSourceAt(out String aimPlanSystem, ref double aimMeridian, out String aimNTv2, out Location aimFile, int index)
		{
			// Has the same parameter handling as GetPointSourceAt, but reads from the building
			// source list.
			aimPlanSystem = String.Factory.Get();
			IntPtr ptraimPlanSystem = (aimPlanSystem).instance;
			double ptraimMeridian = aimMeridian;
			aimNTv2 = String.Factory.Get();
			IntPtr ptraimNTv2 = (aimNTv2).instance;
			aimFile = Location.Factory.Get();
			IntPtr ptraimFile = (aimFile).instance;
			BradaTo.SDK.Djinee. Contract_GetBuildingSourceAt_String_Float64_String_Location_IndexT(instance, ref ptraimPlanSystem, ref ptraimMeridian, ref ptraimNTv2, ref ptraimFile, index);
			GC.KeepAlive(this);
			GC.KeepAlive(aimPlanSystem);
			aimMeridian = ptraimMeridian;
			GC.KeepAlive(aimNTv2);
			GC.KeepAlive(aimFile);
		}

		public void SendProgress(int min, int max, int current)
		{
			// min, max and current are forwarded exactly as given. No range check is made on the
			// managed side.
			BradaTo.SDK.Djinee. Contract_SendProgress_Int32_Int32_Int32(instance, min, max, current);
			GC.KeepAlive(this);
		}
		public void SendHandled()
		{
			// Takes no arguments beyond the handle. All outcome detail is left to native code.
			BradaTo.SDK.Djinee. Contract_SendHandled(instance);
			GC.KeepAlive(this);
		}
		public void SendFailed(UString reason)
		{
			// reason is dereferenced for its handle directly, so a null reason throws before
			// native code is reached.
			IntPtr ptrreason = ((reason).instance);
			BradaTo.SDK.Djinee. Contract_SendFailed_UString(instance, ptrreason);
			GC.KeepAlive(this);
			GC.KeepAlive(reason);
		}

		/// <summary>
		/// Native handle owned by this wrapper. It is set once in the constructor and is zero again
		/// only after the finalizer has released it.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		internal Contract(IntPtr native)
		{
			// The assert rejects a zero handle, since every method passes instance straight to
			// native code.
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		~Contract()
		{
			// Zeroing instance after the release makes any repeated run of this body skip a second
			// release.
			if (IntPtr.Zero != instance)
			{
				BradaTo.SDK.Djinee. Contract_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		private static ContractFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static ContractFactory Factory
		{
			get
			{
				// The field is first read without the lock. Only when it is null is the write lock
				// taken and the field checked again, so threads racing on first use all get the
				// same factory.
				var result = factoryInstance;
				if (null == result)
				{
					locker.EnterWriteLock();
					if (null == factoryInstance)
					{
						factoryInstance = new ContractFactory();
					}
					result = factoryInstance;
					locker.ExitWriteLock();
				}
				return result;
			}
		}
		/// <summary>
		/// Supplies the Contract constructor to the DjineeFactory base through CreateManaged.
		/// </summary>
		public class ContractFactory : DjineeFactory<Contract>
		{

	        internal override Contract CreateManaged(IntPtr native)
	        {
				ILog.Assert(IntPtr.Zero != native);
		        return new Contract(native);
	        }
		}
	}
}
