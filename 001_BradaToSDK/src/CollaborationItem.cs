/*
 * Wraps a native collaboration item, held as the handle in instance, and forwards each member to a
 * Djinee function. It exposes the item's text fields, status, position and bounds, a list of
 * annotated domain-object ids, and indexed or id-based access to comments and viewpoints. Returned
 * handles are either wrapped directly with new (strings, dates, ids, points, boxes, id arrays) or
 * resolved through the target type's factory (comments, viewpoints, images, cameras, type views).
 * With the factory, a reference the factory reports as found is released straight away. No state
 * lives in managed code besides the handle, so the native object is the only source of truth.
 */
using System;
namespace BradaTo.SDK {
public class CollaborationItem
{
  /// <summary>
  /// Returns null when native code gives a zero handle; otherwise it builds a new UString wrapper
  /// on each call. The KeepAlive after the call stops the finalizer from releasing instance while
  /// native code reads it.
  /// </summary>
  public UString GetTitle() { nint r = Djinee.CollaborationItem_GetTitle(instance); UString ret = r == IntPtr.Zero ? null : new UString(r); GC.KeepAlive(this); return ret; }
  public void SetTitle(UString title) {
    // The title's handle is read first, so null throws before reaching native code. Both objects
    // stay reachable until the call returns.
    nint a = title.instance; Djinee.CollaborationItem_SetTitle_UString(instance, a); GC.KeepAlive(this); GC.KeepAlive(title); }
  public CalendarTime GetCreationDate() { nint r = Djinee.CollaborationItem_GetCreationDate(instance); CalendarTime ret = r == IntPtr.Zero ? null : new CalendarTime(r); GC.KeepAlive(this); return ret; }
  public void SetCreationDate(CalendarTime date) {
    nint a = date.instance; Djinee.CollaborationItem_SetCreationDate_CalendarTime(instance, a); GC.KeepAlive(this); GC.KeepAlive(date); }
  public UString GetCreationAuthor() { nint r = Djinee.CollaborationItem_GetCreationAuthor(instance); UString ret = r == IntPtr.Zero ? null : new UString(r); GC.KeepAlive(this); return ret; }
  public void SetCreationAuthor(UString author) {
    nint a = author.instance; Djinee.CollaborationItem_SetCreationAuthor_UString(instance, a); GC.KeepAlive(this); GC.KeepAlive(author); }
  public UString GetAssignee() { nint r = Djinee.CollaborationItem_GetAssignee(instance); UString ret = r == IntPtr.Zero ? null : new UString(r); GC.KeepAlive(this); return ret; }
  public void SetAssignee(UString assignee) {
    nint a = assignee.instance; Djinee.CollaborationItem_SetAssignee_UString(instance, a); GC.KeepAlive(this); GC.KeepAlive(assignee); }
  public UString GetStatusString() { nint r = Djinee.CollaborationItem_GetStatusString(instance); UString ret = r == IntPtr.Zero ? null : new UString(r); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// Takes no argument and keeps no managed state. Read GetStatusString or GetVerbalStatus
  /// afterwards to see the result of the toggle on the native side.
  /// </summary>
  public void ToggleStatus() { Djinee.CollaborationItem_ToggleStatus(instance); GC.KeepAlive(this); }
  public UString GetVerbalStatus() { nint r = Djinee.CollaborationItem_GetVerbalStatus(instance); UString ret = r == IntPtr.Zero ? null : new UString(r); GC.KeepAlive(this); return ret; }
  public void SetVerbalStatus(UString verbalStatus) {
    nint a = verbalStatus.instance; Djinee.CollaborationItem_SetVerbalStatus_UString(instance, a); GC.KeepAlive(this); GC.KeepAlive(verbalStatus); }
  public UString GetTicketID() { nint r = Djinee.CollaborationItem_GetTicketID(instance); UString ret = r == IntPtr.Zero ? null : new UString(r); GC.KeepAlive(this); return ret; }
  public void SetTicketID(UString ticketID) {
    nint a = ticketID.instance; Djinee.CollaborationItem_SetTicketID_UString(instance, a); GC.KeepAlive(this); GC.KeepAlive(ticketID); }
  /// <summary>
  /// The whole id list comes back as one Array_Guid built directly with new, not through a factory.
  /// A zero handle gives null.
  /// </summary>
  public Array_Guid GetAnnotatedDomainObjects() { nint r = Djinee.CollaborationItem_GetAnnotatedDomainObjects(instance); Array_Guid ret = r == IntPtr.Zero ? null : new Array_Guid(r); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// position is passed to native code unchanged, with no check in this wrapper.
  /// GetNumAnnotatedDomainObjects gives the count that goes with it.
  /// </summary>
  public Guid GetAnnotatedDomainObjectAt(int position) { nint r = Djinee.CollaborationItem_GetAnnotatedDomainObjectAt_IndexT(instance, position); Guid ret = r == IntPtr.Zero ? null : new Guid(r); GC.KeepAlive(this); return ret; }
  public int GetNumAnnotatedDomainObjects() { int ret = Djinee.CollaborationItem_GetNumAnnotatedDomainObjects(instance); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// The id's handle is dereferenced first, so null is not accepted. What happens to a duplicate id
  /// is decided on the native side.
  /// </summary>
  public void AddAnnotatedDomainObject(Guid domainObjectID) {
    nint a = domainObjectID.instance; Djinee.CollaborationItem_AddAnnotatedDomainObject_Guid(instance, a); GC.KeepAlive(this); GC.KeepAlive(domainObjectID); }
  /// <summary>
  /// Returns the native result, so false comes back when native code reports nothing was removed,
  /// for example for an id never added.
  /// </summary>
  public bool TryRemoveAnnotatedDomainObject(Guid domainObjectID) {
    nint a = domainObjectID.instance; bool ret = Djinee.CollaborationItem_TryRemoveAnnotatedDomainObject_Guid(instance, a); GC.KeepAlive(this); GC.KeepAlive(domainObjectID); return ret; }
  public bool IsDomainObjectAnnotated(Guid domainObjectID) {
    nint a = domainObjectID.instance; bool ret = Djinee.CollaborationItem_IsDomainObjectAnnotated_Guid(instance, a); GC.KeepAlive(this); GC.KeepAlive(domainObjectID); return ret; }
  /// <summary>
  /// Empties the id list on the native object. GetNumAnnotatedDomainObjects afterwards reports what
  /// native code now holds.
  /// </summary>
  public void ClearAnnotatedDomainObjects() { Djinee.CollaborationItem_ClearAnnotatedDomainObjects(instance); GC.KeepAlive(this); }
  public int GetNumComments() { int ret = Djinee.CollaborationItem_GetNumComments(instance); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// The index is passed through as is. A zero handle gives null; otherwise the comment factory
  /// resolves the handle, and a reference reported as found is released here so the wrapper does
  /// not hold it.
  /// </summary>
  public CollaborationComment GetCommentAt(int index) { nint r = Djinee.CollaborationItem_GetCommentAt_IndexT(instance, index); bool found = false; CollaborationComment ret = IntPtr.Zero == r ? null : CollaborationComment.Factory.Get(out found, r); if (found) Djinee.CollaborationComment_Release(r); GC.KeepAlive(this); return ret; }
  public CollaborationComment TryGetCommentById(Guid guid) {
    // Looks a comment up by id rather than by position. A zero handle, for instance when no
    // comment matches, comes back as null.
    nint a = guid.instance; nint r = Djinee.CollaborationItem_TryGetCommentById_Guid(instance, a); bool found = false; CollaborationComment ret = IntPtr.Zero == r ? null : CollaborationComment.Factory.Get(out found, r); if (found) Djinee.CollaborationComment_Release(r); GC.KeepAlive(this); GC.KeepAlive(guid); return ret; }
  public void AddComment(CollaborationComment comment) {
    // Accepts null, which is sent as a zero handle. KeepAlive is called only for a real comment so
    // its handle survives the native call.
    nint a = comment != null ? comment.instance : IntPtr.Zero; Djinee.CollaborationItem_AddComment_CollaborationComment(instance, a); GC.KeepAlive(this); if (comment != null) { GC.KeepAlive(comment); }; }
  /// <summary>
  /// Removal by position returns nothing. TryRemoveCommentById is the form that reports whether
  /// anything was removed.
  /// </summary>
  public void RemoveCommentAt(int index) { Djinee.CollaborationItem_RemoveCommentAt_IndexT(instance, index); GC.KeepAlive(this); }
  public bool TryRemoveCommentById(Guid guid) {
    nint a = guid.instance; bool ret = Djinee.CollaborationItem_TryRemoveCommentById_Guid(instance, a); GC.KeepAlive(this); GC.KeepAlive(guid); return ret; }
  /// <summary>
  /// Same lookup as GetViewpointAt, but for the single viewpoint reported by HasViewpoint: a zero
  /// handle gives null, and a found reference is released.
  /// </summary>
  public CollaborationViewpoint TryGetViewpoint() { nint r = Djinee.CollaborationItem_TryGetViewpoint(instance); bool found = false; CollaborationViewpoint ret = IntPtr.Zero == r ? null : CollaborationViewpoint.Factory.Get(out found, r); if (found) Djinee.CollaborationViewpoint_Release(r); GC.KeepAlive(this); return ret; }
  public void SetViewpoint(CollaborationViewpoint _viewpoint) {
    // null is allowed and passed as a zero handle. A non-null viewpoint is kept alive until the
    // call returns.
    nint a = _viewpoint != null ? _viewpoint.instance : IntPtr.Zero; Djinee.CollaborationItem_SetViewpoint_CollaborationViewpoint(instance, a); GC.KeepAlive(this); if (_viewpoint != null) { GC.KeepAlive(_viewpoint); }; }
  public bool HasViewpoint() { bool ret = Djinee.CollaborationItem_HasViewpoint(instance); GC.KeepAlive(this); return ret; }
  public int GetNumViewpoints() { int ret = Djinee.CollaborationItem_GetNumViewpoints(instance); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// Indexed access paired with GetNumViewpoints. The index goes unchanged to native code, and the
  /// result is resolved through the viewpoint factory.
  /// </summary>
  public CollaborationViewpoint GetViewpointAt(int index) { nint r = Djinee.CollaborationItem_GetViewpointAt_IndexT(instance, index); bool found = false; CollaborationViewpoint ret = IntPtr.Zero == r ? null : CollaborationViewpoint.Factory.Get(out found, r); if (found) Djinee.CollaborationViewpoint_Release(r); GC.KeepAlive(this); return ret; }
  public CollaborationViewpoint TryGetViewpointById(Guid guid) {
    nint a = guid.instance; nint r = Djinee.CollaborationItem_TryGetViewpointById_Guid(instance, a); bool found = false; CollaborationViewpoint ret = IntPtr.Zero == r ? null : CollaborationViewpoint.Factory.Get(out found, r); if (found) Djinee.CollaborationViewpoint_Release(r); GC.KeepAlive(this); GC.KeepAlive(guid); return ret; }
  /// <summary>
  /// The flag is passed straight to native code and selects which snapshot is returned. A zero
  /// handle gives null; otherwise the image factory resolves it.
  /// </summary>
  public Image TryGetSnapshot(bool lastCommentSnapshot) { nint r = Djinee.CollaborationItem_TryGetSnapshot_bool(instance, lastCommentSnapshot); bool found = false; Image ret = IntPtr.Zero == r ? null : Image.Factory.Get(out found, r); if (found) Djinee.Image_Release(r); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// Works like TryGetSnapshot, with the flag choosing the camera; a found camera reference is
  /// released after lookup.
  /// </summary>
  public CollaborationCamera TryGetCamera(bool lastCommentCamera) { nint r = Djinee.CollaborationItem_TryGetCamera_bool(instance, lastCommentCamera); bool found = false; CollaborationCamera ret = IntPtr.Zero == r ? null : CollaborationCamera.Factory.Get(out found, r); if (found) Djinee.CollaborationCamera_Release(r); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// The position comes back as a new PointD3 wrapper on each call, or null for a zero handle.
  /// </summary>
  public PointD3 GetPosition() { nint r = Djinee.CollaborationItem_GetPosition(instance); PointD3 ret = r == IntPtr.Zero ? null : new PointD3(r); GC.KeepAlive(this); return ret; }
  public void SetPosition(PointD3 newPosition) {
    // newPosition must be non-null because its handle is read before the call. Both objects are
    // kept alive across it.
    nint a = newPosition.instance; Djinee.CollaborationItem_SetPosition_PointD3(instance, a); GC.KeepAlive(this); GC.KeepAlive(newPosition); }
  /// <summary>
  /// Keeps no local flag: CanEdit asks native code each time, so it reflects this call only through
  /// the native object.
  /// </summary>
  public void DisableEditing() { Djinee.CollaborationItem_DisableEditing(instance); GC.KeepAlive(this); }
  public bool CanEdit() { bool ret = Djinee.CollaborationItem_CanEdit(instance); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// Built directly with new rather than through a factory, so each call returns a separate
  /// wrapper.
  /// </summary>
  public BBox3D GetBBox3D() { nint r = Djinee.CollaborationItem_GetBBox3D(instance); BBox3D ret = r == IntPtr.Zero ? null : new BBox3D(r); GC.KeepAlive(this); return ret; }
  public ObjectID GetObjectID() { nint r = Djinee.CollaborationItem_GetObjectID(instance); ObjectID ret = r == IntPtr.Zero ? null : new ObjectID(r); GC.KeepAlive(this); return ret; }
  public Guid GetGuid() { nint r = Djinee.CollaborationItem_GetGuid(instance); Guid ret = r == IntPtr.Zero ? null : new Guid(r); GC.KeepAlive(this); return ret; }
  public bool IsType_CompProperties() { bool ret = Djinee.CollaborationItem_IsType_CompProperties(instance); GC.KeepAlive(this); return ret; }
  public CompProperties AsType_CompProperties() { nint r = Djinee.CollaborationItem_AsType_CompProperties(instance); bool found = false; CompProperties ret = IntPtr.Zero == r ? null : CompProperties.Factory.Get(out found, r); if (found) Djinee.CompProperties_Release(r); GC.KeepAlive(this); return ret; }
  public bool IsType_DomainObject() { bool ret = Djinee.CollaborationItem_IsType_DomainObject(instance); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// Returns null on a zero handle. IsType_DomainObject answers the same question without creating
  /// a wrapper.
  /// </summary>
  public DomainObject AsType_DomainObject() { nint r = Djinee.CollaborationItem_AsType_DomainObject(instance); bool found = false; DomainObject ret = IntPtr.Zero == r ? null : DomainObject.Factory.Get(out found, r); if (found) Djinee.DomainObject_Release(r); GC.KeepAlive(this); return ret; }
  /// <summary>
  /// Lazy, double-checked creation of the single factory. The unlocked read is the fast path, and
  /// the write lock with a second null check stops two threads from each creating one.
  /// </summary>
  public static CollaborationItemFactory Factory { get { var f = factoryInstance; if (f == null) { locker.EnterWriteLock(); if (factoryInstance == null) { factoryInstance = new CollaborationItemFactory(); } f = factoryInstance; locker.ExitWriteLock(); } return f; } }
  private static CollaborationItemFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  internal nint instance = IntPtr.Zero;
  /// <summary>
  /// Asserts a non-zero handle, since every member passes instance to native code unchecked.
  /// </summary>
  internal CollaborationItem(nint native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
  /// <summary>
  /// Releases the native reference when the object is collected and zeroes the field. A zero handle
  /// is skipped.
  /// </summary>
  ~CollaborationItem() { if (IntPtr.Zero != instance) { Djinee.CollaborationItem_Release(instance); instance = IntPtr.Zero; } }
  public class CollaborationItemFactory : DjineeFactory<CollaborationItem>
  {
    public CollaborationItem Get(Guid id, UString name) {
      // id and name are both dereferenced before the native call. The returned handle is resolved
      // through this same Factory, so a found reference is released.
      nint a = id.instance; nint b = name.instance; nint r = Djinee.CollaborationItem_Factory_Get_Guid_UString(a, b); bool found = false; CollaborationItem ret = IntPtr.Zero == r ? null : CollaborationItem.Factory.Get(out found, r); if (found) Djinee.CollaborationItem_Release(r); GC.KeepAlive(id); GC.KeepAlive(name); return ret; }
    public CollaborationItem Get(Guid id, UString title, UString name, CalendarTime creationDate, UString creationAuthor, Array_CollaborationComment comments) {
      // All six arguments are dereferenced up front, including the comment array, so none may be
      // null. All six are kept alive until the native call has returned.
      nint a = id.instance; nint b = title.instance; nint c = name.instance; nint d = creationDate.instance; nint e = creationAuthor.instance; nint f = comments.instance; nint r = Djinee.CollaborationItem_Factory_Get_Guid_UString_UString_CalendarTime_UString_Array_CollaborationComment(a, b, c, d, e, f); bool found = false; CollaborationItem ret = IntPtr.Zero == r ? null : CollaborationItem.Factory.Get(out found, r); if (found) Djinee.CollaborationItem_Release(r); GC.KeepAlive(id); GC.KeepAlive(title); GC.KeepAlive(name); GC.KeepAlive(creationDate); GC.KeepAlive(creationAuthor); GC.KeepAlive(comments); return ret; }
    /// <summary>
    /// Used by the factory base to wrap a handle in a new managed object; it asserts a non-zero
    /// handle first.
    /// </summary>
    internal override CollaborationItem CreateManaged(nint native) { ILog.Assert(IntPtr.Zero != native); return new CollaborationItem(native); }
  }
}
}
