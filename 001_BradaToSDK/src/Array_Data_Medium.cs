using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK {
  /// <summary>
  /// @brief Array_Data_Medium
  /// </summary>
  public class Array_Data_Medium : IEnumerable<Data_Medium>
  {
    /// <summary>
    /// Gets the enumerator.
    /// </summary>
    public IEnumerator<Data_Medium> GetEnumerator()
    {
      // Size is evaluated once, on the first MoveNext and not when GetEnumerator is called.
      // Changes to the array during a foreach do not move the bound, and each medium is fetched by
      // its own native call.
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
      int retVal = Djinee.Array_Data_Medium_Size(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// @brief Gives access to the array item at a specific index.
    /// </summary>
    /// <param name="index">indicating the index of the item to be returned</param>
    /// <returns>the requested array item</returns>
    public Data_Medium GetAt(int index)
    {
      // There is no range check before the native call. A zero handle from the engine becomes
      // null.
      IntPtr retVal = Djinee.Array_Data_Medium_GetAt_IndexT(instance, index);
      Data_Medium _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = Data_Medium.Factory.Get(out found, retVal);
          // The release runs only when Data_Medium.Factory reused an existing wrapper for the handle.
          if (found) Djinee.Data_Medium_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }

    /// <summary>
    /// Add another item of this type to the array.
    /// </summary>
    /// <param name="newItem">The item to be added.</param>
    public void Add(Data_Medium newItem)
    {
      // A null medium reaches the engine as IntPtr.Zero.
      IntPtr newItemPtr = newItem != null ? newItem.instance : IntPtr.Zero;
      Djinee.Array_Data_Medium_Add_Data_Medium(instance, newItemPtr);
      GC.KeepAlive(this);
      if (newItem != null) GC.KeepAlive(newItem);
    }

    /// <summary>
    /// @brief Removes all items from the array. If the item was created with a Statics Factory it will be released.
    /// </summary>
    public void Clear()
    {
      Djinee.Array_Data_Medium_Clear(instance);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Handle for member function access.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    /// <summary>Internal constructor which is called by the Factory.</summary>
    /// <param name="native">Existing handle on unmanaged instance.</param>
    internal Array_Data_Medium(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>Finalizer.</summary>
    ~Array_Data_Medium()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_Data_Medium_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Type for managing static function calls and handling the lifespan 
    /// of class Array_Data_Medium.
    /// </summary>
    public static class Factory
    {
      /// <summary>
      /// Factory function constructing a managed instance 
      /// of class Array_Data_Medium from a newly default-constructed unmanaged instance.
      /// </summary>
      /// <returns>Newly constructed managed instance.</returns>
      public static Array_Data_Medium Get()
      {
        // The default-constructed handle is kept by the wrapper without an immediate release,
        // unlike in GetAt. The finalizer releases it.
        IntPtr native = Djinee.Array_Data_Medium_DefaultCTR();
        Array_Data_Medium retVal = new Array_Data_Medium(native);
        return retVal;
      }
    }
  }
}
