using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK {
  /// <summary>
  /// @brief Array_Data_Safetybarrier
  /// </summary>
  public class Array_Data_Safetybarrier : IEnumerable<Data_Safetybarrier>
  {
    /// <summary>
    /// Gets the enumerator.
    /// </summary>
    public IEnumerator<Data_Safetybarrier> GetEnumerator()
    {
      // Size is taken once, when the first MoveNext runs, not when GetEnumerator is called.
      // Barriers added or cleared mid-foreach do not change the bound, and every barrier costs one
      // native GetAt call.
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
      int retVal = Djinee.Array_Data_Safetybarrier_Size(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// @brief Gives access to the array item at a specific index.
    /// </summary>
    /// <param name="index">indicating the index of the item to be returned</param>
    /// <returns>the requested array item</returns>
    public Data_Safetybarrier GetAt(int index)
    {
      // The engine receives the index unchecked. A zero handle means the caller gets null.
      IntPtr retVal = Djinee.Array_Data_Safetybarrier_GetAt_IndexT(instance, index);
      Data_Safetybarrier _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = Data_Safetybarrier.Factory.Get(out found, retVal);
          // The release happens only when Data_Safetybarrier.Factory reused an existing wrapper.
          if (found) Djinee.Data_Safetybarrier_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }

    /// <summary>
    /// Add another item of this type to the array.
    /// </summary>
    /// <param name="newItem">The item to be added.</param>
    public void Add(Data_Safetybarrier newItem)
    {
      // A null barrier is not rejected; IntPtr.Zero is passed on instead.
      IntPtr newItemPtr = newItem != null ? newItem.instance : IntPtr.Zero;
      Djinee.Array_Data_Safetybarrier_Add_Data_Safetybarrier(instance, newItemPtr);
      GC.KeepAlive(this);
      if (newItem != null) GC.KeepAlive(newItem);
    }

    /// <summary>
    /// @brief Removes all items from the array. If the item was created with a Statics Factory it will be released.
    /// </summary>
    public void Clear()
    {
      Djinee.Array_Data_Safetybarrier_Clear(instance);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Handle for member function access.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    /// <summary>Internal constructor which is called by the Factory.</summary>
    /// <param name="native">Existing handle on unmanaged instance.</param>
    internal Array_Data_Safetybarrier(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>Finalizer.</summary>
    ~Array_Data_Safetybarrier()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_Data_Safetybarrier_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Type for managing static function calls and handling the lifespan 
    /// of class Array_Data_Safetybarrier.
    /// </summary>
    public static class Factory
    {
      /// <summary>
      /// Factory function constructing a managed instance 
      /// of class Array_Data_Safetybarrier from a newly default-constructed unmanaged instance.
      /// </summary>
      /// <returns>Newly constructed managed instance.</returns>
      public static Array_Data_Safetybarrier Get()
      {
        // The handle stays with the new wrapper without an immediate release, unlike in GetAt, and
        // is released by its finalizer.
        IntPtr native = Djinee.Array_Data_Safetybarrier_DefaultCTR();
        Array_Data_Safetybarrier retVal = new Array_Data_Safetybarrier(native);
        return retVal;
      }
    }
  }
}
