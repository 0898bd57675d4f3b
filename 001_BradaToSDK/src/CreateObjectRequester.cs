/*
 * Exposes a native requester's create-object event to managed code by turning each subscribed
 * delegate into a native handler through CreateObjectRequestMap. A requester comes from the nested
 * factory's parameterless Get, which wraps the pointer from the native factory export, and the
 * finalizer releases that pointer once.
 */
using System;
namespace BradaTo.SDK
{
  public class CreateObjectRequester
  {
    public event CreateObjectRequestCallback OnRequestCreateObjects
    {
      add
      {
        // The map builds a native handler for the delegate; after it is appended, the local
        // reference from Create is released at once.
        IntPtr handler = CreateObjectRequestMap.Create(value);
        Djinee.CreateObjectRequester_OnRequestCreateObjects_Append_DjineeCreateObjectRequestHandler(instance, handler);
        Djinee.CreateObjectRequestHandler_Release(handler);
      }
      remove
      {
        IntPtr handler = CreateObjectRequestMap.TryGetHandler(value);
        // A delegate with no handler in the map gives a zero pointer, and removal then does
        // nothing.
        if (IntPtr.Zero != handler)
        {
          Djinee.CreateObjectRequester_OnRequestCreateObjects_Remove_DjineeCreateObjectRequestHandler(instance, handler);
        }
      }
    }
    public static CreateObjectRequesterFactory Factory
    {
      get
      {
        // The unlocked read is the fast path; the second null check inside the write lock stops
        // two threads that both saw null from each creating a factory.
        var instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new CreateObjectRequesterFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
    public class CreateObjectRequesterFactory : DjineeFactory<CreateObjectRequester>
    {
      public CreateObjectRequester Get()
      {
        IntPtr outA = Djinee.CreateObjectRequester_Factory_Get();
        bool outBOwner = false;
        CreateObjectRequester outB = IntPtr.Zero != outA ? CreateObjectRequester.Factory.Get(out outBOwner, outA) : null;
        if (outBOwner) { Djinee.CreateObjectRequester_Release(outA); }
        return outB;
      }
      internal override CreateObjectRequester CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new CreateObjectRequester(native);
      }
    }
    internal IntPtr instance = IntPtr.Zero;
    internal CreateObjectRequester(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      this.instance = native;
    }
    ~CreateObjectRequester()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.CreateObjectRequester_Release(instance);
        instance = IntPtr.Zero;
      }
    }
    static CreateObjectRequesterFactory factoryInstance = null;
    static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
}
