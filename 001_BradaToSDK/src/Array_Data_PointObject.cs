using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK {
  /// <summary>
  /// @brief Array_Data_PointObject
  /// </summary>
  public class Array_Data_PointObject : IEnumerable<Data_PointObject>
  {
    /// <summary>
    /// Gets the enumerator.
    /// </summary>
    public IEnumerator<Data_PointObject> GetEnumerator()
    {
      // The loop bound is fixed from Size when the first MoveNext runs, so the count is not
      // re-read while iterating. Items added or cleared mid-iteration are missed or still
      // requested, and every item is fetched through its own native call.
      for (int i = 0, iEnd = Size(); i<iEnd ;i++)
        yield return GetAt(i);
    }

    System.Collections.IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// @brief Returns the number of items inside the array.
    /// </summary>
    public int Size()
    {
      int retVal = Djinee.Array_Data_PointObject_Size(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// @brief Gives access to the array item at a specific index.
    /// </summary>
    /// <param name="index">indicating the index of the item to be returned</param>
    /// <returns>the requested array item</returns>
    public Data_PointObject GetAt(int index)
    {
      // The index goes to the engine unchecked. A zero handle comes back as a null point object.
      IntPtr retVal = Djinee.Array_Data_PointObject_GetAt_IndexT(instance, index);
      Data_PointObject _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = Data_PointObject.Factory.Get(out found, retVal);
          // The item handle is released only if Data_PointObject.Factory reused an existing wrapper for
          // it.
          if (found) Djinee.Data_PointObject_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }

    /// <summary>
    /// Add another item of this type to the array.
    /// </summary>
    /// <param name="newItem">The item to be added.</param>
    public void Add(Data_PointObject newItem)
    {
      // Null is not rejected; the engine receives IntPtr.Zero.
      IntPtr newItemPtr = newItem != null ? newItem.instance : IntPtr.Zero;
      Djinee.Array_Data_PointObject_Add_Data_PointObject(instance, newItemPtr);
      GC.KeepAlive(this);
      if (newItem != null) GC.KeepAlive(newItem);
    }

    /// <summary>
    /// @brief Removes all items from the array. If the item was created with a Statics Factory it will be released.
    /// </summary>
    public void Clear()
    {
      Djinee.Array_Data_PointObject_Clear(instance);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Handle for member function access.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    /// <summary>Internal constructor which is called by the Factory.</summary>
    /// <param name="native">Existing handle on unmanaged instance.</param>
    internal Array_Data_PointObject(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>Finalizer.</summary>
    ~Array_Data_PointObject()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_Data_PointObject_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Type for managing static function calls and handling the lifespan 
    /// of class Array_Data_PointObject.
    /// </summary>
    public static class Factory
    {
      /// <summary>
      /// Factory function constructing a managed instance 
      /// of class Array_Data_PointObject from a newly default-constructed unmanaged instance.
      /// </summary>
      /// <returns>Newly constructed managed instance.</returns>
      public static Array_Data_PointObject Get()
      {
        // Not released here: the new wrapper takes the default-constructed handle, and its
        // finalizer releases it.
        IntPtr native = Djinee.Array_Data_PointObject_DefaultCTR();
        Array_Data_PointObject retVal = new Array_Data_PointObject(native);
        return retVal;
      }
    }
  }
}
