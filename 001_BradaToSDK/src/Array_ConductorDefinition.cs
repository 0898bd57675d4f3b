/*
 * Wraps a native array of ConductorDefinition handles reached through Djinee calls and offers its
 * size, indexed read, append and clear, and lets it be walked with foreach. Each managed object
 * owns one native reference in instance, which comes from Factory.Get or the internal constructor
 * and is given back by the finalizer. Every method passes instance to its native call and then
 * calls GC.KeepAlive(this), so the finalizer cannot release the handle while that call runs. Items
 * that are read are wrapped through ConductorDefinition.Factory, which reports through found
 * whether it returned a wrapper it already had.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
   public class Array_ConductorDefinition : IEnumerable<ConductorDefinition>
   {
      //---------------------------------------------------------
      // Implementation of IEnumerable
      //

      public IEnumerator<ConductorDefinition> GetEnumerator()
      {
         // Size is read once when enumeration starts, so items added during the loop are not
         // visited.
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
         int lock_tempValue = Djinee.Array_ConductorDefinition_Size(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public ConductorDefinition GetAt(int index)
      {
         // A zero handle from the native read becomes null rather than a wrapper.
         IntPtr tempValue = Djinee.Array_ConductorDefinition_GetAt_IndexT(instance, index); 
         ConductorDefinition ret;
         if (IntPtr.Zero == tempValue)
         {
            ret = null;
         }
         else
         {
            bool found = false;
            ret = ConductorDefinition.Factory.Get(out found, tempValue);
            // When the factory returns an existing wrapper for the handle, the extra reference this call
            // returned is dropped so the wrapper holds only one.
            if (found) // calls directly from sdk always have a reference, but out of safety we count referenc down to one if we reuse an existing instance.
            {
               Djinee.ConductorDefinition_Release(tempValue);
            }
         }
         GC.KeepAlive(this);
         return ret;
      }

      public void Add(ConductorDefinition newItem)
      {  
         // A null item is passed to the native call as a zero handle.
         IntPtr lock_newItem = (newItem != null) ? newItem.instance : IntPtr.Zero;
         Djinee.Array_ConductorDefinition_Add_ConductorDefinition(instance, lock_newItem);
         GC.KeepAlive(this);
         if (newItem != null)
         {
            // Keeps newItem reachable until the native call has used its raw handle.
            GC.KeepAlive(newItem);
         }
      }

      public void Clear()
      {
         Djinee.Array_ConductorDefinition_Clear(instance);
         GC.KeepAlive(this);
      }


      //---------------------------------------------------------

      internal IntPtr instance = IntPtr.Zero;


      //---------------------------------------------------------

      internal Array_ConductorDefinition(IntPtr native)
      {
         ILog.Assert(IntPtr.Zero != native);
         instance = native;
      }

      ~Array_ConductorDefinition()
      {
         if (IntPtr.Zero != instance)
         {
            // Setting instance to zero after the release means this wrapper releases its handle at
            // most once.
            Djinee.Array_ConductorDefinition_Release(instance);
            instance = IntPtr.Zero;
         }
      }



      public static class Factory
      {
         public static Array_ConductorDefinition Get()
         {
            // The handle comes from the native default constructor, and the constructor asserts
            // that it is non-zero.
            IntPtr native = Djinee.Array_ConductorDefinition_DefaultCTR();
            Array_ConductorDefinition managed = new Array_ConductorDefinition(native);
            return managed;
         }
      }
   }
}
