/*
 * Exposes one static native routine that takes two triangles, three corner points each, and
 * returns merged geometry as a PetNode, or null. Its factory defines only CreateManaged, so this
 * wrapper offers no public way to create a TriangleMerge instance.
 */
using System;
namespace BradaTo.SDK {
public class TriangleMerge
{
  public static PetNode TryGetMergedGeometry(PointD3 tri1_P1, PointD3 tri1_P2, PointD3 tri1_P3, PointD3 tri2_P1, PointD3 tri2_P2, PointD3 tri2_P3) {
    // Reads all six point handles first, so no argument may be null. A zero result handle returns
    // null. When the PetNode factory reports the handle as owned, r is released, and every point
    // is kept alive past the native call.
    nint a = tri1_P1.instance; nint b = tri1_P2.instance; nint c = tri1_P3.instance; nint d = tri2_P1.instance; nint e = tri2_P2.instance; nint f = tri2_P3.instance; nint r = Djinee.TriangleMerge_TryGetMergedGeometry_PointD3_PointD3_PointD3_PointD3_PointD3_PointD3(a, b, c, d, e, f); bool owned = false; PetNode ret = IntPtr.Zero == r ? null : PetNode.Factory.Get(out owned, r); if (owned) Djinee.PetNode_Release(r); GC.KeepAlive(tri1_P1); GC.KeepAlive(tri1_P2); GC.KeepAlive(tri1_P3); GC.KeepAlive(tri2_P1); GC.KeepAlive(tri2_P2); GC.KeepAlive(tri2_P3); return ret; }
  public static TriangleMergeFactory Factory { get { var f = factoryInstance; if (f == null) { locker.EnterWriteLock(); if (factoryInstance == null) { factoryInstance = new TriangleMergeFactory(); } f = factoryInstance; locker.ExitWriteLock(); } return f; } }
  private static TriangleMergeFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  internal nint instance = IntPtr.Zero;
  internal TriangleMerge(nint native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
  ~TriangleMerge() { if (IntPtr.Zero != instance) { Djinee.TriangleMerge_Release(instance); instance = IntPtr.Zero; } }
  public class TriangleMergeFactory : DjineeFactory<TriangleMerge>
  {
    /// <summary>
    /// Wraps a given non-zero handle in a new TriangleMerge; the assert rejects zero.
    /// </summary>
    internal override TriangleMerge CreateManaged(nint native) { ILog.Assert(IntPtr.Zero != native); return new TriangleMerge(native); }
  }
}
}
