/*
 * Presents a native array of ObjectLibrary handles as a .NET enumerable. Size and GetAt query the
 * native array, and the iterator walks the indices through GetAt. Add and Clear change the native
 * array in place. The static Factory creates an empty native array through its default
 * constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
  public class Array_ObjectLibrary : IEnumerable<ObjectLibrary>, IEnumerable
  {
    public IEnumerator<ObjectLibrary> GetEnumerator()
    {
      // Size is read once, when iteration starts, so items added or removed during enumeration do
      // not move the loop bound. For a size of 3, the iterator yields GetAt(0), GetAt(1) and
      // GetAt(2).
      for (int i = 0, iEnd = Size(); i < iEnd; i++)
        yield return GetAt(i);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }


    public int Size()
    {
      int cast_funcres = Djinee.Array_ObjectLibrary_Size(instance);

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public ObjectLibrary GetAt(int index)
    {
      IntPtr cast_funcres_mgd = Djinee.Array_ObjectLibrary_GetAt_IndexT(instance, index);
      ObjectLibrary cast_funcres;
      // A zero pointer for an index is returned as a null ObjectLibrary, so enumeration can yield
      // nulls.
      if(IntPtr.Zero == cast_funcres_mgd) cast_funcres = null;
      else 
      {
        bool cast_funcres_mgd_owns = false;
        cast_funcres = ObjectLibrary.Factory.Get(out cast_funcres_mgd_owns, cast_funcres_mgd); 
        if (cast_funcres_mgd_owns) Djinee.ObjectLibrary_Release(cast_funcres_mgd);
      }


      GC.KeepAlive(this);
      return cast_funcres;
    }

    public void Add(ObjectLibrary newItem)
    {
      // A null item is not rejected here; it is passed to the native side as a zero handle.
      IntPtr newItem_mgd = null != newItem ? newItem.instance : IntPtr.Zero;
      Djinee.Array_ObjectLibrary_Add_ObjectLibrary(instance, newItem_mgd);
      GC.KeepAlive(this);
      if(null != newItem) GC.KeepAlive(newItem);
    }

    public void Clear()
    {
      Djinee.Array_ObjectLibrary_Clear(instance);
      GC.KeepAlive(this);
    }


    public static class Factory
    {
      public static Array_ObjectLibrary Get()
      {
        IntPtr cast_funcres_mgd = Djinee.Array_ObjectLibrary_DefaultCTR();
        // The default-constructed handle is wrapped directly, with no ownership flag, so the
        // constructor's non-zero assert is the only guard on it.
        Array_ObjectLibrary cast_funcres = new Array_ObjectLibrary(cast_funcres_mgd);
      return cast_funcres;
      }
    }
    internal IntPtr instance = System.IntPtr.Zero;

    internal Array_ObjectLibrary(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    ~Array_ObjectLibrary()
    {
      if (IntPtr.Zero != instance)
      {
         Djinee.Array_ObjectLibrary_Release(instance);
         instance = System.IntPtr.Zero;
      }
    }
  } // Array_ObjectLibrary
} // namespace BradaTo
