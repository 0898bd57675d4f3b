/*
 * Loads and saves CollaborationItem arrays to a file through static native calls, each returning
 * the native bool result. The Transformer is optional and is sent as a zero handle when null.
 */
using System;


namespace BradaTo.SDK {
public class PortBCF {
    public static bool TryLoad(out Array_CollaborationItem aimItems, Location bcfFile, Transformer optTransformer)
    {
        // aimItems is assigned a new, empty array before the native call, so the out parameter is
        // non-null even when loading returns false.
        aimItems = BradaTo.SDK.Array_CollaborationItem.Factory.Get();
        nint __aimItemsInstance = aimItems.instance;
        nint __bcfFileInstance = bcfFile.instance;
        nint __optTransformerInstance = optTransformer != null ? optTransformer.instance : IntPtr.Zero;
        var __ret = Djinee.PortBCF_TryLoad_Array_CollaborationItem_Location_Transformer(ref __aimItemsInstance, __bcfFileInstance, __optTransformerInstance);
        GC.KeepAlive(aimItems);
        GC.KeepAlive(bcfFile);
        if (optTransformer != null) GC.KeepAlive(optTransformer);

        return __ret;
    }
    public static bool TrySave(Array_CollaborationItem items, Location bcfFile, Transformer optTransformer)
    {
        // items and bcfFile are dereferenced without checks, so both must be non-null.
        nint __itemsInstance = items.instance;
        nint __bcfFileInstance = bcfFile.instance;
        nint __optTransformerInstance = optTransformer != null ? optTransformer.instance : IntPtr.Zero;
        var __ret = Djinee.PortBCF_TrySave_Array_CollaborationItem_Location_Transformer(__itemsInstance, __bcfFileInstance, __optTransformerInstance);
        GC.KeepAlive(items);
        GC.KeepAlive(bcfFile);
        if (optTransformer != null) GC.KeepAlive(optTransformer);

        return __ret;
    }

}
}
