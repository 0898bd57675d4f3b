using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK {
  /// <summary>
  /// @brief Array_Data_Signal
  /// </summary>
  public class Array_Data_Signal : IEnumerable<Data_Signal>
  {
    /// <summary>
    /// Gets the enumerator.
    /// </summary>
    public IEnumerator<Data_Signal> GetEnumerator()
    {
      // Size is read once, when enumeration starts on the first MoveNext rather than on
      // GetEnumerator. Signals added or cleared during a foreach therefore do not change the
      // bound, and each item costs one native GetAt call.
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
      int retVal = Djinee.Array_Data_Signal_Size(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// @brief Gives access to the array item at a specific index.
    /// </summary>
    /// <param name="index">indicating the index of the item to be returned</param>
    /// <returns>the requested array item</returns>
    public Data_Signal GetAt(int index)
    {
      // index is not range-checked on this side. A zero handle from the engine yields a null item.
      IntPtr retVal = Djinee.Array_Data_Signal_GetAt_IndexT(instance, index);
      Data_Signal _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = Data_Signal.Factory.Get(out found, retVal);
          // A release happens only when Data_Signal.Factory reused a wrapper for this handle.
          if (found) Djinee.Data_Signal_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }

    /// <summary>
    /// Add another item of this type to the array.
    /// </summary>
    /// <param name="newItem">The item to be added.</param>
    public void Add(Data_Signal newItem)
    {
      // A null item is passed to the engine as IntPtr.Zero rather than rejected.
      IntPtr newItemPtr = newItem != null ? newItem.instance : IntPtr.Zero;
      Djinee.Array_Data_Signal_Add_Data_Signal(instance, newItemPtr);
      GC.KeepAlive(this);
      if (newItem != null) GC.KeepAlive(newItem);
    }

    /// <summary>
    /// @brief Removes all items from the array. If the item was created with a Statics Factory it will be released.
    /// </summary>
    public void Clear()
    {
      Djinee.Array_Data_Signal_Clear(instance);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Handle for member function access.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    /// <summary>Internal constructor which is called by the Factory.</summary>
    /// <param name="native">Existing handle on unmanaged instance.</param>
    internal Array_Data_Signal(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>Finalizer.</summary>
    ~Array_Data_Signal()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_Data_Signal_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Type for managing static function calls and handling the lifespan 
    /// of class Array_Data_Signal.
    /// </summary>
    public static class Factory
    {
      /// <summary>
      /// Factory function constructing a managed instance 
      /// of class Array_Data_Signal from a newly default-constructed unmanaged instance.
      /// </summary>
      /// <returns>Newly constructed managed instance.</returns>
      public static Array_Data_Signal Get()
      {
        // The default-constructed handle is wrapped without a release call, unlike in GetAt. The
        // wrapper's finalizer is what releases it.
        IntPtr native = Djinee.Array_Data_Signal_DefaultCTR();
        Array_Data_Signal retVal = new Array_Data_Signal(native);
        return retVal;
      }
    }
  }
}
