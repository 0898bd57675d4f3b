/*
 * Wraps native scene-graph, array and mesh objects in managed classes. Each class holds one native
 * pointer in an internal instance field and forwards its calls to the Djinee P/Invoke layer. Most
 * methods take the same path: read instance and any argument pointers (a null argument becomes
 * IntPtr.Zero where guarded), call the native function, turn a returned pointer into a wrapper,
 * then GC.KeepAlive the wrappers involved. Returned pointers of most types go through a per-type
 * factory whose Get(out cache_hit, ptr) reports whether the wrapper came from its cache, and on a
 * hit the extra native reference is released at once. Each wrapper's finalizer releases its own
 * pointer, and each factory singleton is created lazily under a lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace BradaTo
{
  namespace SDK
  {
    /// <summary>
    /// Managed handle for a native instance node. It exposes a referenced PetNode plus a transform
    /// to it, a child list, and type tests with matching conversions.
    /// </summary>
    public class PetInstanceNode
    {
      /// <summary>
      /// Returns the referenced node as a cached PetNode wrapper, or null when the native call
      /// gives a zero pointer.
      /// </summary>
      public PetNode GetReferencedNode()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.PetInstanceNode_GetReferencedNode(this__native);
        // Convert
        PetNode __retast;
        // A zero pointer becomes null without touching the factory, so callers must be ready for a
        // node with no reference.
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          // Get either returns a wrapper already in the factory cache or builds one through
          // CreateManaged, reporting which through cache_hit.
          __retast = PetNode.Factory.Get(out cache_hit, __ret);
          // On a hit the cached wrapper already owns a reference to this native object, so the
          // reference just received is released here. On a miss it stays with the new wrapper,
          // whose finalizer releases it later.
          if (cache_hit) Djinee.PetNode_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        // The KeepAlive just above keeps this wrapper reachable until the native call has
        // returned, so the finalizer cannot release instance while the native side is still using
        // it.
        return __retast;
      }

      /// <summary>
      /// The transform is wrapped with new instead of a factory, so there is no cache lookup or
      /// release here and each call returns a distinct MatrixD44 wrapper.
      /// </summary>
      public MatrixD44 GetInstanceToReference()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.PetInstanceNode_GetInstanceToReference(this__native);
        // Convert
        MatrixD44 __retast = (IntPtr.Zero != __ret) ? new MatrixD44(__ret) : null;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// The native count is returned unchanged. It is read fresh on every call, so it reflects any
      /// AddChild made in between.
      /// </summary>
      public int GetNumChilds()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        int __ret = Djinee.PetInstanceNode_GetNumChilds(this__native);
        // Convert
        int __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Fetches one child by index as a cached CompPetSceneGraphItem wrapper, or null for a zero
      /// pointer.
      /// </summary>
      public CompPetSceneGraphItem GetChildAt(int index)
      {
        // Convert
        IntPtr this__native = instance;
        // The index goes to the native side without any range check in managed code.
        int index__native = index;
        // P/Invoke
        IntPtr __ret = Djinee.PetInstanceNode_GetChildAt_IndexT(this__native, index__native);
        // Convert
        CompPetSceneGraphItem __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          // Same cache protocol as GetReferencedNode, only with the CompPetSceneGraphItem factory
          // and release function.
          __retast = CompPetSceneGraphItem.Factory.Get(out cache_hit, __ret);
          if (cache_hit) Djinee.CompPetSceneGraphItem_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Appends child on the native side. A null child is not rejected here but sent as
      /// IntPtr.Zero.
      /// </summary>
      public void AddChild(CompPetSceneGraphItem child)
      {
        // Convert
        IntPtr this__native = instance;
        // Reading child.instance only when child is non-null avoids a NullReferenceException for
        // the null case.
        IntPtr child__native = (child != null) ? (child.instance) : (IntPtr.Zero);
        // P/Invoke
        Djinee.PetInstanceNode_AddChild_CompPetSceneGraphItem(this__native, child__native);
        // keep
        GC.KeepAlive(this);
        // Guarded because child may be null here; when present it must outlive the native call,
        // like this.
        if (child != null) GC.KeepAlive(child);
      }

      /// <summary>
      /// Native type test. AsType_CompPetSceneGraphItem gives the converted wrapper, or null when
      /// the native conversion returns zero.
      /// </summary>
      public bool IsType_CompPetSceneGraphItem()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        bool __ret = Djinee.PetInstanceNode_IsType_CompPetSceneGraphItem(this__native);
        // Convert
        bool __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Returns this node viewed as a CompPetSceneGraphItem through that type's cache, so it can
      /// be the same wrapper GetChildAt hands out for the same native pointer.
      /// </summary>
      public CompPetSceneGraphItem AsType_CompPetSceneGraphItem()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.PetInstanceNode_AsType_CompPetSceneGraphItem(this__native);
        // Convert
        CompPetSceneGraphItem __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = CompPetSceneGraphItem.Factory.Get(out cache_hit, __ret);
          // The release function matches the returned type, not PetInstanceNode, because the
          // reference belongs to the CompPetSceneGraphItem pointer.
          if (cache_hit) Djinee.CompPetSceneGraphItem_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Native test of whether this node can be seen as a PetNode, the counterpart of
      /// AsType_PetNode.
      /// </summary>
      public bool IsType_PetNode()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        bool __ret = Djinee.PetInstanceNode_IsType_PetNode(this__native);
        // Convert
        bool __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Converts to a PetNode wrapper through PetNode.Factory. A zero native result becomes null.
      /// </summary>
      public PetNode AsType_PetNode()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.PetInstanceNode_AsType_PetNode(this__native);
        // Convert
        PetNode __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = PetNode.Factory.Get(out cache_hit, __ret);
          if (cache_hit) Djinee.PetNode_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// The native pointer owned by this wrapper. The constructor asserts it is non-zero, and only
      /// the finalizer sets it back to zero.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;

      /// <summary>
      /// Internal, so outside code gets instances through Factory or through other wrappers' return
      /// values.
      /// </summary>
      internal PetInstanceNode(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      /// <summary>
      /// Releases the native reference this wrapper owns. It runs on the finalizer thread, so it
      /// touches nothing but instance.
      /// </summary>
      ~PetInstanceNode()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.PetInstanceNode_Release(instance);
          // Zeroing the field makes a second pass through the finalizer skip the release.
          instance = IntPtr.Zero;
        }
      }

      /// <summary>
      /// The per-type factory. It adds a creation method on top of DjineeFactory's cache and
      /// supplies CreateManaged, which builds a wrapper for an uncached pointer.
      /// </summary>
      public class PetInstanceNodeFactory : DjineeFactory<PetInstanceNode>
      {
        /// <summary>
        /// Asks the native side for an instance node with the given id, name, referenced node and
        /// transform, then maps the result through the cache.
        /// </summary>
        public PetInstanceNode Get(Guid id, UString name, PetNode reference, MatrixD44 instanceToReference)
        {
          // Convert
          IntPtr id__native = id.instance;
          // id, name and instanceToReference are dereferenced without a null check, so a null for
          // any of them throws before the native call. Only reference may be null.
          IntPtr name__native = name.instance;
          // A null reference is sent as IntPtr.Zero.
          IntPtr reference__native = reference != null ? (reference.instance) : (IntPtr.Zero);
          IntPtr instanceToReference__native = instanceToReference.instance;
          // P/Invoke
          IntPtr __ret = Djinee.PetInstanceNode_Factory_Get_Guid_UString_PetNode_MatrixD44(id__native, name__native, reference__native, instanceToReference__native);
          // Convert
          PetInstanceNode __retast;
          if (IntPtr.Zero != __ret)
          {
            bool cache_hit;
            // This calls the inherited cache lookup on the singleton, not this four-argument
            // overload, so there is no recursion.
            __retast = PetInstanceNode.Factory.Get(out cache_hit, __ret);
            if (cache_hit) Djinee.PetInstanceNode_Release(__ret);
          }
          else
          {
            __retast = null;
          }
          // keep
          GC.KeepAlive(id);
          GC.KeepAlive(name);
          if (reference != null) GC.KeepAlive(reference);
          GC.KeepAlive(instanceToReference);
          return __retast;
        }
        /// <summary>
        /// Called for pointers the cache does not know yet. It wraps the pointer directly, so the
        /// new wrapper takes over that native reference.
        /// </summary>
        internal override PetInstanceNode CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new PetInstanceNode(native);
        }
      }

      /// <summary>
      /// Lazily created singleton. Once set, nothing in this class changes it again.
      /// </summary>
      private static PetInstanceNodeFactory factoryInstance = null;
      /// <summary>
      /// Guards only the first creation of factoryInstance. Later reads of Factory do not take it.
      /// </summary>
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
      /// <summary>
      /// Double-checked lazy initialisation. The common path is a single unlocked field read.
      /// </summary>
      public static PetInstanceNodeFactory Factory
      {
        get
        {
          // Copy the field once so the null test and the return see the same value.
          var factory = factoryInstance;
          if (null == factory)
          {
            locker.EnterWriteLock();
            // Re-checked inside the lock: if two threads both saw null, the second finds the first
            // one's factory here and reuses it instead of creating another.
            if (null == factoryInstance) factoryInstance = new PetInstanceNodeFactory();
            factory = factoryInstance;
            locker.ExitWriteLock();
          }
          return factory;
        }
      }
    }

    /// <summary>
    /// Managed handle for a native group node: a child list, plus type tests and conversions to
    /// CompPetSceneGraphItem and PetNode.
    /// </summary>
    public class PetGroupNode
    {
      /// <summary>
      /// The native child count is returned as is.
      /// </summary>
      public int GetNumChilds()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        int __ret = Djinee.PetGroupNode_GetNumChilds(this__native);
        // Convert
        int __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Returns the child at index as a cached CompPetSceneGraphItem wrapper, or null when the
      /// native side returns zero.
      /// </summary>
      public CompPetSceneGraphItem GetChildAt(int index)
      {
        // Convert
        IntPtr this__native = instance;
        // No range check in managed code; an out-of-range index is left to the native side.
        int index__native = index;
        // P/Invoke
        IntPtr __ret = Djinee.PetGroupNode_GetChildAt_IndexT(this__native, index__native);
        // Convert
        CompPetSceneGraphItem __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = CompPetSceneGraphItem.Factory.Get(out cache_hit, __ret);
          // On a cache hit the fresh native reference is dropped, since the cached wrapper already
          // holds one.
          if (cache_hit) Djinee.CompPetSceneGraphItem_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Adds child natively. A null child is forwarded as IntPtr.Zero.
      /// </summary>
      public void AddChild(CompPetSceneGraphItem child)
      {
        // Convert
        IntPtr this__native = instance;
        IntPtr child__native = (child != null) ? (child.instance) : (IntPtr.Zero);
        // P/Invoke
        Djinee.PetGroupNode_AddChild_CompPetSceneGraphItem(this__native, child__native);
        // keep
        GC.KeepAlive(this);
        // Keeps child reachable through the native call only when it exists.
        if (child != null) GC.KeepAlive(child);
      }

      /// <summary>
      /// Type test to use before AsType_CompPetSceneGraphItem when a null result is not wanted.
      /// </summary>
      public bool IsType_CompPetSceneGraphItem()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        bool __ret = Djinee.PetGroupNode_IsType_CompPetSceneGraphItem(this__native);
        // Convert
        bool __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Converts through the CompPetSceneGraphItem cache. Zero maps to null.
      /// </summary>
      public CompPetSceneGraphItem AsType_CompPetSceneGraphItem()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.PetGroupNode_AsType_CompPetSceneGraphItem(this__native);
        // Convert
        CompPetSceneGraphItem __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = CompPetSceneGraphItem.Factory.Get(out cache_hit, __ret);
          if (cache_hit) Djinee.CompPetSceneGraphItem_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Native test of whether this group can be seen as a PetNode.
      /// </summary>
      public bool IsType_PetNode()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        bool __ret = Djinee.PetGroupNode_IsType_PetNode(this__native);
        // Convert
        bool __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Converts to PetNode through its factory, releasing the extra reference on a cache hit.
      /// </summary>
      public PetNode AsType_PetNode()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.PetGroupNode_AsType_PetNode(this__native);
        // Convert
        PetNode __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = PetNode.Factory.Get(out cache_hit, __ret);
          if (cache_hit) Djinee.PetNode_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Owned native pointer, non-zero from construction until finalization.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;

      /// <summary>
      /// Reached from CreateManaged in PetGroupNodeFactory when the cache misses.
      /// </summary>
      internal PetGroupNode(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      /// <summary>
      /// Releases the owned reference once, then clears the field.
      /// </summary>
      ~PetGroupNode()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.PetGroupNode_Release(instance);
          instance = IntPtr.Zero;
        }
      }

      /// <summary>
      /// Factory for group nodes: a native creation call keyed by id and name, on top of the shared
      /// cache.
      /// </summary>
      public class PetGroupNodeFactory : DjineeFactory<PetGroupNode>
      {
        /// <summary>
        /// Creates or fetches a group node natively from id and name, then maps the pointer through
        /// the cache.
        /// </summary>
        public PetGroupNode Get(Guid id, UString name)
        {
          // Convert
          IntPtr id__native = id.instance;
          // Neither id nor name is null-checked, so passing null throws before the native call.
          IntPtr name__native = name.instance;
          // P/Invoke
          IntPtr __ret = Djinee.PetGroupNode_Factory_Get_Guid_UString(id__native, name__native);
          // Convert
          PetGroupNode __retast;
          if (IntPtr.Zero != __ret)
          {
            bool cache_hit;
            // Nested call into the inherited cache lookup on the singleton.
            __retast = PetGroupNode.Factory.Get(out cache_hit, __ret);
            if (cache_hit) Djinee.PetGroupNode_Release(__ret);
          }
          else
          {
            __retast = null;
          }
          // keep
          GC.KeepAlive(id);
          // id and name are held until the native call has returned.
          GC.KeepAlive(name);
          return __retast;
        }
        /// <summary>
        /// Wraps a pointer the cache has not seen; the new wrapper owns that reference.
        /// </summary>
        internal override PetGroupNode CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new PetGroupNode(native);
        }
      }

      /// <summary>
      /// Lazily created singleton, filled in by the Factory getter below.
      /// </summary>
      private static PetGroupNodeFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
      /// <summary>
      /// Same double-checked pattern as PetInstanceNode.Factory: unlocked read, then a write lock
      /// and a re-check only while the field is null.
      /// </summary>
      public static PetGroupNodeFactory Factory
      {
        get
        {
          var factory = factoryInstance;
          if (null == factory)
          {
            locker.EnterWriteLock();
            // The re-check under the lock keeps concurrent first callers from creating two
            // factories.
            if (null == factoryInstance) factoryInstance = new PetGroupNodeFactory();
            factory = factoryInstance;
            locker.ExitWriteLock();
          }
          return factory;
        }
      }
    }

    /// <summary>
    /// Managed handle for a native modeller that turns an IfcObject into a PetNode.
    /// </summary>
    public class IfcPetNodeModeller
    {
      /// <summary>
      /// Asks the native modeller for a node built from ifcObject. A zero result comes back as
      /// null, not as an exception.
      /// </summary>
      public PetNode TryCreateNode(IfcObject ifcObject)
      {
        // Convert
        IntPtr this__native = instance;
        // A null ifcObject is forwarded as IntPtr.Zero.
        IntPtr ifcObject__native = (ifcObject != null) ? (ifcObject.instance) : (IntPtr.Zero);
        // P/Invoke
        IntPtr __ret = Djinee.IfcPetNodeModeller_TryCreateNode_IfcObject(this__native, ifcObject__native);
        // Convert
        PetNode __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          // The node goes through PetNode.Factory, so asking twice for the same native node can
          // return the same managed wrapper.
          __retast = PetNode.Factory.Get(out cache_hit, __ret);
          if (cache_hit) Djinee.PetNode_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        // ifcObject is kept alive only when it was passed.
        if (ifcObject != null) GC.KeepAlive(ifcObject);
        return __retast;
      }

      /// <summary>
      /// Owned native pointer of the modeller.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;

      internal IfcPetNodeModeller(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      /// <summary>
      /// Releases the modeller's native reference when the wrapper is collected.
      /// </summary>
      ~IfcPetNodeModeller()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.IfcPetNodeModeller_Release(instance);
          instance = IntPtr.Zero;
        }
      }

      public class IfcPetNodeModellerFactory : DjineeFactory<IfcPetNodeModeller>
      {
        /// <summary>
        /// Fetches a modeller from the native side with no arguments, so there is nothing to keep
        /// alive besides the result.
        /// </summary>
        public IfcPetNodeModeller Get()
        {
          // P/Invoke
          IntPtr __ret = Djinee.IfcPetNodeModeller_Factory_Get();
          // Convert
          IfcPetNodeModeller __retast;
          if (IntPtr.Zero != __ret)
          {
            bool cache_hit;
            __retast = IfcPetNodeModeller.Factory.Get(out cache_hit, __ret);
            // On a cache hit the extra reference to the already-wrapped modeller is released.
            if (cache_hit) Djinee.IfcPetNodeModeller_Release(__ret);
          }
          else
          {
            __retast = null;
          }
          return __retast;
        }
        /// <summary>
        /// Wraps an uncached pointer; the wrapper owns it from here on.
        /// </summary>
        internal override IfcPetNodeModeller CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new IfcPetNodeModeller(native);
        }
      }

      private static IfcPetNodeModellerFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
      /// <summary>
      /// Lazy singleton access, locked only until the factory exists.
      /// </summary>
      public static IfcPetNodeModellerFactory Factory
      {
        get
        {
          var factory = factoryInstance;
          if (null == factory)
          {
            locker.EnterWriteLock();
            // Checked again under the write lock to keep a single factory instance.
            if (null == factoryInstance) factoryInstance = new IfcPetNodeModellerFactory();
            factory = factoryInstance;
            locker.ExitWriteLock();
          }
          return factory;
        }
      }
    }

    /// <summary>
    /// Enumerable managed view of a native array of PetGeometry3DSegment. Elements are fetched one
    /// at a time through GetAt.
    /// </summary>
    public class Array_PetGeometry3DSegment : IEnumerable<PetGeometry3DSegment>
    {
      /// <summary>
      /// Size is read once, when the first element is requested. With Size() == 3 the loop yields
      /// GetAt(0), GetAt(1), GetAt(2), and items added during the loop are not visited.
      /// </summary>
      public IEnumerator<PetGeometry3DSegment> GetEnumerator()
      {
        for (int i=0, iEnd = Size(); i<iEnd; ++i) yield return GetAt(i);
      }
      /// <summary>
      /// The non-generic form forwards to the generic enumerator.
      /// </summary>
      IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
      /// <summary>
      /// Current element count from the native array.
      /// </summary>
      public int Size()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        int __ret = Djinee.Array_PetGeometry3DSegment_Size(this__native);
        // Convert
        int __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Fetches one element and maps it through PetGeometry3DSegment's cache, so the same native
      /// segment can come back as the same wrapper.
      /// </summary>
      public PetGeometry3DSegment GetAt(int index)
      {
        // Convert
        IntPtr this__native = instance;
        // Passed through without a range check.
        int index__native = index;
        // P/Invoke
        IntPtr __ret = Djinee.Array_PetGeometry3DSegment_GetAt_IndexT(this__native, index__native);
        // Convert
        PetGeometry3DSegment __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = PetGeometry3DSegment.Factory.Get(out cache_hit, __ret);
          // Drops the extra native reference on a cache hit.
          if (cache_hit) Djinee.PetGeometry3DSegment_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Appends newItem natively. A null item is sent as IntPtr.Zero.
      /// </summary>
      public void Add(PetGeometry3DSegment newItem)
      {
        // Convert
        IntPtr this__native = instance;
        IntPtr newItem__native = (newItem != null) ? (newItem.instance) : (IntPtr.Zero);
        // P/Invoke
        Djinee.Array_PetGeometry3DSegment_Add_PetGeometry3DSegment(this__native, newItem__native);
        // keep
        GC.KeepAlive(this);
        // Keeps newItem reachable through the call when present.
        if (newItem != null) GC.KeepAlive(newItem);
      }

      /// <summary>
      /// Empties the native array. Wrappers already handed out by GetAt keep their own pointers.
      /// </summary>
      public void Clear()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        Djinee.Array_PetGeometry3DSegment_Clear(this__native);
        // keep
        GC.KeepAlive(this);
      }

      /// <summary>
      /// Unlike the element types, arrays use a plain static factory with no cache: each Get
      /// allocates a new native array and wraps it.
      /// </summary>
      public static class Factory
      {
        /// <summary>
        /// The result is wrapped without a zero check; the constructor's assert is the only guard
        /// against a zero pointer.
        /// </summary>
        public static Array_PetGeometry3DSegment Get()
        {
          // P/Invoke
          IntPtr __ret = Djinee.Array_PetGeometry3DSegment_DefaultCTR();
          // Convert
          Array_PetGeometry3DSegment __retast = new Array_PetGeometry3DSegment(__ret);
          return __retast;
        }
      }

      /// <summary>
      /// Owned pointer to the native array.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;

      /// <summary>
      /// Reached directly from Factory.Get, since there is no cache.
      /// </summary>
      internal Array_PetGeometry3DSegment(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      /// <summary>
      /// Releases the native array once and clears the field.
      /// </summary>
      ~Array_PetGeometry3DSegment()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.Array_PetGeometry3DSegment_Release(instance);
          instance = IntPtr.Zero;
        }
      }
    }

    /// <summary>
    /// Enumerable managed view of a native array of PetMaterial, built the same way as
    /// Array_PetGeometry3DSegment.
    /// </summary>
    public class Array_PetMaterial : IEnumerable<PetMaterial>
    {
      /// <summary>
      /// The count is captured when the first element is requested. For Size() == 0 the loop yields
      /// nothing.
      /// </summary>
      public IEnumerator<PetMaterial> GetEnumerator()
      {
        for (int i=0, iEnd = Size(); i<iEnd; ++i) yield return GetAt(i);
      }
      IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
      /// <summary>
      /// Native element count, read on each call.
      /// </summary>
      public int Size()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        int __ret = Djinee.Array_PetMaterial_Size(this__native);
        // Convert
        int __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Element lookup through PetMaterial's cache. A zero pointer becomes null.
      /// </summary>
      public PetMaterial GetAt(int index)
      {
        // Convert
        IntPtr this__native = instance;
        int index__native = index;
        // P/Invoke
        IntPtr __ret = Djinee.Array_PetMaterial_GetAt_IndexT(this__native, index__native);
        // Convert
        PetMaterial __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = PetMaterial.Factory.Get(out cache_hit, __ret);
          // Releases the duplicate reference when the cache already held this material.
          if (cache_hit) Djinee.PetMaterial_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Appends newItem. Null is forwarded as IntPtr.Zero.
      /// </summary>
      public void Add(PetMaterial newItem)
      {
        // Convert
        IntPtr this__native = instance;
        IntPtr newItem__native = (newItem != null) ? (newItem.instance) : (IntPtr.Zero);
        // P/Invoke
        Djinee.Array_PetMaterial_Add_PetMaterial(this__native, newItem__native);
        // keep
        GC.KeepAlive(this);
        if (newItem != null) GC.KeepAlive(newItem);
      }

      /// <summary>
      /// Empties the native array. Elements obtained earlier stay valid through their own wrappers.
      /// </summary>
      public void Clear()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        Djinee.Array_PetMaterial_Clear(this__native);
        // keep
        GC.KeepAlive(this);
      }

      public static class Factory
      {
        /// <summary>
        /// Allocates a new native PetMaterial array on each call.
        /// </summary>
        public static Array_PetMaterial Get()
        {
          // P/Invoke
          IntPtr __ret = Djinee.Array_PetMaterial_DefaultCTR();
          // Convert
          Array_PetMaterial __retast = new Array_PetMaterial(__ret);
          return __retast;
        }
      }

      /// <summary>
      /// Owned native array pointer.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;

      internal Array_PetMaterial(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      /// <summary>
      /// Releases the native array when the wrapper is collected.
      /// </summary>
      ~Array_PetMaterial()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.Array_PetMaterial_Release(instance);
          instance = IntPtr.Zero;
        }
      }
    }

    /// <summary>
    /// Enumerable managed view of a native array of PetNode.
    /// </summary>
    public class Array_PetNode : IEnumerable<PetNode>
    {
      /// <summary>
      /// Iterates over the count seen at the first MoveNext. With 2 elements it yields GetAt(0) and
      /// GetAt(1).
      /// </summary>
      public IEnumerator<PetNode> GetEnumerator()
      {
        for (int i=0, iEnd = Size(); i<iEnd; ++i) yield return GetAt(i);
      }
      IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
      /// <summary>
      /// Native element count.
      /// </summary>
      public int Size()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        int __ret = Djinee.Array_PetNode_Size(this__native);
        // Convert
        int __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Returns the element as a cached PetNode wrapper, or null for a zero pointer.
      /// </summary>
      public PetNode GetAt(int index)
      {
        // Convert
        IntPtr this__native = instance;
        int index__native = index;
        // P/Invoke
        IntPtr __ret = Djinee.Array_PetNode_GetAt_IndexT(this__native, index__native);
        // Convert
        PetNode __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = PetNode.Factory.Get(out cache_hit, __ret);
          // On a cache hit the extra native reference is released.
          if (cache_hit) Djinee.PetNode_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Appends newItem. Null becomes IntPtr.Zero.
      /// </summary>
      public void Add(PetNode newItem)
      {
        // Convert
        IntPtr this__native = instance;
        IntPtr newItem__native = (newItem != null) ? (newItem.instance) : (IntPtr.Zero);
        // P/Invoke
        Djinee.Array_PetNode_Add_PetNode(this__native, newItem__native);
        // keep
        GC.KeepAlive(this);
        if (newItem != null) GC.KeepAlive(newItem);
      }

      /// <summary>
      /// Empties the native node array.
      /// </summary>
      public void Clear()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        Djinee.Array_PetNode_Clear(this__native);
        // keep
        GC.KeepAlive(this);
      }

      public static class Factory
      {
        /// <summary>
        /// Creates a fresh, uncached native PetNode array.
        /// </summary>
        public static Array_PetNode Get()
        {
          // P/Invoke
          IntPtr __ret = Djinee.Array_PetNode_DefaultCTR();
          // Convert
          Array_PetNode __retast = new Array_PetNode(__ret);
          return __retast;
        }
      }

      /// <summary>
      /// Owned native array pointer.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;

      internal Array_PetNode(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      /// <summary>
      /// Releases the native array once.
      /// </summary>
      ~Array_PetNode()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.Array_PetNode_Release(instance);
          instance = IntPtr.Zero;
        }
      }
    }

    /// <summary>
    /// Managed handle for a native 2D mesh. It has measures (point count, bounding box, area,
    /// perimeter) and two optional representations, a ClipperMesh and a PolyMesh2D, and it is the
    /// input to clip operations.
    /// </summary>
    public class MICMesh
    {
      /// <summary>
      /// The id is wrapped with new, without a cache, and a zero pointer gives null.
      /// </summary>
      public Guid GetID()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.MICMesh_GetID(this__native);
        // Convert
        Guid __retast = (IntPtr.Zero != __ret) ? new Guid(__ret) : null;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Total point count as reported natively.
      /// </summary>
      public int GetTotalNumPoints()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        int __ret = Djinee.MICMesh_GetTotalNumPoints(this__native);
        // Convert
        int __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Returns a fresh BBox2D wrapper on each call, or null for a zero pointer.
      /// </summary>
      public BBox2D GetBBox()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.MICMesh_GetBBox(this__native);
        // Convert
        BBox2D __retast = (IntPtr.Zero != __ret) ? new BBox2D(__ret) : null;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// The native area value is returned unchanged.
      /// </summary>
      public double GetArea()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        double __ret = Djinee.MICMesh_GetArea(this__native);
        // Convert
        double __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// The native perimeter value is returned unchanged.
      /// </summary>
      public double GetPerimeter()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        double __ret = Djinee.MICMesh_GetPerimeter(this__native);
        // Convert
        double __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Bounding-box overlap test done natively.
      /// </summary>
      public bool HasBBoxIntersection(BBox2D bbox)
      {
        // Convert
        IntPtr this__native = instance;
        // bbox is dereferenced without a null check, so a null argument throws before the native
        // call.
        IntPtr bbox__native = bbox.instance;
        // P/Invoke
        bool __ret = Djinee.MICMesh_HasBBoxIntersection_BBox2D(this__native, bbox__native);
        // Convert
        bool __retast = __ret;
        // keep
        GC.KeepAlive(this);
        GC.KeepAlive(bbox);
        return __retast;
      }

      /// <summary>
      /// Tells whether a ClipperMesh is attached. GetClipperMesh returns null when the native side
      /// gives a zero pointer.
      /// </summary>
      public bool HasClipperMesh()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        bool __ret = Djinee.MICMesh_HasClipperMesh(this__native);
        // Convert
        bool __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Returns the attached ClipperMesh through its factory cache, or null.
      /// </summary>
      public ClipperMesh GetClipperMesh()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.MICMesh_GetClipperMesh(this__native);
        // Convert
        ClipperMesh __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = ClipperMesh.Factory.Get(out cache_hit, __ret);
          // Releases the duplicate reference on a cache hit.
          if (cache_hit) Djinee.ClipperMesh_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Replaces the attached ClipperMesh. A null newMesh is forwarded as IntPtr.Zero.
      /// </summary>
      public void SetClipperMesh(ClipperMesh newMesh)
      {
        // Convert
        IntPtr this__native = instance;
        IntPtr newMesh__native = (newMesh != null) ? (newMesh.instance) : (IntPtr.Zero);
        // P/Invoke
        Djinee.MICMesh_SetClipperMesh_ClipperMesh(this__native, newMesh__native);
        // keep
        GC.KeepAlive(this);
        if (newMesh != null) GC.KeepAlive(newMesh);
      }

      /// <summary>
      /// Tells whether a PolyMesh2D is attached.
      /// </summary>
      public bool HasPolyMesh2D()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        bool __ret = Djinee.MICMesh_HasPolyMesh2D(this__native);
        // Convert
        bool __retast = __ret;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// PolyMesh2D is wrapped with new, not a cache, so each call returns a distinct wrapper, or
      /// null for a zero pointer.
      /// </summary>
      public PolyMesh2D GetPolyMesh2D()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.MICMesh_GetPolyMesh2D(this__native);
        // Convert
        PolyMesh2D __retast = (IntPtr.Zero != __ret) ? new PolyMesh2D(__ret) : null;
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Attaches a PolyMesh2D. Unlike SetClipperMesh, newMesh is dereferenced directly and must
      /// not be null.
      /// </summary>
      public void SetPolyMesh2D(PolyMesh2D newMesh)
      {
        // Convert
        IntPtr this__native = instance;
        IntPtr newMesh__native = newMesh.instance;
        // P/Invoke
        Djinee.MICMesh_SetPolyMesh2D_PolyMesh2D(this__native, newMesh__native);
        // keep
        GC.KeepAlive(this);
        GC.KeepAlive(newMesh);
      }

      /// <summary>
      /// Intersects this mesh with bbox natively. A zero result becomes null; otherwise the mesh
      /// comes back through the MICMesh cache.
      /// </summary>
      public MICMesh TryIntersect(BBox2D bbox)
      {
        // Convert
        IntPtr this__native = instance;
        // bbox must be non-null; it is read before the native call.
        IntPtr bbox__native = bbox.instance;
        // P/Invoke
        IntPtr __ret = Djinee.MICMesh_TryIntersect_BBox2D(this__native, bbox__native);
        // Convert
        MICMesh __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = MICMesh.Factory.Get(out cache_hit, __ret);
          if (cache_hit) Djinee.MICMesh_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        GC.KeepAlive(bbox);
        return __retast;
      }

      /// <summary>
      /// Static, so there is no this to keep alive, only the operand wrappers. operation is sent as
      /// its underlying int, and deepCopy is passed unchanged.
      /// </summary>
      public static MICMesh Clip(ClipOperation operation, MICMesh leftTerm, MICMesh rightTerm, bool deepCopy)
      {
        // Convert
        int operation__native = (int)(operation);
        // Null operands are allowed here and sent as IntPtr.Zero.
        IntPtr leftTerm__native = (leftTerm != null) ? (leftTerm.instance) : (IntPtr.Zero);
        IntPtr rightTerm__native = (rightTerm != null) ? (rightTerm.instance) : (IntPtr.Zero);
        // P/Invoke
        IntPtr __ret = Djinee.MICMesh_Clip_ClipOperation_MICMesh_MICMesh_bool(operation__native, leftTerm__native, rightTerm__native, deepCopy);
        // Convert
        MICMesh __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          // The result may be a cached wrapper; in that case the extra native reference is
          // released below.
          __retast = MICMesh.Factory.Get(out cache_hit, __ret);
          if (cache_hit) Djinee.MICMesh_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // Each non-null operand stays reachable until the native clip has returned.
        if (leftTerm != null) GC.KeepAlive(leftTerm);
        if (rightTerm != null) GC.KeepAlive(rightTerm);
        return __retast;
      }

      /// <summary>
      /// Clips leftTerm against a whole array of meshes in one native call.
      /// </summary>
      public static MICMesh Clip(ClipOperation operation, MICMesh leftTerm, Array_MICMesh rightTerms)
      {
        // Convert
        int operation__native = (int)(operation);
        IntPtr leftTerm__native = (leftTerm != null) ? (leftTerm.instance) : (IntPtr.Zero);
        // rightTerms is dereferenced directly, so a null array throws; leftTerm may be null.
        IntPtr rightTerms__native = rightTerms.instance;
        // P/Invoke
        IntPtr __ret = Djinee.MICMesh_Clip_ClipOperation_MICMesh_Array_MICMesh(operation__native, leftTerm__native, rightTerms__native);
        // Convert
        MICMesh __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = MICMesh.Factory.Get(out cache_hit, __ret);
          if (cache_hit) Djinee.MICMesh_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        if (leftTerm != null) GC.KeepAlive(leftTerm);
        // The array wrapper is kept alive so its native array outlives the call.
        GC.KeepAlive(rightTerms);
        return __retast;
      }

      /// <summary>
      /// Owned native mesh pointer.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;

      internal MICMesh(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      /// <summary>
      /// Releases the native mesh reference and clears the field.
      /// </summary>
      ~MICMesh()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.MICMesh_Release(instance);
          instance = IntPtr.Zero;
        }
      }

      /// <summary>
      /// Factory for meshes: two creation overloads plus the shared cache.
      /// </summary>
      public class MICMeshFactory : DjineeFactory<MICMesh>
      {
        /// <summary>
        /// Builds a mesh from a ClipperMesh. A null mesh is forwarded as IntPtr.Zero.
        /// </summary>
        public MICMesh Get(ClipperMesh mesh)
        {
          // Convert
          IntPtr mesh__native = (mesh != null) ? (mesh.instance) : (IntPtr.Zero);
          // P/Invoke
          IntPtr __ret = Djinee.MICMesh_Factory_Get_ClipperMesh(mesh__native);
          // Convert
          MICMesh __retast;
          if (IntPtr.Zero != __ret)
          {
            bool cache_hit;
            __retast = MICMesh.Factory.Get(out cache_hit, __ret);
            if (cache_hit) Djinee.MICMesh_Release(__ret);
          }
          else
          {
            __retast = null;
          }
          if (mesh != null) GC.KeepAlive(mesh);
          return __retast;
        }
        /// <summary>
        /// Builds a mesh from a PolyMesh2D. mesh is dereferenced without a null check.
        /// </summary>
        public MICMesh Get(PolyMesh2D mesh)
        {
          // Convert
          IntPtr mesh__native = mesh.instance;
          // P/Invoke
          IntPtr __ret = Djinee.MICMesh_Factory_Get_PolyMesh2D(mesh__native);
          // Convert
          MICMesh __retast;
          if (IntPtr.Zero != __ret)
          {
            bool cache_hit;
            __retast = MICMesh.Factory.Get(out cache_hit, __ret);
            // On a cache hit the extra reference is released, as in the other overload.
            if (cache_hit) Djinee.MICMesh_Release(__ret);
          }
          else
          {
            __retast = null;
          }
          GC.KeepAlive(mesh);
          return __retast;
        }
        /// <summary>
        /// Wraps a pointer the cache has not seen.
        /// </summary>
        internal override MICMesh CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new MICMesh(native);
        }
      }

      private static MICMeshFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
      /// <summary>
      /// Lazily creates the factory under the write lock, then returns it without locking.
      /// </summary>
      public static MICMeshFactory Factory
      {
        get
        {
          var factory = factoryInstance;
          if (null == factory)
          {
            locker.EnterWriteLock();
            // Re-checked under the lock so only one factory is ever stored.
            if (null == factoryInstance) factoryInstance = new MICMeshFactory();
            factory = factoryInstance;
            locker.ExitWriteLock();
          }
          return factory;
        }
      }
    }

    /// <summary>
    /// Read-only handle that pairs a MICTask with a MICMesh. The shown code has no creation call
    /// for it.
    /// </summary>
    public class MICMeshInfo
    {
      /// <summary>
      /// Returns the task through MICTask's cache, or null for a zero pointer.
      /// </summary>
      public MICTask GetTask()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.MICMeshInfo_GetTask(this__native);
        // Convert
        MICTask __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = MICTask.Factory.Get(out cache_hit, __ret);
          // Releases the duplicate native reference on a cache hit.
          if (cache_hit) Djinee.MICTask_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Returns the mesh through MICMesh's cache, so it can be the same wrapper other calls return
      /// for that native mesh.
      /// </summary>
      public MICMesh GetMICMesh()
      {
        // Convert
        IntPtr this__native = instance;
        // P/Invoke
        IntPtr __ret = Djinee.MICMeshInfo_GetMICMesh(this__native);
        // Convert
        MICMesh __retast;
        if (IntPtr.Zero != __ret)
        {
          bool cache_hit;
          __retast = MICMesh.Factory.Get(out cache_hit, __ret);
          if (cache_hit) Djinee.MICMesh_Release(__ret);
        }
        else
        {
          __retast = null;
        }
        // keep
        GC.KeepAlive(this);
        return __retast;
      }

      /// <summary>
      /// Owned native pointer.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;

      internal MICMeshInfo(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
      }
      /// <summary>
      /// Releases the native reference once.
      /// </summary>
      ~MICMeshInfo()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.MICMeshInfo_Release(instance);
          instance = IntPtr.Zero;
        }
      }

      /// <summary>
      /// Supplies only CreateManaged; it has no public creation method of its own.
      /// </summary>
      public class MICMeshInfoFactory : DjineeFactory<MICMeshInfo>
      {
        internal override MICMeshInfo CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new MICMeshInfo(native);
        }
      }

      private static MICMeshInfoFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
      /// <summary>
      /// Lazy singleton accessor using the same double-checked locking as the other factories.
      /// </summary>
      public static MICMeshInfoFactory Factory
      {
        get
        {
          var factory = factoryInstance;
          if (null == factory)
          {
            locker.EnterWriteLock();
            if (null == factoryInstance) factoryInstance = new MICMeshInfoFactory();
            factory = factoryInstance;
            locker.ExitWriteLock();
          }
          return factory;
        }
      }
    }
  }
}
