/*
 * Forwards identity queries and component type tests and conversions for a vegetation group to
 * native Djinee functions, keeping this alive past each call so its finalizer cannot release the
 * instance mid-call.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
    public partial class VegetationGroup
    {
        /// <summary>
        /// Each call builds a new ObjectID or Guid wrapper around the returned pointer, or returns
        /// null for a zero pointer.
        /// </summary>
        public ObjectID GetObjectID() { System.IntPtr nativeRet = Djinee.VegetationGroup_GetObjectID(instance); ObjectID managedRet = System.IntPtr.Zero != nativeRet ? new ObjectID ( nativeRet ) : null; GC.KeepAlive(this); return managedRet; }
        public Guid GetGuid() { System.IntPtr nativeRet = Djinee.VegetationGroup_GetGuid(instance); Guid managedRet = System.IntPtr.Zero != nativeRet ? new Guid ( nativeRet ) : null; GC.KeepAlive(this); return managedRet; }
        public bool IsType_CompProperties() { bool nativeRet = Djinee.VegetationGroup_IsType_CompProperties(instance); GC.KeepAlive(this); return nativeRet; }
        /// <summary>
        /// Returns null when this group does not have the component. If found is true, the extra native
        /// reference is released.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            System.IntPtr nativeRet = Djinee.VegetationGroup_AsType_CompProperties(instance);
            CompProperties managedRet;
            if (System.IntPtr.Zero == nativeRet) {
                managedRet = null;
            } else {
                bool found;
                // The surplus reference is released with CompProperties_Release, the function
                // matching the type the factory was asked for.
                managedRet = CompProperties.Factory.Get(out found, nativeRet);
                if (found) Djinee.CompProperties_Release(nativeRet);
            }

            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// A true result here does not change AsType_DomainObject, which still maps a zero pointer
        /// to null and releases the extra reference of a found wrapper.
        /// </summary>
        public bool IsType_DomainObject() { bool nativeRet = Djinee.VegetationGroup_IsType_DomainObject(instance); GC.KeepAlive(this); return nativeRet; }
        public DomainObject AsType_DomainObject()
        {
            System.IntPtr nativeRet = Djinee.VegetationGroup_AsType_DomainObject(instance);
            DomainObject managedRet;
            if (System.IntPtr.Zero == nativeRet) {
                managedRet = null;
            } else {
                bool found;
                managedRet = DomainObject.Factory.Get(out found, nativeRet);
                if (found) Djinee.DomainObject_Release(nativeRet);
            }

            GC.KeepAlive(this);
            return managedRet;
        }
    }
}
