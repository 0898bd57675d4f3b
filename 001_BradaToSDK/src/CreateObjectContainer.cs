/*
 * Wraps a native container object, held as a pointer in instance, and forwards each accessor to a
 * matching Djinee export. Results come back as wrappers built with new, as factory-built wrappers
 * with an ownership flag, or as plain ints and enums. Every instance method calls
 * GC.KeepAlive(this) after the native call. This stops the finalizer, which releases instance,
 * from running while the pointer is still in use. The internal constructor is called from the
 * nested factory's CreateManaged and asserts a non-zero pointer.
 */
using System;
using System.Runtime.InteropServices;
namespace BradaTo.SDK
{
  public class CreateObjectContainer
  {
    public Guid GetObjectId()
    {
      IntPtr outA = Djinee.CreateObjectContainer_GetObjectId(instance);
      // A zero pointer gives null; otherwise the pointer is wrapped with new rather than through a
      // factory, so no ownership flag or release follows.
      Guid outB = IntPtr.Zero != outA ? new Guid(outA) : null;
      GC.KeepAlive(this);
      return outB;
    }
    public UString GetName()
    {
      IntPtr outA = Djinee.CreateObjectContainer_GetName(instance);
      UString outB = IntPtr.Zero != outA ? new UString(outA) : null;
      GC.KeepAlive(this);
      return outB;
    }
    public DelphiObjectType GetObjectType()
    {
      int outA = Djinee.CreateObjectContainer_GetObjectType(instance);
      // The native int is cast without checking, so a value matching no named member still comes
      // back typed as the enum.
      DelphiObjectType outB = (DelphiObjectType)outA;
      GC.KeepAlive(this);
      return outB;
    }
    public DomainObject TryGetSource()
    {
      IntPtr outA = Djinee.CreateObjectContainer_TryGetSource(instance);
      bool outBOwner = false;
      DomainObject outB = IntPtr.Zero != outA ? DomainObject.Factory.Get(out outBOwner, outA) : null;
      // When the factory reports ownership, the native reference just returned is released once
      // the wrapper exists.
      if (outBOwner) { Djinee.DomainObject_Release(outA); }
      GC.KeepAlive(this);
      return outB;
    }
    public int GetNumMembers()
    {
      int outA = Djinee.CreateObjectContainer_GetNumMembers(instance);
      GC.KeepAlive(this);
      return outA;
    }
    public void GetMemberValueAsUString(out UString aimMemberName, out UString aimMemberValue, int index)
    {
      aimMemberName = UString.Factory.Get();
      IntPtr aimMemberNameC = aimMemberName.instance;
      aimMemberValue = UString.Factory.Get();
      IntPtr aimMemberValueC = aimMemberValue.instance;
      // Both strings are created first and their native pointers handed in, so the native call
      // fills existing objects; index is passed on with no range check here.
      Djinee.CreateObjectContainer_GetMemberValueAsUString_UString_UString_IndexT(instance, ref aimMemberNameC, ref aimMemberValueC, index);
      GC.KeepAlive(this);
      GC.KeepAlive(aimMemberName);
      GC.KeepAlive(aimMemberValue);
    }
    public void SetResult(DomainObject result)
    {
      IntPtr resultC = result != null ? result.instance : IntPtr.Zero;
      Djinee.CreateObjectContainer_SetResult_DomainObject(instance, resultC);
      GC.KeepAlive(this);
      if (result != null) { GC.KeepAlive(result); }
    }
    public static CreateObjectContainerFactory Factory
    {
      get
      {
        var instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new CreateObjectContainerFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
    public class CreateObjectContainerFactory : DjineeFactory<CreateObjectContainer>
    {
      internal override CreateObjectContainer CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new CreateObjectContainer(native);
      }
    }
    internal IntPtr instance = IntPtr.Zero;
    internal CreateObjectContainer(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      this.instance = native;
    }
    ~CreateObjectContainer()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.CreateObjectContainer_Release(instance);
        instance = IntPtr.Zero;
      }
    }
    static CreateObjectContainerFactory factoryInstance = null;
    static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
}
