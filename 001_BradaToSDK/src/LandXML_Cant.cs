using System;
using System.Threading;
namespace BradaTo.SDK
{
/// \class LandXML_Cant LandXML_Cant.hpp
/// \nosubgrouping
///<summary>This class represents a superelevation of an alignment.</summary>
public class LandXML_Cant
{
	
	///<summary>Return an equivalent superelevation (in the (station, value) domain).<br/>Since the L (length) cant parameter cannot be converted to the station parameter yet, this feature of cant is lost.</summary>
	public SuperElevationContainer GetSuperElevation()
	{
		// Any length-based cant parameter is dropped in this conversion, as the summary notes.
		IntPtr ptr = Djinee.LandXML_Cant_GetSuperElevation(instance);
		SuperElevationContainer superElevationContainer_Release;
		if(IntPtr.Zero == ptr)
		{
			superElevationContainer_Release = null;
		}
		else
		{
			bool found;
			// An existing wrapper may be reused for this pointer; only a new one releases the
			// extra native reference.
			superElevationContainer_Release = SuperElevationContainer.Factory.Get(out found, ptr);
			if(found)
			{
				Djinee.SuperElevationContainer_Release(ptr);
			}
		}
		GC.KeepAlive(this);
		return superElevationContainer_Release;
	}
	public static LandXML_CantFactory Factory
	{
		get
		{
			// The unlocked read is the fast path; the write lock serializes first creation.
			LandXML_CantFactory result = factoryInstance;
			if(null == result)
			{
				locker.EnterWriteLock();
				if(null == factoryInstance)
				{
					factoryInstance = new LandXML_CantFactory();
				}
				result = factoryInstance;
				locker.ExitWriteLock();
			}
			return result;
		}
	}
	///\cond HIDDEN_SYMBOLS
	public class LandXML_CantFactory : DjineeFactory<LandXML_Cant>
	{
		
		
		public LandXML_Cant Get(UString name, SuperElevationContainer superElevation)
		{
			// name must not be null. superElevation may be null and is then sent as a zero
			// pointer.
			IntPtr ptr = name.instance;
			IntPtr ptr_1 = (null != superElevation) ? superElevation.instance : IntPtr.Zero;
			IntPtr ptr_2 = Djinee.LandXML_Cant_Factory_Get_UString_SuperElevationContainer(ptr, ptr_1);
			LandXML_Cant landXML_Cant_Release;
			if(IntPtr.Zero == ptr_2)
			{
				landXML_Cant_Release = null;
			}
			else
			{
				bool found;
				landXML_Cant_Release = LandXML_Cant.Factory.Get(out found, ptr_2);
				if(found)
				{
					Djinee.LandXML_Cant_Release(ptr_2);
				}
			}
			// Both arguments are kept reachable until the native factory call has read their
			// handles.
			GC.KeepAlive(name);
			if(superElevation != null) { GC.KeepAlive(superElevation); }
			return landXML_Cant_Release;
		}
		internal override LandXML_Cant CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new LandXML_Cant(native);
		}
	}
	internal IntPtr instance = IntPtr.Zero;
	///\endcond
	///<summary>Constructor for factory static factory classes</summary>
	internal LandXML_Cant(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}
	///\cond HIDDEN_SYMBOLS
	~LandXML_Cant()
	{
		// The finalizer releases the single native reference this wrapper owns.
		if(IntPtr.Zero != instance)
		{
			Djinee.LandXML_Cant_Release(instance);
			instance = IntPtr.Zero;
		}
	}
	private static LandXML_CantFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();///\endcond
}
}
