/*
 * Wraps a native table of double values indexed by height and octave, holding one native handle in
 * instance and passing it to a Djinee call in every accessor. Instances come from
 * EmissionFactory.Get, reached through the lazily created static Factory property. The finalizer
 * releases the handle, which is why each call pins the wrapper with GC.KeepAlive.
 */
using System;
namespace BradaTo.SDK 
{
	public class Emission
	{
		#region methods 
		
		public  void  SetValueAt(int heightIndex, int octaveIndex, double value)
		{
			Djinee.Emission_SetValueAt_IndexT_IndexT_Float64(this.instance, heightIndex, octaveIndex, value); 
			// Keeps this object reachable until the native call returns, so the finalizer cannot
			// release the handle mid-call.
			GC.KeepAlive(this); 
			
		}
		
		public  int  GetNumHeights()
		{
			int ret = Djinee.Emission_GetNumHeights(this.instance); 
			GC.KeepAlive(this); 
			System.Int32 csRetVal = ret;
			return csRetVal; 
		}
		
		public  int  GetNumOctaves()
		{
			int ret = Djinee.Emission_GetNumOctaves(this.instance); 
			GC.KeepAlive(this); 
			System.Int32 csRetVal = ret;
			return csRetVal; 
		}
		
		public  double  GetValueAt(int heightIndex, int octaveIndex)
		{
			double ret = Djinee.Emission_GetValueAt_IndexT_IndexT(this.instance, heightIndex, octaveIndex); 
			GC.KeepAlive(this); 
			System.Double csRetVal = ret;
			return csRetVal; 
		}
		
		#endregion
		
		#region factory
		
		private static EmissionFactory factoryInstance   = null;
		private static System.Threading.ReaderWriterLockSlim locker          = new System.Threading.ReaderWriterLockSlim();
		public class EmissionFactory : DjineeFactory<Emission>
		{
			public  Emission  Get(int numHeights, int numOctaves)
			{
				IntPtr funcRetVal__ = Djinee.Emission_Factory_Get_Int32_Int32(numHeights, numOctaves); 
				BradaTo.SDK.Emission csRetval;
				if ( IntPtr.Zero == funcRetVal__) {
					csRetval = null;
				}
				 else {
					bool found = false;
					csRetval = Emission.Factory.Get(out found, funcRetVal__); 
					// When the lookup reports found, the newly returned handle is released here
					// rather than stored.
					if( found)
					{
						Djinee.Emission_Release(funcRetVal__); 
					}
				}
				return csRetval; 
			}
			#region internal_methods
			internal override Emission CreateManaged(IntPtr native)
			{
			ILog.Assert(IntPtr.Zero != native); 
				return new Emission(native); 
			}
			#endregion
		}
		
		public static EmissionFactory Factory { 
			get{
				EmissionFactory retval__ = Emission.factoryInstance; 
				if ( null == retval__) {
					// The write lock and the second null check make racing first callers share one
					// factory.
					Emission.locker.EnterWriteLock();
					if (null == Emission.factoryInstance) {
						Emission.factoryInstance = new EmissionFactory(); 
					
					}
					retval__ = factoryInstance;
					Emission.locker.ExitWriteLock();
				}
				return retval__; 
			} 
		}
		
		internal IntPtr instance = IntPtr.Zero;
		internal Emission(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native); 
			instance = native; 
		}
		~Emission() 
		{
			// Zeroing instance afterwards means the handle is released at most once.
			if ( IntPtr.Zero != instance ) {
				Djinee.Emission_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		
		#endregion
		
	}
}
