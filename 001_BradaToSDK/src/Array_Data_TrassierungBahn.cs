using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK {
  /// <summary>
  /// @brief Array_Data_TrassierungBahn
  /// </summary>
  public class Array_Data_TrassierungBahn : IEnumerable<Data_TrassierungBahn>
  {
    /// <summary>
    /// Gets the enumerator.
    /// </summary>
    public IEnumerator<Data_TrassierungBahn> GetEnumerator()
    {
      // Size is read once, at the first MoveNext rather than at GetEnumerator. Alignments added or
      // cleared during a foreach do not change the loop bound, and every element costs one native
      // GetAt call.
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
      int retVal = Djinee.Array_Data_TrassierungBahn_Size(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// @brief Gives access to the array item at a specific index.
    /// </summary>
    /// <param name="index">indicating the index of the item to be returned</param>
    /// <returns>the requested array item</returns>
    public Data_TrassierungBahn GetAt(int index)
    {
      // The index is not range-checked here. A zero handle from the engine produces a null
      // element.
      IntPtr retVal = Djinee.Array_Data_TrassierungBahn_GetAt_IndexT(instance, index);
      Data_TrassierungBahn _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = Data_TrassierungBahn.Factory.Get(out found, retVal);
          // The release runs only when Data_TrassierungBahn.Factory reports that it reused an existing
          // wrapper.
          if (found) Djinee.Data_TrassierungBahn_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }

    /// <summary>
    /// Add another item of this type to the array.
    /// </summary>
    /// <param name="newItem">The item to be added.</param>
    public void Add(Data_TrassierungBahn newItem)
    {
      // A null element is forwarded to the engine as IntPtr.Zero instead of raising an error.
      IntPtr newItemPtr = newItem != null ? newItem.instance : IntPtr.Zero;
      Djinee.Array_Data_TrassierungBahn_Add_Data_TrassierungBahn(instance, newItemPtr);
      GC.KeepAlive(this);
      if (newItem != null) GC.KeepAlive(newItem);
    }

    /// <summary>
    /// @brief Removes all items from the array. If the item was created with a Statics Factory it will be released.
    /// </summary>
    public void Clear()
    {
      Djinee.Array_Data_TrassierungBahn_Clear(instance);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Handle for member function access.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    /// <summary>Internal constructor which is called by the Factory.</summary>
    /// <param name="native">Existing handle on unmanaged instance.</param>
    internal Array_Data_TrassierungBahn(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>Finalizer.</summary>
    ~Array_Data_TrassierungBahn()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_Data_TrassierungBahn_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Type for managing static function calls and handling the lifespan 
    /// of class Array_Data_TrassierungBahn.
    /// </summary>
    public static class Factory
    {
      /// <summary>
      /// Factory function constructing a managed instance 
      /// of class Array_Data_TrassierungBahn from a newly default-constructed unmanaged instance.
      /// </summary>
      /// <returns>Newly constructed managed instance.</returns>
      public static Array_Data_TrassierungBahn Get()
      {
        // Wrapped without a release call, unlike in GetAt. The wrapper's finalizer is what
        // releases this handle.
        IntPtr native = Djinee.Array_Data_TrassierungBahn_DefaultCTR();
        Array_Data_TrassierungBahn retVal = new Array_Data_TrassierungBahn(native);
        return retVal;
      }
    }
  }
}
