using System;
using System.Threading;

namespace BradaTo.SDK
{
  //! A set of mesh instances.
  ///
  //!@brief A view into a object that holds positions, orientation and scale for a persistent Mesh
  ///
  //! It treats the Mesh as non-changing in the local space.
  //! The Instance provides the displayed objects with a different initial position
  //! and scale to avoid that the Mesh needs to be changed.
  //!
  //! This is useful when creating cross-shaped objects:
  //! Here the three perpendicular rectangles share the same Mesh, but each sports a different
  //! position and scale.
public class KFE_Instances
  {
    //! [KFE] Add an instance with a transform \versionadded{6014}
    public void AddInstance(IntPtr modelTForm)
    {
      // modelTForm must point to a 4x4 matrix, which the native side reads.
      Djinee.KFE_Instances_AddInstance_KFE_Matrix44(this.instance, modelTForm);
      // Keeps the wrapper reachable until the native call has used the handle.
      GC.KeepAlive(this);
    }

    //!
    //! The factory singleton.
    //!
    public static KFE_InstancesFactory Factory
    {
      get
      {
        // The factory singleton is created lazily under the write lock.
        KFE_InstancesFactory value = factoryInstance;
        if (value == null)
        {
          locker.EnterWriteLock();
          // Checked again under the lock so that only one factory exists.
          if (factoryInstance == null)
            factoryInstance = new KFE_InstancesFactory();
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }

    //! The type decoupling pointer
    internal IntPtr instance = IntPtr.Zero;
    internal KFE_Instances(IntPtr native)
    {
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
    }
    ~KFE_Instances()
    {
      if (IntPtr.Zero == this.instance)
        return;
      Djinee.KFE_Instances_Release(this.instance);
      this.instance = IntPtr.Zero;
    }
    
    public class KFE_InstancesFactory : DjineeFactory<KFE_Instances>
    {
      /// <summary>
      /// numItems is passed to the native side as is; this wrapper does not check it.
      /// </summary>
      public KFE_Instances Get(int numItems)
      {
        IntPtr val = Djinee.KFE_Instances_Factory_Get_SizeT(numItems);
        bool callRelease = false;
        // A zero result gives null.
        KFE_Instances ret = (KFE_Instances)(IntPtr.Zero == val? null : KFE_Instances.Factory.Get(out callRelease, val));
        // Drops the extra native reference when the factory asks for it.
        if (callRelease)
          Djinee.KFE_Instances_Release(val);
        return ret;
      }
      internal override KFE_Instances CreateManaged(IntPtr native)
      {
				ILog.Assert(IntPtr.Zero != native);
				return new KFE_Instances(native);
      }
    }
    private static KFE_InstancesFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  }
}
