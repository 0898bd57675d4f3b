/*
 * Wraps a native Gradiente helper handle so managed code can read heights along a
 * GradientePolyline and inspect its elements. Each method forwards the stored handle to Djinee and
 * then calls GC.KeepAlive(this), which keeps the finalizer from releasing the handle during the
 * native call. Factory.Get(GradientePolyline) produces the wrapper. The Element_ queries take no
 * index, so the element they describe is held on the native side, and SetActiveElementIndex is the
 * only call here that passes one.
 */
using System;

namespace BradaTo.SDK {

public class GradienteDjineeHelper {

  public int GetNumElements() { int returnValue = Djinee.GradienteDjineeHelper_GetNumElements(instance); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// Both index refs are copied into locals, passed by ref and copied back whether or not true is
  /// returned, so the caller's inputs are overwritten either way; the two stations are passed by
  /// value.
  /// </summary>
  public bool TryGetElementRange(ref int aimStartIndex, ref int aimEndIndex, double startStation, double endStation) { int cast_aimStartIndex = aimStartIndex; int cast_aimEndIndex = aimEndIndex; bool returnValue = Djinee.GradienteDjineeHelper_TryGetElementRange_IndexT_IndexT_Float64_Float64(instance, ref cast_aimStartIndex, ref cast_aimEndIndex, startStation, endStation); GC.KeepAlive(this); aimStartIndex = cast_aimStartIndex; aimEndIndex = cast_aimEndIndex; return returnValue; }
  public int GetActiveElementIndex() { int returnValue = Djinee.GradienteDjineeHelper_GetActiveElementIndex(instance); GC.KeepAlive(this); return returnValue; }
  public void SetActiveElementIndex(int newIndex) { Djinee.GradienteDjineeHelper_SetActiveElementIndex_IndexT(instance, newIndex); GC.KeepAlive(this); }
  public double GetHeight(double station) { double returnValue = Djinee.GradienteDjineeHelper_GetHeight_Float64(instance, station); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// The int result is cast to GradienteElementType without a check; an int with no named member
  /// still converts.
  /// </summary>
  public GradienteElementType Element_GetType() { int intReturnValue = Djinee.GradienteDjineeHelper_Element_GetType(instance); GradienteElementType returnValue = (GradienteElementType)intReturnValue; GC.KeepAlive(this); return returnValue; }
  public double Element_GetStartStation() { double returnValue = Djinee.GradienteDjineeHelper_Element_GetStartStation(instance); GC.KeepAlive(this); return returnValue; }
  public double Element_GetEndStation() { double returnValue = Djinee.GradienteDjineeHelper_Element_GetEndStation(instance); GC.KeepAlive(this); return returnValue; }
  public bool Element_IsC1Connected() { bool returnValue = Djinee.GradienteDjineeHelper_Element_IsC1Connected(instance); GC.KeepAlive(this); return returnValue; }
  public bool Element_IsEngineeringValid() { bool returnValue = Djinee.GradienteDjineeHelper_Element_IsEngineeringValid(instance); GC.KeepAlive(this); return returnValue; }

  /// <summary>
  /// Lazily builds one shared factory; the second null test under the write lock stops two racing
  /// threads from each creating one.
  /// </summary>
  public static GradienteDjineeHelperFactory Factory
  {
      get
      {
          GradienteDjineeHelperFactory factory = factoryInstance;
          if (null == factory)
          {
              locker.EnterWriteLock();

              if (null == factoryInstance)
              {
                  factoryInstance = new GradienteDjineeHelperFactory();
              }
              factory = factoryInstance;

              locker.ExitWriteLock();
          }

          return factory;
      }
  }

  /// <summary>
  /// Owned native handle; it is zero before the constructor sets it and after the finalizer has
  /// released it.
  /// </summary>
  internal IntPtr instance = IntPtr.Zero;

  internal GradienteDjineeHelper(IntPtr native) {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
  }

  /// <summary>
  /// Releases the handle at most once, then clears it.
  /// </summary>
  ~GradienteDjineeHelper() {
      if (IntPtr.Zero != instance)
      {
          Djinee.GradienteDjineeHelper_Release(instance);
          instance = IntPtr.Zero;
      }
  }

  private static GradienteDjineeHelperFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  public class GradienteDjineeHelperFactory : DjineeFactory<GradienteDjineeHelper>
  {
    public GradienteDjineeHelper Get(GradientePolyline gradiente)
    {
        // A null polyline is passed on as a zero handle, and native code decides what that yields.
        IntPtr gradienteInstance = gradiente != null ? gradiente.instance : IntPtr.Zero;
        IntPtr unitInstance = Djinee.GradienteDjineeHelper_Factory_Get_GradientePolyline(gradienteInstance);

        GradienteDjineeHelper returnValue;
        // Zero from native code means no helper: null is returned and nothing is released.
        if (IntPtr.Zero == unitInstance)
        {
            returnValue = null;
        }
        else
        {
            bool found = false;
            // The native release call runs only when Factory.Get reused an existing wrapper for this
            // handle.
            returnValue = Factory.Get(out found, unitInstance);
            if (found)
            {
                Djinee.GradienteDjineeHelper_Release(unitInstance);
            }
        }

        if (gradiente != null)
        {
            GC.KeepAlive(gradiente); // in case Get caused temporary GradientePolyline to go out of scope
        }
        return returnValue;
    }

     internal override GradienteDjineeHelper CreateManaged(IntPtr native) {
         ILog.Assert(IntPtr.Zero != native);
         return new GradienteDjineeHelper(native);
     }
  }
}
}
