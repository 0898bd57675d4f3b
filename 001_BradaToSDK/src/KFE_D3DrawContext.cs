/*
 * Wraps a native 3D draw-context handle and forwards each public method, with `this.instance` and
 * its arguments, to a matching Djinee native function. After each call it uses `GC.KeepAlive` so
 * the finalizer cannot release the handle while the call runs. The getters that return other
 * wrappers share one pattern: a zero handle becomes null; otherwise the target type's factory
 * resolves the handle, and when it reports found, the surplus native reference is released. Scene
 * drawing is exposed as BeginSceneDraw, DefineShadowScene or DefineScene, and EndSceneDraw. This
 * wrapper keeps no state between these calls and checks no order among them.
 */
namespace BradaTo.SDK
{
	public class KFE_D3DrawContext
	{
		public class KFE_D3DrawContextFactory : DjineeFactory<KFE_D3DrawContext>
		{
			/// <summary>
			/// Builds the managed wrapper for a native handle; the assert requires the handle to be
			/// non-zero.
			/// </summary>
			internal override KFE_D3DrawContext CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				
				return new KFE_D3DrawContext(native);
			}
		}

		public BradaTo.SDK.KFE_Primitive2DHandler GetPrimitive2DHandler()
		{
			System.IntPtr native_result = Djinee.KFE_D3DrawContext_GetPrimitive2DHandler(this.instance);

			// A zero handle is returned to the caller as null, so no wrapper is built around
			// IntPtr.Zero.
			if(System.IntPtr.Zero == native_result)
			{
				return null;
			}
			
			var found = false;
			// Example: if two calls return the same handle H, the first may create a wrapper that
			// keeps H's reference, and the second, with found true, releases its extra reference
			// so H is held once.
			var result = BradaTo.SDK.KFE_Primitive2DHandler.Factory.Get(out found, native_result);
			if(found)
			{
				Djinee.KFE_Primitive2DHandler_Release(native_result);
			}
			// KeepAlive comes after the native call so this wrapper stays reachable, and its
			// finalizer cannot release instance, until the handle has been used.
			System.GC.KeepAlive(this);
			
			return result;
		}

		/// <summary>
		/// Same zero-to-null and found/release handling as GetPrimitive2DHandler, using the client
		/// handler's factory and its own Release function.
		/// </summary>
		public BradaTo.SDK.KFE_Primitive2DClientHandler GetPrimitive2DClientHandler()
		{
			System.IntPtr native_result = Djinee.KFE_D3DrawContext_GetPrimitive2DClientHandler(this.instance);

			if(System.IntPtr.Zero == native_result)
			{
				return null;
			}
			
			var found = false;
			var result = BradaTo.SDK.KFE_Primitive2DClientHandler.Factory.Get(out found, native_result);
			if(found)
			{
				Djinee.KFE_Primitive2DClientHandler_Release(native_result);
			}
			System.GC.KeepAlive(this);
			
			return result;
		}

		/// <summary>
		/// Same pattern again for the 3D handler type.
		/// </summary>
		public BradaTo.SDK.KFE_Primitive3DHandler GetPrimitive3DHandler()
		{
			System.IntPtr native_result = Djinee.KFE_D3DrawContext_GetPrimitive3DHandler(this.instance);

			if(System.IntPtr.Zero == native_result)
			{
				return null;
			}
			
			var found = false;
			var result = BradaTo.SDK.KFE_Primitive3DHandler.Factory.Get(out found, native_result);
			if(found)
			{
				Djinee.KFE_Primitive3DHandler_Release(native_result);
			}
			System.GC.KeepAlive(this);
			
			return result;
		}

		public void DrawText(int layer, BradaTo.SDK.UString text, System.IntPtr textToWorld, System.IntPtr foregroundColor, int matFlags)
		{
			// text is dereferenced without a null check, so a null text throws
			// NullReferenceException before any native call; textToWorld and foregroundColor are
			// raw pointers passed through unchanged.
			System.IntPtr native_text = text.instance;
			Djinee.KFE_D3DrawContext_DrawText_Int32_UString_KFE_Matrix44_KFE_Color4_Int32(this.instance, layer, native_text, textToWorld, foregroundColor, matFlags);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(text);
		}

		/// <summary>
		/// Overload that also passes a backgroundColor pointer; otherwise identical to the other
		/// DrawText, including keeping text reachable until the native call returns.
		/// </summary>
		public void DrawText(int layer, BradaTo.SDK.UString text, System.IntPtr textToWorld, System.IntPtr foregroundColor, System.IntPtr backgroundColor, int matFlags)
		{
			System.IntPtr native_text = text.instance;
			Djinee.KFE_D3DrawContext_DrawText_Int32_UString_KFE_Matrix44_KFE_Color4_KFE_Color4_Int32(this.instance, layer, native_text, textToWorld, foregroundColor, backgroundColor, matFlags);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(text);
		}

		public void SetCameraViewTForm(System.IntPtr worldToView)
		{
			// worldToView is a raw pointer handed to native code as is; nothing here checks that
			// it is non-zero or copies what it points to.
			Djinee.KFE_D3DrawContext_SetCameraViewTForm_KFE_Matrix44(this.instance, worldToView);
			System.GC.KeepAlive(this);
		}

		public void SetCameraProjectionPerspective(System.IntPtr viewToProjection)
		{
			Djinee.KFE_D3DrawContext_SetCameraProjectionPerspective_KFE_Matrix44(this.instance, viewToProjection);
			System.GC.KeepAlive(this);
		}

