/*
 * Wraps a native list of CollaborationComment handles as an enumerable managed collection. Every
 * operation passes the stored instance handle to a Djinee function and then calls GC.KeepAlive.
 * That keeps the wrapper reachable, so its finalizer, which releases the handle, cannot run while
 * native code is still using it. Instances come from Factory.Get, which creates a new, empty
 * native array.
 */
using System;
using System.Collections.Generic;


namespace BradaTo.SDK {
public class Array_CollaborationComment : System.Collections.Generic.IEnumerable<CollaborationComment> {

    public System.Collections.Generic.IEnumerator<CollaborationComment> GetEnumerator()
    { for (int i = 0, iEnd = Size(); i < iEnd; i++) { yield return GetAt(i); } }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    { return GetEnumerator(); }

    public  int Size()
    {
        var __ret = Djinee.Array_CollaborationComment_Size((instance));
        GC.KeepAlive(this);
        return __ret;
    }

    public  CollaborationComment GetAt(int index)
    {
        var __ret = Djinee.Array_CollaborationComment_GetAt_IndexT((instance), index);
        bool __owned = false;
        var __result0 = IntPtr.Zero == __ret ? null : BradaTo.SDK.CollaborationComment.Factory.Get(out __owned, __ret);
        if(__owned)
            Djinee.CollaborationComment_Release(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  void Add(CollaborationComment newItem)
    {
        // A null item is passed on as a zero handle.
        nint __newItemInstance = newItem != null ? newItem.instance : IntPtr.Zero;
        Djinee.Array_CollaborationComment_Add_CollaborationComment((instance), __newItemInstance);
        GC.KeepAlive(this);
        if (newItem != null) GC.KeepAlive(newItem);

	}
    public  void Clear()
    {
        Djinee.Array_CollaborationComment_Clear((instance));
        GC.KeepAlive(this);
	}

    #region Internal

    public static class Factory {
        public static Array_CollaborationComment Get()
        {
            var ret = Djinee.Array_CollaborationComment_DefaultCTR();
            var __ret = new Array_CollaborationComment(ret);
            return __ret;
        }
    }

    internal IntPtr instance = IntPtr.Zero;
    internal Array_CollaborationComment(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
    ~Array_CollaborationComment() { if(IntPtr.Zero != instance) { Djinee.Array_CollaborationComment_Release(instance); instance = IntPtr.Zero; } }

    #endregion
}
}
