/*
 * Wraps a native 2D alignment built from a reference horizontal alignment plus a widening
 * container, and forwards evaluation, projection, curvature and discretization calls to it.
 * Getters turn the returned handle into a wrapper through the matching factory, or into null when
 * the handle is zero. Setters send the argument's handle, or IntPtr.Zero for null. The evaluate
 * and derive methods first take a fresh result object from its factory and hand its handle to the
 * native call. Every call keeps the wrappers it touched alive until the native function returns.
 * Instances come from the nested factory, either plain or built from a reference and a cross
 * distance, and the finalizer releases the handle.
 */
#pragma warning disable 1591

using System;

namespace BradaTo.SDK
{	
	public class Widening2DAlignment
	{
		public BradaTo.SDK.IHorizontalAlignment TryGetReference()
		{
			// A zero handle from the native side becomes null, so callers must handle a missing
			// reference.
			var aimReturnInstance = Djinee.Widening2DAlignment_TryGetReference( this.instance );
			bool found = false;
			BradaTo.SDK.IHorizontalAlignment ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( BradaTo.SDK.IHorizontalAlignment.Factory.Get( out found, aimReturnInstance ) );
			if ( found ) Djinee.IHorizontalAlignment_Release( aimReturnInstance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public void SetReference( BradaTo.SDK.IHorizontalAlignment newReference )
		{
			// Null is forwarded as IntPtr.Zero without any check here; the native function decides
			// what a zero reference means.
			IntPtr newReference_instance = ( null != newReference ) ? ( newReference.instance ) : ( IntPtr.Zero );
			Djinee.Widening2DAlignment_SetReference_IHorizontalAlignment( this.instance, newReference_instance );
			System.GC.KeepAlive( this );
			// The new reference stays reachable until the native call has finished reading its
			// handle.
			if ( null != newReference ) System.GC.KeepAlive( newReference );
		}
		
		public BradaTo.SDK.WideningContainer GetWidening()
		{
			// Wrapped through the WideningContainer factory. If a wrapper for this handle already
			// exists, the extra native reference is released so that the handle is held once.
			var aimReturnInstance = Djinee.Widening2DAlignment_GetWidening( this.instance );
			bool found = false;
			BradaTo.SDK.WideningContainer ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( BradaTo.SDK.WideningContainer.Factory.Get( out found, aimReturnInstance ) );
			if ( found ) Djinee.WideningContainer_Release( aimReturnInstance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public void SetWidening( BradaTo.SDK.WideningContainer newOptWidening )
		{
			// A null container is sent as IntPtr.Zero.
			IntPtr newOptWidening_instance = ( null != newOptWidening ) ? ( newOptWidening.instance ) : ( IntPtr.Zero );
			Djinee.Widening2DAlignment_SetWidening_WideningContainer( this.instance, newOptWidening_instance );
			System.GC.KeepAlive( this );
			if ( null != newOptWidening ) System.GC.KeepAlive( newOptWidening );
		}
		
		public BradaTo.SDK.BBox2D CreateBBox2D()
		{
			var aimReturnInstance = Djinee.Widening2DAlignment_CreateBBox2D( this.instance );
			// Unlike the other returns, the handle goes straight into a new BBox2D, with no
			// factory lookup and no release. Every call therefore yields a separate wrapper, or
			// null when the handle is zero.
			BradaTo.SDK.BBox2D ret = ( IntPtr.Zero != aimReturnInstance ) ? ( new BradaTo.SDK.BBox2D( aimReturnInstance ) ) : ( null );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public void Evaluate2D( out BradaTo.SDK.PointD2 aim, double s )
		{
			// The result point comes from PointD2.Factory before the call, and its handle is
			// handed to the native function by reference as the output target for station s.
			aim = BradaTo.SDK.PointD2.Factory.Get();
			IntPtr ret_instance = aim.instance;
			Djinee.Widening2DAlignment_Evaluate2D_PointD2_Float64( this.instance, ref ret_instance, s );
			System.GC.KeepAlive( this );
			// aim must stay reachable until the native call has finished with its handle, or its
			// finalizer could release it mid-call.
			System.GC.KeepAlive( aim );
		}
		
		public void EvaluateCross2D( out BradaTo.SDK.PointD2 aim, double station, double tValue )
		{
			aim = BradaTo.SDK.PointD2.Factory.Get();
			IntPtr ret_instance = aim.instance;
			// Same output pattern as Evaluate2D, with tValue passed after the station.
			Djinee.Widening2DAlignment_EvaluateCross2D_PointD2_Float64_Float64( this.instance, ref ret_instance, station, tValue );
			System.GC.KeepAlive( this );
			System.GC.KeepAlive( aim );
		}
		
		public void Derive2D( out BradaTo.SDK.VectorD2 aim, double s, byte r )
		{
			// r is forwarded unchanged as an unsigned byte. The result goes into a fresh VectorD2
			// from its factory, as in Evaluate2D.
			aim = BradaTo.SDK.VectorD2.Factory.Get();
			IntPtr ret_instance = aim.instance;
			Djinee.Widening2DAlignment_Derive2D_VectorD2_Float64_UInt8( this.instance, ref ret_instance, s, r );
			System.GC.KeepAlive( this );
			System.GC.KeepAlive( aim );
		}
		
		public bool TryProjectToCrossSection( ref double aimTValue, ref double aimStation, BradaTo.SDK.PointD2 point, bool orthogonal )
		{
			// The ref values are copied into locals, passed to the native call by reference and
			// copied back afterwards. The caller therefore sees whatever the native side wrote,
			// whether it returns true or false.
			double aimTValue_value = aimTValue;
			double aimStation_value = aimStation;
			// point is read directly, not mapped to IntPtr.Zero like other wrapper arguments, so a
			// null point throws NullReferenceException here.
			IntPtr point_instance = ( point ).instance;

			bool ret = Djinee.Widening2DAlignment_TryProjectToCrossSection_Float64_Float64_PointD2_bool( this.instance, ref aimTValue_value, ref aimStation_value, point_instance, orthogonal );
			System.GC.KeepAlive( this );
			
			aimTValue = aimTValue_value;
			aimStation = aimStation_value;
			System.GC.KeepAlive( point );
			
			return ret;
		}
		
		public double GetCurvature2D( double station )
		{
			double ret = Djinee.Widening2DAlignment_GetCurvature2D_Float64( this.instance, station );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public BradaTo.SDK.Curve2D TryCreateCurve2D( ref bool aimWasApproximated, double startStation, double endStation, double newStartStation, BradaTo.SDK.AlignmentApproximator approximator )
		{
			// aimWasApproximated travels through a local by reference and is written back after
			// the call. A null approximator becomes IntPtr.Zero, and a zero result handle becomes
			// a null Curve2D.
			bool aimWasApproximated_value = aimWasApproximated;
			IntPtr approximator_instance = ( null != approximator ) ? ( approximator.instance ) : ( IntPtr.Zero );
			var aimReturnInstance = Djinee.Widening2DAlignment_TryCreateCurve2D_bool_Float64_Float64_Float64_AlignmentApproximator( this.instance, ref aimWasApproximated_value, startStation, endStation, newStartStation, approximator_instance );
			bool found = false;
			BradaTo.SDK.Curve2D ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( BradaTo.SDK.Curve2D.Factory.Get( out found, aimReturnInstance ) );
			if ( found ) Djinee.Curve2D_Release( aimReturnInstance );
			System.GC.KeepAlive( this );

			aimWasApproximated = aimWasApproximated_value;
			if ( null != approximator ) System.GC.KeepAlive( approximator );

			return ret;
		}
		
		public bool IsValid()
		{
			bool ret = Djinee.Widening2DAlignment_IsValid( this.instance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public double GetStartStation()
		{
			double ret = Djinee.Widening2DAlignment_GetStartStation( this.instance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public double GetEndStation()
		{
			double ret = Djinee.Widening2DAlignment_GetEndStation( this.instance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public BradaTo.SDK.Discretization TryCreateDiscretization( double startStation, double endStation, double siteDeviation, double verticalDeviation, double minStepSize )
		{
			// Returns null on a zero handle, and releases the native reference when the factory
			// already had a wrapper for it.
			var aimReturnInstance = Djinee.Widening2DAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64( this.instance, startStation, endStation, siteDeviation, verticalDeviation, minStepSize );
			bool found = false;
			BradaTo.SDK.Discretization ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( BradaTo.SDK.Discretization.Factory.Get( out found, aimReturnInstance ) );
			if ( found ) Djinee.Discretization_Release( aimReturnInstance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public void AddMainStations( BradaTo.SDK.Discretization discretization )
		{
			IntPtr discretization_instance = ( null != discretization ) ? ( discretization.instance ) : ( IntPtr.Zero );
			Djinee.Widening2DAlignment_AddMainStations_Discretization( this.instance, discretization_instance );
			System.GC.KeepAlive( this );
			if ( null != discretization ) System.GC.KeepAlive( discretization );
		}
		
		public BradaTo.SDK.Discretization GetMainStations()
		{
			var aimReturnInstance = Djinee.Widening2DAlignment_GetMainStations( this.instance );
			bool found = false;
			BradaTo.SDK.Discretization ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( BradaTo.SDK.Discretization.Factory.Get( out found, aimReturnInstance ) );
			if ( found ) Djinee.Discretization_Release( aimReturnInstance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public void RefineDiscretization( BradaTo.SDK.Discretization discretization, double siteDeviation, double verticalDeviation )
		{
			IntPtr discretization_instance = ( null != discretization ) ? ( discretization.instance ) : ( IntPtr.Zero );
			// A null discretization is sent as IntPtr.Zero. A non-null one is kept alive until the
			// native call returns.
			Djinee.Widening2DAlignment_RefineDiscretization_Discretization_Float64_Float64( this.instance, discretization_instance, siteDeviation, verticalDeviation );
			System.GC.KeepAlive( this );
			if ( null != discretization ) System.GC.KeepAlive( discretization );
		}
		
		public bool IsType_IAlignment()
		{
			bool ret = Djinee.Widening2DAlignment_IsType_IAlignment( this.instance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public BradaTo.SDK.IAlignment AsType_IAlignment()
		{
			var aimReturnInstance = Djinee.Widening2DAlignment_AsType_IAlignment( this.instance );
			bool found = false;
			BradaTo.SDK.IAlignment ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( BradaTo.SDK.IAlignment.Factory.Get( out found, aimReturnInstance ) );
			if ( found ) Djinee.IAlignment_Release( aimReturnInstance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public bool IsType_IHorizontalAlignment()
		{
			bool ret = Djinee.Widening2DAlignment_IsType_IHorizontalAlignment( this.instance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public BradaTo.SDK.IHorizontalAlignment AsType_IHorizontalAlignment()
		{
			// The conversion happens on the native side, and the result is wrapped by the
			// IHorizontalAlignment factory. A zero handle yields null, and
			// IsType_IHorizontalAlignment can check beforehand.
			var aimReturnInstance = Djinee.Widening2DAlignment_AsType_IHorizontalAlignment( this.instance );
			bool found = false;
			BradaTo.SDK.IHorizontalAlignment ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( BradaTo.SDK.IHorizontalAlignment.Factory.Get( out found, aimReturnInstance ) );
			if ( found ) Djinee.IHorizontalAlignment_Release( aimReturnInstance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public static BradaTo.SDK.Widening2DAlignment.Widening2DAlignmentFactory Factory
		{
			get
			{
				// Same double-checked lazy creation as the other wrappers. The unlocked read
				// serves calls after the first, and the recheck under the lock keeps creation to
				// one factory.
				if ( null != factoryInstance )
					return factoryInstance;

				locker.EnterWriteLock();
				if ( null == factoryInstance )
					factoryInstance = new BradaTo.SDK.Widening2DAlignment.Widening2DAlignmentFactory();

				var aimInstance = factoryInstance;
				locker.ExitWriteLock();

				return aimInstance;
			}
		}

		private static Widening2DAlignmentFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		internal IntPtr instance = IntPtr.Zero;

		internal Widening2DAlignment( IntPtr native )
		{
			ILog.Assert( IntPtr.Zero != native );
			this.instance = native;
		}

		~Widening2DAlignment()
		{
			// Releases the native handle at most once, then zeroes it.
			if ( IntPtr.Zero != this.instance )
			{
				Djinee.Widening2DAlignment_Release( this.instance );
				this.instance = IntPtr.Zero;
			}
		}

		public class Widening2DAlignmentFactory : DjineeFactory<Widening2DAlignment>
		{
			public Widening2DAlignment Get()
			{
				// Creates a plain native instance and wraps it through the inherited Get(out,
				// IntPtr) overload. The extra reference is released if a wrapper already existed.
				var aimReturnInstance = Djinee.Widening2DAlignment_Factory_Get();
				bool found = false;
				var ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( Widening2DAlignment.Factory.Get( out found, aimReturnInstance ) );
				if ( found ) Djinee.Widening2DAlignment_Release( aimReturnInstance );
				return ret;
			}
			
			public Widening2DAlignment Get( BradaTo.SDK.IHorizontalAlignment reference, double crossDistance )
			{
				// A null reference is sent as IntPtr.Zero. reference is kept alive until both the
				// native creation and the wrapping are done.
				IntPtr reference_instance = ( null != reference ) ? ( reference.instance ) : ( IntPtr.Zero );
				var aimReturnInstance = Djinee.Widening2DAlignment_Factory_Get_IHorizontalAlignment_Float64( reference_instance, crossDistance );
				bool found = false;
				var ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( Widening2DAlignment.Factory.Get( out found, aimReturnInstance ) );
				if ( found ) Djinee.Widening2DAlignment_Release( aimReturnInstance );
				if ( null != reference ) System.GC.KeepAlive( reference );
				return ret;
			}
			
			internal override Widening2DAlignment CreateManaged( IntPtr native )
			{
				// Builds the wrapper around a non-zero native handle.
				ILog.Assert( IntPtr.Zero != native );
				return new Widening2DAlignment( native );
			}
		}
	}
}

#pragma warning restore 1591
