/*
 * Exposes a native texture manager as static methods with no managed state of their own. AddImage
 * takes a Location and returns an int, while the other image methods take an int imageID and
 * return the native int result unchanged. GetTexture and GetTextureRect fill a caller-supplied
 * buffer for the area given by their arguments. Pointer parameters are raw nint values passed
 * straight through, so the wrapper neither pins, copies nor checks the memory behind them.
 */
using System;


namespace BradaTo.SDK {
/// <summary>
/// Primitive for creating more complex controls like JGU or building own controls. This is just the DGM TextManager wrapped into the
/// Djinee API.
/// </summary>
public class DGMTexManager {
    /// <summary>
    /// The maximum allowed amount of memory in bytes that is acceptable for use by this class. Images will be shrunk to fit in this buffer
    /// size if necessary. This is a static class variable. Therefore the buffer size is valid for all instances of TexManagerBase.
    /// </summary>
    public static void SetBufferSize(ulong maxBufferSize)
    {
        Djinee.DGMTexManager_SetBufferSize_MemSizeT(maxBufferSize);
    }
    public static void Init()
    {
        Djinee.DGMTexManager_Init();
    }
    public static int AddImage(Location imageLoc)
    {
        // imageLoc is dereferenced directly, so it must not be null, and it is kept alive until
        // AddImage returns.
        nint __imageLocInstance = imageLoc.instance;
        var __ret = Djinee.DGMTexManager_AddImage_Location(__imageLocInstance);
        GC.KeepAlive(imageLoc);
        return __ret;
    }

    public static int SetTFWData(int imageID, nint tfwData)
    {
        // tfwData is a raw pointer. The memory it refers to must stay valid for the whole native
        // call, since nothing here pins it.
        var __ret = Djinee.DGMTexManager_SetTFWData_Int32_void(imageID, tfwData);
        return __ret;
    }
    public static int SetTFWFile(int imageID, nint tfwName)
    {
        // tfwName is also a raw pointer rather than a managed string, so the caller supplies
        // character data that is already marshalled.
        var __ret = Djinee.DGMTexManager_SetTFWFile_Int32_char(imageID, tfwName);
        return __ret;
    }
    public static int SetGridData(int imageID, nint gridData)
    {
        var __ret = Djinee.DGMTexManager_SetGridData_Int32_void(imageID, gridData);
        return __ret;
    }
    public static int SetTransparentColor(int imageID, bool enableTransparency, int transparentColor)
    {
        var __ret = Djinee.DGMTexManager_SetTransparentColor_Int32_bool_Int32(imageID, enableTransparency, transparentColor);
        return __ret;
    }
    public static int SwapImage(int imageID_A, int imageID_B)
    {
        var __ret = Djinee.DGMTexManager_SwapImage_Int32_Int32(imageID_A, imageID_B);
        return __ret;
    }
    public static int MoveImage(int imageID_A, int imageID_B)
    {
        var __ret = Djinee.DGMTexManager_MoveImage_Int32_Int32(imageID_A, imageID_B);
        return __ret;
    }
    public static int SetTransparencyLevel(int imageID, int transparencyLevel)
    {
        var __ret = Djinee.DGMTexManager_SetTransparencyLevel_Int32_int(imageID, transparencyLevel);
        return __ret;
    }
    public static int SetActive(int imageID, bool active)
    {
        var __ret = Djinee.DGMTexManager_SetActive_Int32_bool(imageID, active);
        return __ret;
    }
    public static int RemoveImage(int imageID)
    {
        var __ret = Djinee.DGMTexManager_RemoveImage_Int32(imageID);
        return __ret;
    }
    public static void SetZero(double x, double y, double z)
    {
        Djinee.DGMTexManager_SetZero_Float64_Float64_Float64(x, y, z);
    }
    public static int GetImageBounds(int imageID, nint bounds)
    {
        // bounds and resolution are raw pointers whose size and layout are set by the native
        // function and not checked here.
        var __ret = Djinee.DGMTexManager_GetImageBounds_Int32_void(imageID, bounds);
        return __ret;
    }
    public static int GetImageResolution(int imageID, nint resolution)
    {
        var __ret = Djinee.DGMTexManager_GetImageResolution_Int32_void(imageID, resolution);
        return __ret;
    }
    public static int GetTexture(double left, double top, double right, double bottom, int aWidth, int aHeight, int defaultColor, int defaultAlpha, int defaultImageAlpha, nint buffer, bool flip)
    {
        // All eleven arguments are passed through in order. buffer must point to memory the native
        // call can write, and its required size is not checked here.
        var __ret = Djinee.DGMTexManager_GetTexture_Float64_Float64_Float64_Float64_Int32_Int32_Int32_Int32_Int32_void_bool(left, top, right, bottom, aWidth, aHeight, defaultColor, defaultAlpha, defaultImageAlpha, buffer, flip);
        return __ret;
    }
    public static int GetTextureRect(nint leftTop, nint dirX, nint dirMY, int width, int height, int defaultColor, int defaultAlpha, int defaultImageAlpha, nint buffer, bool flip)
    {
        // GetTextureRect takes its corner and two direction vectors as raw pointers instead of the
        // four edge values that GetTexture takes.
        var __ret = Djinee.DGMTexManager_GetTextureRect_void_void_void_Int32_Int32_Int32_Int32_Int32_void_bool(leftTop, dirX, dirMY, width, height, defaultColor, defaultAlpha, defaultImageAlpha, buffer, flip);
        return __ret;
    }

    public static void Done()
    {
        Djinee.DGMTexManager_Done();
    }


}
}
