namespace BradaTo.SDK
{
	/** \brief Base class of derived irregular line elements */
	public class RouteLine2D
	{
		#region NativeInstanceMethods
		/** \brief Get the element type */
		public AchseElementType GetElementType() {
			// The native side returns a plain int. The cast does not check it, so a value with no
			// matching enum member passes through unchanged.
			int result = Djinee.RouteLine2D_GetElementType(instance);
			AchseElementType returnValue = (AchseElementType) result;
			// KeepAlive after the native call stops the finalizer from releasing the handle while
			// the call still runs. Without it, this object could be collected once the handle is
			// loaded, and the native side would then read freed memory.
			System.GC.KeepAlive(this);
			return returnValue;
		}

		/** \brief Evaluate element position along a parameter value between 0 and 1 */
		public void EvaluateParameter(out PointD2 aimPoint, double u) {
			// A fresh point comes from the factory, and its handle goes to the native side to be
			// filled. The local copy of the handle is never written back, so the caller only sees
			// changes made to the object behind the original handle.
			aimPoint = PointD2.Factory.Get();
			System.IntPtr aimPoint_native = aimPoint.instance;
			Djinee.RouteLine2D_EvaluateParameter_PointD2_Float64(instance, ref aimPoint_native, u);
			System.GC.KeepAlive(this);
			// The output wrapper must also outlive the call, or its finalizer could release the
			// handle the native side is writing to.
			System.GC.KeepAlive(aimPoint);
		}

		/** \brief Derive element (position or direction or torsion or curvature) along a parameter value between 0 and 1 */
		public void DeriveParameter(out VectorD2 aim, double u, byte r) {
			// The byte r selects which derivative is returned. Its allowed range is set by the
			// native side and is not checked here.
			aim = VectorD2.Factory.Get();
			System.IntPtr aim_native = aim.instance;
			Djinee.RouteLine2D_DeriveParameter_VectorD2_Float64_UInt8(instance, ref aim_native, u, r);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aim);
		}

