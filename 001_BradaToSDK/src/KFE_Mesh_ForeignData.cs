using System;
using System.Threading;

namespace BradaTo.SDK
{
  //! An object that is capable of holding arbitrary model data.
  ///
  //! The class stores given vertices and indices and can be used to calculate foreign data
  //! from it. Currently it is possible to gain: Outlines, volume and manifold information.
public class KFE_Mesh_ForeignData
  {
    //! Test if object is directly networked (watertight mesh) \deprecated
    public bool IsClosed(out Array_IndexedEdge aimOpenedEdges, bool collapsePoints)
    {
      // A new empty output array is allocated on every call and then filled by the native call.
      aimOpenedEdges = Array_IndexedEdge.Factory.Get();
      IntPtr nat_aimOpenedEdges = aimOpenedEdges.instance;
      // The handle is passed by reference, so the native side may write through it; collapsePoints
      // is handed on as given.
      bool ret = Djinee.KFE_Mesh_ForeignData_IsClosed_Array_IndexedEdge_bool(this.instance, ref nat_aimOpenedEdges, collapsePoints);
      GC.KeepAlive(this);
      // Both the mesh data and the output array stay alive until the native call has finished.
      GC.KeepAlive(aimOpenedEdges);
      return ret;
    }

    //! Test if object is directly networked (watertight mesh) \deprecated
    public bool IsClosed(out Array_IndexedEdge aimOpenedEdges, bool collapsePoints, double epsilon)
    {
      aimOpenedEdges = Array_IndexedEdge.Factory.Get();
      IntPtr nat_aimOpenedEdges = aimOpenedEdges.instance;
      // Same as the overload above, with an explicit tolerance epsilon passed to the native call.
      bool ret = Djinee.KFE_Mesh_ForeignData_IsClosed_Array_IndexedEdge_bool_Float64(this.instance, ref nat_aimOpenedEdges, collapsePoints, epsilon);
      GC.KeepAlive(this);
      GC.KeepAlive(aimOpenedEdges);
      return ret;
    }

    //! Find intersecting triangles \deprecated
    public bool IsSelfIntersecting(out Array_Int32 aimIntersectionTriangleIndices)
    {
      // A fresh output list is allocated on every call and filled by the native call.
      aimIntersectionTriangleIndices = Array_Int32.Factory.Get();
      IntPtr nat_aimIntersectionTriangleIndices = aimIntersectionTriangleIndices.instance;
      bool ret = Djinee.KFE_Mesh_ForeignData_IsSelfIntersecting_Array_Int32(this.instance, ref nat_aimIntersectionTriangleIndices);
      GC.KeepAlive(this);
      GC.KeepAlive(aimIntersectionTriangleIndices);
      return ret;
    }

    //! Calculates the signed volume of the object (closed, directed, non-intersecting) \deprecated
    public double GetVolume()
    {
      // The sign of the result depends on the winding order of the triangles; the header requires
      // a closed, directed, non-intersecting mesh.
      double ret = Djinee.KFE_Mesh_ForeignData_GetVolume(this.instance);
      GC.KeepAlive(this);
      return ret;
    }

    //! [KFE] Create the outlines from the edges \deprecated
    public void CreateOutlines(out Array_Array_Int32 aimOutlines, bool collapsePoints)
    {
      // A fresh nested array is created on every call, holding one index list per outline.
      aimOutlines = Array_Array_Int32.Factory.Get();
      IntPtr nat_aimOutlines = aimOutlines.instance;
      // Passed by reference so the native side can fill the output.
      Djinee.KFE_Mesh_ForeignData_CreateOutlines_Array_Array_Int32_bool(this.instance, ref nat_aimOutlines, collapsePoints);
      GC.KeepAlive(this);
      GC.KeepAlive(aimOutlines);
    }

    //!
    //! The factory singleton.
    //!
    public static KFE_Mesh_ForeignDataFactory Factory
    {
      get
      {
        KFE_Mesh_ForeignDataFactory value = factoryInstance;
        if (value == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
            factoryInstance = new KFE_Mesh_ForeignDataFactory();
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }

    //! The type decoupling pointer
    internal IntPtr instance = IntPtr.Zero;
    internal KFE_Mesh_ForeignData(IntPtr native)
    {
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
    }
    ~KFE_Mesh_ForeignData()
    {
      if (IntPtr.Zero == this.instance)
        return;
      Djinee.KFE_Mesh_ForeignData_Release(this.instance);
      this.instance = IntPtr.Zero;
    }
    
    public class KFE_Mesh_ForeignDataFactory : DjineeFactory<KFE_Mesh_ForeignData>
    {
      /// <summary>
      /// The argument order here is vertices then indices, which is the reverse of KFE_Mesh.Get.
      /// Each count must match its buffer.
      /// </summary>
      public KFE_Mesh_ForeignData Get(int numVertices, IntPtr vertices, int numIndices, IntPtr indices)
      {
        IntPtr val = Djinee.KFE_Mesh_ForeignData_Factory_Get_SizeT_KFE_Vertex_SizeT_IndexT(numVertices, vertices, numIndices, indices);
        bool callRelease = false;
        // A zero result gives null.
        KFE_Mesh_ForeignData ret = (KFE_Mesh_ForeignData)(IntPtr.Zero == val? null : KFE_Mesh_ForeignData.Factory.Get(out callRelease, val));
        if (callRelease)
          Djinee.KFE_Mesh_ForeignData_Release(val);
        return ret;
      }
      internal override KFE_Mesh_ForeignData CreateManaged(IntPtr native)
      {
				ILog.Assert(IntPtr.Zero != native);
				return new KFE_Mesh_ForeignData(native);
      }
    }
    private static KFE_Mesh_ForeignDataFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  }
}
