/*
 * Presents a native array of RoutePas as a managed enumerable. Size and GetAt read the array, Add
 * and Clear change it, and the enumerator walks indices from 0 to Size()-1 through GetAt. Elements
 * come back through RoutePas.Factory, and when it reports found the extra native reference is
 * released. Factory.Get makes a new array from the native default constructor and wraps it without
 * any lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Def_Vector3L = System.Numerics.Vector3;
using Def_ImageData = System.Byte;
using Def_CoordType = System.Double;
using Def_IndexT = System.UInt32;
using Def_ElevationType = System.UInt16;
using Def_Elevation64 = System.Double;
using Def_BandValue = System.Int32;
using Def_EventID = System.Int32;
using Def_ResultID = System.UInt32;
using Def_SignalID = System.Int32;
using Def_Color = System.UInt32;
using Me_ = BradaTo.SDK.Array_RoutePas;

namespace BradaTo.SDK
{
    public class Array_RoutePas : IEnumerable<RoutePas>
    {

        // implement IEnumerable
        // allow enumerating this class
        // by enumerating all element
        public IEnumerator<RoutePas> GetEnumerator()
        {
            // Size is read once before the loop, so with Size 3 the loop yields GetAt(0), GetAt(1)
            // and GetAt(2) and visits no items added during the loop; a size of 0 yields nothing.
            for (int i = 0, iEnd = Size(); i < iEnd; i++)
            {
                yield return GetAt(i);
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Size()
        {
            int result_ = Djinee.Array_RoutePas_Size(instance);
            GC.KeepAlive(this);
            return result_;
        }
        public RoutePas GetAt(int index)
        {
            // A zero handle for index is returned as a null element.
            IntPtr result_ = Djinee.Array_RoutePas_GetAt_IndexT(instance, index);
            RoutePas result = null;
            if (IntPtr.Zero != result_)
            {
                bool found = false;
                result = RoutePas.Factory.Get(out found, result_);
                if (found)
                {
                    Djinee.RoutePas_Release(result_);
                }
            }
            GC.KeepAlive(this);
            return result;
        }
        public void Add(RoutePas newItem)
        {
            // A null item is passed on as a zero handle.
            IntPtr cppNewItem = (newItem != null) ? newItem.instance : IntPtr.Zero;
            Djinee.Array_RoutePas_Add_RoutePas(instance, cppNewItem);
            GC.KeepAlive(this);
            GC.KeepAlive(newItem);
        }
        public void Clear()
        {
            Djinee.Array_RoutePas_Clear(instance);
            GC.KeepAlive(this);
        }

        public static class Factory
        {
            public static Me_ Get()
            {
                // The new handle is wrapped directly, so this wrapper owns it; a zero handle fails
                // the constructor's assertion.
                IntPtr DefaultCTR_ = Djinee.Array_RoutePas_DefaultCTR();
                Me_ result = new Me_(DefaultCTR_);
                return result;
            }
        }

        // internal stuff
        internal IntPtr instance = IntPtr.Zero;

        internal Array_RoutePas(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the array's native reference once, when the wrapper is collected.
        /// </summary>
        ~Array_RoutePas()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_RoutePas_Release(instance);
                instance = IntPtr.Zero;
            }
        }

    }
}
