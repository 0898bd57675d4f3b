using System;

namespace BradaTo.SDK
{
	/// <summary>
	/// Transformer defined by a 4x4 matrix; it exposes the same point and matrix operations as
	/// Transformer and can be cast back to it.
	/// </summary>
	public class MatrixD44Transformer
	{
		/// <returns>
		/// The name of this transformer.
		/// </returns>
		public UString GetName()
		{
			IntPtr native = Djinee.MatrixD44Transformer_GetName(instance);   
			UString ret_val = native != IntPtr.Zero ? new UString(native) : null;
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <param name="aimMatrix">
		/// The optional aim matrix.
		/// </param>
		public bool TryGetMatrix44_SourceToTarget(out MatrixD44 aimMatrix)
		{
			// The matrix is always created before the call, so a false return still yields a
			// non-null matrix; read it only on true.
			aimMatrix = MatrixD44.Factory.Get();
			IntPtr aimMatrix_TMP = aimMatrix.instance;   
			bool ret_val = Djinee.MatrixD44Transformer_TryGetMatrix44_SourceToTarget_MatrixD44(instance, ref aimMatrix_TMP);   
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
			bool ret_val = Djinee.MatrixD44Transformer_TryGetMatrix44_TargetToSource_MatrixD44(instance, ref aimMatrix_TMP);   
			GC.KeepAlive(this);
			GC.KeepAlive(aimMatrix);
			return ret_val;
		}

		/// <param name="point">
		/// The modified 2D point.
		/// </param>
		public void TransformPoint2D(out PointD2 point)
		{
			// The transform acts on a new point from the factory, not on a point supplied by the
			// caller.
			point = PointD2.Factory.Get();
			IntPtr point_TMP = point.instance;   
			Djinee.MatrixD44Transformer_TransformPoint2D_PointD2(instance, ref point_TMP);   
			GC.KeepAlive(this);
			GC.KeepAlive(point);
		}

		/// <param name="point">
		/// The modified 3D point.
		/// </param>
		public void TransformPoint3D(out PointD3 point)
		{
			point = PointD3.Factory.Get();
			IntPtr point_TMP = point.instance;   
			Djinee.MatrixD44Transformer_TransformPoint3D_PointD3(instance, ref point_TMP);   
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
			// Each buffer must hold at least numPoints doubles and is rewritten in place.
			IntPtr xValues_TMP = xValues;   
			IntPtr yValues_TMP = yValues;   
			IntPtr zValues_TMP = zValues;   
			int numPoints_TMP = (int) numPoints;   
			Djinee.MatrixD44Transformer_TransformFloats_Float64_Float64_Float64_SizeT(instance, xValues_TMP, yValues_TMP, zValues_TMP, numPoints_TMP);   
			GC.KeepAlive(this);
		}

		public bool IsType_Transformer()
		{
			bool ret_val = Djinee.MatrixD44Transformer_IsType_Transformer(instance);   
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <summary>
		/// Cast this to a Transformer
		/// </summary>
		public Transformer AsType_Transformer()
		{
			// Gives the general Transformer view of this object, or null if the native cast fails.
			IntPtr native = Djinee.MatrixD44Transformer_AsType_Transformer(instance);   
			Transformer ret_val;
			if(IntPtr.Zero == native)
			{
				ret_val = null;
			}
			else
			{
				bool found = false;
				// The reference from the cast is released if a new wrapper was made, so the
				// wrapper keeps the only reference.
				ret_val = Transformer.Factory.Get(out found, native);
				if(found)
				{
					Djinee.Transformer_Release(native);
				}
			}
			GC.KeepAlive(this);
			return ret_val;
		}

		public static MatrixD44TransformerFactory Factory
		{
			get
			{
				// Double-checked creation under the write lock yields one factory for this type.
				MatrixD44TransformerFactory ret_val = factoryInstance;
				if(null == ret_val)
				{
					locker.EnterWriteLock();
					if(null == factoryInstance) 
					{
						factoryInstance = new MatrixD44TransformerFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		public class MatrixD44TransformerFactory : DjineeFactory<MatrixD44Transformer>
		{
			/// <summary>
			/// Gets a Transformer based on a Matrix44 which describes this very transformation
			/// in its first 12 values.
			/// </summary>
			public MatrixD44Transformer Get(MatrixD44 translation)
			{
				// Only the first 12 values of the matrix describe the transformation; a null
				// matrix throws NullReferenceException here.
				IntPtr translation_TMP = translation.instance;   
				IntPtr native = Djinee.MatrixD44Transformer_Factory_Get_MatrixD44(translation_TMP);   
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
				GC.KeepAlive(translation);
				return ret_val;
			}
			internal override MatrixD44Transformer CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new MatrixD44Transformer(native);
			}
		}

		internal IntPtr instance = IntPtr.Zero;
		internal MatrixD44Transformer(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// Releases the native reference once when the wrapper is finalised.
		/// </summary>
		~MatrixD44Transformer()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.MatrixD44Transformer_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		static MatrixD44TransformerFactory factoryInstance = null;
		static readonly System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
