/*
 * Wraps a native array of line-segment curves behind an IntPtr handle. AddElementNoGrowth passes a
 * domain minimum and two points to the native array. The nested factory creates arrays with a
 * given initial capacity. The finalizer releases the handle, and the static Factory property
 * creates the single factory instance on first use.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  public class Array_LineSegmentCurve
  {
    public void AddElementNoGrowth(double domainMinimum, PointD3 from, PointD3 to)
    {
      // from and to are read directly, so a null point throws NullReferenceException before the
      // native call.
      IntPtr from_mgd = from.instance;
      IntPtr to_mgd = to.instance;
      Djinee.Array_LineSegmentCurve_AddElementNoGrowth_Float64_PointD3_PointD3(instance, domainMinimum, from_mgd, to_mgd);
      // KeepAlive on this and on both points stops them from being collected while the native call
      // still uses their handles.
      GC.KeepAlive(this);
      GC.KeepAlive(from);
      GC.KeepAlive(to);
    }

    public class Array_LineSegmentCurveFactory : DjineeFactory<Array_LineSegmentCurve>
    {
      public Array_LineSegmentCurve Get(int initialCapacity)
      {
        // A zero pointer from the native constructor is returned as null instead of being wrapped.
        IntPtr cast_funcres_mgd = Djinee.Array_LineSegmentCurve_Factory_Get_SizeT(initialCapacity);
        Array_LineSegmentCurve cast_funcres;
        if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
        else 
        {
          bool cast_funcres_mgd_owns = false;
          // If the factory sets the flag, the pointer returned by the native call is released here
          // straight away.
          cast_funcres = Array_LineSegmentCurve.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
          if (cast_funcres_mgd_owns) Djinee.Array_LineSegmentCurve_Release(cast_funcres_mgd);
        }


        return cast_funcres;
      }
      internal override Array_LineSegmentCurve CreateManaged(IntPtr native) 
      {
        ILog.Assert(IntPtr.Zero != native);
        return new Array_LineSegmentCurve(native);
      }
    }
    internal IntPtr instance = System.IntPtr.Zero;

    internal Array_LineSegmentCurve(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    ~Array_LineSegmentCurve()
    {
      // The handle is released only when it is non-zero and is zeroed afterwards, so the same
      // native object is released only once.
      if (IntPtr.Zero != instance)
      {
         Djinee.Array_LineSegmentCurve_Release(instance);
         instance = System.IntPtr.Zero;
      }
    }

    public static Array_LineSegmentCurveFactory Factory
    {
      get
      {
        Array_LineSegmentCurveFactory factory = factoryInstance;
        if (factory == null)
        {
          // The null check is repeated inside the write lock. If two threads both saw null on the
          // unlocked fast path, only one of them creates the factory.
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new Array_LineSegmentCurveFactory();
          }
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }
    private static Array_LineSegmentCurveFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  } // Array_LineSegmentCurve
} // namespace BradaTo
