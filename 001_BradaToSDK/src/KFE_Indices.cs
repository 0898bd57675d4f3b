/*
 * Holds a handle to a native index array and releases it when finalized. Instances are made
 * through KFE_IndicesFactory.Get, which passes a count and a raw pointer to native code and wraps
 * the result through the shared Factory singleton.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  //! An array of vertex indices
  public class KFE_Indices
  {
    //!
    //! The factory singleton.
    //!
    public static KFE_IndicesFactory Factory
    {
      get
      {
        KFE_IndicesFactory value = factoryInstance;
        if (value == null)
        {
          locker.EnterWriteLock();
          // Double-checked under the write lock, so concurrent first calls share one factory.
          if (factoryInstance == null)
            factoryInstance = new KFE_IndicesFactory();
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }

    //! The type decoupling pointer
    internal IntPtr instance = IntPtr.Zero;
    internal KFE_Indices(IntPtr native)
    {
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
    }
    ~KFE_Indices()
    {
      if (IntPtr.Zero == this.instance)
        return;
      Djinee.KFE_Indices_Release(this.instance);
      this.instance = IntPtr.Zero;
    }
    
    public class KFE_IndicesFactory : DjineeFactory<KFE_Indices>
    {
      public KFE_Indices Get(int numIndices, IntPtr indices)
      {
        // Count and pointer go to native code unchanged; nothing here checks that numIndices
        // matches the memory behind indices.
        IntPtr val = Djinee.KFE_Indices_Factory_Get_Int32_Int32(numIndices, indices);
        bool callRelease = false;
        // Zero yields null; otherwise the static singleton, not this factory object, builds the
        // wrapper.
        KFE_Indices ret = (KFE_Indices)(IntPtr.Zero == val? null : KFE_Indices.Factory.Get(out callRelease, val));
        if (callRelease)
          Djinee.KFE_Indices_Release(val);
        return ret;
      }
      internal override KFE_Indices CreateManaged(IntPtr native)
      {
				ILog.Assert(IntPtr.Zero != native);
				return new KFE_Indices(native);
      }
    }
    private static KFE_IndicesFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  }
}
