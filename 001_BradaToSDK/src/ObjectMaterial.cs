/*
 * Wraps a native material. Its name can be read as a new UString, which is null when the native
 * side returns a zero pointer, and replaced with SetName. Instances come from the nested factory's
 * CreateManaged, and the finalizer releases the native handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
  public class ObjectMaterial
  {


    public UString GetName()
    {
      IntPtr cast_funcres_mgd = Djinee.ObjectMaterial_GetName(instance);
      // The name is wrapped directly, with no ownership flag, and a zero pointer gives null.
      UString cast_funcres = IntPtr.Zero != cast_funcres_mgd ? new UString(cast_funcres_mgd) : null;

      GC.KeepAlive(this);
      return cast_funcres;
    }

    public void SetName(UString newName)
    {
      // newName is read directly, so a null name throws before the native setter runs.
      IntPtr newName_mgd = newName.instance;
      Djinee.ObjectMaterial_SetName_UString(instance, newName_mgd);
      GC.KeepAlive(this);
      // newName stays alive until after the native call, so it cannot be collected while the
      // setter reads its handle.
      GC.KeepAlive(newName);
    }

    public class ObjectMaterialFactory : DjineeFactory<ObjectMaterial>
    {
      internal override ObjectMaterial CreateManaged(IntPtr native) 
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ObjectMaterial(native);
      }
    }
    internal IntPtr instance = System.IntPtr.Zero;

    internal ObjectMaterial(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    ~ObjectMaterial()
    {
      if (IntPtr.Zero != instance)
      {
         // Releasing only a non-zero handle and then zeroing it keeps the release to a single
         // call.
         Djinee.ObjectMaterial_Release(instance);
         instance = System.IntPtr.Zero;
      }
    }

    public static ObjectMaterialFactory Factory
    {
      get
      {
        ObjectMaterialFactory factory = factoryInstance;
        if (factory == null)
        {
          // The check inside the write lock ensures one factory even if two threads saw null at
          // the same time.
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new ObjectMaterialFactory();
          }
          factory = factoryInstance;
          locker.ExitWriteLock();
        }
        return factory;
      }
    }
    private static ObjectMaterialFactory factoryInstance = null;
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  } // ObjectMaterial
} // namespace BradaTo
