/*
 * Wraps a native array of DJINEE_TEST_Object in a managed class. The class holds the native handle
 * in instance and passes size, indexed read, append and clear to Djinee calls. Its finalizer
 * releases the handle. Enumeration calls Size once and then GetAt for each index. Elements come
 * back through DJINEE_TEST_Object.Factory. Each native call is followed by GC.KeepAlive, so the
 * finalizer cannot release the handle while that call is still running.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    public class Array_DJINEE_TEST_Object : IEnumerable<DJINEE_TEST_Object>
    {
        public IEnumerator<DJINEE_TEST_Object> GetEnumerator()
        {
            // Size is read only once, so with 3 elements the loop calls GetAt(0), GetAt(1) and
            // GetAt(2) even if the array changes meanwhile; an element given as a zero pointer is
            // yielded as null.
            for (int it = 0, itEnd = Size(); it < itEnd; it++)
            {
                yield return GetAt(it);
            }

        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal Array_DJINEE_TEST_Object(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~Array_DJINEE_TEST_Object()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_DJINEE_TEST_Object_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        /// <summary>
        /// Number of elements in the Array
        /// </summary>
        public int Size()
        {
            int val = Djinee.Array_DJINEE_TEST_Object_Size(instance);
            GC.KeepAlive(this);
            return val;
        }
        /// <summary>
        /// Provides the element at the given index,
        /// </summary>
        public DJINEE_TEST_Object GetAt(int index)
        {
            IntPtr native = Djinee.Array_DJINEE_TEST_Object_GetAt_IndexT(instance, index);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var obj = DJINEE_TEST_Object.Factory.Get(out isManagedInstance, native);
            // When the factory sets isManagedInstance, the pointer just obtained from GetAt is
            // released here before the wrapper is returned.
            if (isManagedInstance)
                Djinee.DJINEE_TEST_Object_Release(native);

            GC.KeepAlive(this);
            return obj;
        }
        /// <summary>
        /// Add new elements to the array.
        /// </summary>
        public void Add(DJINEE_TEST_Object newItem)
        {
            // A null item is passed as a zero pointer; a non-null newItem is kept alive below so
            // its own finalizer cannot release it during the call.
            IntPtr newItem_native = (newItem == null ? IntPtr.Zero : newItem.instance);

            Djinee.Array_DJINEE_TEST_Object_Add_DJINEE_TEST_Object(instance, newItem_native);
            GC.KeepAlive(this);
            if (newItem != null)
                GC.KeepAlive(newItem);
        }
        /// <summary>
        /// Remove all elements to the array.
        /// </summary>
        public void Clear()
        {
            Djinee.Array_DJINEE_TEST_Object_Clear(instance);
            GC.KeepAlive(this);
        }

        public static class Factory
        {
            /// <summary>
            /// Intializes an empty array.
            /// </summary>
            public static Array_DJINEE_TEST_Object Get()
            {
                // Builds a new native array with the default constructor and wraps it directly,
                // without going through a DjineeFactory.
                var instance = Djinee.Array_DJINEE_TEST_Object_DefaultCTR();
                return new Array_DJINEE_TEST_Object(instance);
            }
        }
    }
}