		/** \brief Evaluate element position at absolute position */
		public void EvaluateStation(out PointD2 aim, double s) {
			aim = PointD2.Factory.Get();
			System.IntPtr aim_native = aim.instance;
			Djinee.RouteLine2D_EvaluateStation_PointD2_Float64(instance, ref aim_native, s);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aim);
		}

		/** \brief Derive element position at absolute position */
		public void DeriveStation(out VectorD2 aim, double s, byte r) {
			// The station s is absolute along the line, not relative to this element.
			aim = VectorD2.Factory.Get();
			System.IntPtr aim_native = aim.instance;
			Djinee.RouteLine2D_DeriveStation_VectorD2_Float64_UInt8(instance, ref aim_native, s, r);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aim);
		}

		/** \brief Get the start position of a geometric element */
		public void GetStartPosition(out PointD2 aimStart) {
			aimStart = PointD2.Factory.Get();
			System.IntPtr aimStart_native = aimStart.instance;
			Djinee.RouteLine2D_GetStartPosition_PointD2(instance, ref aimStart_native);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimStart);
		}

		/** \brief Get the end position of a geometric element */
		public void GetEndPosition(out PointD2 aimEnd) {
			aimEnd = PointD2.Factory.Get();
			System.IntPtr aimEnd_native = aimEnd.instance;
			Djinee.RouteLine2D_GetEndPosition_PointD2(instance, ref aimEnd_native);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimEnd);
		}

		/** \brief Get the start radius of a geometric element */
		public double GetStartRadius() {
			double result = Djinee.RouteLine2D_GetStartRadius(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the end radius of a geometric element */
		public double GetEndRadius() {
			double result = Djinee.RouteLine2D_GetEndRadius(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the start position of a geometric element on the line (absolute length) */
		public double GetStartStation() {
			double result = Djinee.RouteLine2D_GetStartStation(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the end position of a geometric element on the line (absolute length) */
		public double GetEndStation() {
			double result = Djinee.RouteLine2D_GetEndStation(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the length of (station range) of a geometric element */
		public double GetStationLength() {
			double result = Djinee.RouteLine2D_GetStationLength(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Convert a parameter value between 0 and 1 to the station */
		public double ParameterToStation(double u) {
			double result = Djinee.RouteLine2D_ParameterToStation_Float64(instance, u);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Convert a station to the parameter value between 0 and 1 */
		public double StationToParameter(double s) {
			double result = Djinee.RouteLine2D_StationToParameter_Float64(instance, s);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the curvature for a given parameter value   */
		public double GetCurvatureParameter(double parameter) {
			double result = Djinee.RouteLine2D_GetCurvatureParameter_Float64(instance, parameter);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the curvature  at a specified position  (station in m) */
		public double GetCurvatureStation(double station) {
			double result = Djinee.RouteLine2D_GetCurvatureStation_Float64(instance, station);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief get bounding box of this element */
		public BBox2D GetBBox() {
			System.IntPtr result = Djinee.RouteLine2D_GetBBox(instance);
			// A zero handle becomes null, so callers must check for it. The box is built with its
			// constructor rather than through a factory, so each call returns a new wrapper.
			BBox2D returnValue = System.IntPtr.Zero != result ? new BBox2D(result) : null;
			System.GC.KeepAlive(this);
			return returnValue;
		}

		/** \brief Get the tangent angle at a specified  position... */
		public double GetTangentAngleParameter(double parameter) {
			double result = Djinee.RouteLine2D_GetTangentAngleParameter_Float64(instance, parameter);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Calculate a transformed element with possible changes in direction (called by Transformer::Transform) */
		public RouteElement2D GetTransformed(Transformer transformer) {
			// A null transformer is passed to the native side as a zero handle and is not rejected
			// here.
			System.IntPtr transformer_native = transformer != null ? transformer.instance : System.IntPtr.Zero;
			System.IntPtr result = Djinee.RouteLine2D_GetTransformed_Transformer(instance, transformer_native);
			RouteElement2D returnValue;
			// A zero result means the native side produced no element, and the method returns
			// null.
			if (System.IntPtr.Zero == result) {
				returnValue = null;
			} else {
				bool found;
				returnValue = BradaTo.SDK.RouteElement2D.Factory.Get(out found, result);
				// When the factory sets this flag, the handle from the native call is handed back
				// through RouteElement2D_Release at once. The wrapper from the factory is still
				// returned.
				if(found) {
					Djinee.RouteElement2D_Release(result);
				}
			}
			// Both this element and the transformer must stay reachable until the native call has
			// returned. The null check avoids keeping a null reference alive.
			System.GC.KeepAlive(this);
			if (transformer != null) {
				System.GC.KeepAlive(transformer);
			}
			return returnValue;
		}

		/** \brief Checks, whether the given cross section is projectable on this element. If true, tValue and station are filled with appropriate values. */
		public bool TryProjectToCrossSection(ref double aimTValue, ref double aimStation, PointD2 point, bool orthogonal) {
			// The ref values are copied into locals for the native call. They are written back
			// whatever the result is, so on false the caller gets whatever the native side left in
			// them.
			double aimTValue_native = aimTValue;
			double aimStation_native = aimStation;
			// The point is dereferenced without a check, so a null point throws here before any
			// native call.
			System.IntPtr point_native = point.instance;
			bool result = Djinee.RouteLine2D_TryProjectToCrossSection_Float64_Float64_PointD2_bool(instance, ref aimTValue_native, ref aimStation_native, point_native, orthogonal);
			System.GC.KeepAlive(this);
			aimTValue = aimTValue_native;
			aimStation = aimStation_native;
			System.GC.KeepAlive(point);
			return result;
		}

		public bool IsType_RouteElement2D() {
			bool result = Djinee.RouteLine2D_IsType_RouteElement2D(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Unlike IsType_RouteElement2D, this returns null when the native cast gives a zero
		/// handle.
		/// </summary>
		public RouteElement2D AsType_RouteElement2D() {
			System.IntPtr result = Djinee.RouteLine2D_AsType_RouteElement2D(instance);
			RouteElement2D returnValue;
			if (System.IntPtr.Zero == result) {
				returnValue = null;
			} else {
				bool found;
				returnValue = BradaTo.SDK.RouteElement2D.Factory.Get(out found, result);
				if(found) {
					Djinee.RouteElement2D_Release(result);
				}
			}
			System.GC.KeepAlive(this);
			return returnValue;
		}
		#endregion

		private static RouteLine2DFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		public static RouteLine2DFactory Factory {
			get {
				// This is the fast path once the factory exists and takes no lock. The second
				// check under the write lock makes sure two racing first callers share one
				// factory.
				if (factoryInstance != null)
					return factoryInstance;
				locker.EnterWriteLock();
				if (factoryInstance == null)
					factoryInstance = new RouteLine2DFactory();
				var ret = factoryInstance;
				// The lock is released on the only path out of this block. An exception from the
				// factory constructor would leave it held.
				locker.ExitWriteLock();
				return ret;
			}
		}

		public class RouteLine2DFactory : DjineeFactory<RouteLine2D> {
			internal override RouteLine2D CreateManaged(System.IntPtr native) {
				ILog.Assert(System.IntPtr.Zero != native);
				return new RouteLine2D(native);
			}
		}

		internal System.IntPtr instance = System.IntPtr.Zero;
		/// <summary>
		/// The handle is owned by this wrapper from here on and is released only in the finalizer.
		/// </summary>
		internal RouteLine2D(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// The finalizer releases the native object once the wrapper is collected. Setting the
		/// handle to zero afterwards makes a repeated run a no-op.
		/// </summary>
		~RouteLine2D() {
			if (System.IntPtr.Zero != instance) {
				Djinee.RouteLine2D_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	}

	/** \brief Circular arc element */
	public class RouteCircularArc
	{
		#region NativeInstanceMethods
		/** \brief Get the radius of the arc */
		public double GetRadius() {
			double result = Djinee.RouteCircularArc_GetRadius(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public PointD2 GetCenter() {
			System.IntPtr result = Djinee.RouteCircularArc_GetCenter(instance);
			// A zero handle gives null. Otherwise a new point wrapper is built directly around the
			// returned handle on every call.
			PointD2 returnValue = System.IntPtr.Zero != result ? new PointD2(result) : null;
			System.GC.KeepAlive(this);
			return returnValue;
		}

		/** \brief Get the element type */
		public AchseElementType GetElementType() {
			int result = Djinee.RouteCircularArc_GetElementType(instance);
			// As in RouteLine2D, the int from the native side is cast unchecked.
			AchseElementType returnValue = (AchseElementType) result;
			System.GC.KeepAlive(this);
			return returnValue;
		}

		/** \brief Evaluate element position along a parameter value between 0 and 1 */
		public void EvaluateParameter(out PointD2 aimPoint, double u) {
			aimPoint = PointD2.Factory.Get();
			System.IntPtr aimPoint_native = aimPoint.instance;
			// The native side fills the object behind the factory-made handle. A new handle value
			// in the local copy would not reach the caller.
			Djinee.RouteCircularArc_EvaluateParameter_PointD2_Float64(instance, ref aimPoint_native, u);
			// This element and the output point are both kept alive until the native call ends.
			// Otherwise a finalizer could release either handle mid-call.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimPoint);
		}

		/** \brief Derive element (position or direction or torsion or curvature) along a parameter value between 0 and 1 */
		public void DeriveParameter(out VectorD2 aim, double u, byte r) {
			aim = VectorD2.Factory.Get();
			System.IntPtr aim_native = aim.instance;
			Djinee.RouteCircularArc_DeriveParameter_VectorD2_Float64_UInt8(instance, ref aim_native, u, r);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aim);
		}

		/** \brief Evaluate element position at absolute position */
		public void EvaluateStation(out PointD2 aim, double s) {
			aim = PointD2.Factory.Get();
			System.IntPtr aim_native = aim.instance;
			Djinee.RouteCircularArc_EvaluateStation_PointD2_Float64(instance, ref aim_native, s);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aim);
		}

		/** \brief Derive element position at absolute position */
		public void DeriveStation(out VectorD2 aim, double s, byte r) {
			aim = VectorD2.Factory.Get();
			System.IntPtr aim_native = aim.instance;
			Djinee.RouteCircularArc_DeriveStation_VectorD2_Float64_UInt8(instance, ref aim_native, s, r);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aim);
		}

		/** \brief Get the start position of a geometric element */
		public void GetStartPosition(out PointD2 aimStart) {
			aimStart = PointD2.Factory.Get();
			System.IntPtr aimStart_native = aimStart.instance;
			Djinee.RouteCircularArc_GetStartPosition_PointD2(instance, ref aimStart_native);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimStart);
		}

		/** \brief Get the end position of a geometric element */
		public void GetEndPosition(out PointD2 aimEnd) {
			aimEnd = PointD2.Factory.Get();
			System.IntPtr aimEnd_native = aimEnd.instance;
			Djinee.RouteCircularArc_GetEndPosition_PointD2(instance, ref aimEnd_native);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimEnd);
		}

		/** \brief Get the start radius of a geometric element */
		public double GetStartRadius() {
			double result = Djinee.RouteCircularArc_GetStartRadius(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the end radius of a geometric element */
		public double GetEndRadius() {
			double result = Djinee.RouteCircularArc_GetEndRadius(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the start position of a geometric element on the line (absolute length) */
		public double GetStartStation() {
			double result = Djinee.RouteCircularArc_GetStartStation(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the end position of a geometric element on the line (absolute length) */
		public double GetEndStation() {
			double result = Djinee.RouteCircularArc_GetEndStation(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the length of (station range) of a geometric element */
		public double GetStationLength() {
			double result = Djinee.RouteCircularArc_GetStationLength(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Convert a parameter value between 0 and 1 to the station */
		public double ParameterToStation(double u) {
			double result = Djinee.RouteCircularArc_ParameterToStation_Float64(instance, u);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Convert a station to the parameter value between 0 and 1 */
		public double StationToParameter(double s) {
			double result = Djinee.RouteCircularArc_StationToParameter_Float64(instance, s);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the curvature for a given parameter value   */
		public double GetCurvatureParameter(double parameter) {
			double result = Djinee.RouteCircularArc_GetCurvatureParameter_Float64(instance, parameter);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the curvature  at a specified position  (station in m) */
		public double GetCurvatureStation(double station) {
			double result = Djinee.RouteCircularArc_GetCurvatureStation_Float64(instance, station);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief get bounding box of this element */
		public BBox2D GetBBox() {
			System.IntPtr result = Djinee.RouteCircularArc_GetBBox(instance);
			// A null return means the native side gave no box.
			BBox2D returnValue = System.IntPtr.Zero != result ? new BBox2D(result) : null;
			System.GC.KeepAlive(this);
			return returnValue;
		}

		/** \brief Get the tangent angle at a specified  position... */
		public double GetTangentAngleParameter(double parameter) {
			double result = Djinee.RouteCircularArc_GetTangentAngleParameter_Float64(instance, parameter);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Calculate a transformed element with possible changes in direction (called by Transformer::Transform) */
		public RouteElement2D GetTransformed(Transformer transformer) {
			// A null transformer becomes a zero handle for the native side.
			System.IntPtr transformer_native = transformer != null ? transformer.instance : System.IntPtr.Zero;
			System.IntPtr result = Djinee.RouteCircularArc_GetTransformed_Transformer(instance, transformer_native);
			RouteElement2D returnValue;
			if (System.IntPtr.Zero == result) {
				returnValue = null;
			} else {
				bool found;
				// The flag reports that the handle from the native call is not kept. In that case
				// it is released here, and the factory's wrapper is returned as is.
				returnValue = BradaTo.SDK.RouteElement2D.Factory.Get(out found, result);
				if(found) {
					Djinee.RouteElement2D_Release(result);
				}
			}
			// The transformer is only kept alive when one was given.
			System.GC.KeepAlive(this);
			if (transformer != null) {
				System.GC.KeepAlive(transformer);
			}
			return returnValue;
		}

		/** \brief Checks, whether the given cross section is projectable on this element. If true, tValue and station are filled with appropriate values. */
		public bool TryProjectToCrossSection(ref double aimTValue, ref double aimStation, PointD2 point, bool orthogonal) {
			// The caller's values go in as starting values. The native results are copied back
			// even when the method returns false.
			double aimTValue_native = aimTValue;
			double aimStation_native = aimStation;
			// A null point throws here.
			System.IntPtr point_native = point.instance;
			bool result = Djinee.RouteCircularArc_TryProjectToCrossSection_Float64_Float64_PointD2_bool(instance, ref aimTValue_native, ref aimStation_native, point_native, orthogonal);
			System.GC.KeepAlive(this);
			aimTValue = aimTValue_native;
			aimStation = aimStation_native;
			System.GC.KeepAlive(point);
			return result;
		}

		public bool IsType_RouteElement2D() {
			bool result = Djinee.RouteCircularArc_IsType_RouteElement2D(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public RouteElement2D AsType_RouteElement2D() {
			// A zero handle from the native cast means this arc is not a RouteElement2D, and null
			// is returned.
			System.IntPtr result = Djinee.RouteCircularArc_AsType_RouteElement2D(instance);
			RouteElement2D returnValue;
			if (System.IntPtr.Zero == result) {
				returnValue = null;
			} else {
				bool found;
				returnValue = BradaTo.SDK.RouteElement2D.Factory.Get(out found, result);
				if(found) {
					Djinee.RouteElement2D_Release(result);
				}
			}
			System.GC.KeepAlive(this);
			return returnValue;
		}
		#endregion

		private static RouteCircularArcFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		public static RouteCircularArcFactory Factory {
			get {
				// There is no lock once the factory is set. The check is repeated under the write
				// lock so only one factory is ever stored.
				if (factoryInstance != null)
					return factoryInstance;
				locker.EnterWriteLock();
				if (factoryInstance == null)
					factoryInstance = new RouteCircularArcFactory();
				var ret = factoryInstance;
				locker.ExitWriteLock();
				return ret;
			}
		}

		public class RouteCircularArcFactory : DjineeFactory<RouteCircularArc> {
			/** \brief Tries to get an arc determinated by the fixed radius, start and end coordinates and the "smallness". Returns NULL if no arc found. */
			public RouteCircularArc TryGetByStartAndEnd(PointD2 start, PointD2 end, double radius, bool smallRange) {
				// Both points are dereferenced without a check, so null start or end throws before
				// the native call.
				System.IntPtr start_native = start.instance;
				System.IntPtr end_native = end.instance;
				// smallRange chooses between the two arcs of the given radius through the same two
				// points. A zero handle means no arc fits, for example when the points are farther
				// apart than twice the radius.
				System.IntPtr result = Djinee.RouteCircularArc_Factory_TryGetByStartAndEnd_PointD2_PointD2_Float64_bool(start_native, end_native, radius, smallRange);
				RouteCircularArc returnValue;
				if (System.IntPtr.Zero == result) {
					returnValue = null;
				} else {
					bool found;
					returnValue = BradaTo.SDK.RouteCircularArc.Factory.Get(out found, result);
					// The flag means the handle from the native call is released here and is not
					// kept by the returned wrapper.
					if(found) {
						Djinee.RouteCircularArc_Release(result);
					}
				}
				// Both input points must stay reachable until the native search has returned.
				System.GC.KeepAlive(start);
				System.GC.KeepAlive(end);
				return returnValue;
			}

			internal override RouteCircularArc CreateManaged(System.IntPtr native) {
				// A zero handle is never wrapped. The assert catches it in the factory and again
				// in the constructor.
				ILog.Assert(System.IntPtr.Zero != native);
				return new RouteCircularArc(native);
			}
		}

		internal System.IntPtr instance = System.IntPtr.Zero;
		/// <summary>
		/// This wrapper takes ownership of the handle and releases it in its finalizer.
		/// </summary>
		internal RouteCircularArc(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// Zeroing the handle after release keeps a second run from releasing it twice.
		/// </summary>
		~RouteCircularArc() {
			if (System.IntPtr.Zero != instance) {
				Djinee.RouteCircularArc_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	}

	/** \brief Base class for transition elements. Bestimmtheitsmaß = 1.0f - r_von/r_bis */
	public class RouteTransition2D
	{
		#region NativeInstanceMethods
		public double Clothoide_GetParameter() {
			double result = Djinee.RouteTransition2D_Clothoide_GetParameter(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the element type */
		public AchseElementType GetElementType() {
			// The cast is unchecked, so unknown native type codes pass through.
			int result = Djinee.RouteTransition2D_GetElementType(instance);
			AchseElementType returnValue = (AchseElementType) result;
			System.GC.KeepAlive(this);
			return returnValue;
		}

		/** \brief Evaluate element position along a parameter value between 0 and 1 */
		public void EvaluateParameter(out PointD2 aimPoint, double u) {
			aimPoint = PointD2.Factory.Get();
			System.IntPtr aimPoint_native = aimPoint.instance;
			// The native side writes into the object behind the factory-made handle. The local
			// handle copy is not copied back.
			Djinee.RouteTransition2D_EvaluateParameter_PointD2_Float64(instance, ref aimPoint_native, u);
			// KeepAlive keeps this element and the output point reachable while the native call
			// uses their handles.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimPoint);
		}

		/** \brief Derive element (position or direction or torsion or curvature) along a parameter value between 0 and 1 */
		public void DeriveParameter(out VectorD2 aim, double u, byte r) {
			aim = VectorD2.Factory.Get();
			System.IntPtr aim_native = aim.instance;
			// r picks the derivative order. Its range is enforced, if at all, by the native side.
			Djinee.RouteTransition2D_DeriveParameter_VectorD2_Float64_UInt8(instance, ref aim_native, u, r);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aim);
		}

		/** \brief Evaluate element position at absolute position */
		public void EvaluateStation(out PointD2 aim, double s) {
			aim = PointD2.Factory.Get();
			System.IntPtr aim_native = aim.instance;
			// s is an absolute station on the line, not an offset from the element start.
			Djinee.RouteTransition2D_EvaluateStation_PointD2_Float64(instance, ref aim_native, s);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aim);
		}

		/** \brief Derive element position at absolute position */
		public void DeriveStation(out VectorD2 aim, double s, byte r) {
			aim = VectorD2.Factory.Get();
			System.IntPtr aim_native = aim.instance;
			Djinee.RouteTransition2D_DeriveStation_VectorD2_Float64_UInt8(instance, ref aim_native, s, r);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aim);
		}

		/** \brief Get the start position of a geometric element */
		public void GetStartPosition(out PointD2 aimStart) {
			aimStart = PointD2.Factory.Get();
			System.IntPtr aimStart_native = aimStart.instance;
			Djinee.RouteTransition2D_GetStartPosition_PointD2(instance, ref aimStart_native);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimStart);
		}

		/** \brief Get the end position of a geometric element */
		public void GetEndPosition(out PointD2 aimEnd) {
			aimEnd = PointD2.Factory.Get();
			System.IntPtr aimEnd_native = aimEnd.instance;
			Djinee.RouteTransition2D_GetEndPosition_PointD2(instance, ref aimEnd_native);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimEnd);
		}

		/** \brief Get the start radius of a geometric element */
		public double GetStartRadius() {
			double result = Djinee.RouteTransition2D_GetStartRadius(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the end radius of a geometric element */
		public double GetEndRadius() {
			double result = Djinee.RouteTransition2D_GetEndRadius(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the start position of a geometric element on the line (absolute length) */
		public double GetStartStation() {
			double result = Djinee.RouteTransition2D_GetStartStation(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the end position of a geometric element on the line (absolute length) */
		public double GetEndStation() {
			double result = Djinee.RouteTransition2D_GetEndStation(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the length of (station range) of a geometric element */
		public double GetStationLength() {
			double result = Djinee.RouteTransition2D_GetStationLength(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Convert a parameter value between 0 and 1 to the station */
		public double ParameterToStation(double u) {
			double result = Djinee.RouteTransition2D_ParameterToStation_Float64(instance, u);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Convert a station to the parameter value between 0 and 1 */
		public double StationToParameter(double s) {
			double result = Djinee.RouteTransition2D_StationToParameter_Float64(instance, s);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the curvature for a given parameter value   */
		public double GetCurvatureParameter(double parameter) {
			double result = Djinee.RouteTransition2D_GetCurvatureParameter_Float64(instance, parameter);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Get the curvature  at a specified position  (station in m) */
		public double GetCurvatureStation(double station) {
			double result = Djinee.RouteTransition2D_GetCurvatureStation_Float64(instance, station);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief get bounding box of this element */
		public BBox2D GetBBox() {
			System.IntPtr result = Djinee.RouteTransition2D_GetBBox(instance);
			// A zero handle from the native side returns null instead of an empty box.
			BBox2D returnValue = System.IntPtr.Zero != result ? new BBox2D(result) : null;
			System.GC.KeepAlive(this);
			return returnValue;
		}

		/** \brief Get the tangent angle at a specified  position... */
		public double GetTangentAngleParameter(double parameter) {
			double result = Djinee.RouteTransition2D_GetTangentAngleParameter_Float64(instance, parameter);
			System.GC.KeepAlive(this);
			return result;
		}

		/** \brief Calculate a transformed element with possible changes in direction (called by Transformer::Transform) */
		public RouteElement2D GetTransformed(Transformer transformer) {
			// A null transformer is forwarded as a zero handle.
			System.IntPtr transformer_native = transformer != null ? transformer.instance : System.IntPtr.Zero;
			System.IntPtr result = Djinee.RouteTransition2D_GetTransformed_Transformer(instance, transformer_native);
			RouteElement2D returnValue;
			if (System.IntPtr.Zero == result) {
				returnValue = null;
			} else {
				bool found;
				returnValue = BradaTo.SDK.RouteElement2D.Factory.Get(out found, result);
				// When the factory sets the flag, the handle from the native call is released here
				// and the factory's wrapper is still returned.
				if(found) {
					Djinee.RouteElement2D_Release(result);
				}
			}
			// The transformer is kept alive only when it is not null, since there is nothing to
			// keep otherwise.
			System.GC.KeepAlive(this);
			if (transformer != null) {
				System.GC.KeepAlive(transformer);
			}
			return returnValue;
		}

		/** \brief Checks, whether the given cross section is projectable on this element. If true, tValue and station are filled with appropriate values. */
		public bool TryProjectToCrossSection(ref double aimTValue, ref double aimStation, PointD2 point, bool orthogonal) {
			// Inputs are copied to locals for the native call and written back afterwards even
			// when the result is false.
			double aimTValue_native = aimTValue;
			double aimStation_native = aimStation;
			// A null point throws here.
			System.IntPtr point_native = point.instance;
			bool result = Djinee.RouteTransition2D_TryProjectToCrossSection_Float64_Float64_PointD2_bool(instance, ref aimTValue_native, ref aimStation_native, point_native, orthogonal);
			System.GC.KeepAlive(this);
			aimTValue = aimTValue_native;
			aimStation = aimStation_native;
			System.GC.KeepAlive(point);
			return result;
		}

		public bool IsType_RouteElement2D() {
			bool result = Djinee.RouteTransition2D_IsType_RouteElement2D(instance);
			System.GC.KeepAlive(this);
			return result;
		}

		public RouteElement2D AsType_RouteElement2D() {
			// A zero handle means the cast failed, and null is returned.
			System.IntPtr result = Djinee.RouteTransition2D_AsType_RouteElement2D(instance);
			RouteElement2D returnValue;
			if (System.IntPtr.Zero == result) {
				returnValue = null;
			} else {
				bool found;
				returnValue = BradaTo.SDK.RouteElement2D.Factory.Get(out found, result);
				if(found) {
					Djinee.RouteElement2D_Release(result);
				}
			}
			System.GC.KeepAlive(this);
			return returnValue;
		}
		#endregion

		private static RouteTransition2DFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		public static RouteTransition2DFactory Factory {
			get {
				// This is the lock-free fast path after the first creation. The double check under
				// the write lock keeps a single factory.
				if (factoryInstance != null)
					return factoryInstance;
				locker.EnterWriteLock();
				if (factoryInstance == null)
					factoryInstance = new RouteTransition2DFactory();
				var ret = factoryInstance;
				locker.ExitWriteLock();
				return ret;
			}
		}

		public class RouteTransition2DFactory : DjineeFactory<RouteTransition2D> {
			internal override RouteTransition2D CreateManaged(System.IntPtr native) {
				ILog.Assert(System.IntPtr.Zero != native);
				return new RouteTransition2D(native);
			}
		}

		internal System.IntPtr instance = System.IntPtr.Zero;
		/// <summary>
		/// A zero handle is rejected by assert. This wrapper owns the handle from now on.
		/// </summary>
		internal RouteTransition2D(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// The finalizer releases the native transition once the wrapper is collected. The handle
		/// is zeroed so a repeated run does nothing.
		/// </summary>
		~RouteTransition2D() {
			if (System.IntPtr.Zero != instance) {
				Djinee.RouteTransition2D_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
	}
}
