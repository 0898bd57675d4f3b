using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK {
  /// <summary>
  /// @brief Array_Data_ConstructionMessage
  /// </summary>
  public class Array_Data_ConstructionMessage : IEnumerable<Data_ConstructionMessage>
  {
    /// <summary>
    /// Gets the enumerator.
    /// </summary>
    public IEnumerator<Data_ConstructionMessage> GetEnumerator()
    {
      // The upper bound comes from a single Size call made when enumeration actually starts, on
      // the first MoveNext. Messages added or cleared during a foreach do not change it, and each
      // message costs one native GetAt.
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
      int retVal = Djinee.Array_Data_ConstructionMessage_Size(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// @brief Gives access to the array item at a specific index.
    /// </summary>
    /// <param name="index">indicating the index of the item to be returned</param>
    /// <returns>the requested array item</returns>
    public Data_ConstructionMessage GetAt(int index)
    {
      // The index is handed to the engine as is. If the engine returns a zero handle, the caller
      // gets a null message.
      IntPtr retVal = Djinee.Array_Data_ConstructionMessage_GetAt_IndexT(instance, index);
      Data_ConstructionMessage _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = Data_ConstructionMessage.Factory.Get(out found, retVal);
          // The release happens only for a reused existing wrapper, as reported by
          // Data_ConstructionMessage.Factory.
          if (found) Djinee.Data_ConstructionMessage_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }

    /// <summary>
    /// Add another item of this type to the array.
    /// </summary>
    /// <param name="newItem">The item to be added.</param>
    public void Add(Data_ConstructionMessage newItem)
    {
      // A null message is not rejected and is passed on as IntPtr.Zero.
      IntPtr newItemPtr = newItem != null ? newItem.instance : IntPtr.Zero;
      Djinee.Array_Data_ConstructionMessage_Add_Data_ConstructionMessage(instance, newItemPtr);
      GC.KeepAlive(this);
      if (newItem != null) GC.KeepAlive(newItem);
    }

    /// <summary>
    /// @brief Removes all items from the array. If the item was created with a Statics Factory it will be released.
    /// </summary>
    public void Clear()
    {
      Djinee.Array_Data_ConstructionMessage_Clear(instance);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Handle for member function access.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    /// <summary>Internal constructor which is called by the Factory.</summary>
    /// <param name="native">Existing handle on unmanaged instance.</param>
    internal Array_Data_ConstructionMessage(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>Finalizer.</summary>
    ~Array_Data_ConstructionMessage()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_Data_ConstructionMessage_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Type for managing static function calls and handling the lifespan 
    /// of class Array_Data_ConstructionMessage.
    /// </summary>
    public static class Factory
    {
      /// <summary>
      /// Factory function constructing a managed instance 
      /// of class Array_Data_ConstructionMessage from a newly default-constructed unmanaged instance.
      /// </summary>
      /// <returns>Newly constructed managed instance.</returns>
      public static Array_Data_ConstructionMessage Get()
      {
        // No release follows here: ownership of the default-constructed handle stays with the
        // wrapper until its finalizer runs.
        IntPtr native = Djinee.Array_Data_ConstructionMessage_DefaultCTR();
        Array_Data_ConstructionMessage retVal = new Array_Data_ConstructionMessage(native);
        return retVal;
      }
    }
  }
}
