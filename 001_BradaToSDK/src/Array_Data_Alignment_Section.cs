using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK {
  /// <summary>
  /// @brief Array_Data_Alignment_Section
  /// </summary>
  public class Array_Data_Alignment_Section : IEnumerable<Data_Alignment_Section>
  {
    /// <summary>
    /// Gets the enumerator.
    /// </summary>
    public IEnumerator<Data_Alignment_Section> GetEnumerator()
    {
      // The count is fetched once, on the first MoveNext and not when GetEnumerator runs. Sections
      // added or cleared while iterating do not move the bound, and each section costs one native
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
      int retVal = Djinee.Array_Data_Alignment_Section_Size(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// @brief Gives access to the array item at a specific index.
    /// </summary>
    /// <param name="index">indicating the index of the item to be returned</param>
    /// <returns>the requested array item</returns>
    public Data_Alignment_Section GetAt(int index)
    {
      // The index is passed through without a range check. A zero handle from the engine is
      // returned as null.
      IntPtr retVal = Djinee.Array_Data_Alignment_Section_GetAt_IndexT(instance, index);
      Data_Alignment_Section _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = Data_Alignment_Section.Factory.Get(out found, retVal);
          // The release is done only if Data_Alignment_Section.Factory reused an existing
          // wrapper for this handle.
          if (found) Djinee.Data_Alignment_Section_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }

    /// <summary>
    /// Add another item of this type to the array.
    /// </summary>
    /// <param name="newItem">The item to be added.</param>
    public void Add(Data_Alignment_Section newItem)
    {
      // A null section is sent to the engine as IntPtr.Zero rather than being rejected.
      IntPtr newItemPtr = newItem != null ? newItem.instance : IntPtr.Zero;
      Djinee.Array_Data_Alignment_Section_Add_Data_Alignment_Section(instance, newItemPtr);
      GC.KeepAlive(this);
      if (newItem != null) GC.KeepAlive(newItem);
    }

    /// <summary>
    /// @brief Removes all items from the array. If the item was created with a Statics Factory it will be released.
    /// </summary>
    public void Clear()
    {
      Djinee.Array_Data_Alignment_Section_Clear(instance);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Handle for member function access.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    /// <summary>Internal constructor which is called by the Factory.</summary>
    /// <param name="native">Existing handle on unmanaged instance.</param>
    internal Array_Data_Alignment_Section(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>Finalizer.</summary>
    ~Array_Data_Alignment_Section()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_Data_Alignment_Section_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Type for managing static function calls and handling the lifespan 
    /// of class Array_Data_Alignment_Section.
    /// </summary>
    public static class Factory
    {
      /// <summary>
      /// Factory function constructing a managed instance 
      /// of class Array_Data_Alignment_Section from a newly default-constructed unmanaged instance.
      /// </summary>
      /// <returns>Newly constructed managed instance.</returns>
      public static Array_Data_Alignment_Section Get()
      {
        // The wrapper keeps the default-constructed handle with no release call here, unlike in
        // GetAt. Its finalizer releases it.
        IntPtr native = Djinee.Array_Data_Alignment_Section_DefaultCTR();
        Array_Data_Alignment_Section retVal = new Array_Data_Alignment_Section(native);
        return retVal;
      }
    }
  }
}
