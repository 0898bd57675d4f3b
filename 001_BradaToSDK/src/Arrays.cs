/*
 * Exposes native arrays of PylonPoint, Conductor and PoleSuspensionPoint handles as enumerable
 * .NET collections, with one wrapper class per element type and the same members in each. Each
 * wrapper holds one array handle in its instance field from Factory.Get until its finalizer
 * releases it. Every member passes that handle to a matching Djinee function, then calls
 * GC.KeepAlive so the finalizer cannot release the handle while the call is still using it. GetAt
 * turns element handles into wrappers through the element type's own factory, which reports
 * whether a wrapper for that handle already existed.
 */
using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Wraps one native PylonPoint array; Array_Conductor and Array_PoleSuspensionPoint below
    /// repeat its members with only the element type and the Djinee functions changed.
    /// </summary>
    public class Array_PylonPoint : System.Collections.Generic.IEnumerable<PylonPoint>, System.Collections.IEnumerable
    {
        public System.Collections.Generic.IEnumerator<PylonPoint> GetEnumerator()
        {
            // Size is read once when enumeration starts and is never read again, so items added
            // during iteration are not visited. An element whose handle is zero is yielded as null
            // rather than skipped.
            for (int i = 0, iEnd = Size(); i < iEnd; ++i) { yield return GetAt(i); }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public int Size()
        {
            
            int retVal_n = Djinee.Array_PylonPoint_Size(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public PylonPoint GetAt(int index)
        {
            
            // The index is handed to the native call as given; no range test happens on this side.
            nint retVal_n = Djinee.Array_PylonPoint_GetAt_IndexT(instance, index);

            PylonPoint retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = PylonPoint.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // When the factory's out flag says a wrapper for this handle already existed, the
                // handle just returned is released here, because that wrapper keeps the one it
                // already holds. Otherwise the handle stays with the newly made wrapper.
                if (retVal_alreadyExisted) Djinee.PylonPoint_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            // Keeps the array reachable until the lookup has returned, so its finalizer cannot
            // release the array handle in the middle of the call.
            GC.KeepAlive(this);;

            return retVal_m;
        }

        public void Add(PylonPoint newItem)
        {
            
            // A null item is passed as a zero handle; this method does not reject it.
            nint newItem_n = (newItem != null) ? (newItem.instance) : (IntPtr.Zero);

            Djinee.Array_PylonPoint_Add_PylonPoint(instance, newItem_n);
            GC.KeepAlive(this);
            // The item is kept alive as well, since only its raw handle reached the native call.
            if (newItem != null) GC.KeepAlive(newItem);;
        }

        public void Clear()
        {
            Djinee.Array_PylonPoint_Clear(instance);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Array handle owned by this wrapper; it is set once by the constructor and zeroed only by
        /// the finalizer.
        /// </summary>
        internal  nint instance = IntPtr.Zero;
        internal Array_PylonPoint(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Array_PylonPoint()
        {
            // The zero check and the reset below make sure the array handle is released at most
            // once.
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_PylonPoint_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Array_PylonPoint Get()
            {
                // Every call makes a new native array through its default constructor and a new
                // wrapper that owns it. Arrays are not looked up by handle the way element types
                // are.
                nint this_n = Djinee.Array_PylonPoint_DefaultCTR();
                Array_PylonPoint this_m = new Array_PylonPoint(this_n);
                return this_m;
            }
        }
    }
    /// <summary>
    /// Same members as Array_PylonPoint, for Conductor elements.
    /// </summary>
    public class Array_Conductor : System.Collections.Generic.IEnumerable<Conductor>, System.Collections.IEnumerable
    {
        public System.Collections.Generic.IEnumerator<Conductor> GetEnumerator()
        {
            for (int i = 0, iEnd = Size(); i < iEnd; ++i) { yield return GetAt(i); }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public int Size()
        {
            
            int retVal_n = Djinee.Array_Conductor_Size(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public Conductor GetAt(int index)
        {
            
            nint retVal_n = Djinee.Array_Conductor_GetAt_IndexT(instance, index);

            Conductor retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = Conductor.Factory.Get(out retVal_alreadyExisted, retVal_n);
                if (retVal_alreadyExisted) Djinee.Conductor_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        public void Add(Conductor newItem)
        {
            
            nint newItem_n = (newItem != null) ? (newItem.instance) : (IntPtr.Zero);

            Djinee.Array_Conductor_Add_Conductor(instance, newItem_n);
            GC.KeepAlive(this);
            if (newItem != null) GC.KeepAlive(newItem);;
        }

        public void Clear()
        {
            Djinee.Array_Conductor_Clear(instance);
            GC.KeepAlive(this);
        }

        internal  nint instance = IntPtr.Zero;
        internal Array_Conductor(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Array_Conductor()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_Conductor_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Array_Conductor Get()
            {
                nint this_n = Djinee.Array_Conductor_DefaultCTR();
                Array_Conductor this_m = new Array_Conductor(this_n);
                return this_m;
            }
        }
    }
    /// <summary>
    /// Same members again, for PoleSuspensionPoint elements, whose wrappers come from
    /// PoleSuspensionPointFactory.
    /// </summary>
    public class Array_PoleSuspensionPoint : System.Collections.Generic.IEnumerable<PoleSuspensionPoint>, System.Collections.IEnumerable
    {
        public System.Collections.Generic.IEnumerator<PoleSuspensionPoint> GetEnumerator()
        {
            for (int i = 0, iEnd = Size(); i < iEnd; ++i) { yield return GetAt(i); }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public int Size()
        {
            
            int retVal_n = Djinee.Array_PoleSuspensionPoint_Size(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public PoleSuspensionPoint GetAt(int index)
        {
            
            nint retVal_n = Djinee.Array_PoleSuspensionPoint_GetAt_IndexT(instance, index);

            PoleSuspensionPoint retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                // An existing wrapper means the duplicate handle goes back through
                // PoleSuspensionPoint_Release, the same function that type's finalizer calls.
                retVal_m = PoleSuspensionPoint.Factory.Get(out retVal_alreadyExisted, retVal_n);
                if (retVal_alreadyExisted) Djinee.PoleSuspensionPoint_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        public void Add(PoleSuspensionPoint newItem)
        {
            
            nint newItem_n = (newItem != null) ? (newItem.instance) : (IntPtr.Zero);

            Djinee.Array_PoleSuspensionPoint_Add_PoleSuspensionPoint(instance, newItem_n);
            GC.KeepAlive(this);
            if (newItem != null) GC.KeepAlive(newItem);;
        }

        public void Clear()
        {
            Djinee.Array_PoleSuspensionPoint_Clear(instance);
            GC.KeepAlive(this);
        }

        internal  nint instance = IntPtr.Zero;
        internal Array_PoleSuspensionPoint(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Array_PoleSuspensionPoint()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_PoleSuspensionPoint_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Array_PoleSuspensionPoint Get()
            {
                nint this_n = Djinee.Array_PoleSuspensionPoint_DefaultCTR();
                Array_PoleSuspensionPoint this_m = new Array_PoleSuspensionPoint(this_n);
                return this_m;
            }
        }
    }
}
