/*
 * Wraps a native map-image object obtained for an image location through MapGistFactory.Get.
 * Corner points, transparent color settings and alpha are read and written through getter and
 * setter pairs that pass the handle to Djinee entry points. Tile work goes through ResetTiles,
 * TryPrepareSource, TryPrepareTiles and TryCreateTiles, then GetNumTiles with GetTileAt, each Try
 * call reporting success as a bool. IsType and AsType calls expose the same native object as
 * CompProperties or DomainObject.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
    /// <summary>Object that serves map information.</summary>
	public class MapGist
	{
        public PointD2 GetTopLeft()
        {
            // Each corner getter returns a new PointD2 over the returned pointer, or null on zero.
            // Only top-left, bottom-left and top-right have accessors.
            IntPtr result = BradaTo.SDK.Djinee. MapGist_GetTopLeft(instance);
            PointD2 managedResult = IntPtr.Zero == result ? null : new PointD2(result);
            GC.KeepAlive(this);
            return managedResult;
        }

        public void SetTopLeft(PointD2 newTopLeft)
        {
            // newTopLeft is dereferenced for its handle, so null throws here. It is kept alive
            // until native code has read it.
            IntPtr ptrnewTopLeft = ((newTopLeft).instance);
            BradaTo.SDK.Djinee. MapGist_SetTopLeft_PointD2(instance, ptrnewTopLeft);
            GC.KeepAlive(this);
            GC.KeepAlive(newTopLeft);
        }

        public PointD2 GetBottomLeft()
        {
            IntPtr result = BradaTo.SDK.Djinee. MapGist_GetBottomLeft(instance);
            PointD2 managedResult = IntPtr.Zero == result ? null : new PointD2(result);
            GC.KeepAlive(this);
            return managedResult;
        }

        public void SetBottomLeft(PointD2 newBottomLeft)
        {
            // Follows the same pattern as SetTopLeft: the point must not be null and is kept alive
            // across the call.
            IntPtr ptrnewBottomLeft = ((newBottomLeft).instance);
            BradaTo.SDK.Djinee. MapGist_SetBottomLeft_PointD2(instance, ptrnewBottomLeft);
            GC.KeepAlive(this);
            GC.KeepAlive(newBottomLeft);
        }

        public PointD2 GetTopRight()
        {
            IntPtr result = BradaTo.SDK.Djinee. MapGist_GetTopRight(instance);
            PointD2 managedResult = IntPtr.Zero == result ? null : new PointD2(result);
            GC.KeepAlive(this);
            return managedResult;
        }

        public void SetTopRight(PointD2 newTopRight)
        {
            // Follows the same pattern as the other corner setters, for the top-right point.
            IntPtr ptrnewTopRight = ((newTopRight).instance);
            BradaTo.SDK.Djinee. MapGist_SetTopRight_PointD2(instance, ptrnewTopRight);
            GC.KeepAlive(this);
            GC.KeepAlive(newTopRight);
        }

        ///<summary>Use the provided values to switch off filling.</summary>
        ///<returns>True, a transparent color is used, false otherwise.</returns>
        public bool UseTransparentColor()
        {
            // The flag is read from native code on each call. SetUseTransparentColor changes it.
            bool result = BradaTo.SDK.Djinee. MapGist_UseTransparentColor(instance);
            GC.KeepAlive(this);
            return result;
        }

        ///<summary>Sets the transparent color mode.</summary>
        ///<param name = "useColor">True, a transparent color will be used, false otherwise.</param>
        public void SetUseTransparentColor(bool useColor)
        {
            BradaTo.SDK.Djinee. MapGist_SetUseTransparentColor_bool(instance, useColor);
            GC.KeepAlive(this);
        }

        ///<summary>Gets the color that will be marked as transparent.</summary>
        ///<returns>Color that will be marked as transparent from the renderer.</returns>
        public Color4 GetTransparentColor()
        {
            IntPtr result = BradaTo.SDK.Djinee. MapGist_GetTransparentColor(instance);
            // A zero pointer gives null instead of a Color4.
            Color4 managedResult = IntPtr.Zero == result ? null : new Color4(result);
            GC.KeepAlive(this);
            return managedResult;
        }

        ///<summary>Sets the color that will be marked as transparent.</summary>
        ///<param name = "newColor">Color that should be marked as transparent from renderer.</param>
        public void SetTransparentColor(Color4 newColor)
        {
            // newColor must not be null, since its handle is read directly.
            IntPtr ptrnewColor = ((newColor).instance);
            BradaTo.SDK.Djinee. MapGist_SetTransparentColor_Color4(instance, ptrnewColor);
            GC.KeepAlive(this);
            GC.KeepAlive(newColor);
        }

        ///<summary>Gets the relative and absolute uniformity of colors used for the transparent color.</summary>
        ///<returns>Color uniformity in range 0.0..1.0 or (0..255).</returns>
        public double GetTransparentColorTolerance()
        {
            // The double is returned exactly as native code holds it. No conversion between the
            // 0.0..1.0 and 0..255 scales happens here.
            double result = BradaTo.SDK.Djinee. MapGist_GetTransparentColorTolerance(instance);
            GC.KeepAlive(this);
            return result;
        }

        ///<summary>Sets the relative and absolute uniformity of colors used for the transparent color.</summary>
        ///<param name = "newTolerance">Color uniformity in range 0.0..1.0 or (0..255).</param>
        public void SetTransparentColorTolerance(double newTolerance)
        {
            // newTolerance is forwarded unchanged, with no range check on the managed side.
            BradaTo.SDK.Djinee. MapGist_SetTransparentColorTolerance_Float64(instance, newTolerance);
            GC.KeepAlive(this);
        }

        public double GetAlpha()
        {
            // Alpha is read as a plain double, with no clamping on the managed side.
            double result = BradaTo.SDK.Djinee. MapGist_GetAlpha(instance);
            GC.KeepAlive(this);
            return result;
        }

        public void SetAlpha(double newAlpha)
        {
            // newAlpha is forwarded unchanged.
            BradaTo.SDK.Djinee. MapGist_SetAlpha_Float64(instance, newAlpha);
            GC.KeepAlive(this);
        }

        public void ResetTiles()
        {
            BradaTo.SDK.Djinee. MapGist_ResetTiles(instance);
            GC.KeepAlive(this);
        }

        public bool TryPrepareSource()
        {
            // Returns the success flag from native code without any retry or logging.
            bool result = BradaTo.SDK.Djinee. MapGist_TryPrepareSource(instance);
            GC.KeepAlive(this);
            return result;
        }

        ///<summary>Return the count of pixels per 1 unit of the source.</summary>
        public double GetSourceResolution()
        {
            // Returns pixels per source unit. For example, a value of 10 means a span of 5 units
            // covers 50 pixels.
            double result = BradaTo.SDK.Djinee. MapGist_GetSourceResolution(instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool TryLoadGeoReference(out Location aimGeoRefFile)
        {
            // aimGeoRefFile is created empty and its handle given to native code to fill. The
            // caller receives that object even when the call returns false.
            aimGeoRefFile = Location.Factory.Get();
            IntPtr ptraimGeoRefFile = (aimGeoRefFile).instance;
            bool result = BradaTo.SDK.Djinee. MapGist_TryLoadGeoReference_Location(instance, ref ptraimGeoRefFile);
            GC.KeepAlive(this);
            GC.KeepAlive(aimGeoRefFile);
            return result;
        }

        public void GetSourceDimensionInPixel(ref uint aimWidth, ref uint aimHeight)
        {
            uint ptraimWidth = aimWidth;
            uint ptraimHeight = aimHeight;
            // Width and height are copied in, passed by reference and copied back, so any values
            // native code writes replace the caller's.
            BradaTo.SDK.Djinee. MapGist_GetSourceDimensionInPixel_UInt32_UInt32(instance, ref ptraimWidth, ref ptraimHeight);
            GC.KeepAlive(this);
            aimWidth = ptraimWidth;
            aimHeight = ptraimHeight;
        }

        public bool TryPrepareTiles(double targetResolution)
        {
            // targetResolution is forwarded as given.
            bool result = BradaTo.SDK.Djinee. MapGist_TryPrepareTiles_Float64(instance, targetResolution);
            GC.KeepAlive(this);
            return result;
        }

        public bool TryCreateTiles()
        {
            bool result = BradaTo.SDK.Djinee. MapGist_TryCreateTiles(instance);
            GC.KeepAlive(this);
            return result;
        }

        public int GetNumTiles()
        {
            // The count is read from native code on each call.
            int result = BradaTo.SDK.Djinee. MapGist_GetNumTiles(instance);
            GC.KeepAlive(this);
            return result;
        }
		public MapGistTile GetTileAt(int index)
		{
			// A zero pointer gives null before any factory lookup.
			IntPtr result = BradaTo.SDK.Djinee. MapGist_GetTileAt_IndexT(instance, index);
			if (IntPtr.Zero == result)
				return null;
			bool found;
			MapGistTile managedResult = MapGistTile.Factory.Get(out found, result);
			// The extra handle reference is released when an existing tile wrapper is reused.
			if (found)
				BradaTo.SDK.Djinee.MapGistTile_Release(result);
			GC.KeepAlive(this);
			return managedResult;
		}
		public ObjectID GetObjectID()
		{
			IntPtr result = BradaTo.SDK.Djinee. MapGist_GetObjectID(instance);
			// A zero pointer gives null. Otherwise a new ObjectID wraps the pointer directly.
			ObjectID managedResult = IntPtr.Zero == result ? null : new ObjectID(result);
			GC.KeepAlive(this);
			return managedResult;
		}
		public Guid GetGuid()
		{
			IntPtr result = BradaTo.SDK.Djinee. MapGist_GetGuid(instance);
			// Guid is the SDK's handle-backed type, not System.Guid. A zero pointer gives null.
			Guid managedResult = IntPtr.Zero == result ? null : new Guid(result);
			GC.KeepAlive(this);
			return managedResult;
		}
		public bool IsType_CompProperties()
		{
			// Native check for whether this object can be returned as CompProperties.
			bool rresult = BradaTo.SDK.Djinee. MapGist_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return rresult;
		}
		public CompProperties AsType_CompProperties()
		{
			// A zero pointer gives null. Otherwise the wrapper comes from the CompProperties
			// factory, and a duplicate handle is released when found is true.
			IntPtr result = BradaTo.SDK.Djinee. MapGist_AsType_CompProperties(instance);
			if (IntPtr.Zero == result)
				return null;
			bool found;
			CompProperties cresult = CompProperties.Factory.Get(out found, result);
			if (found)
				BradaTo.SDK.Djinee.CompProperties_Release(result);
			GC.KeepAlive(this);
			return cresult;
		}
		public bool IsType_DomainObject()
		{
			bool rresult = BradaTo.SDK.Djinee. MapGist_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return rresult;
		}
		public DomainObject AsType_DomainObject()
		{
			// Same handling as AsType_CompProperties, using the DomainObject factory and release
			// call.
			IntPtr result = BradaTo.SDK.Djinee. MapGist_AsType_DomainObject(instance);
			if (IntPtr.Zero == result)
				return null;
			bool found;
			DomainObject cresult = DomainObject.Factory.Get(out found, result);
			if (found)
				BradaTo.SDK.Djinee.DomainObject_Release(result);
			GC.KeepAlive(this);
			return cresult;
		}

		/// <summary>
		/// Native handle owned by this wrapper; the constructor asserts it is non-zero.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		internal MapGist(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		~MapGist()
		{
			// Zeroing instance after the release makes any repeated run of this body skip a second
			// release.
			if (IntPtr.Zero != instance)
			{
				BradaTo.SDK.Djinee. MapGist_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		private static MapGistFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static MapGistFactory Factory
		{
			get
			{
				// Uses the same lazy creation as the other wrappers: an unlocked read, then a
				// locked second check on first use.
				var result = factoryInstance;
				if (null == result)
				{
					locker.EnterWriteLock();
					if (null == factoryInstance)
					{
						factoryInstance = new MapGistFactory();
					}
					result = factoryInstance;
					locker.ExitWriteLock();
				}
				return result;
			}
		}
		public class MapGistFactory : DjineeFactory<MapGist>
		{
			public MapGist Get(Location imageLocation)
			{
				// imageLocation is dereferenced for its handle directly, so null throws. A zero
				// pointer from native code gives null.
				IntPtr ptrimageLocation = ((imageLocation).instance);
				IntPtr result = BradaTo.SDK.Djinee. MapGist_Factory_Get_Location(ptrimageLocation);
				if (IntPtr.Zero == result)
					return null;
				bool found;
				MapGist managedResult = MapGist.Factory.Get(out found, result);
				// When found is true, the returned handle duplicates one an existing wrapper
				// holds, so this extra reference is released.
				if (found)
					BradaTo.SDK.Djinee.MapGist_Release(result);
				GC.KeepAlive(imageLocation);
				return managedResult;
			}


	        internal override MapGist CreateManaged(IntPtr native)
	        {
				ILog.Assert(IntPtr.Zero != native);
		        return new MapGist(native);
	        }
		}
	}
}
