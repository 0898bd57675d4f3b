/*
 * Queries a crossing result held on the native side: lengths and station ranges come back through
 * ref doubles along with a bool, and WriteBIMObject calls the native write with a BIMObject
 * handle. The second part holds the wrapper's native handle, its finalizer and its lazily created
 * factory.
 */
using BradaTo.SDK;
using System;

namespace BradaTo.SDK
{
	public partial class ICrossingResult
	{

		/// <summary>
		/// lengthType is sent as its int value. aimLength goes in with the caller's value and is
		/// copied back after the call; the returned bool comes straight from the native call.
		/// </summary>
		public bool TryGetLength(ref double aimLength, CrossingLengthType lengthType)
		{
			double arg_aimLength = aimLength;
	        int arg_lengthType = (int)(lengthType);
			var result = Djinee.ICrossingResult_TryGetLength_Float64_CrossingLengthType(this.instance, ref arg_aimLength, arg_lengthType);
			GC.KeepAlive(this);
			aimLength = arg_aimLength;
			return result;
		}

		/// <summary>
		/// Uses the same copy-in, copy-out handling for the two range ends, with range passed as an
		/// int.
		/// </summary>
		public bool TryGetRange(ref double aimStart, ref double aimEnd, RangeType range)
		{
			double arg_aimStart = aimStart;
			double arg_aimEnd = aimEnd;
	        int arg_range = (int)(range);
			var result = Djinee.ICrossingResult_TryGetRange_Float64_Float64_RangeType(this.instance, ref arg_aimStart, ref arg_aimEnd, arg_range);
			GC.KeepAlive(this);
			aimStart = arg_aimStart;
			aimEnd = arg_aimEnd;
			return result;
		}

		/// <summary>
		/// A null bimObject is sent as IntPtr.Zero; a non-null one is kept alive until the call
		/// returns.
		/// </summary>
		public void WriteBIMObject(BIMObject bimObject)
		{
			var arg_bimObject = ((bimObject != null) ? bimObject.instance : IntPtr.Zero);
			Djinee.ICrossingResult_WriteBIMObject_BIMObject(this.instance, arg_bimObject);
			GC.KeepAlive(this);
			if (bimObject != null) GC.KeepAlive(bimObject);
		}
	}

	public partial class ICrossingResult
	{		
		internal IntPtr instance = IntPtr.Zero;

		internal ICrossingResult(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		/// <summary>
		/// Releases the result handle once on collection and zeroes instance afterwards.
		/// </summary>
		~ICrossingResult()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.ICrossingResult_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		private static ICrossingResultFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static ICrossingResultFactory Factory
		{
			get
			{
				var result = factoryInstance;
				if (result == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
				        factoryInstance = new ICrossingResult.ICrossingResultFactory();
					}
					result = factoryInstance;
					locker.ExitWriteLock();
				}
				return result;
			}
		}
	}
}
