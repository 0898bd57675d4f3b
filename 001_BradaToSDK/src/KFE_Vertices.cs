/*
 * Holds a handle to a native vertex array, created by KFE_VerticesFactory.Get from a count and a
 * raw pointer, and releases that handle when finalized. The result is wrapped through the same
 * static Factory singleton the getter below creates.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  //! An array of 3D points
  public class KFE_Vertices
  {
    //!
    //! The factory singleton.
    //!
    public static KFE_VerticesFactory Factory
    {
      get
      {
        KFE_VerticesFactory value = factoryInstance;
        if (value == null)
        {
          locker.EnterWriteLock();
          // Rechecked under the write lock so only the first of several racing callers creates the
          // factory.
          if (factoryInstance == null)
            factoryInstance = new KFE_VerticesFactory();
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }

    //! The type decoupling pointer
    internal IntPtr instance = IntPtr.Zero;
    internal KFE_Vertices(IntPtr native)
    {
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
    }
    ~KFE_Vertices()
    {
      if (IntPtr.Zero == this.instance)
        return;
      // Runs only for a non-zero handle, once per wrapper.
      Djinee.KFE_Vertices_Release(this.instance);
      this.instance = IntPtr.Zero;
    }
    
    public class KFE_VerticesFactory : DjineeFactory<KFE_Vertices>
    {
      public KFE_Vertices Get(int numVertices, IntPtr vertices)
      {
        // Both arguments are forwarded untouched; the caller must make numVertices agree with the
        // memory at vertices.
        IntPtr val = Djinee.KFE_Vertices_Factory_Get_Int32_KFE_Vertex(numVertices, vertices);
        bool callRelease = false;
        // A zero result gives null without calling the factory or any release function.
        KFE_Vertices ret = (KFE_Vertices)(IntPtr.Zero == val? null : KFE_Vertices.Factory.Get(out callRelease, val));
        if (callRelease)
          Djinee.KFE_Vertices_Release(val);
        return ret;
      }
      internal override KFE_Vertices CreateManaged(IntPtr native)
      {
				ILog.Assert(IntPtr.Zero != native);
				return new KFE_Vertices(native);
      }
    }
    private static KFE_VerticesFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  }
}
