/*
 * Wraps a native helper that takes 3D polylines, builds triangle patches from them and returns the
 * resulting geometry as a PetNode. Its three methods only forward to native code, and this wrapper
 * enforces no call order between them. Instances come from TopoHelperFactory.Get, and the
 * finalizer releases the handle.
 */
using System;
namespace BradaTo.SDK {
public class TopoHelper
{
  public void AddPolyline(Polyline3D polyline) {
    nint a = polyline.instance; Djinee.TopoHelper_AddPolyline_Polyline3D(instance, a); GC.KeepAlive(this); GC.KeepAlive(polyline); }
  public void CreateTrianglePatches() { Djinee.TopoHelper_CreateTrianglePatches(instance); GC.KeepAlive(this); }
  /// <summary>
  /// Returns null on a zero handle. Otherwise the PetNode factory resolves the handle, and a
  /// reference reported as found is released here.
  /// </summary>
  public PetNode TryGetGeometry() { nint r = Djinee.TopoHelper_TryGetGeometry(instance); bool found = false; PetNode ret = IntPtr.Zero == r ? null : PetNode.Factory.Get(out found, r); if (found) Djinee.PetNode_Release(r); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// Lazily creates the factory once under the write lock. The second null check handles two
  /// threads that both saw null.
  /// </summary>
  public static TopoHelperFactory Factory { get { var f = factoryInstance; if (f == null) { locker.EnterWriteLock(); if (factoryInstance == null) { factoryInstance = new TopoHelperFactory(); } f = factoryInstance; locker.ExitWriteLock(); } return f; } }
  private static TopoHelperFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  internal nint instance = IntPtr.Zero;
  internal TopoHelper(nint native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
  ~TopoHelper() { if (IntPtr.Zero != instance) { Djinee.TopoHelper_Release(instance); instance = IntPtr.Zero; } }
  public class TopoHelperFactory : DjineeFactory<TopoHelper>
  {
    /// <summary>
    /// Takes no managed arguments, so only the result needs care. A zero handle gives null, and a
    /// found reference is released after lookup.
    /// </summary>
    public TopoHelper Get() { nint r = Djinee.TopoHelper_Factory_Get(); bool found = false; TopoHelper ret = IntPtr.Zero == r ? null : TopoHelper.Factory.Get(out found, r); if (found) Djinee.TopoHelper_Release(r); return ret; }
    internal override TopoHelper CreateManaged(nint native) { ILog.Assert(IntPtr.Zero != native); return new TopoHelper(native); }
  }
}
}
