/*
 * Holds a native array of CollaborationItem handles behind an enumerable managed wrapper. Each
 * call passes the instance handle to the matching Djinee function. The trailing GC.KeepAlive keeps
 * this wrapper reachable until the call returns, because its finalizer releases that handle.
 * Factory.Get creates a new, empty native array.
 */
using System;
using System.Collections.Generic;


namespace BradaTo.SDK {
public class Array_CollaborationItem : System.Collections.Generic.IEnumerable<CollaborationItem> {

    public System.Collections.Generic.IEnumerator<CollaborationItem> GetEnumerator()
    { for (int i = 0, iEnd = Size(); i < iEnd; i++) { yield return GetAt(i); } }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    { return GetEnumerator(); }

    public  int Size()
    {
        var __ret = Djinee.Array_CollaborationItem_Size((instance));
        GC.KeepAlive(this);
        return __ret;
    }

    public  CollaborationItem GetAt(int index)
    {
        var __ret = Djinee.Array_CollaborationItem_GetAt_IndexT((instance), index);
        bool __owned = false;
        // A zero handle from native code becomes null. Otherwise the handle goes through
        // CollaborationItem.Factory, and if that reports ownership, the handle is released here
        // right after wrapping.
        var __result0 = IntPtr.Zero == __ret ? null : BradaTo.SDK.CollaborationItem.Factory.Get(out __owned, __ret);
        if(__owned)
            Djinee.CollaborationItem_Release(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  void Add(CollaborationItem newItem)
    {
        nint __newItemInstance = newItem != null ? newItem.instance : IntPtr.Zero;
        Djinee.Array_CollaborationItem_Add_CollaborationItem((instance), __newItemInstance);
        GC.KeepAlive(this);
        if (newItem != null) GC.KeepAlive(newItem);

	}
    public  void Clear()
    {
        Djinee.Array_CollaborationItem_Clear((instance));
        GC.KeepAlive(this);
	}

    #region Internal

    public static class Factory {
        public static Array_CollaborationItem Get()
        {
            var ret = Djinee.Array_CollaborationItem_DefaultCTR();
            var __ret = new Array_CollaborationItem(ret);
            return __ret;
        }
    }

    internal IntPtr instance = IntPtr.Zero;
    /// <summary>
    /// The constructor asserts a non-zero handle, and the finalizer releases it once and then
    /// clears it.
    /// </summary>
    internal Array_CollaborationItem(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
    ~Array_CollaborationItem() { if(IntPtr.Zero != instance) { Djinee.Array_CollaborationItem_Release(instance); instance = IntPtr.Zero; } }

    #endregion
}
}
