/*
 * Wraps a native collaboration comment, held as the handle in instance, and forwards every read,
 * write and query to a matching Djinee function. Strings, dates and ids come back as fresh
 * wrappers built with new. Viewpoints, snapshots, cameras and type views go through the target
 * type's factory instead. Each call ends with GC.KeepAlive, so the finalizer, which releases the
 * handle, cannot run while native code still uses it.
 */
using System;
namespace BradaTo.SDK {
public class CollaborationComment
{
  /// <summary>
  /// A zero handle from native code yields null; otherwise a new CalendarTime wraps it, so two
  /// calls give two separate wrapper objects. GC.KeepAlive(this) keeps this object reachable until
  /// the native call returns, because the call reads only the raw instance value.
  /// </summary>
  public CalendarTime GetDate() { nint r = Djinee.CollaborationComment_GetDate(instance); CalendarTime ret = r == IntPtr.Zero ? null : new CalendarTime(r); GC.KeepAlive(this); return ret; }
  public void SetDate(CalendarTime date) {
    // The handle of date is read before the native call, so passing null throws
    // NullReferenceException here. Both objects are kept alive past the call, so neither handle is
    // released while native code uses it.
    nint a = date.instance; Djinee.CollaborationComment_SetDate_CalendarTime(instance, a); GC.KeepAlive(this); GC.KeepAlive(date); }
  public UString GetAuthor() { nint r = Djinee.CollaborationComment_GetAuthor(instance); UString ret = r == IntPtr.Zero ? null : new UString(r); GC.KeepAlive(this); return ret; }
  public void SetAuthor(UString author) {
    nint a = author.instance; Djinee.CollaborationComment_SetAuthor_UString(instance, a); GC.KeepAlive(this); GC.KeepAlive(author); }
  public UString GetComment() { nint r = Djinee.CollaborationComment_GetComment(instance); UString ret = r == IntPtr.Zero ? null : new UString(r); GC.KeepAlive(this); return ret; }
  public void SetComment(UString comment) {
    nint a = comment.instance; Djinee.CollaborationComment_SetComment_UString(instance, a); GC.KeepAlive(this); GC.KeepAlive(comment); }
  /// <summary>
  /// A zero handle returns null without touching the factory. When the factory reports the handle
  /// as found, the reference r just returned is released here, so the returned wrapper does not
  /// hold it. When it is not found, r is left for the wrapper.
  /// </summary>
  public CollaborationViewpoint TryGetViewpoint() { nint r = Djinee.CollaborationComment_TryGetViewpoint(instance); bool found = false; CollaborationViewpoint ret = IntPtr.Zero == r ? null : CollaborationViewpoint.Factory.Get(out found, r); if (found) Djinee.CollaborationViewpoint_Release(r); GC.KeepAlive(this); return ret; }
  public void SetViewpoint(CollaborationViewpoint _viewpoint) {
    // Unlike the other setters, this one accepts null and sends a zero handle. KeepAlive is called
    // only when an object was passed.
    nint a = _viewpoint != null ? _viewpoint.instance : IntPtr.Zero; Djinee.CollaborationComment_SetViewpoint_CollaborationViewpoint(instance, a); GC.KeepAlive(this); if (_viewpoint != null) { GC.KeepAlive(_viewpoint); }; }
  public bool HasViewpoint() { bool ret = Djinee.CollaborationComment_HasViewpoint(instance); GC.KeepAlive(this); return ret; }
  public Image TryGetSnapshot() { nint r = Djinee.CollaborationComment_TryGetSnapshot(instance); bool found = false; Image ret = IntPtr.Zero == r ? null : Image.Factory.Get(out found, r); if (found) Djinee.Image_Release(r); GC.KeepAlive(this); return ret; }
  public CollaborationCamera TryGetCamera() { nint r = Djinee.CollaborationComment_TryGetCamera(instance); bool found = false; CollaborationCamera ret = IntPtr.Zero == r ? null : CollaborationCamera.Factory.Get(out found, r); if (found) Djinee.CollaborationCamera_Release(r); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// This wrapper keeps no editing flag of its own, so CanEdit reports whatever the native object
  /// says after DisableEditing.
  /// </summary>
  public void DisableEditing() { Djinee.CollaborationComment_DisableEditing(instance); GC.KeepAlive(this); }
  public bool CanEdit() { bool ret = Djinee.CollaborationComment_CanEdit(instance); GC.KeepAlive(this); return ret; }
  public ObjectID GetObjectID() { nint r = Djinee.CollaborationComment_GetObjectID(instance); ObjectID ret = r == IntPtr.Zero ? null : new ObjectID(r); GC.KeepAlive(this); return ret; }
  public Guid GetGuid() { nint r = Djinee.CollaborationComment_GetGuid(instance); Guid ret = r == IntPtr.Zero ? null : new Guid(r); GC.KeepAlive(this); return ret; }
  public bool IsType_CompProperties() { bool ret = Djinee.CollaborationComment_IsType_CompProperties(instance); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// IsType_CompProperties answers without building a wrapper. This cast returns null on a zero
  /// handle and otherwise follows the same found-then-release rule as TryGetViewpoint.
  /// </summary>
  public CompProperties AsType_CompProperties() { nint r = Djinee.CollaborationComment_AsType_CompProperties(instance); bool found = false; CompProperties ret = IntPtr.Zero == r ? null : CompProperties.Factory.Get(out found, r); if (found) Djinee.CompProperties_Release(r); GC.KeepAlive(this); return ret; }
  public bool IsType_DomainObject() { bool ret = Djinee.CollaborationComment_IsType_DomainObject(instance); GC.KeepAlive(this); return ret; }
  public DomainObject AsType_DomainObject() { nint r = Djinee.CollaborationComment_AsType_DomainObject(instance); bool found = false; DomainObject ret = IntPtr.Zero == r ? null : DomainObject.Factory.Get(out found, r); if (found) Djinee.DomainObject_Release(r); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// Double-checked lazy creation: the unlocked read serves calls once the field is set. If two
  /// threads both see null, the first to take the write lock creates the factory, and the second
  /// rechecks under the lock and reuses it.
  /// </summary>
  public static CollaborationCommentFactory Factory { get { var f = factoryInstance; if (f == null) { locker.EnterWriteLock(); if (factoryInstance == null) { factoryInstance = new CollaborationCommentFactory(); } f = factoryInstance; locker.ExitWriteLock(); } return f; } }
  private static CollaborationCommentFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  internal nint instance = IntPtr.Zero;
  /// <summary>
  /// Called from CreateManaged. The assert rejects a zero handle, because every method and the
  /// finalizer pass instance straight to native code.
  /// </summary>
  internal CollaborationComment(nint native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
  ~CollaborationComment() { if (IntPtr.Zero != instance) { Djinee.CollaborationComment_Release(instance); instance = IntPtr.Zero; } }
  public class CollaborationCommentFactory : DjineeFactory<CollaborationComment>
  {
    public CollaborationComment Get(Guid id, UString name) {
      // Both arguments are dereferenced before the native call, so neither may be null. The
      // returned handle goes through the same factory lookup as the getters.
      nint a = id.instance; nint b = name.instance; nint r = Djinee.CollaborationComment_Factory_Get_Guid_UString(a, b); bool found = false; CollaborationComment ret = IntPtr.Zero == r ? null : CollaborationComment.Factory.Get(out found, r); if (found) Djinee.CollaborationComment_Release(r); GC.KeepAlive(id); GC.KeepAlive(name); return ret; }
    public CollaborationComment Get(Guid id, UString name, UString author, UString comment, CollaborationViewpoint optViewpoint) {
      // Only optViewpoint may be null, and it becomes a zero handle; the other four arguments are
      // read at once.
      nint a = id.instance; nint b = name.instance; nint c = author.instance; nint d = comment.instance; nint e = optViewpoint != null ? optViewpoint.instance : IntPtr.Zero; nint r = Djinee.CollaborationComment_Factory_Get_Guid_UString_UString_UString_CollaborationViewpoint(a, b, c, d, e); bool found = false; CollaborationComment ret = IntPtr.Zero == r ? null : CollaborationComment.Factory.Get(out found, r); if (found) Djinee.CollaborationComment_Release(r); GC.KeepAlive(id); GC.KeepAlive(name); GC.KeepAlive(author); GC.KeepAlive(comment); if (optViewpoint != null) { GC.KeepAlive(optViewpoint); }; return ret; }
    internal override CollaborationComment CreateManaged(nint native) { ILog.Assert(IntPtr.Zero != native); return new CollaborationComment(native); }
  }
}
}
