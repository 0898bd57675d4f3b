/*
 * Exposes a native tree-group array as an enumerable sequence of TreeGroup wrappers. Each read,
 * add or clear calls Djinee on the wrapped instance pointer and then keeps the wrapper alive past
 * the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    public partial class Array_TreeGroup : IEnumerable<TreeGroup>
    {
        public IEnumerator<TreeGroup> GetEnumerator()
        {
            // Size is read once before the loop, so a three-element array yields GetAt(0) to
            // GetAt(2), and yield defers every native call until enumeration starts.
            for (int i = 0, iEnd = Size(); i < iEnd; ++i)
                yield return GetAt(i);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Size() { int nativeRet = Djinee.Array_TreeGroup_Size(instance); GC.KeepAlive(this); return nativeRet; }
        /// <summary>
        /// Returns null for a null native element. When found is true, the extra native reference is
        /// released.
        /// </summary>
        public TreeGroup GetAt(int index) { System.IntPtr nativeRet = Djinee.Array_TreeGroup_GetAt_IndexT(instance, index); TreeGroup managedRet; if (System.IntPtr.Zero == nativeRet) { managedRet = null; } else { bool found; managedRet = TreeGroup.Factory.Get(out found, nativeRet); if (found) Djinee.TreeGroup_Release(nativeRet); } GC.KeepAlive(this); return managedRet; }
        /// <summary>
        /// A null item is sent to native code as a zero pointer.
        /// </summary>
        public void Add(TreeGroup newItem) { System.IntPtr nativeParam_1 = newItem != null ? newItem.instance : System.IntPtr.Zero; Djinee.Array_TreeGroup_Add_TreeGroup(instance, nativeParam_1); GC.KeepAlive(this); if (newItem != null) GC.KeepAlive(newItem); }
        public void Clear() { Djinee.Array_TreeGroup_Clear(instance); GC.KeepAlive(this); }
    }
}
