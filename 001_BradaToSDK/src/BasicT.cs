using System;
using System.Collections;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    /// <summary>
    /// Managed view of a native array; items are fetched one by one from the engine on each access.
    /// </summary>
    public class Array_EmissionSection : IEnumerable<EmissionSection>
    {
        /// <summary>
        /// Enumerates all entries in the array.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<EmissionSection> GetEnumerator()
        {
            // Size is read once at the start, so items added or cleared during enumeration are not
            // reflected in the loop bound.
            for (int i = 0, iEnd = Size(); i < iEnd; ++i)
            {
                yield return GetAt(i);
            }
        }

        /// <summary>
        /// Explicit IEnumerable::GetEnumerator implementation converting the typed enumerator to the plain IEnumerator type.
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// returns the number items in the array.
        /// </summary>
        /// <returns>number of items in the array.</returns>
        public int Size()
        {
            int returnValue = Djinee.Array_EmissionSection_Size(instance);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// returns the item at the specified index.
        /// If index is out of bounds, an exception is raised.
        /// </summary>
        /// <returns>the item at the specified index.</returns>
        public EmissionSection GetAt(int index)
        {
            // The summary says an out-of-range index raises an exception; a zero pointer from the
            // engine yields null.
            IntPtr returnValuenative = Djinee.Array_EmissionSection_GetAt_IndexT(instance, index);
            EmissionSection returnValue;
            if (IntPtr.Zero == returnValuenative)
            {
                returnValue = null;
            }
            else
            {
                bool found = false;
                // A reused wrapper owns its own reference, so the one handed out by GetAt is
                // released.
                returnValue = EmissionSection.Factory.Get(out found, returnValuenative);
                if (found)
                {
                    Djinee.EmissionSection_Release(returnValuenative);
                }
            }

            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// adds an item at the end of the array.
        /// </summary>
        public void Add(EmissionSection newItem)
        {
            // A null item is added as a zero pointer, so later GetAt calls may return null for it.
            IntPtr newItemnative = (newItem != null ? newItem.instance : IntPtr.Zero);
            Djinee.Array_EmissionSection_Add_EmissionSection(instance, newItemnative);
            GC.KeepAlive(this);
            if (null != newItem)
                GC.KeepAlive(newItem);
        }

        /// <summary>
        /// removes all items from the array and sets the array to size 0.
        /// </summary>
        public void Clear()
        {
            Djinee.Array_EmissionSection_Clear(instance);
            GC.KeepAlive(this);
        }
        #region native helpers

        // === NATIVE POINTER === //
        internal IntPtr instance = IntPtr.Zero;

        // === TYPE FACTORY === //
        public static class Factory
        {
            public static Array_EmissionSection Get()
            {
                // The result is not checked for zero here; the constructor's assert is the only
                // guard.
                IntPtr nativeInstancePtr = Djinee.Array_EmissionSection_DefaultCTR();
                Array_EmissionSection ret = new Array_EmissionSection(nativeInstancePtr);

                return ret;
            }
        }
        #endregion

        // === NATIVE POINTER === //
        internal Array_EmissionSection(IntPtr native)
        {
            // Each array wrapper owns one native reference, freed in the finalizer.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        // === DTOR === //
        ~Array_EmissionSection()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_EmissionSection_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }

    public class Array_RoadJunctionPoint : IEnumerable<RoadJunctionPoint>
    {
        /// <summary>
        /// Enumerates all entries in the array.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<RoadJunctionPoint> GetEnumerator()
        {
            // The bound is taken once before the loop, so changes to the array during enumeration
            // are not picked up.
            for (int i = 0, iEnd = Size(); i < iEnd; ++i)
            {
                yield return GetAt(i);
            }
        }

        /// <summary>
        /// Explicit IEnumerable::GetEnumerator implementation converting the typed enumerator to the plain IEnumerator type.
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// returns the number items in the array.
        /// </summary>
        /// <returns>number of items in the array.</returns>
        public int Size()
        {
            int returnValue = Djinee.Array_RoadJunctionPoint_Size(instance);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// returns the item at the specified index.
        /// If index is out of bounds, an exception is raised.
        /// </summary>
        /// <returns>the item at the specified index.</returns>
        public RoadJunctionPoint GetAt(int index)
        {
            // A zero pointer from the engine becomes null.
            IntPtr returnValuenative = Djinee.Array_RoadJunctionPoint_GetAt_IndexT(instance, index);
            RoadJunctionPoint returnValue;
            if (IntPtr.Zero == returnValuenative)
            {
                returnValue = null;
            }
            else
            {
                bool found = false;
                // When the wrapper is reused, the reference returned by GetAt is released because the
                // wrapper holds its own.
                returnValue = RoadJunctionPoint.Factory.Get(out found, returnValuenative);
                if (found)
                {
                    Djinee.RoadJunctionPoint_Release(returnValuenative);
                }
            }

            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// adds an item at the end of the array.
        /// </summary>
        public void Add(RoadJunctionPoint newItem)
        {
            // Null entries are passed to the engine as zero pointers.
            IntPtr newItemnative = (newItem != null ? newItem.instance : IntPtr.Zero);
            Djinee.Array_RoadJunctionPoint_Add_RoadJunctionPoint(instance, newItemnative);
            GC.KeepAlive(this);
            if (null != newItem)
                GC.KeepAlive(newItem);
        }

        /// <summary>
        /// removes all items from the array and sets the array to size 0.
        /// </summary>
        public void Clear()
        {
            Djinee.Array_RoadJunctionPoint_Clear(instance);
            GC.KeepAlive(this);
        }
        #region native helpers

        // === NATIVE POINTER === //
        internal IntPtr instance = IntPtr.Zero;

        // === TYPE FACTORY === //
        public static class Factory
        {
            public static Array_RoadJunctionPoint Get()
            {
                // Creates an empty native array; nothing checks the pointer for zero before the
                // constructor's assert.
                IntPtr nativeInstancePtr = Djinee.Array_RoadJunctionPoint_DefaultCTR();
                Array_RoadJunctionPoint ret = new Array_RoadJunctionPoint(nativeInstancePtr);

                return ret;
            }
        }
        #endregion

        // === NATIVE POINTER === //
        internal Array_RoadJunctionPoint(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        // === DTOR === //
        ~Array_RoadJunctionPoint()
        {
            if (IntPtr.Zero != instance)
            {
                // Releasing the array wrapper does not release item wrappers already handed out.
                Djinee.Array_RoadJunctionPoint_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
