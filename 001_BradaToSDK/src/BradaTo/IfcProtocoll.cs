/*
 * Wraps a native Protocoll of messages. Recording is bracketed by StartRecordLog and EndRecordLog,
 * and the messages can be tested with HasMessages, condensed with Summarize, written out with
 * WriteToLog, saved as text with TrySaveTXT, or cleared with Reset. The same handle can be viewed
 * as a Protocoll through IsType_Protocoll and AsType_Protocoll. Each method forwards the stored
 * handle to Djinee and keeps no managed state, so no order between these calls is checked here.
 */
using System;
using System.Dynamic;
using System.Threading;
namespace BradaTo { namespace SDK {

public class IfcProtocoll
{
  public void SetPrintOnDestroy(bool printOnDestroy)
  {
    Djinee.IfcProtocoll_SetPrintOnDestroy_bool(instance, printOnDestroy);

    GC.KeepAlive(this);
  }
  public void StartRecordLog()
  {
    Djinee.IfcProtocoll_StartRecordLog(instance);

    GC.KeepAlive(this);
  }
  public void EndRecordLog()
  {
    Djinee.IfcProtocoll_EndRecordLog(instance);

    GC.KeepAlive(this);
  }
  public bool HasMessages()
  {
    bool nativeResult = Djinee.IfcProtocoll_HasMessages(instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }
  public UString Summarize()
  {
    IntPtr nativeResult = Djinee.IfcProtocoll_Summarize(instance);

    UString managedResult = IntPtr.Zero != nativeResult ?
        new UString(nativeResult) : default(UString);

    GC.KeepAlive(this);
    return managedResult;
  }
  public void WriteToLog()
  {
    Djinee.IfcProtocoll_WriteToLog(instance);

    GC.KeepAlive(this);
  }
  public bool TrySaveTXT(Location file, bool overwriteOrAppend)
  {
    IntPtr file_instance = file.instance;
    // overwriteOrAppend is forwarded unchanged, and the bool result comes straight from native.
    // file must be non-null, because its handle is read directly.
    bool nativeResult = Djinee.IfcProtocoll_TrySaveTXT_Location_bool(instance, file_instance, overwriteOrAppend);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    GC.KeepAlive(file);
    return managedResult;
  }
  public void Reset()
  {
    Djinee.IfcProtocoll_Reset(instance);

    GC.KeepAlive(this);
  }
  public bool IsType_Protocoll()
  {
    // AsType_Protocoll returns null when the native cast yields a zero handle, so this check lets
    // callers test the type first.
    bool nativeResult = Djinee.IfcProtocoll_IsType_Protocoll(instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }
  public Protocoll AsType_Protocoll()
  {
    IntPtr nativeResult = Djinee.IfcProtocoll_AsType_Protocoll(instance);

    Protocoll managedResult =
      IntPtr.Zero == nativeResult ?
      managedResult = default(Protocoll) :
      ((Func<Protocoll>) (() =>
      {
        bool found;
        // The handle is wrapped by the Protocoll factory, not this class's, because the result is
        // a different wrapper type with its own release call.
        var res = Protocoll.Factory.Get(out found, nativeResult);
        // Releases the extra reference only for a reused existing wrapper, which leaves one
        // reference per wrapper.
        if (found)
          Djinee.Protocoll_Release(nativeResult);
        return res;
      }))();

    GC.KeepAlive(this);
    return managedResult;
  }

  public class IfcProtocollFactory : DjineeFactory<IfcProtocoll>
  {
    public IfcProtocoll Get()
    {
      // This call takes no arguments, so there is nothing managed to keep alive; a zero handle
      // gives null.
      IntPtr nativeResult = Djinee.IfcProtocoll_Factory_Get();

      IfcProtocoll managedResult =
        IntPtr.Zero == nativeResult ?
        managedResult = default(IfcProtocoll) :
        ((Func<IfcProtocoll>) (() =>
        {
          bool found;
          var res = IfcProtocoll.Factory.Get(out found, nativeResult);
          if (found)
            Djinee.IfcProtocoll_Release(nativeResult);
          return res;
        }))();

      return managedResult;
    }

    internal override IfcProtocoll CreateManaged(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      return new IfcProtocoll(native);
    }
  }

  internal IntPtr instance = IntPtr.Zero;
  internal IfcProtocoll(IntPtr native)
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~IfcProtocoll()
  {
    if (IntPtr.Zero != instance)
    {
      // Released once; zeroing the handle keeps the check above from releasing it again.
      Djinee.IfcProtocoll_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  static IfcProtocollFactory factoryInstance = null;
  static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  public static IfcProtocollFactory Factory
  {
    get
    {
      var resultTmp = factoryInstance;
      if (null == resultTmp)
      {
        locker.EnterWriteLock();
        if (null == factoryInstance)
        {
          factoryInstance = new IfcProtocollFactory();
        }
        resultTmp = factoryInstance;
        locker.ExitWriteLock();
      }
      return resultTmp;
    }
  }
}

} } // ending namespaces
