namespace BradaTo.SDK {
  using System;
  using System.Runtime.InteropServices;
  using System.Linq;
  
  public partial class AlignmentSegment {
    /// <summary>
    /// Gets the internal object ID of the Segment 
    /// </summary>
    /// <returns>[mandatory, master] </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    /// </remarks>
    public Guid GetID() {
      // The native pointer is wrapped directly, with no factory and no release.
      IntPtr result = Djinee.AlignmentSegment_GetID(instance);
      Guid __result = (IntPtr.Zero != result) ? new Guid(result) : null;
      GC.KeepAlive(this);
      return __result;
    }
    
    /// <summary>
    /// Gets the start station of the alignment segment 
    /// </summary>
    /// <returns>[mandatory] The start station of the alignment segment </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public double GetStartStation() {
      double result = Djinee.AlignmentSegment_GetStartStation(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Gets the end station of the alignment segment 
    /// </summary>
    /// <returns>[mandatory] The end station of the alignment segment </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public double GetEndStation() {
      double result = Djinee.AlignmentSegment_GetEndStation(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Gets the length of the alignment segment 
    /// </summary>
    /// <returns>[mandatory] The length of the alignment segment </returns>
    /// <remarks>Thread-safety: fully re-entrant 
    ///          Time-complexity: constant
    ///          Exception-safety: strong guarantee
    /// </remarks>
    public double GetLength() {
      double result = Djinee.AlignmentSegment_GetLength(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// Gets the version of the alignment segment
    /// </summary>
    /// <returns>[mandatory] The version of the alignment segment </returns>
    /// <remarks>Thread-safety: inherited 
    ///          Time-complexity: constant
    /// </remarks>
    public int GetVersion() {
      // The version is read fresh from the native segment on every call.
      int result = Djinee.AlignmentSegment_GetVersion(instance);
      GC.KeepAlive(this);
      return result;
    }
    
    /// <summary>
    /// static Factory instance to construct a pointer to an instance of type AlignmentSegment
    /// </summary>
    public static AlignmentSegmentFactory Factory {
      // The factory is created lazily with double-checked locking, and only one instance is ever
      // stored.
      get {
        var result = factoryInstance;
        if (result == null) {
          locker.EnterWriteLock();
          if (factoryInstance == null) {
            factoryInstance = new AlignmentSegmentFactory();
          }
          result = factoryInstance;
          locker.ExitWriteLock();
        }
        return result;
      }
    }
    
    /// <summary>
    /// The field holds the owned native pointer. Zero means it has already been released.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;
    
    internal AlignmentSegment(IntPtr native) {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    /// <summary>
    /// The finalizer releases the native segment exactly once and clears the pointer afterwards.
    /// </summary>
    ~AlignmentSegment() {
      if (IntPtr.Zero != instance) {
        Djinee.AlignmentSegment_Release(instance);
        instance = IntPtr.Zero;
      }
    }
    
    private static AlignmentSegmentFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
  
  public partial class AlignmentSegment {
    /// <summary>
    /// Factory class of AlignmentSegment 
    /// </summary>
    public class AlignmentSegmentFactory
        : DjineeFactory<AlignmentSegment> {


      /// <summary>
      /// Create sa managed instance of AlignmentSegment from a unmanaged instance
      /// </summary>
      /// <param name="native">[mandatory] Unmanaged instance </param>
      /// <returns>[mandatory] managed instance </returns>
      internal override AlignmentSegment CreateManaged(IntPtr native) {
        // This is only reached with a non-null pointer, when the base factory has no wrapper for
        // it yet.
        ILog.Assert(IntPtr.Zero != native);
        return new AlignmentSegment(native);
      }
    }
  }
}
