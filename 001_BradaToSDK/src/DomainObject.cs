/*
 * Wraps a native domain-object handle in a managed DomainObject and forwards every call to a
 * matching Djinee entry point, passing the stored instance handle as the first argument. GetName,
 * GetDescription, GetObjectID and GetGuid wrap any non-zero returned handle with a plain
 * constructor, so each call produces a fresh wrapper. TryCopy and the AsType_ conversions send
 * returned handles through a per-type static Factory, which may hand back a wrapper that already
 * exists; in that case the extra native reference is released at once. IsType_ methods pass back a
 * native bool and move no handles. After each native call, GC.KeepAlive holds this and any wrapper
 * arguments reachable, so the finalizer cannot release a handle that native code is still using.
 */
namespace BradaTo.SDK
{
  using System;

  public class DomainObject
  {

    /// <summary>
    /// Asks the native side to copy this object under newId, passing upcateContainer along, and
    /// returns the copy as a DomainObject wrapper, or null when the native call yields a zero
    /// handle.
    /// </summary>
    public DomainObject TryCopy(Guid newId, UpdateContainer upcateContainer)
    {
      // newId has no null check, so a null argument throws NullReferenceException on this field
      // read before any native call is made.
      System.IntPtr nativeNewId = newId.instance;
      // upcateContainer is optional: a null reference is passed on as IntPtr.Zero instead of
      // throwing, unlike newId above.
      System.IntPtr nativeUpcateContainer = upcateContainer != null ? upcateContainer.instance : System.IntPtr.Zero;
      // Argument order follows the native name: receiver handle first, then the Guid handle, then
      // the UpdateContainer handle.
      System.IntPtr result = Djinee.DomainObject_TryCopy_Guid_UpdateContainer(instance, nativeNewId, nativeUpcateContainer);
      // Starts false, so a zero result, which never reaches Factory.Get, also skips the release
      // below.
      bool found = false;
      // The wrapper comes from Factory.Get instead of a constructor, so the factory decides
      // whether a new wrapper is made for this handle. It reports through `found` whether
      // it handed back one that already existed.
      DomainObject resultValue = System.IntPtr.Zero != result ? Factory.Get(out found, result) : null;
      // The returned handle is released only when the factory reports that it found the wrapper.
      // Moving this call, or dropping the `found` check, changes how many releases the
      // native handle receives.
      if (found) { Djinee.DomainObject_Release(result); }
      // Keeps this reachable until the native copy has returned; without it, the finalizer could
      // release instance while the copy still reads it.
      System.GC.KeepAlive(this);
      // Only newId's raw handle was passed, so the wrapper itself has no later use; this call
      // stops its finalizer from releasing that handle during the copy.
      System.GC.KeepAlive(newId);
      // Only a non-null container has a wrapper to protect; the null case sent IntPtr.Zero and
      // holds nothing.
      if (upcateContainer != null) { System.GC.KeepAlive(upcateContainer); }
      return resultValue;
    }
    /// <summary>
    /// Returns the name as a new UString built directly from the native handle, or null for a zero
    /// handle. No factory lookup and no release take place, so two calls give two distinct UString
    /// objects.
    /// </summary>
    public UString GetName()
    {
      System.IntPtr result = Djinee.DomainObject_GetName(instance);
      UString resultValue = System.IntPtr.Zero != result ? new UString(result) : null;
      // KeepAlive runs after the UString is built, so instance stays valid across both the native
      // call and the wrapping step.
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Hands newName's handle to the native setter. The method returns void and checks no status,
    /// so the caller learns of no success or failure here.
    /// </summary>
    public void SetName(UString newName)
    {
      // A null newName throws NullReferenceException on this read, before the native setter runs,
      // so the stored name is left as it was.
      System.IntPtr nativeNewName = newName.instance;
      Djinee.DomainObject_SetName_UString(instance, nativeNewName);
      System.GC.KeepAlive(this);
      // Only the raw handle of newName crossed the boundary; keeping the wrapper alive stops its
      // finalizer from running while native code reads that handle.
      System.GC.KeepAlive(newName);
    }
    /// <summary>
    /// Same shape as GetName: a zero handle becomes null and any other handle becomes a fresh
    /// UString, with no release in this method.
    /// </summary>
    public UString GetDescription()
    {
      System.IntPtr result = Djinee.DomainObject_GetDescription(instance);
      UString resultValue = System.IntPtr.Zero != result ? new UString(result) : null;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The parameter is named newName but is passed to the description setter; a null value throws
    /// on the field read before the native call.
    /// </summary>
    public void SetDescription(UString newName)
    {
      System.IntPtr nativeNewName = newName.instance;
      Djinee.DomainObject_SetDescription_UString(instance, nativeNewName);
      System.GC.KeepAlive(this);
      // Same reason as in SetName: the wrapper must outlive the native call that received its bare
      // handle.
      System.GC.KeepAlive(newName);
    }
    /// <summary>
    /// Wraps the returned handle with the ObjectID constructor, so every call yields a separate
    /// ObjectID object; a zero handle yields null.
    /// </summary>
    public ObjectID GetObjectID()
    {
      System.IntPtr result = Djinee.DomainObject_GetObjectID(instance);
      ObjectID resultValue = System.IntPtr.Zero != result ? new ObjectID(result) : null;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Guid here is a reference type with an IntPtr constructor, since it can be null, so it cannot
    /// be System.Guid, which is a struct. A zero handle gives null and any other handle a new
    /// wrapper.
    /// </summary>
    public Guid GetGuid()
    {
      System.IntPtr result = Djinee.DomainObject_GetGuid(instance);
      Guid resultValue = System.IntPtr.Zero != result ? new Guid(result) : null;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The native side returns a plain int, which is cast to PredefinedObjectType with no range
    /// check. An int with no named member still comes back as that raw enum value and raises no
    /// error.
    /// </summary>
    public PredefinedObjectType GetPredefinedObjectType()
    {
      int result = Djinee.DomainObject_GetPredefinedObjectType(instance);
      PredefinedObjectType resultValue = (PredefinedObjectType)result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Returns DomainObject_IsType_CompProperties unchanged. Only a bool crosses the boundary, so
    /// no wrapper is made and nothing is released, but KeepAlive still guards instance for the
    /// length of the call.
    /// </summary>
    public bool IsType_CompProperties()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompProperties(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example with a zero handle: resultValue is null, found stays false and
    /// CompProperties_Release is skipped. With a non-zero handle that CompProperties.Factory
    /// already wraps, found becomes true and one CompProperties_Release runs on that handle before
    /// the method returns.
    /// </summary>
    public CompProperties AsType_CompProperties()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompProperties(instance);
      bool found = false;
      CompProperties resultValue = System.IntPtr.Zero != result ? CompProperties.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompProperties_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same bool-only shape as the other IsType_ checks; the native answer passes through
    /// unchanged.
    /// </summary>
    public bool IsType_DomainObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_DomainObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Uses this class's own static Factory, the same one TryCopy uses, so both methods share one
    /// wrapper lookup for DomainObject handles.
    /// </summary>
    public DomainObject AsType_DomainObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_DomainObject(instance);
      bool found = false;
      DomainObject resultValue = System.IntPtr.Zero != result ? Factory.Get(out found, result) : null;
      // The handle came from an AsType_ call, so it is released the same way as in the other
      // conversions, and only when an existing wrapper was reused.
      if (found) { Djinee.DomainObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The instance field is read directly, with no local copy. KeepAlive(this) afterwards stops
    /// the finalizer from releasing and clearing it while native code runs.
    /// </summary>
    public bool IsType_CompUpdatable()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompUpdatable(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The release goes to CompUpdatable_Release, matching the factory that wrapped the handle, not
    /// DomainObject_Release.
    /// </summary>
    public CompUpdatable AsType_CompUpdatable()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompUpdatable(instance);
      bool found = false;
      CompUpdatable resultValue = System.IntPtr.Zero != result ? CompUpdatable.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompUpdatable_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Nothing is cached: every call goes back to native for a fresh answer.
    /// </summary>
    public bool IsType_BridgePrototyp()
    {
      System.Boolean result = Djinee.DomainObject_IsType_BridgePrototyp(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Returns null instead of throwing when native yields zero, so callers must check the result
    /// before using it. BridgePrototyp_Release runs only on the found path.
    /// </summary>
    public BridgePrototyp AsType_BridgePrototyp()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_BridgePrototyp(instance);
      bool found = false;
      BridgePrototyp resultValue = System.IntPtr.Zero != result ? BridgePrototyp.Factory.Get(out found, result) : null;
      if (found) { Djinee.BridgePrototyp_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_BridgeSetting()
    {
      System.Boolean result = Djinee.DomainObject_IsType_BridgeSetting(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example: if BridgeSetting.Factory.Get finds an existing wrapper, the caller gets that shared
    /// object and the surplus handle is passed once to BridgeSetting_Release. Otherwise this method
    /// issues no release.
    /// </summary>
    public BridgeSetting AsType_BridgeSetting()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_BridgeSetting(instance);
      bool found = false;
      BridgeSetting resultValue = System.IntPtr.Zero != result ? BridgeSetting.Factory.Get(out found, result) : null;
      if (found) { Djinee.BridgeSetting_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_BridgePierSetting()
    {
      System.Boolean result = Djinee.DomainObject_IsType_BridgePierSetting(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The release depends on the factory's found flag, not on result being non-zero. A non-zero
    /// handle with found false stays with the wrapper the factory returned.
    /// </summary>
    public BridgePierSetting AsType_BridgePierSetting()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_BridgePierSetting(instance);
      bool found = false;
      BridgePierSetting resultValue = System.IntPtr.Zero != result ? BridgePierSetting.Factory.Get(out found, result) : null;
      if (found) { Djinee.BridgePierSetting_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The extra local resultValue lets KeepAlive run after the native call and before the return,
    /// while still returning the native bool unchanged.
    /// </summary>
    public bool IsType_CollaborationItem()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CollaborationItem(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// CollaborationItem.Factory is the target type's own static factory, not DomainObject's, so
    /// the object returned is a CollaborationItem wrapper.
    /// </summary>
    public CollaborationItem AsType_CollaborationItem()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CollaborationItem(instance);
      bool found = false;
      CollaborationItem resultValue = System.IntPtr.Zero != result ? CollaborationItem.Factory.Get(out found, result) : null;
      if (found) { Djinee.CollaborationItem_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CollaborationComment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CollaborationComment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Trace for a zero handle: the conditional yields null without calling the factory, found
    /// stays false, CollaborationComment_Release is skipped, and null is returned.
    /// </summary>
    public CollaborationComment AsType_CollaborationComment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CollaborationComment(instance);
      bool found = false;
      CollaborationComment resultValue = System.IntPtr.Zero != result ? CollaborationComment.Factory.Get(out found, result) : null;
      if (found) { Djinee.CollaborationComment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CollaborationViewpoint()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CollaborationViewpoint(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// KeepAlive(this) sits after the release, so instance stays valid through the native
    /// conversion, the factory lookup and any release.
    /// </summary>
    public CollaborationViewpoint AsType_CollaborationViewpoint()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CollaborationViewpoint(instance);
      bool found = false;
      CollaborationViewpoint resultValue = System.IntPtr.Zero != result ? CollaborationViewpoint.Factory.Get(out found, result) : null;
      if (found) { Djinee.CollaborationViewpoint_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Only instance is passed, so there is no argument to validate; the result rests entirely on
    /// the native answer.
    /// </summary>
    public bool IsType_CollaborationCamera()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CollaborationCamera(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// When the factory finds the wrapper it made earlier, two calls hand back the same
    /// CollaborationCamera object, so reference comparisons between results can be true.
    /// </summary>
    public CollaborationCamera AsType_CollaborationCamera()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CollaborationCamera(instance);
      bool found = false;
      CollaborationCamera resultValue = System.IntPtr.Zero != result ? CollaborationCamera.Factory.Get(out found, result) : null;
      if (found) { Djinee.CollaborationCamera_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompBIM()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompBIM(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Follows the same handle flow as the other conversions, with CompBIM_Release as the release
    /// entry. Pairing the handle with another type's release function would send it to the wrong
    /// native release.
    /// </summary>
    public CompBIM AsType_CompBIM()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompBIM(instance);
      bool found = false;
      CompBIM resultValue = System.IntPtr.Zero != result ? CompBIM.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompBIM_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Each IsType_ call is its own native round trip; code that tests several types in a row pays
    /// one call per test.
    /// </summary>
    public bool IsType_IfcObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_IfcObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// A null return means native gave a zero handle; the method itself raises nothing for that
    /// case.
    /// </summary>
    public IfcObject AsType_IfcObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_IfcObject(instance);
      bool found = false;
      IfcObject resultValue = System.IntPtr.Zero != result ? IfcObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.IfcObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_MapGist()
    {
      System.Boolean result = Djinee.DomainObject_IsType_MapGist(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// found is declared false before the conditional because the out argument is assigned only
    /// when Factory.Get actually runs. On the zero path the later if still needs a defined value.
    /// </summary>
    public MapGist AsType_MapGist()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_MapGist(instance);
      bool found = false;
      MapGist resultValue = System.IntPtr.Zero != result ? MapGist.Factory.Get(out found, result) : null;
      if (found) { Djinee.MapGist_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_FolderObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_FolderObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example with a non-zero handle and found false: FolderObject.Factory returns its wrapper, no
    /// FolderObject_Release runs here, and the handle stays with that wrapper.
    /// </summary>
    public FolderObject AsType_FolderObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_FolderObject(instance);
      bool found = false;
      FolderObject resultValue = System.IntPtr.Zero != result ? FolderObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.FolderObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompAreaObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompAreaObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The handle is released through CompAreaObject_Release only after Factory.Get has returned,
    /// so the factory has finished with the handle before any release.
    /// </summary>
    public CompAreaObject AsType_CompAreaObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompAreaObject(instance);
      bool found = false;
      CompAreaObject resultValue = System.IntPtr.Zero != result ? CompAreaObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompAreaObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompMeshObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompMeshObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same null and found rules as the other AsType_ methods; CompMeshObject.Factory provides the
    /// wrapper.
    /// </summary>
    public CompMeshObject AsType_CompMeshObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompMeshObject(instance);
      bool found = false;
      CompMeshObject resultValue = System.IntPtr.Zero != result ? CompMeshObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompMeshObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Returns the native flag for RequestDomainObject; the name is passed on as it stands and
    /// carries no meaning in this method.
    /// </summary>
    public bool IsType_RequestDomainObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_RequestDomainObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The RequestDomainObject wrapper comes from that type's factory; when found is true,
    /// RequestDomainObject_Release drops the duplicate native reference right away.
    /// </summary>
    public RequestDomainObject AsType_RequestDomainObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_RequestDomainObject(instance);
      bool found = false;
      RequestDomainObject resultValue = System.IntPtr.Zero != result ? RequestDomainObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.RequestDomainObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompGeometry3DObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompGeometry3DObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// If the release below were done before the factory lookup, Factory.Get would receive a handle
    /// already given back to native; the order of lookup then release matters.
    /// </summary>
    public CompGeometry3DObject AsType_CompGeometry3DObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompGeometry3DObject(instance);
      bool found = false;
      CompGeometry3DObject resultValue = System.IntPtr.Zero != result ? CompGeometry3DObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompGeometry3DObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompShapeObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompShapeObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// CompShapeObject_Release runs at most once per call, and only for the handle produced by this
    /// call's native conversion.
    /// </summary>
    public CompShapeObject AsType_CompShapeObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompShapeObject(instance);
      bool found = false;
      CompShapeObject resultValue = System.IntPtr.Zero != result ? CompShapeObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompShapeObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_OmniObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_OmniObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Null result means the native conversion gave zero. A non-null result may be an OmniObject
    /// wrapper that other callers already hold.
    /// </summary>
    public OmniObject AsType_OmniObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_OmniObject(instance);
      bool found = false;
      OmniObject resultValue = System.IntPtr.Zero != result ? OmniObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.OmniObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompDataProviderObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompDataProviderObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// KeepAlive(this) is needed even though result is a new handle, because the native conversion
    /// read instance and this wrapper's finalizer could otherwise run during that call.
    /// </summary>
    public CompDataProviderObject AsType_CompDataProviderObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompDataProviderObject(instance);
      bool found = false;
      CompDataProviderObject resultValue = System.IntPtr.Zero != result ? CompDataProviderObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompDataProviderObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Like every IsType_ here, this reads only instance and returns a bool, so no release function
    /// is involved.
    /// </summary>
    public bool IsType_ConductorFieldCatenary()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ConductorFieldCatenary(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// ConductorFieldCatenary.Factory decides whether to reuse a wrapper; this method acts only on
    /// the found flag it reports.
    /// </summary>
    public ConductorFieldCatenary AsType_ConductorFieldCatenary()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ConductorFieldCatenary(instance);
      bool found = false;
      ConductorFieldCatenary resultValue = System.IntPtr.Zero != result ? ConductorFieldCatenary.Factory.Get(out found, result) : null;
      if (found) { Djinee.ConductorFieldCatenary_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ConductorEncasing()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ConductorEncasing(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Trace: native returns non-zero, the factory reports found true, ConductorEncasing_Release is
    /// called once, and the existing ConductorEncasing wrapper is returned to the caller.
    /// </summary>
    public ConductorEncasing AsType_ConductorEncasing()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ConductorEncasing(instance);
      bool found = false;
      ConductorEncasing resultValue = System.IntPtr.Zero != result ? ConductorEncasing.Factory.Get(out found, result) : null;
      if (found) { Djinee.ConductorEncasing_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_DelaunaySurfaceObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_DelaunaySurfaceObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// A DelaunaySurfaceObject result is never built with new here; it comes only from that type's
    /// factory, unlike the UString results of GetName.
    /// </summary>
    public DelaunaySurfaceObject AsType_DelaunaySurfaceObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_DelaunaySurfaceObject(instance);
      bool found = false;
      DelaunaySurfaceObject resultValue = System.IntPtr.Zero != result ? DelaunaySurfaceObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.DelaunaySurfaceObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ImportSurfaceObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ImportSurfaceObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The zero test guards the factory: Factory.Get is never called with IntPtr.Zero, and the null
    /// result needs no release.
    /// </summary>
    public ImportSurfaceObject AsType_ImportSurfaceObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ImportSurfaceObject(instance);
      bool found = false;
      ImportSurfaceObject resultValue = System.IntPtr.Zero != result ? ImportSurfaceObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.ImportSurfaceObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_InterpolatedSurfaceObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_InterpolatedSurfaceObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same conversion rules: null on zero, InterpolatedSurfaceObject_Release only when the factory
    /// reports an existing wrapper.
    /// </summary>
    public InterpolatedSurfaceObject AsType_InterpolatedSurfaceObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_InterpolatedSurfaceObject(instance);
      bool found = false;
      InterpolatedSurfaceObject resultValue = System.IntPtr.Zero != result ? InterpolatedSurfaceObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.InterpolatedSurfaceObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GroundVolume2()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GroundVolume2(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// GroundVolume2 is used as the name stands; the call pairs DomainObject_AsType_GroundVolume2
    /// with GroundVolume2_Release.
    /// </summary>
    public GroundVolume2 AsType_GroundVolume2()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GroundVolume2(instance);
      bool found = false;
      GroundVolume2 resultValue = System.IntPtr.Zero != result ? GroundVolume2.Factory.Get(out found, result) : null;
      if (found) { Djinee.GroundVolume2_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GroundSurface2()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GroundSurface2(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The found path releases through GroundSurface2_Release; the other path leaves the handle
    /// with the factory's wrapper and releases nothing here.
    /// </summary>
    public GroundSurface2 AsType_GroundSurface2()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GroundSurface2(instance);
      bool found = false;
      GroundSurface2 resultValue = System.IntPtr.Zero != result ? GroundSurface2.Factory.Get(out found, result) : null;
      if (found) { Djinee.GroundSurface2_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GroundWaterSurface()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GroundWaterSurface(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// KeepAlive comes last, just before the return, so it covers the native call, the factory call
    /// and the release together.
    /// </summary>
    public GroundWaterSurface AsType_GroundWaterSurface()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GroundWaterSurface(instance);
      bool found = false;
      GroundWaterSurface resultValue = System.IntPtr.Zero != result ? GroundWaterSurface.Factory.Get(out found, result) : null;
      if (found) { Djinee.GroundWaterSurface_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompPointObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompPointObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example with a zero handle: no factory call, found false, no CompPointObject_Release, and
    /// null is returned.
    /// </summary>
    public CompPointObject AsType_CompPointObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompPointObject(instance);
      bool found = false;
      CompPointObject resultValue = System.IntPtr.Zero != result ? CompPointObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompPointObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompPointSourceObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompPointSourceObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// CompPointSourceObject.Factory is reached through the target class, so its static factory is
    /// set up on first use, as DomainObject's own Factory is below.
    /// </summary>
    public CompPointSourceObject AsType_CompPointSourceObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompPointSourceObject(instance);
      bool found = false;
      CompPointSourceObject resultValue = System.IntPtr.Zero != result ? CompPointSourceObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompPointSourceObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ImportPointsObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ImportPointsObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Callers that need an ImportPointsObject must test for null; a false
    /// IsType_ImportPointsObject answer is not required here before calling.
    /// </summary>
    public ImportPointsObject AsType_ImportPointsObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ImportPointsObject(instance);
      bool found = false;
      ImportPointsObject resultValue = System.IntPtr.Zero != result ? ImportPointsObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.ImportPointsObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The type name SpatSencil is used as it stands in both the native entry and the wrapper
    /// class.
    /// </summary>
    public bool IsType_SpatSencil()
    {
      System.Boolean result = Djinee.DomainObject_IsType_SpatSencil(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Handle flow matches the other conversions, with SpatSencil.Factory for wrapping and
    /// SpatSencil_Release for the found case.
    /// </summary>
    public SpatSencil AsType_SpatSencil()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_SpatSencil(instance);
      bool found = false;
      SpatSencil resultValue = System.IntPtr.Zero != result ? SpatSencil.Factory.Get(out found, result) : null;
      if (found) { Djinee.SpatSencil_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_BallStencil()
    {
      System.Boolean result = Djinee.DomainObject_IsType_BallStencil(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// BallStencil_Release runs only when a wrapper already existed, so the returned BallStencil
    /// holds one native reference either way.
    /// </summary>
    public BallStencil AsType_BallStencil()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_BallStencil(instance);
      bool found = false;
      BallStencil resultValue = System.IntPtr.Zero != result ? BallStencil.Factory.Get(out found, result) : null;
      if (found) { Djinee.BallStencil_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LongitudinalSection()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LongitudinalSection(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The returned LongitudinalSection wrapper may be shared when found is true; changes made
    /// through it are visible to other holders of that same object.
    /// </summary>
    public LongitudinalSection AsType_LongitudinalSection()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LongitudinalSection(instance);
      bool found = false;
      LongitudinalSection resultValue = System.IntPtr.Zero != result ? LongitudinalSection.Factory.Get(out found, result) : null;
      if (found) { Djinee.LongitudinalSection_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_IsoGeneratorObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_IsoGeneratorObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// A zero handle short-circuits the factory; a non-zero one is wrapped by
    /// IsoGeneratorObject.Factory and released only on the found path.
    /// </summary>
    public IsoGeneratorObject AsType_IsoGeneratorObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_IsoGeneratorObject(instance);
      bool found = false;
      IsoGeneratorObject resultValue = System.IntPtr.Zero != result ? IsoGeneratorObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.IsoGeneratorObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompMaterial()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompMaterial(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same pattern for CompMaterial: native conversion, factory lookup, conditional
    /// CompMaterial_Release, then KeepAlive(this).
    /// </summary>
    public CompMaterial AsType_CompMaterial()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompMaterial(instance);
      bool found = false;
      CompMaterial resultValue = System.IntPtr.Zero != result ? CompMaterial.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompMaterial_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_BoreholeLayer()
    {
      System.Boolean result = Djinee.DomainObject_IsType_BoreholeLayer(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Trace: a non-zero handle with found false leaves the handle in the BoreholeLayer wrapper,
    /// and no release is issued before return.
    /// </summary>
    public BoreholeLayer AsType_BoreholeLayer()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_BoreholeLayer(instance);
      bool found = false;
      BoreholeLayer resultValue = System.IntPtr.Zero != result ? BoreholeLayer.Factory.Get(out found, result) : null;
      if (found) { Djinee.BoreholeLayer_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The name DJINEE_TEST_Object is passed through unchanged in both the native entry and the
    /// returned check.
    /// </summary>
    public bool IsType_DJINEE_TEST_Object()
    {
      System.Boolean result = Djinee.DomainObject_IsType_DJINEE_TEST_Object(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Treated like any other target type: DJINEE_TEST_Object.Factory wraps the handle and
    /// DJINEE_TEST_Object_Release drops the duplicate when found is true.
    /// </summary>
    public DJINEE_TEST_Object AsType_DJINEE_TEST_Object()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_DJINEE_TEST_Object(instance);
      bool found = false;
      DJINEE_TEST_Object resultValue = System.IntPtr.Zero != result ? DJINEE_TEST_Object.Factory.Get(out found, result) : null;
      if (found) { Djinee.DJINEE_TEST_Object_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompDataProvider()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompDataProvider(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// CompDataProvider and CompDataProviderObject above are separate targets with separate native
    /// entries, factories and release functions.
    /// </summary>
    public CompDataProvider AsType_CompDataProvider()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompDataProvider(instance);
      bool found = false;
      CompDataProvider resultValue = System.IntPtr.Zero != result ? CompDataProvider.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompDataProvider_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_EnergyImportObject()
    {
      System.Boolean result = Djinee.DomainObject_IsType_EnergyImportObject(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The method performs no cast on the managed side; the native conversion produces the
    /// EnergyImportObject handle and the factory produces the wrapper.
    /// </summary>
    public EnergyImportObject AsType_EnergyImportObject()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_EnergyImportObject(instance);
      bool found = false;
      EnergyImportObject resultValue = System.IntPtr.Zero != result ? EnergyImportObject.Factory.Get(out found, result) : null;
      if (found) { Djinee.EnergyImportObject_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ConductorCalculationState()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ConductorCalculationState(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The found check comes before KeepAlive, so the release runs while this is still held alive.
    /// </summary>
    public ConductorCalculationState AsType_ConductorCalculationState()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ConductorCalculationState(instance);
      bool found = false;
      ConductorCalculationState resultValue = System.IntPtr.Zero != result ? ConductorCalculationState.Factory.Get(out found, result) : null;
      if (found) { Djinee.ConductorCalculationState_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Conductor2 and Conductor further down use separate native checks; a true answer from one
    /// says nothing here about the other.
    /// </summary>
    public bool IsType_Conductor2()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Conductor2(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Null on a zero handle; otherwise the Conductor2 wrapper from its factory, with
    /// Conductor2_Release on the found path.
    /// </summary>
    public Conductor2 AsType_Conductor2()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Conductor2(instance);
      bool found = false;
      Conductor2 resultValue = System.IntPtr.Zero != result ? Conductor2.Factory.Get(out found, result) : null;
      if (found) { Djinee.Conductor2_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ConductorDefinition2()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ConductorDefinition2(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// ConductorDefinition2_Release is paired with ConductorDefinition2.Factory;
    /// ConductorDefinition further down uses its own pair.
    /// </summary>
    public ConductorDefinition2 AsType_ConductorDefinition2()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ConductorDefinition2(instance);
      bool found = false;
      ConductorDefinition2 resultValue = System.IntPtr.Zero != result ? ConductorDefinition2.Factory.Get(out found, result) : null;
      if (found) { Djinee.ConductorDefinition2_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ConductorCatenary()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ConductorCatenary(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example with found true: the existing ConductorCatenary wrapper is returned and the
    /// duplicate handle goes through ConductorCatenary_Release once.
    /// </summary>
    public ConductorCatenary AsType_ConductorCatenary()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ConductorCatenary(instance);
      bool found = false;
      ConductorCatenary resultValue = System.IntPtr.Zero != result ? ConductorCatenary.Factory.Get(out found, result) : null;
      if (found) { Djinee.ConductorCatenary_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Pole2()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Pole2(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Pole2 follows the shared conversion rules; Pole further down is a different target with its
    /// own native entry.
    /// </summary>
    public Pole2 AsType_Pole2()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Pole2(instance);
      bool found = false;
      Pole2 resultValue = System.IntPtr.Zero != result ? Pole2.Factory.Get(out found, result) : null;
      if (found) { Djinee.Pole2_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_SDK_Material()
    {
      System.Boolean result = Djinee.DomainObject_IsType_SDK_Material(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// SDK_Material is wrapped only through its factory; a zero handle skips both the factory and
    /// SDK_Material_Release.
    /// </summary>
    public SDK_Material AsType_SDK_Material()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_SDK_Material(instance);
      bool found = false;
      SDK_Material resultValue = System.IntPtr.Zero != result ? SDK_Material.Factory.Get(out found, result) : null;
      if (found) { Djinee.SDK_Material_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_SDK_Texture()
    {
      System.Boolean result = Djinee.DomainObject_IsType_SDK_Texture(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// SDK_Texture_Release runs only when the factory reports an existing wrapper; a new wrapper
    /// keeps the handle.
    /// </summary>
    public SDK_Texture AsType_SDK_Texture()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_SDK_Texture(instance);
      bool found = false;
      SDK_Texture resultValue = System.IntPtr.Zero != result ? SDK_Texture.Factory.Get(out found, result) : null;
      if (found) { Djinee.SDK_Texture_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_MICTask()
    {
      System.Boolean result = Djinee.DomainObject_IsType_MICTask(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same flow for MICTask: convert, wrap or reuse, release the duplicate if reused, keep this
    /// alive, return.
    /// </summary>
    public MICTask AsType_MICTask()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_MICTask(instance);
      bool found = false;
      MICTask resultValue = System.IntPtr.Zero != result ? MICTask.Factory.Get(out found, result) : null;
      if (found) { Djinee.MICTask_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompExport()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompExport(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// A null CompExport means the native conversion gave zero; the method raises no error in that
    /// case.
    /// </summary>
    public CompExport AsType_CompExport()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompExport(instance);
      bool found = false;
      CompExport resultValue = System.IntPtr.Zero != result ? CompExport.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompExport_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Only the native bool for Area is returned; no Area wrapper is built in this check.
    /// </summary>
    public bool IsType_Area()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Area(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Area.Factory provides the wrapper; Area_Release is called on the handle only when found is
    /// true.
    /// </summary>
    public Area AsType_Area()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Area(instance);
      bool found = false;
      Area resultValue = System.IntPtr.Zero != result ? Area.Factory.Get(out found, result) : null;
      if (found) { Djinee.Area_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CompPropertyChanged()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CompPropertyChanged(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The order convert, wrap, release holds here too, so CompPropertyChanged.Factory sees the
    /// handle before any release.
    /// </summary>
    public CompPropertyChanged AsType_CompPropertyChanged()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CompPropertyChanged(instance);
      bool found = false;
      CompPropertyChanged resultValue = System.IntPtr.Zero != result ? CompPropertyChanged.Factory.Get(out found, result) : null;
      if (found) { Djinee.CompPropertyChanged_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Building()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Building(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Trace: zero handle gives null and no Building_Release; a reused wrapper gives one
    /// Building_Release and the shared Building object.
    /// </summary>
    public Building AsType_Building()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Building(instance);
      bool found = false;
      Building resultValue = System.IntPtr.Zero != result ? Building.Factory.Get(out found, result) : null;
      if (found) { Djinee.Building_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_BuildingGroup()
    {
      System.Boolean result = Djinee.DomainObject_IsType_BuildingGroup(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// BuildingGroup is a separate target from Building, with its own factory and
    /// BuildingGroup_Release.
    /// </summary>
    public BuildingGroup AsType_BuildingGroup()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_BuildingGroup(instance);
      bool found = false;
      BuildingGroup resultValue = System.IntPtr.Zero != result ? BuildingGroup.Factory.Get(out found, result) : null;
      if (found) { Djinee.BuildingGroup_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_DAProjekt()
    {
      System.Boolean result = Djinee.DomainObject_IsType_DAProjekt(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// DAProjekt is used as the name stands; the wrapper comes from DAProjekt.Factory and the
    /// duplicate goes to DAProjekt_Release.
    /// </summary>
    public DAProjekt AsType_DAProjekt()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_DAProjekt(instance);
      bool found = false;
      DAProjekt resultValue = System.IntPtr.Zero != result ? DAProjekt.Factory.Get(out found, result) : null;
      if (found) { Djinee.DAProjekt_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_DA_Object()
    {
      System.Boolean result = Djinee.DomainObject_IsType_DA_Object(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same conversion rules for DA_Object; null comes back when the native side returns zero.
    /// </summary>
    public DA_Object AsType_DA_Object()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_DA_Object(instance);
      bool found = false;
      DA_Object resultValue = System.IntPtr.Zero != result ? DA_Object.Factory.Get(out found, result) : null;
      if (found) { Djinee.DA_Object_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_DA_Comment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_DA_Comment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// DA_Comment_Release is skipped whenever found is false, including the zero-handle case where
    /// the factory is never called.
    /// </summary>
    public DA_Comment AsType_DA_Comment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_DA_Comment(instance);
      bool found = false;
      DA_Comment resultValue = System.IntPtr.Zero != result ? DA_Comment.Factory.Get(out found, result) : null;
      if (found) { Djinee.DA_Comment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_DA_Formula()
    {
      System.Boolean result = Djinee.DomainObject_IsType_DA_Formula(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The returned DA_Formula may be a wrapper other code already holds when the factory reports
    /// found.
    /// </summary>
    public DA_Formula AsType_DA_Formula()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_DA_Formula(instance);
      bool found = false;
      DA_Formula resultValue = System.IntPtr.Zero != result ? DA_Formula.Factory.Get(out found, result) : null;
      if (found) { Djinee.DA_Formula_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GeoRefImage()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GeoRefImage(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// GeoRefImage follows the shared pattern: native conversion, factory wrap or reuse, and
    /// GeoRefImage_Release only on reuse.
    /// </summary>
    public GeoRefImage AsType_GeoRefImage()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GeoRefImage(instance);
      bool found = false;
      GeoRefImage resultValue = System.IntPtr.Zero != result ? GeoRefImage.Factory.Get(out found, result) : null;
      if (found) { Djinee.GeoRefImage_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PointsFile()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PointsFile(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// A non-zero handle with found false stays in the new PointsFile wrapper; no release happens
    /// in this method.
    /// </summary>
    public PointsFile AsType_PointsFile()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PointsFile(instance);
      bool found = false;
      PointsFile resultValue = System.IntPtr.Zero != result ? PointsFile.Factory.Get(out found, result) : null;
      if (found) { Djinee.PointsFile_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ShapeGist()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ShapeGist(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// ShapeGist and MapGist are separate targets with separate native entries and release
    /// functions.
    /// </summary>
    public ShapeGist AsType_ShapeGist()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ShapeGist(instance);
      bool found = false;
      ShapeGist resultValue = System.IntPtr.Zero != result ? ShapeGist.Factory.Get(out found, result) : null;
      if (found) { Djinee.ShapeGist_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GroundType2()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GroundType2(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// GroundType2 wrappers come only from GroundType2.Factory; the release is GroundType2_Release
    /// on the found path.
    /// </summary>
    public GroundType2 AsType_GroundType2()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GroundType2(instance);
      bool found = false;
      GroundType2 resultValue = System.IntPtr.Zero != result ? GroundType2.Factory.Get(out found, result) : null;
      if (found) { Djinee.GroundType2_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GroundLayer2()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GroundLayer2(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example: native returns zero, so the result is null, the factory is never called, and
    /// GroundLayer2_Release does not run.
    /// </summary>
    public GroundLayer2 AsType_GroundLayer2()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GroundLayer2(instance);
      bool found = false;
      GroundLayer2 resultValue = System.IntPtr.Zero != result ? GroundLayer2.Factory.Get(out found, result) : null;
      if (found) { Djinee.GroundLayer2_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GroundModel2()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GroundModel2(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// KeepAlive(this) covers the whole conversion, since instance was the only input to
    /// DomainObject_AsType_GroundModel2.
    /// </summary>
    public GroundModel2 AsType_GroundModel2()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GroundModel2(instance);
      bool found = false;
      GroundModel2 resultValue = System.IntPtr.Zero != result ? GroundModel2.Factory.Get(out found, result) : null;
      if (found) { Djinee.GroundModel2_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// AbstractBorehole has its own native check, separate from Borehole and VirtualBorehole below.
    /// </summary>
    public bool IsType_AbstractBorehole()
    {
      System.Boolean result = Djinee.DomainObject_IsType_AbstractBorehole(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same conversion rules; AbstractBorehole_Release drops the duplicate handle only when an
    /// existing wrapper is reused.
    /// </summary>
    public AbstractBorehole AsType_AbstractBorehole()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_AbstractBorehole(instance);
      bool found = false;
      AbstractBorehole resultValue = System.IntPtr.Zero != result ? AbstractBorehole.Factory.Get(out found, result) : null;
      if (found) { Djinee.AbstractBorehole_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_VirtualBorehole()
    {
      System.Boolean result = Djinee.DomainObject_IsType_VirtualBorehole(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The VirtualBorehole wrapper is shared when found is true; otherwise it holds the only
    /// managed reference to the new handle.
    /// </summary>
    public VirtualBorehole AsType_VirtualBorehole()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_VirtualBorehole(instance);
      bool found = false;
      VirtualBorehole resultValue = System.IntPtr.Zero != result ? VirtualBorehole.Factory.Get(out found, result) : null;
      if (found) { Djinee.VirtualBorehole_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ConePenetrationTest()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ConePenetrationTest(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// ConePenetrationTest.Factory wraps non-zero handles; ConePenetrationTest_Release is reached
    /// only on the found path.
    /// </summary>
    public ConePenetrationTest AsType_ConePenetrationTest()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ConePenetrationTest(instance);
      bool found = false;
      ConePenetrationTest resultValue = System.IntPtr.Zero != result ? ConePenetrationTest.Factory.Get(out found, result) : null;
      if (found) { Djinee.ConePenetrationTest_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Borehole()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Borehole(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Trace: non-zero handle, found true, one Borehole_Release, existing Borehole returned.
    /// </summary>
    public Borehole AsType_Borehole()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Borehole(instance);
      bool found = false;
      Borehole resultValue = System.IntPtr.Zero != result ? Borehole.Factory.Get(out found, result) : null;
      if (found) { Djinee.Borehole_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_BoreholeView()
    {
      System.Boolean result = Djinee.DomainObject_IsType_BoreholeView(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// BoreholeView is handled like the other targets, with null for a zero handle.
    /// </summary>
    public BoreholeView AsType_BoreholeView()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_BoreholeView(instance);
      bool found = false;
      BoreholeView resultValue = System.IntPtr.Zero != result ? BoreholeView.Factory.Get(out found, result) : null;
      if (found) { Djinee.BoreholeView_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GroundSection()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GroundSection(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// GroundSection_Release runs before KeepAlive, while this is still guaranteed reachable.
    /// </summary>
    public GroundSection AsType_GroundSection()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GroundSection(instance);
      bool found = false;
      GroundSection resultValue = System.IntPtr.Zero != result ? GroundSection.Factory.Get(out found, result) : null;
      if (found) { Djinee.GroundSection_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GroundWaterType()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GroundWaterType(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// GroundWaterType and GroundWaterSurface above have separate native entries, factories and
    /// release functions.
    /// </summary>
    public GroundWaterType AsType_GroundWaterType()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GroundWaterType(instance);
      bool found = false;
      GroundWaterType resultValue = System.IntPtr.Zero != result ? GroundWaterType.Factory.Get(out found, result) : null;
      if (found) { Djinee.GroundWaterType_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVProjekt()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVProjekt(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LVProjekt is used as the name stands; wrap through LVProjekt.Factory, release through
    /// LVProjekt_Release on reuse.
    /// </summary>
    public LVProjekt AsType_LVProjekt()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVProjekt(instance);
      bool found = false;
      LVProjekt resultValue = System.IntPtr.Zero != result ? LVProjekt.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVProjekt_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVAN()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVAN(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same flow for LVAN: null on zero, LVAN_Release only when found is true.
    /// </summary>
    public LVAN AsType_LVAN()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVAN(instance);
      bool found = false;
      LVAN resultValue = System.IntPtr.Zero != result ? LVAN.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVAN_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVAG()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVAG(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LVAG follows the shared conversion rules with its own factory and LVAG_Release.
    /// </summary>
    public LVAG AsType_LVAG()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVAG(instance);
      bool found = false;
      LVAG resultValue = System.IntPtr.Zero != result ? LVAG.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVAG_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVKontakt()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVKontakt(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// A zero handle returns null with no call to LVKontakt.Factory or LVKontakt_Release.
    /// </summary>
    public LVKontakt AsType_LVKontakt()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVKontakt(instance);
      bool found = false;
      LVKontakt resultValue = System.IntPtr.Zero != result ? LVKontakt.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVKontakt_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVProjektinfo()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVProjektinfo(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LVProjektinfo_Release is paired with LVProjektinfo.Factory; the found flag alone decides
    /// whether it runs.
    /// </summary>
    public LVProjektinfo AsType_LVProjektinfo()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVProjektinfo(instance);
      bool found = false;
      LVProjektinfo resultValue = System.IntPtr.Zero != result ? LVProjektinfo.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVProjektinfo_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVVergabeinfo()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVVergabeinfo(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The returned LVVergabeinfo may be a shared wrapper when the factory finds one; the duplicate
    /// handle is released at once.
    /// </summary>
    public LVVergabeinfo AsType_LVVergabeinfo()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVVergabeinfo(instance);
      bool found = false;
      LVVergabeinfo resultValue = System.IntPtr.Zero != result ? LVVergabeinfo.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVVergabeinfo_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVLeistungsverzeichnis()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVLeistungsverzeichnis(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same pattern for LVLeistungsverzeichnis; the name is passed through as it stands.
    /// </summary>
    public LVLeistungsverzeichnis AsType_LVLeistungsverzeichnis()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVLeistungsverzeichnis(instance);
      bool found = false;
      LVLeistungsverzeichnis resultValue = System.IntPtr.Zero != result ? LVLeistungsverzeichnis.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVLeistungsverzeichnis_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVInfo()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVInfo(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Trace: a non-zero handle, found false, leaves the handle in the new LVInfo wrapper, with no
    /// release here.
    /// </summary>
    public LVInfo AsType_LVInfo()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVInfo(instance);
      bool found = false;
      LVInfo resultValue = System.IntPtr.Zero != result ? LVInfo.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVInfo_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVBereich()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVBereich(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LVBereich wrappers come from LVBereich.Factory; LVBereich_Release runs only on reuse.
    /// </summary>
    public LVBereich AsType_LVBereich()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVBereich(instance);
      bool found = false;
      LVBereich resultValue = System.IntPtr.Zero != result ? LVBereich.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVBereich_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVPosition()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVPosition(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Null comes back when native yields zero; callers must check before using the LVPosition.
    /// </summary>
    public LVPosition AsType_LVPosition()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVPosition(instance);
      bool found = false;
      LVPosition resultValue = System.IntPtr.Zero != result ? LVPosition.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVPosition_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVTeilmenge()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVTeilmenge(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LVTeilmenge_Release follows the factory lookup, never precedes it.
    /// </summary>
    public LVTeilmenge AsType_LVTeilmenge()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVTeilmenge(instance);
      bool found = false;
      LVTeilmenge resultValue = System.IntPtr.Zero != result ? LVTeilmenge.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVTeilmenge_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVKatalog()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVKatalog(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LVKatalog follows the shared conversion rules with its own factory and release function.
    /// </summary>
    public LVKatalog AsType_LVKatalog()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVKatalog(instance);
      bool found = false;
      LVKatalog resultValue = System.IntPtr.Zero != result ? LVKatalog.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVKatalog_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LVOZGlied()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LVOZGlied(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LVOZGlied is used as the name stands; the handle flow is the same as in the other
    /// conversions.
    /// </summary>
    public LVOZGlied AsType_LVOZGlied()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LVOZGlied(instance);
      bool found = false;
      LVOZGlied resultValue = System.IntPtr.Zero != result ? LVOZGlied.Factory.Get(out found, result) : null;
      if (found) { Djinee.LVOZGlied_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PetNodeMDL()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PetNodeMDL(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PetNodeMDL.Factory wraps the handle; PetNodeMDL_Release drops the duplicate when the wrapper
    /// already existed.
    /// </summary>
    public PetNodeMDL AsType_PetNodeMDL()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PetNodeMDL(instance);
      bool found = false;
      PetNodeMDL resultValue = System.IntPtr.Zero != result ? PetNodeMDL.Factory.Get(out found, result) : null;
      if (found) { Djinee.PetNodeMDL_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ObjectLibrary()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ObjectLibrary(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example with found true: one ObjectLibrary_Release call and the existing ObjectLibrary
    /// returned.
    /// </summary>
    public ObjectLibrary AsType_ObjectLibrary()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ObjectLibrary(instance);
      bool found = false;
      ObjectLibrary resultValue = System.IntPtr.Zero != result ? ObjectLibrary.Factory.Get(out found, result) : null;
      if (found) { Djinee.ObjectLibrary_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CloudResource()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CloudResource(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// CloudResource and Cloud below are distinct targets with distinct factories and releases.
    /// </summary>
    public CloudResource AsType_CloudResource()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CloudResource(instance);
      bool found = false;
      CloudResource resultValue = System.IntPtr.Zero != result ? CloudResource.Factory.Get(out found, result) : null;
      if (found) { Djinee.CloudResource_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Cloud()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Cloud(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same conversion rules for Cloud: null on zero, Cloud_Release only when found is true.
    /// </summary>
    public Cloud AsType_Cloud()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Cloud(instance);
      bool found = false;
      Cloud resultValue = System.IntPtr.Zero != result ? Cloud.Factory.Get(out found, result) : null;
      if (found) { Djinee.Cloud_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_SimplePylonBase()
    {
      System.Boolean result = Djinee.DomainObject_IsType_SimplePylonBase(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// SimplePylonBase, PylonBase and their Generic forms below each have their own native check
    /// and conversion.
    /// </summary>
    public SimplePylonBase AsType_SimplePylonBase()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_SimplePylonBase(instance);
      bool found = false;
      SimplePylonBase resultValue = System.IntPtr.Zero != result ? SimplePylonBase.Factory.Get(out found, result) : null;
      if (found) { Djinee.SimplePylonBase_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonBase()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonBase(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PylonBase_Release is reached only through the found flag reported by PylonBase.Factory.
    /// </summary>
    public PylonBase AsType_PylonBase()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonBase(instance);
      bool found = false;
      PylonBase resultValue = System.IntPtr.Zero != result ? PylonBase.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonBase_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonVariantKorFin()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonVariantKorFin(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PylonVariantKorFin is used as the name stands; the wrapper and release follow the shared
    /// pattern.
    /// </summary>
    public PylonVariantKorFin AsType_PylonVariantKorFin()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonVariantKorFin(instance);
      bool found = false;
      PylonVariantKorFin resultValue = System.IntPtr.Zero != result ? PylonVariantKorFin.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonVariantKorFin_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonBaseGeneric()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonBaseGeneric(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Trace: zero handle, no factory call, no PylonBaseGeneric_Release, null returned.
    /// </summary>
    public PylonBaseGeneric AsType_PylonBaseGeneric()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonBaseGeneric(instance);
      bool found = false;
      PylonBaseGeneric resultValue = System.IntPtr.Zero != result ? PylonBaseGeneric.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonBaseGeneric_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonVariantGeneric()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonVariantGeneric(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PylonVariantGeneric wrappers come only from their factory; the duplicate handle is released
    /// on reuse.
    /// </summary>
    public PylonVariantGeneric AsType_PylonVariantGeneric()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonVariantGeneric(instance);
      bool found = false;
      PylonVariantGeneric resultValue = System.IntPtr.Zero != result ? PylonVariantGeneric.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonVariantGeneric_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_SimplePylonBaseGeneric()
    {
      System.Boolean result = Djinee.DomainObject_IsType_SimplePylonBaseGeneric(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same flow for SimplePylonBaseGeneric, with SimplePylonBaseGeneric_Release on the found path.
    /// </summary>
    public SimplePylonBaseGeneric AsType_SimplePylonBaseGeneric()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_SimplePylonBaseGeneric(instance);
      bool found = false;
      SimplePylonBaseGeneric resultValue = System.IntPtr.Zero != result ? SimplePylonBaseGeneric.Factory.Get(out found, result) : null;
      if (found) { Djinee.SimplePylonBaseGeneric_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonBasement()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonBasement(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The PylonBasement wrapper may be shared; when found is true the method drops its extra
    /// native reference.
    /// </summary>
    public PylonBasement AsType_PylonBasement()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonBasement(instance);
      bool found = false;
      PylonBasement resultValue = System.IntPtr.Zero != result ? PylonBasement.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonBasement_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonFoot()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonFoot(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PylonFoot follows the shared conversion rules: convert, wrap or reuse, release the
    /// duplicate, keep alive.
    /// </summary>
    public PylonFoot AsType_PylonFoot()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonFoot(instance);
      bool found = false;
      PylonFoot resultValue = System.IntPtr.Zero != result ? PylonFoot.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonFoot_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonPoleSection()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonPoleSection(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PylonPoleSection_Release runs at most once, on the handle from this call only.
    /// </summary>
    public PylonPoleSection AsType_PylonPoleSection()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonPoleSection(instance);
      bool found = false;
      PylonPoleSection resultValue = System.IntPtr.Zero != result ? PylonPoleSection.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonPoleSection_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonTopHamper()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonTopHamper(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PylonTopHamper and PylonTop below are separate targets, each with its own native conversion.
    /// </summary>
    public PylonTopHamper AsType_PylonTopHamper()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonTopHamper(instance);
      bool found = false;
      PylonTopHamper resultValue = System.IntPtr.Zero != result ? PylonTopHamper.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonTopHamper_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonTop()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonTop(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Null on zero; otherwise the PylonTop wrapper from its factory, with a release only on reuse.
    /// </summary>
    public PylonTop AsType_PylonTop()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonTop(instance);
      bool found = false;
      PylonTop resultValue = System.IntPtr.Zero != result ? PylonTop.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonTop_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonTraverse()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonTraverse(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example with found false: the handle stays in the new PylonTraverse wrapper and nothing is
    /// released here.
    /// </summary>
    public PylonTraverse AsType_PylonTraverse()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonTraverse(instance);
      bool found = false;
      PylonTraverse resultValue = System.IntPtr.Zero != result ? PylonTraverse.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonTraverse_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonTraverseGeneric()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonTraverseGeneric(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PylonTraverseGeneric uses its own factory and release function, not those of PylonTraverse.
    /// </summary>
    public PylonTraverseGeneric AsType_PylonTraverseGeneric()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonTraverseGeneric(instance);
      bool found = false;
      PylonTraverseGeneric resultValue = System.IntPtr.Zero != result ? PylonTraverseGeneric.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonTraverseGeneric_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonPoint()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonPoint(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PylonPoint_Release follows Factory.Get, so the factory always sees the handle before any
    /// release.
    /// </summary>
    public PylonPoint AsType_PylonPoint()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonPoint(instance);
      bool found = false;
      PylonPoint resultValue = System.IntPtr.Zero != result ? PylonPoint.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonPoint_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonTraversePoint()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonTraversePoint(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same pattern for PylonTraversePoint; a null result means native returned zero.
    /// </summary>
    public PylonTraversePoint AsType_PylonTraversePoint()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonTraversePoint(instance);
      bool found = false;
      PylonTraversePoint resultValue = System.IntPtr.Zero != result ? PylonTraversePoint.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonTraversePoint_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonTopHamperPoint()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonTopHamperPoint(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PylonTopHamperPoint wrappers come from their factory; the found flag alone triggers
    /// PylonTopHamperPoint_Release.
    /// </summary>
    public PylonTopHamperPoint AsType_PylonTopHamperPoint()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonTopHamperPoint(instance);
      bool found = false;
      PylonTopHamperPoint resultValue = System.IntPtr.Zero != result ? PylonTopHamperPoint.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonTopHamperPoint_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonDefinition()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonDefinition(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PylonDefinition, PylonDefinitionKorFin and PylonDefinitionGeneric each go through their own
    /// native entry and factory.
    /// </summary>
    public PylonDefinition AsType_PylonDefinition()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonDefinition(instance);
      bool found = false;
      PylonDefinition resultValue = System.IntPtr.Zero != result ? PylonDefinition.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonDefinition_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonDefinitionKorFin()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonDefinitionKorFin(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Trace: non-zero handle, found true, one PylonDefinitionKorFin_Release, existing wrapper
    /// returned.
    /// </summary>
    public PylonDefinitionKorFin AsType_PylonDefinitionKorFin()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonDefinitionKorFin(instance);
      bool found = false;
      PylonDefinitionKorFin resultValue = System.IntPtr.Zero != result ? PylonDefinitionKorFin.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonDefinitionKorFin_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonDefinitionGeneric()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonDefinitionGeneric(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same conversion rules for PylonDefinitionGeneric: null on zero, release only on reuse.
    /// </summary>
    public PylonDefinitionGeneric AsType_PylonDefinitionGeneric()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonDefinitionGeneric(instance);
      bool found = false;
      PylonDefinitionGeneric resultValue = System.IntPtr.Zero != result ? PylonDefinitionGeneric.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonDefinitionGeneric_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PylonGroup()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PylonGroup(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PylonGroup_Release is skipped when the factory makes a new wrapper, which then holds the
    /// handle.
    /// </summary>
    public PylonGroup AsType_PylonGroup()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PylonGroup(instance);
      bool found = false;
      PylonGroup resultValue = System.IntPtr.Zero != result ? PylonGroup.Factory.Get(out found, result) : null;
      if (found) { Djinee.PylonGroup_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CatenaryPylon()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CatenaryPylon(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// CatenaryPylon follows the shared handle flow with its own factory and release.
    /// </summary>
    public CatenaryPylon AsType_CatenaryPylon()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CatenaryPylon(instance);
      bool found = false;
      CatenaryPylon resultValue = System.IntPtr.Zero != result ? CatenaryPylon.Factory.Get(out found, result) : null;
      if (found) { Djinee.CatenaryPylon_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PowerLineSegment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PowerLineSegment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// A zero handle returns null; the method does not call PowerLineSegment.Factory in that case.
    /// </summary>
    public PowerLineSegment AsType_PowerLineSegment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PowerLineSegment(instance);
      bool found = false;
      PowerLineSegment resultValue = System.IntPtr.Zero != result ? PowerLineSegment.Factory.Get(out found, result) : null;
      if (found) { Djinee.PowerLineSegment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Pole()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Pole(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Pole uses Pole.Factory and Pole_Release, separate from the Pole2 pair above.
    /// </summary>
    public Pole AsType_Pole()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Pole(instance);
      bool found = false;
      Pole resultValue = System.IntPtr.Zero != result ? Pole.Factory.Get(out found, result) : null;
      if (found) { Djinee.Pole_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Conductor()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Conductor(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Conductor and Conductor2 above are separate targets; this conversion touches only the
    /// Conductor entries.
    /// </summary>
    public Conductor AsType_Conductor()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Conductor(instance);
      bool found = false;
      Conductor resultValue = System.IntPtr.Zero != result ? Conductor.Factory.Get(out found, result) : null;
      if (found) { Djinee.Conductor_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ConductorAnchor()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ConductorAnchor(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example with found true: the duplicate handle goes once to ConductorAnchor_Release and the
    /// shared wrapper is returned.
    /// </summary>
    public ConductorAnchor AsType_ConductorAnchor()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ConductorAnchor(instance);
      bool found = false;
      ConductorAnchor resultValue = System.IntPtr.Zero != result ? ConductorAnchor.Factory.Get(out found, result) : null;
      if (found) { Djinee.ConductorAnchor_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_IsolatorDefinition()
    {
      System.Boolean result = Djinee.DomainObject_IsType_IsolatorDefinition(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// IsolatorDefinition and Isolator below use separate native entries, factories and release
    /// functions.
    /// </summary>
    public IsolatorDefinition AsType_IsolatorDefinition()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_IsolatorDefinition(instance);
      bool found = false;
      IsolatorDefinition resultValue = System.IntPtr.Zero != result ? IsolatorDefinition.Factory.Get(out found, result) : null;
      if (found) { Djinee.IsolatorDefinition_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Isolator()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Isolator(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same conversion rules for Isolator: null on zero, Isolator_Release only on reuse.
    /// </summary>
    public Isolator AsType_Isolator()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Isolator(instance);
      bool found = false;
      Isolator resultValue = System.IntPtr.Zero != result ? Isolator.Factory.Get(out found, result) : null;
      if (found) { Djinee.Isolator_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ConductorDefinition()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ConductorDefinition(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// ConductorDefinition is handled apart from ConductorDefinition2 above, with its own factory
    /// and release.
    /// </summary>
    public ConductorDefinition AsType_ConductorDefinition()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ConductorDefinition(instance);
      bool found = false;
      ConductorDefinition resultValue = System.IntPtr.Zero != result ? ConductorDefinition.Factory.Get(out found, result) : null;
      if (found) { Djinee.ConductorDefinition_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ConductorType()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ConductorType(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// ConductorType_Release runs after the factory lookup and before KeepAlive(this).
    /// </summary>
    public ConductorType AsType_ConductorType()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ConductorType(instance);
      bool found = false;
      ConductorType resultValue = System.IntPtr.Zero != result ? ConductorType.Factory.Get(out found, result) : null;
      if (found) { Djinee.ConductorType_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_RoutePas()
    {
      System.Boolean result = Djinee.DomainObject_IsType_RoutePas(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// RoutePas is used as the name stands; the wrapper comes from RoutePas.Factory.
    /// </summary>
    public RoutePas AsType_RoutePas()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_RoutePas(instance);
      bool found = false;
      RoutePas resultValue = System.IntPtr.Zero != result ? RoutePas.Factory.Get(out found, result) : null;
      if (found) { Djinee.RoutePas_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GNDMDL()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GNDMDL(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// GNDMDL follows the shared handle flow; a null result means native returned zero.
    /// </summary>
    public GNDMDL AsType_GNDMDL()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GNDMDL(instance);
      bool found = false;
      GNDMDL resultValue = System.IntPtr.Zero != result ? GNDMDL.Factory.Get(out found, result) : null;
      if (found) { Djinee.GNDMDL_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PlanProMDL()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PlanProMDL(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// PlanProMDL_Release is reached only when PlanProMDL.Factory reports an existing wrapper.
    /// </summary>
    public PlanProMDL AsType_PlanProMDL()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PlanProMDL(instance);
      bool found = false;
      PlanProMDL resultValue = System.IntPtr.Zero != result ? PlanProMDL.Factory.Get(out found, result) : null;
      if (found) { Djinee.PlanProMDL_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_RailMLMDL()
    {
      System.Boolean result = Djinee.DomainObject_IsType_RailMLMDL(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Trace: zero handle gives null with no RailMLMDL_Release; a reused wrapper gives one release.
    /// </summary>
    public RailMLMDL AsType_RailMLMDL()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_RailMLMDL(instance);
      bool found = false;
      RailMLMDL resultValue = System.IntPtr.Zero != result ? RailMLMDL.Factory.Get(out found, result) : null;
      if (found) { Djinee.RailMLMDL_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_RailNetwork()
    {
      System.Boolean result = Djinee.DomainObject_IsType_RailNetwork(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// RailNetwork follows the shared conversion rules with its own factory and release function.
    /// </summary>
    public RailNetwork AsType_RailNetwork()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_RailNetwork(instance);
      bool found = false;
      RailNetwork resultValue = System.IntPtr.Zero != result ? RailNetwork.Factory.Get(out found, result) : null;
      if (found) { Djinee.RailNetwork_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_IAlignment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_IAlignment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// The IAlignment wrapper comes from IAlignment.Factory, and IAlignment_Release drops the
    /// duplicate on reuse.
    /// </summary>
    public IAlignment AsType_IAlignment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_IAlignment(instance);
      bool found = false;
      IAlignment resultValue = System.IntPtr.Zero != result ? IAlignment.Factory.Get(out found, result) : null;
      if (found) { Djinee.IAlignment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_IHorizontalAlignment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_IHorizontalAlignment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// IHorizontalAlignment follows the same handle flow as the other conversions.
    /// </summary>
    public IHorizontalAlignment AsType_IHorizontalAlignment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_IHorizontalAlignment(instance);
      bool found = false;
      IHorizontalAlignment resultValue = System.IntPtr.Zero != result ? IHorizontalAlignment.Factory.Get(out found, result) : null;
      if (found) { Djinee.IHorizontalAlignment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Route2DAlignment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Route2DAlignment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Route2DAlignment and Route3DAlignment below are distinct targets with distinct native
    /// entries.
    /// </summary>
    public Route2DAlignment AsType_Route2DAlignment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Route2DAlignment(instance);
      bool found = false;
      Route2DAlignment resultValue = System.IntPtr.Zero != result ? Route2DAlignment.Factory.Get(out found, result) : null;
      if (found) { Djinee.Route2DAlignment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Polyline2DAlignment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Polyline2DAlignment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example with found false: the new Polyline2DAlignment wrapper holds the handle and no
    /// release runs here.
    /// </summary>
    public Polyline2DAlignment AsType_Polyline2DAlignment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Polyline2DAlignment(instance);
      bool found = false;
      Polyline2DAlignment resultValue = System.IntPtr.Zero != result ? Polyline2DAlignment.Factory.Get(out found, result) : null;
      if (found) { Djinee.Polyline2DAlignment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_IVerticalAlignment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_IVerticalAlignment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// IVerticalAlignment_Release is skipped on the zero path, where the factory is never called.
    /// </summary>
    public IVerticalAlignment AsType_IVerticalAlignment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_IVerticalAlignment(instance);
      bool found = false;
      IVerticalAlignment resultValue = System.IntPtr.Zero != result ? IVerticalAlignment.Factory.Get(out found, result) : null;
      if (found) { Djinee.IVerticalAlignment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ISpatialAlignment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ISpatialAlignment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// ISpatialAlignment uses its own factory and release; the returned wrapper may be shared.
    /// </summary>
    public ISpatialAlignment AsType_ISpatialAlignment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ISpatialAlignment(instance);
      bool found = false;
      ISpatialAlignment resultValue = System.IntPtr.Zero != result ? ISpatialAlignment.Factory.Get(out found, result) : null;
      if (found) { Djinee.ISpatialAlignment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_DiscreteAlignment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_DiscreteAlignment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same conversion rules for DiscreteAlignment: null on zero, release only when found is true.
    /// </summary>
    public DiscreteAlignment AsType_DiscreteAlignment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_DiscreteAlignment(instance);
      bool found = false;
      DiscreteAlignment resultValue = System.IntPtr.Zero != result ? DiscreteAlignment.Factory.Get(out found, result) : null;
      if (found) { Djinee.DiscreteAlignment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ProjectedPolyline2DAlignment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ProjectedPolyline2DAlignment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// ProjectedPolyline2DAlignment is separate from Polyline2DAlignment above, with its own native
    /// conversion.
    /// </summary>
    public ProjectedPolyline2DAlignment AsType_ProjectedPolyline2DAlignment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ProjectedPolyline2DAlignment(instance);
      bool found = false;
      ProjectedPolyline2DAlignment resultValue = System.IntPtr.Zero != result ? ProjectedPolyline2DAlignment.Factory.Get(out found, result) : null;
      if (found) { Djinee.ProjectedPolyline2DAlignment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_BBSplineAlignment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_BBSplineAlignment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// BBSplineAlignment is used as the name stands; wrap through its factory and release on reuse.
    /// </summary>
    public BBSplineAlignment AsType_BBSplineAlignment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_BBSplineAlignment(instance);
      bool found = false;
      BBSplineAlignment resultValue = System.IntPtr.Zero != result ? BBSplineAlignment.Factory.Get(out found, result) : null;
      if (found) { Djinee.BBSplineAlignment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Route3DAlignment()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Route3DAlignment(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Trace: non-zero handle, found true, one Route3DAlignment_Release, existing wrapper returned.
    /// </summary>
    public Route3DAlignment AsType_Route3DAlignment()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Route3DAlignment(instance);
      bool found = false;
      Route3DAlignment resultValue = System.IntPtr.Zero != result ? Route3DAlignment.Factory.Get(out found, result) : null;
      if (found) { Djinee.Route3DAlignment_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_AlignmentApproximator()
    {
      System.Boolean result = Djinee.DomainObject_IsType_AlignmentApproximator(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// AlignmentApproximator_Release follows Factory.Get, so the handle is never released before
    /// the lookup.
    /// </summary>
    public AlignmentApproximator AsType_AlignmentApproximator()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_AlignmentApproximator(instance);
      bool found = false;
      AlignmentApproximator resultValue = System.IntPtr.Zero != result ? AlignmentApproximator.Factory.Get(out found, result) : null;
      if (found) { Djinee.AlignmentApproximator_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GradienteGenerator()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GradienteGenerator(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// GradienteGenerator and GradienteGeneratorSetting below are distinct targets with their own
    /// entries.
    /// </summary>
    public GradienteGenerator AsType_GradienteGenerator()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GradienteGenerator(instance);
      bool found = false;
      GradienteGenerator resultValue = System.IntPtr.Zero != result ? GradienteGenerator.Factory.Get(out found, result) : null;
      if (found) { Djinee.GradienteGenerator_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_CableSystemCrossingSetting()
    {
      System.Boolean result = Djinee.DomainObject_IsType_CableSystemCrossingSetting(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// CableSystemCrossingSetting follows the shared flow; null comes back when native yields zero.
    /// </summary>
    public CableSystemCrossingSetting AsType_CableSystemCrossingSetting()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_CableSystemCrossingSetting(instance);
      bool found = false;
      CableSystemCrossingSetting resultValue = System.IntPtr.Zero != result ? CableSystemCrossingSetting.Factory.Get(out found, result) : null;
      if (found) { Djinee.CableSystemCrossingSetting_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_HDDBoringSetting()
    {
      System.Boolean result = Djinee.DomainObject_IsType_HDDBoringSetting(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// HDDBoringSetting_Release runs only when the factory reports an existing wrapper.
    /// </summary>
    public HDDBoringSetting AsType_HDDBoringSetting()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_HDDBoringSetting(instance);
      bool found = false;
      HDDBoringSetting resultValue = System.IntPtr.Zero != result ? HDDBoringSetting.Factory.Get(out found, result) : null;
      if (found) { Djinee.HDDBoringSetting_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_ThrustBoringSetting()
    {
      System.Boolean result = Djinee.DomainObject_IsType_ThrustBoringSetting(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same conversion rules for ThrustBoringSetting with its own factory and release.
    /// </summary>
    public ThrustBoringSetting AsType_ThrustBoringSetting()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_ThrustBoringSetting(instance);
      bool found = false;
      ThrustBoringSetting resultValue = System.IntPtr.Zero != result ? ThrustBoringSetting.Factory.Get(out found, result) : null;
      if (found) { Djinee.ThrustBoringSetting_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_PitSetting()
    {
      System.Boolean result = Djinee.DomainObject_IsType_PitSetting(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example with a zero handle: null result, no PitSetting.Factory call, no PitSetting_Release.
    /// </summary>
    public PitSetting AsType_PitSetting()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_PitSetting(instance);
      bool found = false;
      PitSetting resultValue = System.IntPtr.Zero != result ? PitSetting.Factory.Get(out found, result) : null;
      if (found) { Djinee.PitSetting_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_GradienteGeneratorSetting()
    {
      System.Boolean result = Djinee.DomainObject_IsType_GradienteGeneratorSetting(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// GradienteGeneratorSetting wrappers come only from their factory; duplicates are released at
    /// once.
    /// </summary>
    public GradienteGeneratorSetting AsType_GradienteGeneratorSetting()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_GradienteGeneratorSetting(instance);
      bool found = false;
      GradienteGeneratorSetting resultValue = System.IntPtr.Zero != result ? GradienteGeneratorSetting.Factory.Get(out found, result) : null;
      if (found) { Djinee.GradienteGeneratorSetting_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }

    /// <summary>
    /// Same bool-only check as the others despite the deeper indentation; the native answer passes
    /// through unchanged.
    /// </summary>
    public bool IsType_CableRouteMDL()
    {
        System.Boolean result = Djinee.DomainObject_IsType_CableRouteMDL(instance);
        System.Boolean resultValue = result;
        System.GC.KeepAlive(this);
        return resultValue;
    }
    /// <summary>
    /// CableRouteMDL follows the shared conversion rules: convert, wrap or reuse, release the
    /// duplicate, keep this alive.
    /// </summary>
    public CableRouteMDL AsType_CableRouteMDL()
    {
        System.IntPtr result = Djinee.DomainObject_AsType_CableRouteMDL(instance);
        bool found = false;
        CableRouteMDL resultValue = System.IntPtr.Zero != result ? CableRouteMDL.Factory.Get(out found, result) : null;
        if (found) { Djinee.CableRouteMDL_Release(result); }
        System.GC.KeepAlive(this);
        return resultValue;
    }

    public bool IsType_TerrainMDL()
    {
      System.Boolean result = Djinee.DomainObject_IsType_TerrainMDL(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// TerrainMDL and SimpleTerrainMDL below have separate native entries, factories and release
    /// functions.
    /// </summary>
    public TerrainMDL AsType_TerrainMDL()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_TerrainMDL(instance);
      bool found = false;
      TerrainMDL resultValue = System.IntPtr.Zero != result ? TerrainMDL.Factory.Get(out found, result) : null;
      if (found) { Djinee.TerrainMDL_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_SimpleTerrainMDL()
    {
      System.Boolean result = Djinee.DomainObject_IsType_SimpleTerrainMDL(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// A non-zero handle with found false stays in the new SimpleTerrainMDL wrapper, and nothing is
    /// released here.
    /// </summary>
    public SimpleTerrainMDL AsType_SimpleTerrainMDL()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_SimpleTerrainMDL(instance);
      bool found = false;
      SimpleTerrainMDL resultValue = System.IntPtr.Zero != result ? SimpleTerrainMDL.Factory.Get(out found, result) : null;
      if (found) { Djinee.SimpleTerrainMDL_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_VegetationTree()
    {
      System.Boolean result = Djinee.DomainObject_IsType_VegetationTree(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// VegetationTree_Release is paired with VegetationTree.Factory and runs only on reuse.
    /// </summary>
    public VegetationTree AsType_VegetationTree()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_VegetationTree(instance);
      bool found = false;
      VegetationTree resultValue = System.IntPtr.Zero != result ? VegetationTree.Factory.Get(out found, result) : null;
      if (found) { Djinee.VegetationTree_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_TreeGroup()
    {
      System.Boolean result = Djinee.DomainObject_IsType_TreeGroup(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// TreeGroup follows the same handle flow; a null result means native returned zero.
    /// </summary>
    public TreeGroup AsType_TreeGroup()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_TreeGroup(instance);
      bool found = false;
      TreeGroup resultValue = System.IntPtr.Zero != result ? TreeGroup.Factory.Get(out found, result) : null;
      if (found) { Djinee.TreeGroup_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Hedge()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Hedge(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Trace: non-zero handle, found true, one Hedge_Release, existing Hedge wrapper returned.
    /// </summary>
    public Hedge AsType_Hedge()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Hedge(instance);
      bool found = false;
      Hedge resultValue = System.IntPtr.Zero != result ? Hedge.Factory.Get(out found, result) : null;
      if (found) { Djinee.Hedge_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_Forest()
    {
      System.Boolean result = Djinee.DomainObject_IsType_Forest(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Same conversion rules for Forest with its own factory and Forest_Release.
    /// </summary>
    public Forest AsType_Forest()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_Forest(instance);
      bool found = false;
      Forest resultValue = System.IntPtr.Zero != result ? Forest.Factory.Get(out found, result) : null;
      if (found) { Djinee.Forest_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_VegetationGroup()
    {
      System.Boolean result = Djinee.DomainObject_IsType_VegetationGroup(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// VegetationGroup_Release is skipped when the factory makes a new wrapper, which then holds
    /// the handle.
    /// </summary>
    public VegetationGroup AsType_VegetationGroup()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_VegetationGroup(instance);
      bool found = false;
      VegetationGroup resultValue = System.IntPtr.Zero != result ? VegetationGroup.Factory.Get(out found, result) : null;
      if (found) { Djinee.VegetationGroup_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LKBase()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LKBase(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LKBase and the LK targets below each go through their own native entry and factory.
    /// </summary>
    public LKBase AsType_LKBase()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LKBase(instance);
      bool found = false;
      LKBase resultValue = System.IntPtr.Zero != result ? LKBase.Factory.Get(out found, result) : null;
      if (found) { Djinee.LKBase_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LKItem()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LKItem(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LKItem wrappers come from LKItem.Factory; LKItem_Release drops the duplicate on reuse.
    /// </summary>
    public LKItem AsType_LKItem()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LKItem(instance);
      bool found = false;
      LKItem resultValue = System.IntPtr.Zero != result ? LKItem.Factory.Get(out found, result) : null;
      if (found) { Djinee.LKItem_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LKFolgetext()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LKFolgetext(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LKFolgetext is used as the name stands; the handle flow matches the other conversions.
    /// </summary>
    public LKFolgetext AsType_LKFolgetext()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LKFolgetext(instance);
      bool found = false;
      LKFolgetext resultValue = System.IntPtr.Zero != result ? LKFolgetext.Factory.Get(out found, result) : null;
      if (found) { Djinee.LKFolgetext_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LKPosition()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LKPosition(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LKPosition and LVPosition above are separate targets with separate factories and releases.
    /// </summary>
    public LKPosition AsType_LKPosition()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LKPosition(instance);
      bool found = false;
      LKPosition resultValue = System.IntPtr.Zero != result ? LKPosition.Factory.Get(out found, result) : null;
      if (found) { Djinee.LKPosition_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LKEval()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LKEval(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// Example with found false: the new LKEval wrapper keeps the handle and no release runs here.
    /// </summary>
    public LKEval AsType_LKEval()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LKEval(instance);
      bool found = false;
      LKEval resultValue = System.IntPtr.Zero != result ? LKEval.Factory.Get(out found, result) : null;
      if (found) { Djinee.LKEval_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }
    public bool IsType_LKConnection()
    {
      System.Boolean result = Djinee.DomainObject_IsType_LKConnection(instance);
      System.Boolean resultValue = result;
      System.GC.KeepAlive(this);
      return resultValue;
    }
    /// <summary>
    /// LKConnection follows the shared rules: null on zero, LKConnection_Release only when found is
    /// true.
    /// </summary>
    public LKConnection AsType_LKConnection()
    {
      System.IntPtr result = Djinee.DomainObject_AsType_LKConnection(instance);
      bool found = false;
      LKConnection resultValue = System.IntPtr.Zero != result ? LKConnection.Factory.Get(out found, result) : null;
      if (found) { Djinee.LKConnection_Release(result); }
      System.GC.KeepAlive(this);
      return resultValue;
    }

    /// <summary>
    /// Holds the one DomainObjectFactory, null until the first read of Factory; it is written only
    /// inside the write lock.
    /// </summary>
    static private DomainObjectFactory factoryInstance = null;
    /// <summary>
    /// Guards creation of factoryInstance; only the write side is ever entered, so it works as a
    /// plain mutual-exclusion lock.
    /// </summary>
    static private System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    /// <summary>
    /// Lazily creates the factory with double-checked locking: the usual path reads factoryInstance
    /// without any lock, and only a null read enters the lock.
    /// </summary>
    static public DomainObjectFactory Factory
    {
      get
      {
        // Copying the field into a local means the null test and the return use the same read,
        // even if another thread sets the field in between.
        DomainObjectFactory result = factoryInstance;
        if (null == result)
        {
          locker.EnterWriteLock();
          // Checked again inside the lock, because two threads may both have seen null above;
          // without this check the second thread would replace the first thread's factory, leaving
          // two factories for one type.
          if (null == factoryInstance) { factoryInstance = new DomainObjectFactory(); }
          result = factoryInstance;
          // Reads the field again, so a thread that lost the race returns the factory the winning
          // thread created.
          locker.ExitWriteLock();
        }
        return result;
      }
    }

    /// <summary>
    /// Raw native handle that this wrapper refers to; it is passed as the receiver to each Djinee
    /// call and set back to IntPtr.Zero by the finalizer after release.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;
    /// <summary>
    /// Internal, so wrappers are created from inside the assembly, for example by CreateManaged
    /// below. A zero handle is checked through ILog.Assert before it is stored.
    /// </summary>
    internal DomainObject(System.IntPtr native) { ILog.Assert(System.IntPtr.Zero != native); instance = native; }
    /// <summary>
    /// Releases the native handle when the wrapper is collected, which is why the methods above
    /// call GC.KeepAlive(this) after their native calls.
    /// </summary>
    ~DomainObject()
    {
      // Skips the release when no handle is held, so a wrapper whose instance is already
      // IntPtr.Zero makes no native call.
      if (System.IntPtr.Zero != instance)
      {
        // Clearing the field right after the release leaves no stale handle in the object.
        Djinee.DomainObject_Release(instance); instance = System.IntPtr.Zero;
      }
    }

    /// <summary>
    /// Get is not declared in this class, so the lookup used by Factory.Get is inherited from
    /// DjineeFactory&lt;DomainObject&gt;; this subclass only supplies how a new handle becomes a
    /// wrapper.
    /// </summary>
    public class DomainObjectFactory : DjineeFactory<DomainObject>
    {
      /// <summary>
      /// Builds a new DomainObject around the handle; that wrapper's finalizer later passes it to
      /// DomainObject_Release.
      /// </summary>
      internal override DomainObject CreateManaged(System.IntPtr native) { ILog.Assert(System.IntPtr.Zero != native); return new DomainObject(native); }
    }
  }
}
