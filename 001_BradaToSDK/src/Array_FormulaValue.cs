/*
 * Presents a native array of FormulaValue parts as an IEnumerable, with Size, GetAt, Add and
 * Clear, each implemented as one Djinee call on the stored handle. DA_Formula.GetFormula returns
 * this type, and each element read goes through FormulaValue's factory lookup. The wrapper
 * releases its array handle in the finalizer.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace BradaTo.SDK
{
    public class Array_FormulaValue : IEnumerable<FormulaValue>
    {       
        public IEnumerator<FormulaValue> GetEnumerator()
        {
            // The count is taken once when enumeration starts. For a 2-part array, the loop calls
            // GetAt(0) and then GetAt(1), even if Add or Clear runs between the two steps.
            int item_count = Size();            
            for (int i = 0, iEnd = item_count; i < iEnd; ++i)
            {
                yield return GetAt(i);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        
        public int Size()
        {
            var result = Djinee.Array_FormulaValue_Size(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public FormulaValue GetAt(int index)
        {
            var result = Djinee.Array_FormulaValue_GetAt_IndexT(instance, index);
        
            bool found = false;
            // A zero handle turns into null. If the factory reports found, the fresh reference
            // from GetAt is released at once.
            var prop_result = (IntPtr.Zero != result) ? FormulaValue.Factory.Get(out found, result) : null;
            if (found)
            {
            	Djinee.FormulaValue_Release(result);
            }
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void Add(FormulaValue newItem)
        {
            // Passing null sends a zero handle to the native Add; no exception is thrown here.
            var param_newItem_nativeHandle = (newItem != null) ? newItem.instance : IntPtr.Zero;
        	Djinee.Array_FormulaValue_Add_FormulaValue(instance, param_newItem_nativeHandle);
        
            GC.KeepAlive(this);
            if (newItem != null)
            {
            	GC.KeepAlive(newItem);
            }
        }
        public void Clear()
        {
            Djinee.Array_FormulaValue_Clear(instance);
        
            GC.KeepAlive(this);
        }
        
        internal IntPtr instance = IntPtr.Zero;
        internal Array_FormulaValue(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        /// <summary>
        /// Zeroing instance after the release means a repeated run skips the release call.
        /// </summary>
        ~Array_FormulaValue()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_FormulaValue_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        public static class Factory
        {
          
        	/// <summary>
        	/// No factory lookup happens here: each call returns a brand-new array wrapper that
        	/// owns the handle from the default constructor.
        	/// </summary>
        	public static Array_FormulaValue Get()
            {
            
        		var result = Djinee.Array_FormulaValue_DefaultCTR();
            
        		var managedObject = new Array_FormulaValue(result);
            
        		return managedObject;
            }
        }
    }
}
