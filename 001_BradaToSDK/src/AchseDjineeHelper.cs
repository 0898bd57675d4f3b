/*
 * Wraps a native Achse helper handle so managed code can walk the elements of an Achse and read
 * each element's stations, length, bounds and arc or transition-curve values. Every query passes
 * the stored handle to a Djinee native call and then calls GC.KeepAlive(this), so the finalizer
 * cannot release the handle while that call is still running. Helpers come from the static Factory
 * property through Get(Achse), which turns the native handle into a wrapper or returns null. The
 * Element_ queries take no index, so the element they describe is held on the native side;
 * SetActiveElementIndex is the only call here that passes one.
 */
using System;

namespace BradaTo.SDK {

public class AchseDjineeHelper {

  public int GetNumElements() { int returnValue = Djinee.AchseDjineeHelper_GetNumElements(instance); GC.KeepAlive(this); return returnValue; }
  public int GetActiveElementIndex() { int returnValue = Djinee.AchseDjineeHelper_GetActiveElementIndex(instance); GC.KeepAlive(this); return returnValue; }
  public void SetActiveElementIndex(int newIndex) { Djinee.AchseDjineeHelper_SetActiveElementIndex_IndexT(instance, newIndex); GC.KeepAlive(this); }
  /// <summary>
  /// The int from native code is cast to AchseElementType without a range check; a C# enum cast
  /// accepts any int, so a value with no named member passes through unchanged.
  /// </summary>
  public AchseElementType Element_GetType() { int intReturnValue = Djinee.AchseDjineeHelper_Element_GetType(instance); AchseElementType returnValue = (AchseElementType)intReturnValue; GC.KeepAlive(this); return returnValue; }
  public double Element_GetStartStation() { double returnValue = Djinee.AchseDjineeHelper_Element_GetStartStation(instance); GC.KeepAlive(this); return returnValue; }
  public double Element_GetEndStation() { double returnValue = Djinee.AchseDjineeHelper_Element_GetEndStation(instance); GC.KeepAlive(this); return returnValue; }
  public double Element_GetLength() { double returnValue = Djinee.AchseDjineeHelper_Element_GetLength(instance); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// A zero handle yields null; otherwise a new BBox2D is built directly around the handle rather
  /// than through a factory, so every non-null result is a fresh wrapper.
  /// </summary>
  public BBox2D Element_GetBBox2D() { IntPtr nullableIntPtrReturnValue = Djinee.AchseDjineeHelper_Element_GetBBox2D(instance); BBox2D returnValue = IntPtr.Zero != nullableIntPtrReturnValue ? new BBox2D(nullableIntPtrReturnValue) : null; GC.KeepAlive(this); return returnValue; }
  public double Element_GetStation(double parameter) { double returnValue = Djinee.AchseDjineeHelper_Element_GetStation_Float64(instance, parameter); GC.KeepAlive(this); return returnValue; }
  public double Element_GetParameter(double station) { double returnValue = Djinee.AchseDjineeHelper_Element_GetParameter_Float64(instance, station); GC.KeepAlive(this); return returnValue; }
  public bool Element_IsC1Connected() { bool returnValue = Djinee.AchseDjineeHelper_Element_IsC1Connected(instance); GC.KeepAlive(this); return returnValue; }
  public bool Element_IsEngineeringValid() { bool returnValue = Djinee.AchseDjineeHelper_Element_IsEngineeringValid(instance); GC.KeepAlive(this); return returnValue; }
  public PointD2 Element_GetArcCenter() { IntPtr nullableIntPtrReturnValue = Djinee.AchseDjineeHelper_Element_GetArcCenter(instance); PointD2 returnValue = IntPtr.Zero != nullableIntPtrReturnValue ? new PointD2(nullableIntPtrReturnValue) : null; GC.KeepAlive(this); return returnValue; }
  public double Element_GetArcRadius() { double returnValue = Djinee.AchseDjineeHelper_Element_GetArcRadius(instance); GC.KeepAlive(this); return returnValue; }
  public double Element_GetStartRadius() { double returnValue = Djinee.AchseDjineeHelper_Element_GetStartRadius(instance); GC.KeepAlive(this); return returnValue; }
  public double Element_GetEndRadius() { double returnValue = Djinee.AchseDjineeHelper_Element_GetEndRadius(instance); GC.KeepAlive(this); return returnValue; }
  public double Element_GetClothParameter() { double returnValue = Djinee.AchseDjineeHelper_Element_GetClothParameter(instance); GC.KeepAlive(this); return returnValue; }
  public bool Element_GetDrawSide() { bool returnValue = Djinee.AchseDjineeHelper_Element_GetDrawSide(instance); GC.KeepAlive(this); return returnValue; }

  /// <summary>
  /// Lazily creates the one factory shared by all helpers of this type. The unlocked first read is
  /// the fast path, and the second null test under the write lock means two threads that both
  /// passed the first test still create only one factory.
  /// </summary>
  public static AchseDjineeHelperFactory Factory
  {
      get
      {
          AchseDjineeHelperFactory factory = factoryInstance;
          if (null == factory)
          {
              locker.EnterWriteLock();

              if (null == factoryInstance)
              {
                  factoryInstance = new AchseDjineeHelperFactory();
              }
              factory = factoryInstance;

              locker.ExitWriteLock();
          }

          return factory;
      }
  }

  /// <summary>
  /// Native handle owned by this wrapper; zero means none. The constructor sets it and the
  /// finalizer clears it after release.
  /// </summary>
  internal IntPtr instance = IntPtr.Zero;

  /// <summary>
  /// CreateManaged below calls this with a handle it has already asserted to be non-zero.
  /// </summary>
  internal AchseDjineeHelper(IntPtr native) {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
  }

  /// <summary>
  /// Releases the native handle when the wrapper is collected; zeroing the field afterwards keeps
  /// the release to at most once per wrapper.
  /// </summary>
  ~AchseDjineeHelper() {
      if (IntPtr.Zero != instance)
      {
          Djinee.AchseDjineeHelper_Release(instance);
          instance = IntPtr.Zero;
      }
  }

  /// <summary>
  /// Shared by every AchseDjineeHelper; Factory writes factoryInstance only while it holds locker's
  /// write lock.
  /// </summary>
  private static AchseDjineeHelperFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  public class AchseDjineeHelperFactory : DjineeFactory<AchseDjineeHelper>
  {
    public AchseDjineeHelper Get(Achse achse)
    {
        // A null Achse is not rejected here but sent to native code as a zero handle, and what
        // comes back for that case is up to native code.
        IntPtr achseInstance = achse != null ? achse.instance : IntPtr.Zero;
        IntPtr unitInstance = Djinee.AchseDjineeHelper_Factory_Get_Achse(achseInstance);

        AchseDjineeHelper returnValue;
        // A zero handle from native code means no helper, so null is returned and nothing is
        // released.
        if (IntPtr.Zero == unitInstance)
        {
            returnValue = null;
        }
        else
        {
            bool found = false;
            // Factory.Get reports whether it reused an existing managed wrapper for this handle. The
            // native release call below runs only in that case; otherwise the handle is left
            // untouched.
            returnValue = Factory.Get(out found, unitInstance);
            if (found)
            {
                Djinee.AchseDjineeHelper_Release(unitInstance);
            }
        }

        if (achse != null)
        {
            GC.KeepAlive(achse); // in case Get caused temporary Achse to go out of scope
        }
        return returnValue;
    }

     /// <summary>
     /// Override of the DjineeFactory hook that builds a new wrapper; the assert repeats the
     /// constructor's non-zero precondition.
     /// </summary>
     internal override AchseDjineeHelper CreateManaged(IntPtr native) {
         ILog.Assert(IntPtr.Zero != native);
         return new AchseDjineeHelper(native);
     }
  }
}
}
