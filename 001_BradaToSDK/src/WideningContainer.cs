/*
 * Wraps a native widening container: entries are added with a station range, start and end values
 * and a type; a widening can be read at a station; and the container can be cleared. Each method
 * passes this.instance to the matching Djinee call and keeps the wrapper alive until it returns.
 * Instances come from the nested factory, and the finalizer releases the handle.
 */
#pragma warning disable 1591

using System;

namespace BradaTo.SDK
{
	public class WideningContainer
	{
		public void Clear()
		{
			Djinee.WideningContainer_Clear( this.instance );
			System.GC.KeepAlive( this );
		}
		
		public double GetWidening( double station )
		{
			double ret = Djinee.WideningContainer_GetWidening_Float64( this.instance, station );
			System.GC.KeepAlive( this );
			return ret;
		}
		
		public void Add( double startStation, double endStation, double startValue, double endValue, BradaTo.SDK.WideningType type )
		{
			// The enum crosses the boundary as its Int32 value, so the member's number, not its
			// name, is what the native side receives.
			int type_integer = (Int32)type;
			Djinee.WideningContainer_Add_Float64_Float64_Float64_Float64_WideningType( this.instance, startStation, endStation, startValue, endValue, type_integer );
			System.GC.KeepAlive( this );
		}

		public static BradaTo.SDK.WideningContainer.WideningContainerFactory Factory
		{
			get
			{
				// Double-checked lazy creation: the unlocked read is the common path, and the
				// recheck under the lock keeps creation to one factory.
				if ( null != factoryInstance )
					return factoryInstance;

				locker.EnterWriteLock();
				if ( null == factoryInstance )
					factoryInstance = new BradaTo.SDK.WideningContainer.WideningContainerFactory();

				var aimInstance = factoryInstance;
				locker.ExitWriteLock();

				return aimInstance;
			}
		}

		private static WideningContainerFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		internal IntPtr instance = IntPtr.Zero;

		internal WideningContainer( IntPtr native )
		{
			ILog.Assert( IntPtr.Zero != native );
			this.instance = native;
		}

		~WideningContainer()
		{
			// Releases the handle at most once, then zeroes it.
			if ( IntPtr.Zero != this.instance )
			{
				Djinee.WideningContainer_Release( this.instance );
				this.instance = IntPtr.Zero;
			}
		}

		public class WideningContainerFactory : DjineeFactory<WideningContainer>
		{
			public WideningContainer Get()
			{
				// Wraps a new native container, releasing the extra reference if a wrapper for the
				// handle already exists.
				var aimReturnInstance = Djinee.WideningContainer_Factory_Get();
				bool found = false;
				var ret = ( IntPtr.Zero == aimReturnInstance ) ? ( null ) : ( WideningContainer.Factory.Get( out found, aimReturnInstance ) );
				if ( found ) Djinee.WideningContainer_Release( aimReturnInstance );
				return ret;
			}
			
			internal override WideningContainer CreateManaged( IntPtr native )
			{
				ILog.Assert( IntPtr.Zero != native );
				return new WideningContainer( native );
			}
		}
	}
}

#pragma warning restore 1591
