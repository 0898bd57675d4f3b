/*
 * Wraps a native array of PointD2 items as an enumerable managed class. Every member passes the
 * native handle stored in instance to a matching Djinee call. Each member then calls GC.KeepAlive,
 * so the finalizer cannot release that handle while a native call is still using it. Factory.Get
 * makes an empty array through the native default constructor, and enumeration is built on Size
 * and GetAt.
 */
using System; // IntPtr
using System.Collections.Generic;
using System.Collections;       // IEnumerator

namespace BradaTo.SDK
{

public class Array_PointD2 : IEnumerable<PointD2>
{
#region MultiValue

    public IEnumerator<PointD2> GetEnumerator()
    {
        // Size is read once before the loop, so the count is fixed when enumeration starts. With a
        // size of 3 the loop yields GetAt(0), GetAt(1) and GetAt(2), even if items are added
        // meanwhile.
        for (int i = 0, iEnd = Size(); i < iEnd; i++)
            yield return GetAt(i);
    }

    IEnumerator IEnumerable.GetEnumerator() {
        return this.GetEnumerator();
    }

    public  int         Size()
    {
        int  __retval = Djinee.Array_PointD2_Size(instance);
        GC.KeepAlive(this);
        return __retval;
    }
        
    public  PointD2     GetAt(
          int  index
        )
    {
        IntPtr __retval__native = Djinee.Array_PointD2_GetAt_IndexT(instance, index);
        // A zero pointer from the native side becomes null. Any other pointer gets a new PointD2
        // wrapper on every call, so two reads of the same index give two distinct wrappers.
        PointD2 __retval = IntPtr.Zero != __retval__native ? new PointD2(__retval__native) : null;
        GC.KeepAlive(this);
        return __retval;
    }

    public  void        Add(
          PointD2  newItem
        )
    {
        // A null newItem throws NullReferenceException here, before the native array is touched.
        IntPtr __arg0 = newItem.instance;
        {
            Djinee.Array_PointD2_Add_PointD2(instance, __arg0);
        }
        GC.KeepAlive(this);
        // Keeps newItem reachable until the native Add has returned, so its handle stays valid
        // during the call.
        GC.KeepAlive(newItem);
    }

    public  void        Clear()
    {
        Djinee.Array_PointD2_Clear(instance);
        GC.KeepAlive(this);
    }
#endregion // MultiValue

    internal IntPtr instance = IntPtr.Zero;

    internal Array_PointD2(
          IntPtr native
        )
    {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    //! Destructor
    ~Array_PointD2()
    {
        if (IntPtr.Zero != instance)
        {
            Djinee.Array_PointD2_Release(instance);
            instance = IntPtr.Zero;
        }
    }


    //======================================================================
    public static class Factory
    {
        //! Factory method
        public static Array_PointD2 Get()
        {
            // The native default constructor gives the handle; the constructor below requires it
            // to be non-zero.
            IntPtr native = Djinee.Array_PointD2_DefaultCTR();
            Array_PointD2 x = new Array_PointD2(native);
            return x;
        } // func
    } // class Factory
} // type Array_PointD2
} // namespace
