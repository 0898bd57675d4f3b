using System;
using System.Threading;

namespace BradaTo.SDK
{
  /// \ingroup KFE_Graphics
  /// \defgroup KFE_Mesh Mesh
  /// \brief Contains all classes and functions defining and providing Meshes.
  ///
  /// Currently all shapes and topobodies are drawn as \ref KFE_Mesh.
  ///@{

  //! A GPU mesh.
  ///
  //!@brief Combines meshes and instances to create geometry objects.
  ///
  //! A mesh is a geometry object that owns all resources required to render itself on screen (using KFE_Display).
  //! Because the rendering is performed on the GPU, it is important to note that as long as a mesh exists, it also
  //! occupies GPU resources (i.e. video memory).
  //!
  //! This means in particular that when the same mesh is rendered multiple times with a different transform each
  //! time, it does not require the mesh to be recalculated.
  //!
  //! To use a KFE_Mesh, note that the engine distinguishes between triangle meshes and line meshes.
public class KFE_Mesh
  {
    //! [KFE] Gets the number of indices
    public int GetNumIndices()
    {
      // Reads the count from the native mesh; the index data itself stays on the native side.
      int ret = Djinee.KFE_Mesh_GetNumIndices(this.instance);
      GC.KeepAlive(this);
      return ret;
    }

    //!
    //! The factory singleton.
    //!
    public static KFE_MeshFactory Factory
    {
      get
      {
        // Unlocked fast path; the lock is used only for the first creation of the factory.
        KFE_MeshFactory value = factoryInstance;
        if (value == null)
        {
          locker.EnterWriteLock();
          // Checked again under the write lock so that racing threads see one factory.
          if (factoryInstance == null)
            factoryInstance = new KFE_MeshFactory();
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }

    //! The type decoupling pointer
    internal IntPtr instance = IntPtr.Zero;
    internal KFE_Mesh(IntPtr native)
    {
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
    }
    ~KFE_Mesh()
    {
      if (IntPtr.Zero == this.instance)
        return;
      // Releasing the wrapper frees the native mesh reference that holds GPU memory, so a leaked
      // wrapper keeps video memory in use until it is finalized.
      Djinee.KFE_Mesh_Release(this.instance);
      this.instance = IntPtr.Zero;
    }
    
    public class KFE_MeshFactory : DjineeFactory<KFE_Mesh>
    {
      public KFE_Mesh Get(KFE_Indices indexBuffer, KFE_Vertices vertexBuffer, KFE_Topology topology)
      {
        // A null buffer is passed to the native side as a zero pointer.
        IntPtr nat_indexBuffer = indexBuffer != null? indexBuffer.instance : IntPtr.Zero;
        IntPtr nat_vertexBuffer = vertexBuffer != null? vertexBuffer.instance : IntPtr.Zero;
        // The enum travels as its underlying int value, so the managed and native enums must keep
        // matching values.
        int nat_topology = (int)topology;
        IntPtr val = Djinee.KFE_Mesh_Factory_Get_KFE_Indices_KFE_Vertices_KFE_Topology(nat_indexBuffer, nat_vertexBuffer, nat_topology);
        bool callRelease = false;
        KFE_Mesh ret = (KFE_Mesh)(IntPtr.Zero == val? null : KFE_Mesh.Factory.Get(out callRelease, val));
        if (callRelease)
          Djinee.KFE_Mesh_Release(val);
        // The buffers are kept reachable until after the native call, so their finalizers cannot
        // release the handles while the call still uses them.
        if (indexBuffer != null)
          GC.KeepAlive(indexBuffer);
        if (vertexBuffer != null)
          GC.KeepAlive(vertexBuffer);
        return ret;
      }
      /// <summary>
      /// This overload takes raw memory. Each count must match the data its pointer refers to, for
      /// example 3 indices and 3 vertices for a single triangle.
      /// </summary>
      public KFE_Mesh Get(int numIndices, IntPtr indices, int numVertices, IntPtr vertices, KFE_Topology topology)
      {
        int nat_topology = (int)topology;
        IntPtr val = Djinee.KFE_Mesh_Factory_Get_Int32_Int32_Int32_KFE_Vertex_KFE_Topology(numIndices, indices, numVertices, vertices, nat_topology);
        bool callRelease = false;
        KFE_Mesh ret = (KFE_Mesh)(IntPtr.Zero == val? null : KFE_Mesh.Factory.Get(out callRelease, val));
        // Drops the extra native reference when the factory asks for it.
        if (callRelease)
          Djinee.KFE_Mesh_Release(val);
        return ret;
      }
      internal override KFE_Mesh CreateManaged(IntPtr native)
      {
				ILog.Assert(IntPtr.Zero != native);
				return new KFE_Mesh(native);
      }
    }
    private static KFE_MeshFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  }
}
///@}
