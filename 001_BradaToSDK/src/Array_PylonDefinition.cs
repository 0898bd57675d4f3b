/*
 * Wraps a native array of PylonDefinition handles and exposes Size, GetAt, Add and Clear as Djinee
 * calls, with foreach support built on Size and GetAt. One native reference is held in instance
 * from construction until the finalizer releases it. GC.KeepAlive(this) after each native call
 * keeps the finalizer from running while the handle is in use. Read elements pass through
 * PylonDefinition.Factory, and when it returns an already known wrapper the surplus native
 * reference is released.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
   public class Array_PylonDefinition : IEnumerable<PylonDefinition>
   {
      //---------------------------------------------------------
      // Implementation of IEnumerable
      //

      public IEnumerator<PylonDefinition> GetEnumerator()
      {
         // The element count is fetched once, so the loop runs to the size the array had when
         // enumeration began.
         for (int i = 0, iEnd = Size(); i < iEnd; i++)
         {
            yield return GetAt(i);
         }
      }      
      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }


      //---------------------------------------------------------
         
      public int Size()
      {
         int lock_tempValue = Djinee.Array_PylonDefinition_Size(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public PylonDefinition GetAt(int index)
      {
         // A zero result becomes null, so a caller can receive null elements while enumerating.
         IntPtr tempValue = Djinee.Array_PylonDefinition_GetAt_IndexT(instance, index); 
         PylonDefinition ret;
         if (IntPtr.Zero == tempValue)
         {
            ret = null;
         }
         else
         {
            bool found = false;
            ret = PylonDefinition.Factory.Get(out found, tempValue);
            // When the factory returns an existing wrapper for the handle, the extra reference this call
            // returned is dropped so the wrapper holds only one.
            if (found) // calls directly from sdk always have a reference, but out of safety we count referenc down to one if we reuse an existing instance.
            {
               Djinee.PylonDefinition_Release(tempValue);
            }
         }
         GC.KeepAlive(this);
         return ret;
      }

      public void Add(PylonDefinition newItem)
      {  
         // A null argument is turned into a zero handle before the native add.
         IntPtr lock_newItem = (newItem != null) ? newItem.instance : IntPtr.Zero;
         Djinee.Array_PylonDefinition_Add_PylonDefinition(instance, lock_newItem);
         GC.KeepAlive(this);
         if (newItem != null)
         {
            // The item wrapper is kept alive past the native call that used its handle.
            GC.KeepAlive(newItem);
         }
      }

      public void Clear()
      {
         Djinee.Array_PylonDefinition_Clear(instance);
         GC.KeepAlive(this);
      }


      //---------------------------------------------------------

      internal IntPtr instance = IntPtr.Zero;


      //---------------------------------------------------------

      internal Array_PylonDefinition(IntPtr native)
      {
         ILog.Assert(IntPtr.Zero != native);
         instance = native;
      }

      ~Array_PylonDefinition()
      {
         if (IntPtr.Zero != instance)
         {
            // Only a non-zero handle is released, and zeroing it afterward keeps this wrapper from
            // releasing twice.
            Djinee.Array_PylonDefinition_Release(instance);
            instance = IntPtr.Zero;
         }
      }



      public static class Factory
      {
         public static Array_PylonDefinition Get()
         {
            // Builds a new native array through its default constructor and wraps the handle
            // without any factory lookup.
            IntPtr native = Djinee.Array_PylonDefinition_DefaultCTR();
            Array_PylonDefinition managed = new Array_PylonDefinition(native);
            return managed;
         }
      }
   }
}
