using System;

namespace BradaTo.SDK
{
  /**
   * static class to create a BIMObject out of a GroundFile.
   * It is important to further update the created BIMObject externally, e.g.
   * with GroundStratum.
   */
  public class GroundImporter2023 
  {

    /** 
     * Try to create or update a Bim Object containing.
     * @param optDtm the optional DTM-object in wich this wave is projected. This defines the height (coordinate Z) who given the final absolut coordinates.
     * @param optTransformer the optional transformer describing the location where this wave should be at. This defines the horizontal position (coordinates X and Y) of the absolute coordinates.
     * @param groundFile2023 The ground file wich contains the WaveFront-obj data. 
     * return an object describing the update as long as the arguments are valid, 'null' in case of error.
     */
    public static UpdateContainer TryImport(ObjectProvider projectContext, CompMeshObject optDtm, Transformer optTransformer, Location groundFile2023, Location rootPath)
    {
      // Optional arguments become zero handles when null. The engine treats those as absent.
      System.IntPtr __impl_projectContext = (projectContext != null ? (projectContext.instance) : (System.IntPtr.Zero));
      System.IntPtr __impl_optDtm = (optDtm != null ? (optDtm.instance) : (System.IntPtr.Zero));
      System.IntPtr __impl_optTransformer = (optTransformer != null ? (optTransformer.instance) : (System.IntPtr.Zero));
      // groundFile2023 and rootPath are required. They are dereferenced without a null check, so
      // null throws NullReferenceException before any native work.
      System.IntPtr __impl_groundFile2023 = groundFile2023.instance;
      System.IntPtr __impl_rootPath = rootPath.instance;
      System.IntPtr __impl_ret = Djinee.GroundImporter2023_TryImport_ObjectProvider_CompMeshObject_Transformer_Location_Location(__impl_projectContext, __impl_optDtm, __impl_optTransformer, __impl_groundFile2023, __impl_rootPath);
      bool found = false;
      // Null here signals a failed import, since the engine returned zero.
      UpdateContainer __ret = (__impl_ret == System.IntPtr.Zero) ? null : (UpdateContainer.Factory.Get(out found, __impl_ret));
      if (found) Djinee.UpdateContainer_Release(__impl_ret);
      // Every argument is kept reachable until the import has returned, so no finalizer can
      // release a handle the engine is reading.
      if (projectContext != null) System.GC.KeepAlive(projectContext);
      if (optDtm != null) System.GC.KeepAlive(optDtm);
      if (optTransformer != null) System.GC.KeepAlive(optTransformer);
      System.GC.KeepAlive(groundFile2023);
      System.GC.KeepAlive(rootPath);
      return __ret;
    }
  } // class GroundImporter2023
} // namespace BradaTo.SDK
