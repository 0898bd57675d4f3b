/*
 * Wraps the native vegetation module reached through the static TryGet and forwards tree imports
 * and the creation of hedges, forests and trees to Djinee functions. Import methods first create a
 * fresh empty tree-group array and hand it to native code to fill. The TryCreate methods map a
 * zero pointer to null and route other pointers through the target type's factory. This and every
 * non-null argument are kept alive until the native call returns.
 */
using System;

namespace BradaTo.SDK
{
    public partial class VegetationModule
    {
        public static VegetationModule TryGet() { System.IntPtr nativeRet = Djinee.VegetationModule_TryGet(); VegetationModule managedRet; if (System.IntPtr.Zero == nativeRet) { managedRet = null; } else { bool found; managedRet = VegetationModule.Factory.Get(out found, nativeRet); if (found) Djinee.VegetationModule_Release(nativeRet); } return managedRet; }
        public void ImportTreesLocationsBewuchsXML(out Array_TreeGroup aimGroups, Array_Location fileLocations, GeoSystem source)
        {
            // A new native array is made on every call, so any array the caller held in aimGroups
            // before is replaced, not appended to.
            aimGroups = Array_TreeGroup.Factory.Get();
            System.IntPtr nativeParam_1 = aimGroups.instance;
            System.IntPtr nativeParam_2 = fileLocations.instance;
            // source may be null and is sent as a zero pointer, whereas a null fileLocations
            // throws before the native call.
            System.IntPtr nativeParam_3 = source != null ? source.instance : System.IntPtr.Zero;
            // nativeParam_1 is passed by ref, but its value after the call is not read back;
            // aimGroups keeps wrapping the array created above.
            Djinee.VegetationModule_ImportTreesLocationsBewuchsXML_Array_TreeGroup_Array_Location_GeoSystem(instance, ref nativeParam_1, nativeParam_2, nativeParam_3);
            GC.KeepAlive(this);
            GC.KeepAlive(aimGroups);
            GC.KeepAlive(fileLocations);
            if (source != null) GC.KeepAlive(source);
        }

        public void ImportTreesLocationsShapeSingleTree(out Array_TreeGroup aimGroups, Array_Location locations, GeoSystem source, UString fieldNameType, UString fieldNameHeight)
        {
            aimGroups = Array_TreeGroup.Factory.Get();
            System.IntPtr nativeParam_1 = aimGroups.instance;
            System.IntPtr nativeParam_2 = locations.instance;
            System.IntPtr nativeParam_3 = source != null ? source.instance : System.IntPtr.Zero;
            // Both field-name strings are dereferenced, so neither may be null; only source
            // accepts null.
            System.IntPtr nativeParam_4 = fieldNameType.instance;
            System.IntPtr nativeParam_5 = fieldNameHeight.instance;
            Djinee.VegetationModule_ImportTreesLocationsShapeSingleTree_Array_TreeGroup_Array_Location_GeoSystem_UString_UString(instance, ref nativeParam_1, nativeParam_2, nativeParam_3, nativeParam_4, nativeParam_5);
            GC.KeepAlive(this);
            GC.KeepAlive(aimGroups);
            GC.KeepAlive(locations);
            if (source != null) GC.KeepAlive(source);
            GC.KeepAlive(fieldNameType);
            GC.KeepAlive(fieldNameHeight);
        }

        /// <summary>
        /// No result is returned, so imported trees are not visible through this call; osmFile must
        /// not be null.
        /// </summary>
        public void ImportTreesFromOSM(Location osmFile) { System.IntPtr nativeParam_1 = osmFile.instance; Djinee.VegetationModule_ImportTreesFromOSM_Location(instance, nativeParam_1); GC.KeepAlive(this); GC.KeepAlive(osmFile); }
        public Hedge TryCreateHedge(D2Viewport viewport)
        {
            // A null viewport is passed as a zero pointer; the same holds for the forest and tree
            // methods below.
            System.IntPtr nativeParam_0 = viewport != null ? viewport.instance : System.IntPtr.Zero;
            System.IntPtr nativeRet = Djinee.VegetationModule_TryCreateHedge_D2Viewport(instance, nativeParam_0);
            Hedge managedRet;
            if (System.IntPtr.Zero == nativeRet) {
                managedRet = null;
            } else {
                bool found;
                // When found is true, the extra reference from the create call is released with
                // Hedge_Release; each create method releases through its own type.
                managedRet = Hedge.Factory.Get(out found, nativeRet);
                if (found) Djinee.Hedge_Release(nativeRet);
            }

            GC.KeepAlive(this);
            if (viewport != null) GC.KeepAlive(viewport);
            return managedRet;
        }

        public Forest TryCreateForest(D2Viewport viewport)
        {
            System.IntPtr nativeParam_0 = viewport != null ? viewport.instance : System.IntPtr.Zero;
            System.IntPtr nativeRet = Djinee.VegetationModule_TryCreateForest_D2Viewport(instance, nativeParam_0);
            Forest managedRet;
            if (System.IntPtr.Zero == nativeRet) {
                managedRet = null;
            } else {
                bool found;
                managedRet = Forest.Factory.Get(out found, nativeRet);
                if (found) Djinee.Forest_Release(nativeRet);
            }

            GC.KeepAlive(this);
            if (viewport != null) GC.KeepAlive(viewport);
            return managedRet;
        }

        public VegetationTree TryCreateTree(D2Viewport viewport)
        {
            System.IntPtr nativeParam_0 = viewport != null ? viewport.instance : System.IntPtr.Zero;
            System.IntPtr nativeRet = Djinee.VegetationModule_TryCreateTree_D2Viewport(instance, nativeParam_0);
            VegetationTree managedRet;
            if (System.IntPtr.Zero == nativeRet) {
                managedRet = null;
            } else {
                bool found;
                managedRet = VegetationTree.Factory.Get(out found, nativeRet);
                if (found) Djinee.VegetationTree_Release(nativeRet);
            }

            GC.KeepAlive(this);
            if (viewport != null) GC.KeepAlive(viewport);
            return managedRet;
        }
    }
}