		public void SetCameraProjectionOrtho(BradaTo.SDK.PointD2 min, BradaTo.SDK.PointD2 max)
		{
			// min and max are read through .instance without null checks, and both wrappers are
			// kept reachable until the native call has returned.
			System.IntPtr native_min = min.instance;
			System.IntPtr native_max = max.instance;
			Djinee.KFE_D3DrawContext_SetCameraProjectionOrtho_PointD2_PointD2(this.instance, native_min, native_max);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(min);
			System.GC.KeepAlive(max);
		}

		public void SetSunLightDirectionByCompass(double azimuthDegree, double elevationDegree)
		{
			// Both angles are doubles in degrees, passed unchanged; no range check or wrapping
			// happens here, so an azimuth of 400 reaches native code as 400.
			Djinee.KFE_D3DrawContext_SetSunLightDirectionByCompass_Float64_Float64(this.instance, azimuthDegree, elevationDegree);
			System.GC.KeepAlive(this);
		}

		public void SetShadowsEnabled(bool enabled)
		{
			Djinee.KFE_D3DrawContext_SetShadowsEnabled_bool(this.instance, enabled);
			System.GC.KeepAlive(this);
		}

		public void SetAtmosphericSightEnabled(bool enabled)
		{
			Djinee.KFE_D3DrawContext_SetAtmosphericSightEnabled_bool(this.instance, enabled);
			System.GC.KeepAlive(this);
		}

		public void SetAtmosphericSightDistance(double distanceInMeters)
		{
			Djinee.KFE_D3DrawContext_SetAtmosphericSightDistance_Float64(this.instance, distanceInMeters);
			System.GC.KeepAlive(this);
		}

		public void SetBackgroundColor(System.IntPtr backgroundColor)
		{
			Djinee.KFE_D3DrawContext_SetBackgroundColor_KFE_Color4(this.instance, backgroundColor);
			System.GC.KeepAlive(this);
		}

		public void SetLineWidth(double width)
		{
			Djinee.KFE_D3DrawContext_SetLineWidth_Float64(this.instance, width);
			System.GC.KeepAlive(this);
		}

		public void SetDrawMode(BradaTo.SDK.KFE_DrawMode drawMode)
		{
			// The enum is passed as its underlying int value, so native code receives the raw
			// numeric member.
			var native_drawMode = (int)(drawMode);
			Djinee.KFE_D3DrawContext_SetDrawMode_KFE_DrawMode(this.instance, native_drawMode);
			System.GC.KeepAlive(this);
		}

		public void BeginSceneDraw()
		{
			Djinee.KFE_D3DrawContext_BeginSceneDraw(this.instance);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns a scene wrapper with the same zero-to-null and found/release handling as the
		/// handler getters.
		/// </summary>
		public BradaTo.SDK.KFE_D3DrawScene DefineShadowScene()
		{
			System.IntPtr native_result = Djinee.KFE_D3DrawContext_DefineShadowScene(this.instance);

			if(System.IntPtr.Zero == native_result)
			{
				return null;
			}
			
			var found = false;
			var result = BradaTo.SDK.KFE_D3DrawScene.Factory.Get(out found, native_result);
			if(found)
			{
				Djinee.KFE_D3DrawScene_Release(native_result);
			}
			System.GC.KeepAlive(this);
			
			return result;
		}

		public BradaTo.SDK.KFE_D3DrawScene DefineScene()
		{
			System.IntPtr native_result = Djinee.KFE_D3DrawContext_DefineScene(this.instance);

			if(System.IntPtr.Zero == native_result)
			{
				return null;
			}
			
			var found = false;
			var result = BradaTo.SDK.KFE_D3DrawScene.Factory.Get(out found, native_result);
			if(found)
			{
				Djinee.KFE_D3DrawScene_Release(native_result);
			}
			System.GC.KeepAlive(this);
			
			return result;
		}

		public void EndSceneDraw()
		{
			Djinee.KFE_D3DrawContext_EndSceneDraw(this.instance);
			System.GC.KeepAlive(this);
		}



		/// <summary>
		/// Lazily creates the single factory with double-checked locking: the unlocked read serves
		/// the common case, and the recheck under the write lock stops two threads that both saw
		/// null from each creating one.
		/// </summary>
		public static BradaTo.SDK.KFE_D3DrawContext.KFE_D3DrawContextFactory Factory
		{
			get
			{
				var tempFactory = factoryInstance;
				if(tempFactory == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new BradaTo.SDK.KFE_D3DrawContext.KFE_D3DrawContextFactory();
					}
					tempFactory = factoryInstance;
					locker.ExitWriteLock();
				}
				return tempFactory;
			}
		}
		
		/// <summary>
		/// Native handle owned by this wrapper; set by the constructor and zeroed by the finalizer
		/// after release.
		/// </summary>
		internal System.IntPtr instance = System.IntPtr.Zero;
		
		internal KFE_D3DrawContext(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		
		/// <summary>
		/// Releases the native reference held by this wrapper; the zero check skips release when no
		/// handle is held, and zeroing afterwards marks it as released.
		/// </summary>
		~KFE_D3DrawContext()
		{
			if(System.IntPtr.Zero != this.instance)
			{
				Djinee.KFE_D3DrawContext_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		
		/// <summary>
		/// Shared by every instance of the class; locker guards only the creation of
		/// factoryInstance in Factory.
		/// </summary>
		private static BradaTo.SDK.KFE_D3DrawContext.KFE_D3DrawContextFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
