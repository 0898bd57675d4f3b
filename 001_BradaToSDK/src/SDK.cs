/*
 * Wraps native scene-graph objects in managed classes: items and nodes that hold children, object
 * nodes that hold geometries, and 3D geometries built from positions, UVWs, normals and named
 * segments. Each class keeps a native pointer in `instance` and passes every method to a matching
 * static function on Djinee. When a native call returns one of these wrapped classes, the pointer
 * goes through that class's lazily created factory, and the reference is released at once when the
 * factory reports `shouldDeleteReference`. UString, PointD3, IndexArray and Guid results are
 * instead wrapped with `new`. A zero pointer always becomes null. After each native call,
 * GC.KeepAlive holds the wrapper and its managed arguments reachable, so the finalizer's
 * `_Release` cannot run while native code still uses the pointer.
 */
namespace BradaTo.SDK
{
using System;
/// <summary>
/// Root scene-graph item: it counts, reads and appends children and converts itself to the node
/// kinds through native IsType_/AsType_ pairs.
/// </summary>
public class CompPetSceneGraphItem
{
public int GetNumChilds()
{
// The native call receives only the raw pointer. Without the KeepAlive that follows, the wrapper
// could be collected and finalized in the middle of the call, and its pointer released while still
// in use.
int __result0 = Djinee.CompPetSceneGraphItem_GetNumChilds(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public CompPetSceneGraphItem GetChildAt(int index)
{
// `index` goes to native code unchanged, with no range check on the managed side; valid values are
// presumably 0 up to GetNumChilds() minus one.
System.IntPtr __result0 = Djinee.CompPetSceneGraphItem_GetChildAt_IndexT(this.instance, index);
bool shouldDeleteReference = false;
// A zero pointer gives null. Otherwise the base factory's Get supplies the managed wrapper and
// says through `shouldDeleteReference` whether this call's native reference must be dropped.
CompPetSceneGraphItem ret = (System.IntPtr.Zero != __result0) ? CompPetSceneGraphItem.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
// Releases only the reference handed back by this call, and only when the factory asked for it.
// The wrapper in `ret` keeps its own pointer.
Djinee.CompPetSceneGraphItem_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public void AddChild(CompPetSceneGraphItem child)
{
// A null child is passed to native code as a zero pointer instead of throwing.
System.IntPtr nativechild = child != null ? child.instance : System.IntPtr.Zero;
Djinee.CompPetSceneGraphItem_AddChild_CompPetSceneGraphItem(this.instance, nativechild);
System.GC.KeepAlive(this);
// KeepAlive is skipped for a null child, since no managed object exists to keep.
if (child != null)
{
System.GC.KeepAlive(child);
}
}

public bool IsType_CompPetSceneGraphItem()
{
bool __result0 = Djinee.CompPetSceneGraphItem_IsType_CompPetSceneGraphItem(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public CompPetSceneGraphItem AsType_CompPetSceneGraphItem()
{
System.IntPtr __result0 = Djinee.CompPetSceneGraphItem_AsType_CompPetSceneGraphItem(this.instance);
bool shouldDeleteReference = false;
// The cast result is null whenever the native conversion returns a zero pointer, so callers can
// test `ret` directly.
CompPetSceneGraphItem ret = (System.IntPtr.Zero != __result0) ? CompPetSceneGraphItem.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.CompPetSceneGraphItem_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public bool IsType_PetNode()
{
bool __result0 = Djinee.CompPetSceneGraphItem_IsType_PetNode(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetNode AsType_PetNode()
{
System.IntPtr __result0 = Djinee.CompPetSceneGraphItem_AsType_PetNode(this.instance);
bool shouldDeleteReference = false;
// The wrapper comes from PetNode's factory, so the release on the next lines must use
// PetNode_Release, matching the returned type rather than this class.
PetNode ret = (System.IntPtr.Zero != __result0) ? PetNode.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetNode_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public bool IsType_PetObjectNode()
{
bool __result0 = Djinee.CompPetSceneGraphItem_IsType_PetObjectNode(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetObjectNode AsType_PetObjectNode()
{
System.IntPtr __result0 = Djinee.CompPetSceneGraphItem_AsType_PetObjectNode(this.instance);
bool shouldDeleteReference = false;
PetObjectNode ret = (System.IntPtr.Zero != __result0) ? PetObjectNode.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetObjectNode_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public bool IsType_PetInstanceNode()
{
bool __result0 = Djinee.CompPetSceneGraphItem_IsType_PetInstanceNode(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetInstanceNode AsType_PetInstanceNode()
{
System.IntPtr __result0 = Djinee.CompPetSceneGraphItem_AsType_PetInstanceNode(this.instance);
bool shouldDeleteReference = false;
PetInstanceNode ret = (System.IntPtr.Zero != __result0) ? PetInstanceNode.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetInstanceNode_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public bool IsType_PetGroupNode()
{
bool __result0 = Djinee.CompPetSceneGraphItem_IsType_PetGroupNode(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetGroupNode AsType_PetGroupNode()
{
System.IntPtr __result0 = Djinee.CompPetSceneGraphItem_AsType_PetGroupNode(this.instance);
bool shouldDeleteReference = false;
PetGroupNode ret = (System.IntPtr.Zero != __result0) ? PetGroupNode.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetGroupNode_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

/// <summary>
/// Lazily created singleton shared by every caller of Factory. It stays null until the first read
/// of the property.
/// </summary>
private static CompPetSceneGraphItemFactory factoryInstance = null;

/// <summary>
/// Guards only the creation of factoryInstance. Reads after creation take no lock.
/// </summary>
private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

public static CompPetSceneGraphItemFactory Factory
{
get {
// The fast path reads the field without locking. When it is null, the write lock is taken and the
// field is checked again, so two threads racing on first use both get the same factory object.
CompPetSceneGraphItemFactory existing = factoryInstance;
if (existing == null) {
locker.EnterWriteLock();
if (factoryInstance == null) {
factoryInstance = new CompPetSceneGraphItemFactory();
}
existing = factoryInstance;
locker.ExitWriteLock();
}
return existing;
}
}

public class CompPetSceneGraphItemFactory
			: DjineeFactory<CompPetSceneGraphItem>
{
/// <summary>
/// Builds a new wrapper around a native pointer, which must be non-zero as ILog.Assert checks.
/// Wrappers created here are released by the finalizer.
/// </summary>
internal override CompPetSceneGraphItem CreateManaged(IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
return new CompPetSceneGraphItem(native);
}
}
/// <summary>
/// Zero means no native object is held. The finalizer tests this before releasing.
/// </summary>
internal System.IntPtr instance = System.IntPtr.Zero;

internal CompPetSceneGraphItem(System.IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
this.instance = native;
}

/// <summary>
/// Releases the native reference once, then zeroes the field so that no second release can follow
/// from this wrapper.
/// </summary>
~CompPetSceneGraphItem()
{
if (System.IntPtr.Zero != this.instance)
{
Djinee.CompPetSceneGraphItem_Release(this.instance);
this.instance = System.IntPtr.Zero;
}
}
}
/// <summary>
/// Read-only view of one segment of a 3D geometry: its name, its type, start indices into the
/// position, UVW and normal data, an element count, and an optional material.
/// </summary>
public class PetGeometry3DSegment
{
public UString GetName()
{
System.IntPtr __result0 = Djinee.PetGeometry3DSegment_GetName(this.instance);
// The name is wrapped with `new` rather than through a factory, and no extra release is made here.
UString ret = (System.IntPtr.Zero != __result0) ? new UString(__result0) : null;
System.GC.KeepAlive(this);
return ret;
}

public SegmentType GetSegmentType()
{
int __result0 = Djinee.PetGeometry3DSegment_GetSegmentType(this.instance);
// The native int is cast to SegmentType without any range check, so values outside the enum's
// named members pass through unchanged.
SegmentType returnEnum = (SegmentType)(__result0);
System.GC.KeepAlive(this);
return returnEnum;
}

public int GetStartPositionIndex()
{
// Start index as reported by native code. GetStartUVWIndex and GetStartNormalIndex return the
// matching starts for the other two streams.
int __result0 = Djinee.PetGeometry3DSegment_GetStartPositionIndex(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public int GetStartUVWIndex()
{
int __result0 = Djinee.PetGeometry3DSegment_GetStartUVWIndex(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public int GetStartNormalIndex()
{
int __result0 = Djinee.PetGeometry3DSegment_GetStartNormalIndex(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public int GetNumElements()
{
int __result0 = Djinee.PetGeometry3DSegment_GetNumElements(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetMaterial GetMaterial()
{
System.IntPtr __result0 = Djinee.PetGeometry3DSegment_GetMaterial(this.instance);
bool shouldDeleteReference = false;
// A segment with no material gives a zero pointer, and so null.
PetMaterial ret = (System.IntPtr.Zero != __result0) ? PetMaterial.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetMaterial_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

/// <summary>
/// Same lazy singleton and locking scheme as for the other wrapper classes.
/// </summary>
private static PetGeometry3DSegmentFactory factoryInstance = null;

private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

public static PetGeometry3DSegmentFactory Factory
{
get {
PetGeometry3DSegmentFactory existing = factoryInstance;
if (existing == null) {
locker.EnterWriteLock();
if (factoryInstance == null) {
factoryInstance = new PetGeometry3DSegmentFactory();
}
existing = factoryInstance;
locker.ExitWriteLock();
}
return existing;
}
}

public class PetGeometry3DSegmentFactory
			: DjineeFactory<PetGeometry3DSegment>
{
internal override PetGeometry3DSegment CreateManaged(IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
return new PetGeometry3DSegment(native);
}
}
internal System.IntPtr instance = System.IntPtr.Zero;

internal PetGeometry3DSegment(System.IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
this.instance = native;
}

~PetGeometry3DSegment()
{
if (System.IntPtr.Zero != this.instance)
{
Djinee.PetGeometry3DSegment_Release(this.instance);
this.instance = System.IntPtr.Zero;
}
}
}
/// <summary>
/// Base geometry type, which can be tested and converted to PetGeometry3D.
/// </summary>
public class PetGeometry
{
public bool IsType_PetGeometry()
{
bool __result0 = Djinee.PetGeometry_IsType_PetGeometry(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetGeometry AsType_PetGeometry()
{
System.IntPtr __result0 = Djinee.PetGeometry_AsType_PetGeometry(this.instance);
bool shouldDeleteReference = false;
PetGeometry ret = (System.IntPtr.Zero != __result0) ? PetGeometry.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetGeometry_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public bool IsType_PetGeometry3D()
{
bool __result0 = Djinee.PetGeometry_IsType_PetGeometry3D(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetGeometry3D AsType_PetGeometry3D()
{
System.IntPtr __result0 = Djinee.PetGeometry_AsType_PetGeometry3D(this.instance);
bool shouldDeleteReference = false;
// PetGeometry3D.Factory wraps the converted pointer, and PetGeometry3D_Release drops the extra
// reference when asked.
PetGeometry3D ret = (System.IntPtr.Zero != __result0) ? PetGeometry3D.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetGeometry3D_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

private static PetGeometryFactory factoryInstance = null;

private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

public static PetGeometryFactory Factory
{
get {
PetGeometryFactory existing = factoryInstance;
if (existing == null) {
locker.EnterWriteLock();
if (factoryInstance == null) {
factoryInstance = new PetGeometryFactory();
}
existing = factoryInstance;
locker.ExitWriteLock();
}
return existing;
}
}

public class PetGeometryFactory
			: DjineeFactory<PetGeometry>
{
/// <summary>
/// Needs no wrapper instance: native code supplies a geometry pointer, which is wrapped as
/// PetGeometry through the shared PetGeometry.Factory. With no managed arguments there is nothing
/// to keep alive.
/// </summary>
public PetGeometry GetGeometry3D()
{
System.IntPtr __result0 = Djinee.PetGeometry_Factory_GetGeometry3D();
bool shouldDeleteReference = false;
PetGeometry ret = (System.IntPtr.Zero != __result0) ? PetGeometry.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetGeometry_Release(__result0);
}
return ret;
}

/// <summary>
/// Only this factory creates PetGeometry wrappers from raw pointers.
/// </summary>
internal override PetGeometry CreateManaged(IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
return new PetGeometry(native);
}
}
internal System.IntPtr instance = System.IntPtr.Zero;

internal PetGeometry(System.IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
this.instance = native;
}

~PetGeometry()
{
if (System.IntPtr.Zero != this.instance)
{
Djinee.PetGeometry_Release(this.instance);
this.instance = System.IntPtr.Zero;
}
}
}
/// <summary>
/// Editable 3D geometry. Positions, UVWs and normals are appended in bulk, and segments are added
/// that refer to that data by index arrays or triangle lists.
/// </summary>
public class PetGeometry3D
{
public int GetNumPositions()
{
int __result0 = Djinee.PetGeometry3D_GetNumPositions(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

/// <summary>
/// Each call builds a fresh PointD3 from the returned pointer. A zero pointer gives null, and
/// `index` is not range-checked here.
/// </summary>
public PointD3 GetPositionAt(int index)
{
System.IntPtr __result0 = Djinee.PetGeometry3D_GetPositionAt_IndexT(this.instance, index);
PointD3 ret = (System.IntPtr.Zero != __result0) ? new PointD3(__result0) : null;
System.GC.KeepAlive(this);
return ret;
}

public int GetNumUVWs()
{
int __result0 = Djinee.PetGeometry3D_GetNumUVWs(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PointD3 GetUVWAt(int index)
{
System.IntPtr __result0 = Djinee.PetGeometry3D_GetUVWAt_IndexT(this.instance, index);
PointD3 ret = (System.IntPtr.Zero != __result0) ? new PointD3(__result0) : null;
System.GC.KeepAlive(this);
return ret;
}

public IndexArray GetPositionIndexBuffer()
{
// Index buffers are wrapped with `new` like other value results, and are null when native code
// returns zero.
System.IntPtr __result0 = Djinee.PetGeometry3D_GetPositionIndexBuffer(this.instance);
IndexArray ret = (System.IntPtr.Zero != __result0) ? new IndexArray(__result0) : null;
System.GC.KeepAlive(this);
return ret;
}

public IndexArray GetUVWIndexBuffer()
{
System.IntPtr __result0 = Djinee.PetGeometry3D_GetUVWIndexBuffer(this.instance);
IndexArray ret = (System.IntPtr.Zero != __result0) ? new IndexArray(__result0) : null;
System.GC.KeepAlive(this);
return ret;
}

public IndexArray GetNormalIndexBuffer()
{
System.IntPtr __result0 = Djinee.PetGeometry3D_GetNormalIndexBuffer(this.instance);
IndexArray ret = (System.IntPtr.Zero != __result0) ? new IndexArray(__result0) : null;
System.GC.KeepAlive(this);
return ret;
}

public int GetNumSegments()
{
int __result0 = Djinee.PetGeometry3D_GetNumSegments(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetGeometry3DSegment GetSegmentAt(int index)
{
// Segments go through their own factory, so the shouldDeleteReference rule applies as it does for
// child items.
System.IntPtr __result0 = Djinee.PetGeometry3D_GetSegmentAt_IndexT(this.instance, index);
bool shouldDeleteReference = false;
PetGeometry3DSegment ret = (System.IntPtr.Zero != __result0) ? PetGeometry3DSegment.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetGeometry3DSegment_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public bool IsClosed()
{
bool __result0 = Djinee.PetGeometry3D_IsClosed(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public bool TryGetVolume(ref double volume)
{
// The caller's value is copied in, passed by reference, and written back whatever the return
// value. Example: starting with volume = 0.0, if native code stores 12.5 and returns true, the
// caller sees 12.5. If it returns false, volume holds whatever native code left there.
double nativevolume = volume;
bool __result0 = Djinee.PetGeometry3D_TryGetVolume_Float64(this.instance, ref nativevolume);
System.GC.KeepAlive(this);
volume = nativevolume;
return __result0;
}

public void AddPositions(PointD3Array points)
{
// Unlike AddChild, `points` is dereferenced directly, so null throws NullReferenceException before
// any native call.
System.IntPtr nativepoints = points.instance;
Djinee.PetGeometry3D_AddPositions_PointD3Array(this.instance, nativepoints);
System.GC.KeepAlive(this);
System.GC.KeepAlive(points);
}

public void AddUVWs(PointD3Array uvws)
{
// UVWs are added in the same way as positions. AddNormals takes a VectorD3Array instead.
System.IntPtr nativeuvws = uvws.instance;
Djinee.PetGeometry3D_AddUVWs_PointD3Array(this.instance, nativeuvws);
System.GC.KeepAlive(this);
System.GC.KeepAlive(uvws);
}

public void AddNormals(VectorD3Array normals)
{
System.IntPtr nativenormals = normals.instance;
Djinee.PetGeometry3D_AddNormals_VectorD3Array(this.instance, nativenormals);
System.GC.KeepAlive(this);
System.GC.KeepAlive(normals);
}

public void AddSegmentTriangle(UString name, PointD3Array positions, IndexedTriangleArray triangles, PetMaterial segmentMaterial)
{
// Name, positions and triangles must be non-null because they are dereferenced. The material is
// optional, and null becomes a zero pointer.
System.IntPtr nativename = name.instance;
System.IntPtr nativepositions = positions.instance;
System.IntPtr nativetriangles = triangles.instance;
System.IntPtr nativesegmentMaterial = segmentMaterial != null ? segmentMaterial.instance : System.IntPtr.Zero;
Djinee.PetGeometry3D_AddSegmentTriangle_UString_PointD3Array_IndexedTriangleArray_PetMaterial(this.instance, nativename, nativepositions, nativetriangles, nativesegmentMaterial);
// Every managed argument stays alive until the native call returns, and the optional material only
// when present.
System.GC.KeepAlive(this);
System.GC.KeepAlive(name);
System.GC.KeepAlive(positions);
System.GC.KeepAlive(triangles);
if (segmentMaterial != null)
{
System.GC.KeepAlive(segmentMaterial);
}
}

public void AddSegmentTriangleUVWNormal(UString name, IndexArray positions, IndexArray uvws, IndexArray normals, PetMaterial segmentMaterial)
{
// Variant that builds a segment from three separate index arrays for positions, UVWs and normals,
// all required. The material is optional as before.
System.IntPtr nativename = name.instance;
System.IntPtr nativepositions = positions.instance;
System.IntPtr nativeuvws = uvws.instance;
System.IntPtr nativenormals = normals.instance;
System.IntPtr nativesegmentMaterial = segmentMaterial != null ? segmentMaterial.instance : System.IntPtr.Zero;
Djinee.PetGeometry3D_AddSegmentTriangleUVWNormal_UString_IndexArray_IndexArray_IndexArray_PetMaterial(this.instance, nativename, nativepositions, nativeuvws, nativenormals, nativesegmentMaterial);
System.GC.KeepAlive(this);
System.GC.KeepAlive(name);
System.GC.KeepAlive(positions);
System.GC.KeepAlive(uvws);
System.GC.KeepAlive(normals);
if (segmentMaterial != null)
{
System.GC.KeepAlive(segmentMaterial);
}
}

public bool IsType_PetGeometry()
{
bool __result0 = Djinee.PetGeometry3D_IsType_PetGeometry(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetGeometry AsType_PetGeometry()
{
// Converts back to the base geometry type. The result goes through PetGeometry.Factory and is
// released with PetGeometry_Release when flagged.
System.IntPtr __result0 = Djinee.PetGeometry3D_AsType_PetGeometry(this.instance);
bool shouldDeleteReference = false;
PetGeometry ret = (System.IntPtr.Zero != __result0) ? PetGeometry.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetGeometry_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

private static PetGeometry3DFactory factoryInstance = null;

private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

public static PetGeometry3DFactory Factory
{
get {
PetGeometry3DFactory existing = factoryInstance;
if (existing == null) {
locker.EnterWriteLock();
if (factoryInstance == null) {
factoryInstance = new PetGeometry3DFactory();
}
existing = factoryInstance;
locker.ExitWriteLock();
}
return existing;
}
}

public class PetGeometry3DFactory
			: DjineeFactory<PetGeometry3D>
{
internal override PetGeometry3D CreateManaged(IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
return new PetGeometry3D(native);
}
}
internal System.IntPtr instance = System.IntPtr.Zero;

internal PetGeometry3D(System.IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
this.instance = native;
}

~PetGeometry3D()
{
if (System.IntPtr.Zero != this.instance)
{
Djinee.PetGeometry3D_Release(this.instance);
this.instance = System.IntPtr.Zero;
}
}
}
/// <summary>
/// Scene-graph node with the same child and type-conversion methods as the root item, plus a name,
/// an ID and two boolean flags.
/// </summary>
public class PetNode
{
public int GetNumChilds()
{
int __result0 = Djinee.PetNode_GetNumChilds(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public CompPetSceneGraphItem GetChildAt(int index)
{
System.IntPtr __result0 = Djinee.PetNode_GetChildAt_IndexT(this.instance, index);
bool shouldDeleteReference = false;
// Children are always returned as the root item type. Use the AsType_ methods to reach a more
// specific wrapper.
CompPetSceneGraphItem ret = (System.IntPtr.Zero != __result0) ? CompPetSceneGraphItem.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.CompPetSceneGraphItem_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public void AddChild(CompPetSceneGraphItem child)
{
System.IntPtr nativechild = child != null ? child.instance : System.IntPtr.Zero;
Djinee.PetNode_AddChild_CompPetSceneGraphItem(this.instance, nativechild);
System.GC.KeepAlive(this);
if (child != null)
{
System.GC.KeepAlive(child);
}
}

public bool IsType_CompPetSceneGraphItem()
{
bool __result0 = Djinee.PetNode_IsType_CompPetSceneGraphItem(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public CompPetSceneGraphItem AsType_CompPetSceneGraphItem()
{
System.IntPtr __result0 = Djinee.PetNode_AsType_CompPetSceneGraphItem(this.instance);
bool shouldDeleteReference = false;
CompPetSceneGraphItem ret = (System.IntPtr.Zero != __result0) ? CompPetSceneGraphItem.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.CompPetSceneGraphItem_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public bool IsType_PetNode()
{
bool __result0 = Djinee.PetNode_IsType_PetNode(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetNode AsType_PetNode()
{
System.IntPtr __result0 = Djinee.PetNode_AsType_PetNode(this.instance);
bool shouldDeleteReference = false;
PetNode ret = (System.IntPtr.Zero != __result0) ? PetNode.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetNode_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public bool IsType_PetObjectNode()
{
bool __result0 = Djinee.PetNode_IsType_PetObjectNode(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetObjectNode AsType_PetObjectNode()
{
System.IntPtr __result0 = Djinee.PetNode_AsType_PetObjectNode(this.instance);
bool shouldDeleteReference = false;
PetObjectNode ret = (System.IntPtr.Zero != __result0) ? PetObjectNode.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetObjectNode_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public bool IsType_PetInstanceNode()
{
bool __result0 = Djinee.PetNode_IsType_PetInstanceNode(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetInstanceNode AsType_PetInstanceNode()
{
System.IntPtr __result0 = Djinee.PetNode_AsType_PetInstanceNode(this.instance);
bool shouldDeleteReference = false;
PetInstanceNode ret = (System.IntPtr.Zero != __result0) ? PetInstanceNode.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetInstanceNode_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public bool IsType_PetGroupNode()
{
bool __result0 = Djinee.PetNode_IsType_PetGroupNode(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetGroupNode AsType_PetGroupNode()
{
System.IntPtr __result0 = Djinee.PetNode_AsType_PetGroupNode(this.instance);
bool shouldDeleteReference = false;
PetGroupNode ret = (System.IntPtr.Zero != __result0) ? PetGroupNode.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetGroupNode_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public UString GetName()
{
System.IntPtr __result0 = Djinee.PetNode_GetName(this.instance);
UString ret = (System.IntPtr.Zero != __result0) ? new UString(__result0) : null;
System.GC.KeepAlive(this);
return ret;
}

public void SetName(UString newName)
{
// `newName` is dereferenced without a null check, so a null name throws before reaching native
// code.
System.IntPtr nativenewName = newName.instance;
Djinee.PetNode_SetName_UString(this.instance, nativenewName);
System.GC.KeepAlive(this);
System.GC.KeepAlive(newName);
}

public Guid GetID()
{
System.IntPtr __result0 = Djinee.PetNode_GetID(this.instance);
// The ID is wrapped with `new` from the returned pointer, and is null if native code returns zero.
Guid ret = (System.IntPtr.Zero != __result0) ? new Guid(__result0) : null;
System.GC.KeepAlive(this);
return ret;
}

public bool GetBackFaceCulling()
{
bool __result0 = Djinee.PetNode_GetBackFaceCulling(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public void SetBackFaceCulling(bool newBackFaceCulling)
{
// Booleans go straight through with no conversion. The setter returns nothing, so only `this`
// needs to be kept alive.
Djinee.PetNode_SetBackFaceCulling_bool(this.instance, newBackFaceCulling);
System.GC.KeepAlive(this);
}

public bool GetExportFlat()
{
bool __result0 = Djinee.PetNode_GetExportFlat(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public void SetExportFlat(bool newExportFlat)
{
// Same pattern as the back-face culling setter, for the export-flat flag.
Djinee.PetNode_SetExportFlat_bool(this.instance, newExportFlat);
System.GC.KeepAlive(this);
}

private static PetNodeFactory factoryInstance = null;

private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

public static PetNodeFactory Factory
{
get {
PetNodeFactory existing = factoryInstance;
if (existing == null) {
locker.EnterWriteLock();
if (factoryInstance == null) {
factoryInstance = new PetNodeFactory();
}
existing = factoryInstance;
locker.ExitWriteLock();
}
return existing;
}
}

public class PetNodeFactory
			: DjineeFactory<PetNode>
{
internal override PetNode CreateManaged(IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
return new PetNode(native);
}
}
internal System.IntPtr instance = System.IntPtr.Zero;

internal PetNode(System.IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
this.instance = native;
}

~PetNode()
{
if (System.IntPtr.Zero != this.instance)
{
Djinee.PetNode_Release(this.instance);
this.instance = System.IntPtr.Zero;
}
}
}
/// <summary>
/// Node that holds geometries in addition to children, and converts to the root item and node
/// types.
/// </summary>
public class PetObjectNode
{
public void AddGeometry(PetGeometry geometry)
{
// A null geometry is passed as a zero pointer, and only a non-null geometry is kept alive.
System.IntPtr nativegeometry = geometry != null ? geometry.instance : System.IntPtr.Zero;
Djinee.PetObjectNode_AddGeometry_PetGeometry(this.instance, nativegeometry);
System.GC.KeepAlive(this);
if (geometry != null)
{
System.GC.KeepAlive(geometry);
}
}

public int GetNumGeometries()
{
int __result0 = Djinee.PetObjectNode_GetNumGeometries(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetGeometry GetGeometryAt(int index)
{
// Geometries come back as the base PetGeometry type. AsType_PetGeometry3D reaches the editable 3D
// view.
System.IntPtr __result0 = Djinee.PetObjectNode_GetGeometryAt_IndexT(this.instance, index);
bool shouldDeleteReference = false;
PetGeometry ret = (System.IntPtr.Zero != __result0) ? PetGeometry.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetGeometry_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public int GetNumChilds()
{
int __result0 = Djinee.PetObjectNode_GetNumChilds(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public CompPetSceneGraphItem GetChildAt(int index)
{
System.IntPtr __result0 = Djinee.PetObjectNode_GetChildAt_IndexT(this.instance, index);
bool shouldDeleteReference = false;
CompPetSceneGraphItem ret = (System.IntPtr.Zero != __result0) ? CompPetSceneGraphItem.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.CompPetSceneGraphItem_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public void AddChild(CompPetSceneGraphItem child)
{
System.IntPtr nativechild = child != null ? child.instance : System.IntPtr.Zero;
Djinee.PetObjectNode_AddChild_CompPetSceneGraphItem(this.instance, nativechild);
System.GC.KeepAlive(this);
if (child != null)
{
System.GC.KeepAlive(child);
}
}

public bool IsType_CompPetSceneGraphItem()
{
bool __result0 = Djinee.PetObjectNode_IsType_CompPetSceneGraphItem(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public CompPetSceneGraphItem AsType_CompPetSceneGraphItem()
{
System.IntPtr __result0 = Djinee.PetObjectNode_AsType_CompPetSceneGraphItem(this.instance);
bool shouldDeleteReference = false;
CompPetSceneGraphItem ret = (System.IntPtr.Zero != __result0) ? CompPetSceneGraphItem.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.CompPetSceneGraphItem_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

public bool IsType_PetNode()
{
bool __result0 = Djinee.PetObjectNode_IsType_PetNode(this.instance);
System.GC.KeepAlive(this);
return __result0;
}

public PetNode AsType_PetNode()
{
System.IntPtr __result0 = Djinee.PetObjectNode_AsType_PetNode(this.instance);
bool shouldDeleteReference = false;
PetNode ret = (System.IntPtr.Zero != __result0) ? PetNode.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetNode_Release(__result0);
}
System.GC.KeepAlive(this);
return ret;
}

/// <summary>
/// Same lazy singleton and locking scheme as for the other wrapper classes.
/// </summary>
private static PetObjectNodeFactory factoryInstance = null;

private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

public static PetObjectNodeFactory Factory
{
get {
PetObjectNodeFactory existing = factoryInstance;
if (existing == null) {
locker.EnterWriteLock();
if (factoryInstance == null) {
factoryInstance = new PetObjectNodeFactory();
}
existing = factoryInstance;
locker.ExitWriteLock();
}
return existing;
}
}

public class PetObjectNodeFactory
			: DjineeFactory<PetObjectNode>
{
/// <summary>
/// Overload of Get that takes an id and a name instead of a raw pointer. The pointer returned for
/// them is then passed to the base Get, so wrapping and the shouldDeleteReference release follow
/// the same rule as everywhere else. Both arguments must be non-null.
/// </summary>
public PetObjectNode Get(Guid id, UString name)
{
System.IntPtr nativeid = id.instance;
System.IntPtr nativename = name.instance;
System.IntPtr __result0 = Djinee.PetObjectNode_Factory_Get_Guid_UString(nativeid, nativename);
bool shouldDeleteReference = false;
PetObjectNode ret = (System.IntPtr.Zero != __result0) ? PetObjectNode.Factory.Get(out shouldDeleteReference, __result0) : null;
if (shouldDeleteReference)
{
Djinee.PetObjectNode_Release(__result0);
}
// Keeps the id and name alive until the native call has finished with their pointers. There is no
// `this` to keep, since the factory holds no native handle.
System.GC.KeepAlive(id);
System.GC.KeepAlive(name);
return ret;
}

internal override PetObjectNode CreateManaged(IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
return new PetObjectNode(native);
}
}
internal System.IntPtr instance = System.IntPtr.Zero;

internal PetObjectNode(System.IntPtr native)
{
ILog.Assert(System.IntPtr.Zero != native);
this.instance = native;
}

/// <summary>
/// Releases the native reference once and zeroes `instance`, the same pattern as the other wrapper
/// finalizers.
/// </summary>
~PetObjectNode()
{
if (System.IntPtr.Zero != this.instance)
{
Djinee.PetObjectNode_Release(this.instance);
this.instance = System.IntPtr.Zero;
}
}
}
}
