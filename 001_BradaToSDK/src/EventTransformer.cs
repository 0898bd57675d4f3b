using System;

namespace BradaTo.SDK
{
	/// <summary>
	/// Transformer whose work is done by handlers attached to OnTransform.
	/// </summary>
	public class EventTransformer
	{
		public event TransformCallback OnTransform
		{
			add
			{
				// The handler is registered in TransformMap, which yields a native handler with
				// context; the native event keeps its own reference, so the local one is released
				// right after appending.
				IntPtr handlerPlusContext = TransformMap.Create(value);
				Djinee.EventTransformer_OnTransform_Append_DjineeTransformHandler(instance, handlerPlusContext);
				Djinee.TransformHandler_Release(handlerPlusContext);
			}
			remove
			{
				// Only handlers registered in TransformMap can be removed; an unknown delegate
				// gives a zero handler and is ignored.
				IntPtr handler = TransformMap.TryGetHandler(value);
				if(IntPtr.Zero != handler)
				{
					Djinee.EventTransformer_OnTransform_Remove_DjineeTransformHandler(instance, handler);
				}
			}
		}

		/// <returns>
		/// The name of this transformer.
		/// </returns>
		public UString GetName()
		{
			IntPtr native = Djinee.EventTransformer_GetName(instance);   
			UString ret_val = native != IntPtr.Zero ? new UString(native) : null;
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <param name="aimMatrix">
		/// The optional aim matrix.
		/// </param>
		public bool TryGetMatrix44_SourceToTarget(out MatrixD44 aimMatrix)
		{
			// The matrix is always created before the call; read it only when the call returns
			// true.
			aimMatrix = MatrixD44.Factory.Get();
			IntPtr aimMatrix_TMP = aimMatrix.instance;   
			bool ret_val = Djinee.EventTransformer_TryGetMatrix44_SourceToTarget_MatrixD44(instance, ref aimMatrix_TMP);   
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
			bool ret_val = Djinee.EventTransformer_TryGetMatrix44_TargetToSource_MatrixD44(instance, ref aimMatrix_TMP);   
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
			Djinee.EventTransformer_TransformPoint2D_PointD2(instance, ref point_TMP);   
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
			Djinee.EventTransformer_TransformPoint3D_PointD3(instance, ref point_TMP);   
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
			Djinee.EventTransformer_TransformFloats_Float64_Float64_Float64_SizeT(instance, xValues_TMP, yValues_TMP, zValues_TMP, numPoints_TMP);   
			GC.KeepAlive(this);
		}

		public bool IsType_Transformer()
		{
			bool ret_val = Djinee.EventTransformer_IsType_Transformer(instance);   
			GC.KeepAlive(this);
			return ret_val;
		}

		/// <summary>
		/// Cast this to a Transformer
		/// </summary>
		public Transformer AsType_Transformer()
		{
			// Returns null when the native cast gives a zero pointer.
			IntPtr native = Djinee.EventTransformer_AsType_Transformer(instance);   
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
			GC.KeepAlive(this);
			return ret_val;
		}

		public static EventTransformerFactory Factory
		{
			get
			{
				// Double-checked creation under the write lock yields one factory for this type.
				EventTransformerFactory ret_val = factoryInstance;
				if(null == ret_val)
				{
					locker.EnterWriteLock();
					if(null == factoryInstance) 
					{
						factoryInstance = new EventTransformerFactory();
					}
					ret_val = factoryInstance;
					locker.ExitWriteLock();
				}
				return ret_val;
			}
		}
		public class EventTransformerFactory : DjineeFactory<EventTransformer>
		{
			/// <returns>
			/// A EventTransformer instance.
			/// </returns>
			public EventTransformer Get()
			{
				// Creates a new native event transformer; until a handler is appended it has none
				// to run.
				IntPtr native = Djinee.EventTransformer_Factory_Get();   
				EventTransformer ret_val;
				if(IntPtr.Zero == native)
				{
					ret_val = null;
				}
				else
				{
					bool found = false;
					// The reference from the getter is released if a new wrapper was made, so the
					// wrapper keeps the only reference.
					ret_val = EventTransformer.Factory.Get(out found, native);
					if(found)
					{
						Djinee.EventTransformer_Release(native);
					}
				}
				return ret_val;
			}
			internal override EventTransformer CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new EventTransformer(native);
			}
		}

		internal IntPtr instance = IntPtr.Zero;
		internal EventTransformer(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// Releases the native reference once when the wrapper is finalised.
		/// </summary>
		~EventTransformer()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.EventTransformer_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		static EventTransformerFactory factoryInstance = null;
		static readonly System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	}
}
