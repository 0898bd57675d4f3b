/*
 * Wraps a native multi-alignment handle so managed code can add alignment sections, read the
 * station range and build or refine discretizations. Each method passes this.instance and the
 * handles of its wrapper arguments to the matching Djinee call, with null arguments sent as
 * IntPtr.Zero. It then keeps those wrappers alive until the call returns. Returned handles are
 * wrapped through the result type's shared factory, and the finalizer gives this object's own
 * handle back to the native side. Instances come from MultiAlignment.Factory.Get(), since the
 * constructor is internal.
 */
#pragma warning disable 1591

using System;

namespace BradaTo.SDK
{
	public class MultiAlignment
	{
		public void AddSection( BradaTo.SDK.IAlignment alignment, double startStation, double endStation, BradaTo.SDK.Transformer optTransformer )
		{
			// Null alignment or transformer arguments are not rejected here; they cross the
			// boundary as IntPtr.Zero, and the native side decides what a zero handle means.
			IntPtr alignment_instance = ( null != alignment ) ? ( alignment.instance ) : ( IntPtr.Zero );
			IntPtr optTransformer_instance = ( null != optTransformer ) ? ( optTransformer.instance ) : ( IntPtr.Zero );
			Djinee.MultiAlignment_AddSection_IAlignment_Float64_Float64_Transformer( this.instance, alignment_instance, startStation, endStation, optTransformer_instance );
			// KeepAlive holds each wrapper reachable until after the native call, so its finalizer
			// cannot release a handle the call is still using.
			System.GC.KeepAlive( this );
			if ( null != alignment ) System.GC.KeepAlive( alignment );
			if ( null != optTransformer ) System.GC.KeepAlive( optTransformer );
		}
		
		public bool IsValid()
		{
			bool ret = Djinee.MultiAlignment_IsValid( this.instance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public double GetStartStation()
		{
			double ret = Djinee.MultiAlignment_GetStartStation( this.instance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public double GetEndStation()
		{
			double ret = Djinee.MultiAlignment_GetEndStation( this.instance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public BradaTo.SDK.Discretization TryCreateDiscretization( double startStation, double endStation, double siteDeviation, double verticalDeviation, double minStepSize )
		{
			// A zero handle from the native call becomes a null return instead of a wrapper, so
			// callers must check the result.
			var aimReturnInstance = Djinee.MultiAlignment_TryCreateDiscretization_Float64_Float64_Float64_Float64_Float64( this.instance, startStation, endStation, siteDeviation, verticalDeviation, minStepSize );
			bool found = false;
			// The shared factory either hands back the existing wrapper for this handle or makes a
			// new one, and reports which through found.
			BradaTo.SDK.Discretization ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( BradaTo.SDK.Discretization.Factory.Get( out found, aimReturnInstance ) );
			// The native reference is released only when the factory found an existing wrapper. A
			// new wrapper keeps it.
			if ( found ) Djinee.Discretization_Release( aimReturnInstance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public void AddMainStations( BradaTo.SDK.Discretization discretization )
		{
			IntPtr discretization_instance = ( null != discretization ) ? ( discretization.instance ) : ( IntPtr.Zero );
			Djinee.MultiAlignment_AddMainStations_Discretization( this.instance, discretization_instance );
			System.GC.KeepAlive( this );
			if ( null != discretization ) System.GC.KeepAlive( discretization );
		}

		public BradaTo.SDK.Discretization GetMainStations()
		{
			// Returns null on a zero handle. A non-zero handle is either taken over by a new
			// wrapper or released because a wrapper for it already exists.
			var aimReturnInstance = Djinee.MultiAlignment_GetMainStations( this.instance );
			bool found = false;
			BradaTo.SDK.Discretization ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( BradaTo.SDK.Discretization.Factory.Get( out found, aimReturnInstance ) );
			if ( found ) Djinee.Discretization_Release( aimReturnInstance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public void RefineDiscretization( BradaTo.SDK.Discretization discretization, double siteDeviation, double verticalDeviation )
		{
			IntPtr discretization_instance = ( null != discretization ) ? ( discretization.instance ) : ( IntPtr.Zero );
			Djinee.MultiAlignment_RefineDiscretization_Discretization_Float64_Float64( this.instance, discretization_instance, siteDeviation, verticalDeviation );
			System.GC.KeepAlive( this );
			if ( null != discretization ) System.GC.KeepAlive( discretization );
		}
		
		public bool IsType_IAlignment()
		{
			bool ret = Djinee.MultiAlignment_IsType_IAlignment( this.instance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public BradaTo.SDK.IAlignment AsType_IAlignment()
		{
			// Returns null when the native conversion yields a zero handle. IsType_IAlignment can
			// test the conversion without creating any wrapper.
			var aimReturnInstance = Djinee.MultiAlignment_AsType_IAlignment( this.instance );
			bool found = false;
			BradaTo.SDK.IAlignment ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( BradaTo.SDK.IAlignment.Factory.Get( out found, aimReturnInstance ) );
			if ( found ) Djinee.IAlignment_Release( aimReturnInstance );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public static BradaTo.SDK.MultiAlignment.MultiAlignmentFactory Factory
		{
			get
			{
				// The unlocked read is the fast path once the factory exists. The second null
				// check under the write lock stops two threads that both saw null from each
				// creating a factory.
				if ( null != factoryInstance )
					return factoryInstance;

				locker.EnterWriteLock();
				if ( null == factoryInstance )
					factoryInstance = new BradaTo.SDK.MultiAlignment.MultiAlignmentFactory();

				var aimInstance = factoryInstance;
				locker.ExitWriteLock();

				return aimInstance;
			}
		}

		private static MultiAlignmentFactory factoryInstance = null;
		/// <summary>
		/// Only the Factory getter takes this lock, and only while the factory is first being
		/// created.
		/// </summary>
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Native handle this wrapper releases when finalized. The constructor asserts it is
		/// non-zero, and the finalizer resets it to zero.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		internal MultiAlignment( IntPtr native )
		{
			ILog.Assert( IntPtr.Zero != native );
			this.instance = native;
		}

		~MultiAlignment()
		{
			// The zero check and reset make the release happen at most once for this wrapper.
			if ( IntPtr.Zero != this.instance )
			{
				Djinee.MultiAlignment_Release( this.instance );
				this.instance = IntPtr.Zero;
			}
		}

		public class MultiAlignmentFactory : DjineeFactory<MultiAlignment>
		{
			public MultiAlignment Get()
			{
				// Gets a new native multi-alignment and wraps it through the base factory's
				// Get(out, IntPtr) overload. If a wrapper for that handle already exists, the
				// extra native reference is released.
				var aimReturnInstance = Djinee.MultiAlignment_Factory_Get();
				bool found = false;
				var ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( MultiAlignment.Factory.Get( out found, aimReturnInstance ) );
				if ( found ) Djinee.MultiAlignment_Release( aimReturnInstance );
				return ret;
			}
			
			internal override MultiAlignment CreateManaged( IntPtr native )
			{
				// Builds the wrapper that takes over a native handle, which must be non-zero.
				ILog.Assert( IntPtr.Zero != native );
				return new MultiAlignment( native );
			}
		}
	}
}

#pragma warning restore 1591
