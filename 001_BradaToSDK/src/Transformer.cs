using System;

namespace BradaTo.SDK
{
	/// <summary>
	/// A transformer that transforms from a geo reference system to coordinate reference system{%0d}A transformer.{%0d}CRS is short for coordinate reference system.
	/// </summary>
	public class Transformer
	{
		/// <returns>
		/// The name of this transformer.
		/// </returns>
		public UString GetName()
		{
			// Returns null when the native side gives no name.
			IntPtr native = Djinee.Transformer_GetName(instance);   
			UString ret_val = native != IntPtr.Zero ? new UString(native) : null;
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <param name="aimMatrix">
		/// The optional aim matrix.
		/// </param>
		public bool TryGetMatrix44_SourceToTarget(out MatrixD44 aimMatrix)
		{
			// A new matrix is always created and passed in, so aimMatrix is non-null even when the
			// call returns false; read it only on true.
			aimMatrix = MatrixD44.Factory.Get();
			IntPtr aimMatrix_TMP = aimMatrix.instance;   
			bool ret_val = Djinee.Transformer_TryGetMatrix44_SourceToTarget_MatrixD44(instance, ref aimMatrix_TMP);   
			GC.KeepAlive(this);
			GC.KeepAlive(aimMatrix);
			return ret_val;
		}

		/// <param name="aimMatrix">
		/// The optional aim matrix.
		/// </param>
		public bool TryGetMatrix44_TargetToSource(out MatrixD44 aimMatrix)
		{
			aimMatrix = MatrixD44.Factory.Get();
			IntPtr aimMatrix_TMP = aimMatrix.instance;   
			bool ret_val = Djinee.Transformer_TryGetMatrix44_TargetToSource_MatrixD44(instance, ref aimMatrix_TMP);   
			GC.KeepAlive(this);
			GC.KeepAlive(aimMatrix);
			return ret_val;
		}

		/// <param name="point">
		/// The modified 2D point.
		/// </param>
		public void TransformPoint2D(out PointD2 point)
		{
			// The out parameter receives a new point from the factory, so the caller cannot pass
			// in a point of its own; the transform acts on that fresh point.
			point = PointD2.Factory.Get();
			IntPtr point_TMP = point.instance;   
			Djinee.Transformer_TransformPoint2D_PointD2(instance, ref point_TMP);   
			GC.KeepAlive(this);
			GC.KeepAlive(point);
		}

		/// <param name="point">
		/// The modified 3D point.
		/// </param>
		public void TransformPoint3D(out PointD3 point)
		{
			// Same as the 2D variant: the transform acts on a newly created point.
			point = PointD3.Factory.Get();
			IntPtr point_TMP = point.instance;   
			Djinee.Transformer_TransformPoint3D_PointD3(instance, ref point_TMP);   
			GC.KeepAlive(this);
			GC.KeepAlive(point);
		}

		/// <param name="xValues">
		/// An array of x coordinates of the points to transform. After this call this array
		/// contains the new x coordinates.
		/// </param>
		/// <param name="yValues">
		/// An array of y coordinates of the points to transform. After this call this array
		/// contains the new y coordinates.
		/// </param>
		/// <param name="zValues">
		/// An array of z coordinates of the points to transform. After this call this array
		/// contains the new z coordinates.
		/// </param>
		/// <param name="numPoints">
		/// The number of points to transform.
		/// </param>
		public void TransformFloats(IntPtr xValues, IntPtr yValues, IntPtr zValues, int numPoints)
		{
			// The three buffers must each hold at least numPoints doubles; they are native memory
			// written in place, and no bounds are checked here.
			IntPtr xValues_TMP = xValues;   
			IntPtr yValues_TMP = yValues;   
			IntPtr zValues_TMP = zValues;   
			// numPoints is passed as a size, so a negative value would become a very large count
			// on the native side.
			int numPoints_TMP = (int) numPoints;   
			Djinee.Transformer_TransformFloats_Float64_Float64_Float64_SizeT(instance, xValues_TMP, yValues_TMP, zValues_TMP, numPoints_TMP);   
			GC.KeepAlive(this);
		}

		public bool IsType_Transformer()
		{
			bool ret_val = Djinee.Transformer_IsType_Transformer(instance);   
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <summary>
		/// Cast this to a Transformer
		/// </summary>
		public Transformer AsType_Transformer()
		{
			// The cast is done natively; a zero pointer means this transformer is not of that
			// type, and null is returned.
			IntPtr native = Djinee.Transformer_AsType_Transformer(instance);   
			Transformer ret_val;
			if(IntPtr.Zero == native)
			{
				ret_val = null;
			}
			else
			{
				bool found = false;
				// Wrappers are shared per native pointer, so the same object may come back from
				// earlier calls; the extra reference is released only when a new wrapper was made.
				ret_val = Transformer.Factory.Get(out found, native);
				if(found)
				{
					Djinee.Transformer_Release(native);
				}
			}
			GC.KeepAlive(this);
			return ret_val;
		}

		public bool IsType_MatrixD44Transformer()
		{
			bool ret_val = Djinee.Transformer_IsType_MatrixD44Transformer(instance);   
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <summary>
		/// Cast this to a MatrixD44Transformer
		/// </summary>
		public MatrixD44Transformer AsType_MatrixD44Transformer()
		{
			// Returns null when the native object is not a MatrixD44Transformer; check
			// IsType_MatrixD44Transformer first to avoid a null result.
			IntPtr native = Djinee.Transformer_AsType_MatrixD44Transformer(instance);   
			MatrixD44Transformer ret_val;
			if(IntPtr.Zero == native)
			{
				ret_val = null;
			}
			else
			{
				bool found = false;
				ret_val = MatrixD44Transformer.Factory.Get(out found, native);
				if(found)
				{
					Djinee.MatrixD44Transformer_Release(native);
				}
			}
			GC.KeepAlive(this);
			return ret_val;
		}

		public bool IsType_EventTransformer()
		{
			bool ret_val = Djinee.Transformer_IsType_EventTransformer(instance);   
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <summary>
		/// Cast this to a EventTransformer
		/// </summary>
		public EventTransformer AsType_EventTransformer()
		{
			// Returns null when the native object is not an EventTransformer.
			IntPtr native = Djinee.Transformer_AsType_EventTransformer(instance);   
			EventTransformer ret_val;
			if(IntPtr.Zero == native)
			{
				ret_val = null;
			}
			else
			{
				bool found = false;
				ret_val = EventTransformer.Factory.Get(out found, native);
				if(found)
				{
					Djinee.EventTransformer_Release(native);
				}
			}
			GC.KeepAlive(this);
			return ret_val;
		}

		public static TransformerFactory Factory
		{
			get
			{
				TransformerFactory ret_val = factoryInstance;
				if(null == ret_val)
				{
					locker.EnterWriteLock();
					if(null == factoryInstance) 
					{
						factoryInstance = new TransformerFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		/// <summary>
		/// Creates transformers from translations or origins; each Get method returns null when the
		/// native side returns a zero pointer.
		/// </summary>
		public class TransformerFactory : DjineeFactory<Transformer>
		{
			/// <summary>
			/// Get a Transformer that translates the target geometry.
			/// </summary>
			public Transformer Get_Add(VectorD3 translation)
			{
				// A null translation throws NullReferenceException here.
				IntPtr translation_TMP = translation.instance;   
				IntPtr native = Djinee.Transformer_Factory_Get_Add_VectorD3(translation_TMP);   
				Transformer ret_val;
				if(IntPtr.Zero == native)
				{
					ret_val = null;
				}
				else
				{
					bool found = false;
					ret_val = Transformer.Factory.Get(out found, native);
					if(found)
					{
						Djinee.Transformer_Release(native);
					}
				}
				// Keeps the argument alive until the native call has read its handle.
				GC.KeepAlive(translation);
				return ret_val;
			}

			/// <summary>
			/// Gets a Transformer that times translates the target geometry by the specified origin.
			/// </summary>
			public Transformer Get_AddOrigin(PointD2 origin)
			{
				IntPtr origin_TMP = origin.instance;   
				// Get_RemoveOrigin with the same origin reverses this translation, so the pair
				// leaves a point unchanged.
				IntPtr native = Djinee.Transformer_Factory_Get_AddOrigin_PointD2(origin_TMP);   
				Transformer ret_val;
				if(IntPtr.Zero == native)
				{
					ret_val = null;
				}
				else
				{
					bool found = false;
					ret_val = Transformer.Factory.Get(out found, native);
					if(found)
					{
						Djinee.Transformer_Release(native);
					}
				}
				GC.KeepAlive(origin);
				return ret_val;
			}

			/// <summary>
			/// Gets a Transformer that times translates the target geometry by the specified origin.
			/// </summary>
			public Transformer Get_AddOrigin(PointD3 origin)
			{
				IntPtr origin_TMP = origin.instance;   
				IntPtr native = Djinee.Transformer_Factory_Get_AddOrigin_PointD3(origin_TMP);   
				Transformer ret_val;
				if(IntPtr.Zero == native)
				{
					ret_val = null;
				}
				else
				{
					bool found = false;
					ret_val = Transformer.Factory.Get(out found, native);
					if(found)
					{
						Djinee.Transformer_Release(native);
					}
				}
				GC.KeepAlive(origin);
				return ret_val;
			}

			/// <summary>
			/// Gets a Transformer that reverts a transformation that translates the target geometry
			/// by the specified origin.
			/// </summary>
			public Transformer Get_RemoveOrigin(PointD2 origin)
			{
				IntPtr origin_TMP = origin.instance;   
				IntPtr native = Djinee.Transformer_Factory_Get_RemoveOrigin_PointD2(origin_TMP);   
				Transformer ret_val;
				if(IntPtr.Zero == native)
				{
					ret_val = null;
				}
				else
				{
					bool found = false;
					ret_val = Transformer.Factory.Get(out found, native);
					if(found)
					{
						Djinee.Transformer_Release(native);
					}
				}
				GC.KeepAlive(origin);
				return ret_val;
			}

			/// <summary>
			/// Gets a Transformer that reverts a transformation that translates the target geometry
			/// by the specified origin.
			/// </summary>
			public Transformer Get_RemoveOrigin(PointD3 origin)
			{
				IntPtr origin_TMP = origin.instance;   
				IntPtr native = Djinee.Transformer_Factory_Get_RemoveOrigin_PointD3(origin_TMP);   
				Transformer ret_val;
				if(IntPtr.Zero == native)
				{
					ret_val = null;
				}
				else
				{
					bool found = false;
					ret_val = Transformer.Factory.Get(out found, native);
					if(found)
					{
						Djinee.Transformer_Release(native);
					}
				}
				GC.KeepAlive(origin);
				return ret_val;
			}
			internal override Transformer CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new Transformer(native);
			}
		}

		internal IntPtr instance = IntPtr.Zero;
		internal Transformer(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// Releases the native reference once when the wrapper is finalised.
		/// </summary>
		~Transformer()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.Transformer_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		static TransformerFactory factoryInstance = null;
		static readonly System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
