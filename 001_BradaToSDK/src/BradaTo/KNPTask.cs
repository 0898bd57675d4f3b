/*
 * Wraps a native task described by three String type names and an optional contract Stream. The
 * four Sender_ events (started, progress, failed, result) are subscribed through a separate map
 * per event. The Receiver_ methods forward progress, failure and result calls and look up the
 * contract. Every handle, including the task's own, is released through the native Release call
 * that matches its type.
 */
using System;
using System.Dynamic;
using System.Threading;
namespace BradaTo { namespace SDK {

public class KNPTask
{
  /// <summary>
  /// All four events follow the same pattern. Create maps the delegate to a native handler, the
  /// handler is appended, and the local reference is then released. Removal looks the handler up
  /// and skips the native call when none is found.
  /// </summary>
  public event KNPTask_StartedCallback Sender_OnTaskStarted
  {
    add
    {
      IntPtr handler = KNPTask_StartedMap.Create(value);
      Djinee.KNPTask_Sender_OnTaskStarted_Append_DjineeKNPTask_StartedHandler(instance, handler);
      Djinee.KNPTask_StartedHandler_Release(handler);
    }
    remove
    {
      IntPtr handler = KNPTask_StartedMap.TryGetHandler(value);
      if (IntPtr.Zero != handler)
        Djinee.KNPTask_Sender_OnTaskStarted_Remove_DjineeKNPTask_StartedHandler(instance, handler);
    }
  }
  public event KNPTask_ProgressCallback Sender_OnTaskProgress
  {
    add
    {
      IntPtr handler = KNPTask_ProgressMap.Create(value);
      Djinee.KNPTask_Sender_OnTaskProgress_Append_DjineeKNPTask_ProgressHandler(instance, handler);
      Djinee.KNPTask_ProgressHandler_Release(handler);
    }
    remove
    {
      IntPtr handler = KNPTask_ProgressMap.TryGetHandler(value);
      if (IntPtr.Zero != handler)
        Djinee.KNPTask_Sender_OnTaskProgress_Remove_DjineeKNPTask_ProgressHandler(instance, handler);
    }
  }
  public event KNPTask_FailedCallback Sender_OnTaskFailed
  {
    add
    {
      IntPtr handler = KNPTask_FailedMap.Create(value);
      Djinee.KNPTask_Sender_OnTaskFailed_Append_DjineeKNPTask_FailedHandler(instance, handler);
      Djinee.KNPTask_FailedHandler_Release(handler);
    }
    remove
    {
      IntPtr handler = KNPTask_FailedMap.TryGetHandler(value);
      if (IntPtr.Zero != handler)
        Djinee.KNPTask_Sender_OnTaskFailed_Remove_DjineeKNPTask_FailedHandler(instance, handler);
    }
  }
  public event KNPTask_ResultCallback Sender_OnTaskResult
  {
    add
    {
      IntPtr handler = KNPTask_ResultMap.Create(value);
      Djinee.KNPTask_Sender_OnTaskResult_Append_DjineeKNPTask_ResultHandler(instance, handler);
      Djinee.KNPTask_ResultHandler_Release(handler);
    }
    remove
    {
      IntPtr handler = KNPTask_ResultMap.TryGetHandler(value);
      if (IntPtr.Zero != handler)
        Djinee.KNPTask_Sender_OnTaskResult_Remove_DjineeKNPTask_ResultHandler(instance, handler);
    }
  }
  public uint GetTaskID()
  {
    uint nativeResult = Djinee.KNPTask_GetTaskID(instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }
  public String GetSenderType()
  {
    IntPtr nativeResult = Djinee.KNPTask_GetSenderType(instance);

    // String here has an instance handle and a pointer constructor, so it is the SDK's own wrapper
    // type, not System.String. A zero result gives default(String).
    String managedResult = IntPtr.Zero != nativeResult ?
        new String(nativeResult) : default(String);

    GC.KeepAlive(this);
    return managedResult;
  }
  public String GetReceiverType()
  {
    IntPtr nativeResult = Djinee.KNPTask_GetReceiverType(instance);

    String managedResult = IntPtr.Zero != nativeResult ?
        new String(nativeResult) : default(String);

    GC.KeepAlive(this);
    return managedResult;
  }
  public String GetTaskType()
  {
    IntPtr nativeResult = Djinee.KNPTask_GetTaskType(instance);

    String managedResult = IntPtr.Zero != nativeResult ?
        new String(nativeResult) : default(String);

    GC.KeepAlive(this);
    return managedResult;
  }
  public Stream Receiver_TryGetContract()
  {
    // A zero handle from native comes back as null, so callers must allow for a task with no
    // contract.
    IntPtr nativeResult = Djinee.KNPTask_Receiver_TryGetContract(instance);

    Stream managedResult =
      IntPtr.Zero == nativeResult ?
      managedResult = default(Stream) :
      ((Func<Stream>) (() =>
      {
        bool found;
        var res = Stream.Factory.Get(out found, nativeResult);
        if (found)
          Djinee.Stream_Release(nativeResult);
        return res;
      }))();

    GC.KeepAlive(this);
    return managedResult;
  }
  public void Receiver_Progress(uint min, uint max, uint current)
  {
    // min, max and current are passed unchecked, for example (0, 100, 40); nothing here requires
    // that min <= current <= max.
    Djinee.KNPTask_Receiver_Progress_UInt32_UInt32_UInt32(instance, min, max, current);

    GC.KeepAlive(this);
  }
  public void Receiver_Failed(UString reason)
  {
    // The handle of reason is read directly, so unlike result below it has no null-to-zero
    // mapping.
    IntPtr reason_instance = reason.instance;
    Djinee.KNPTask_Receiver_Failed_UString(instance, reason_instance);

    GC.KeepAlive(this);
    GC.KeepAlive(reason);
  }
  /// <summary>
  /// This parameterless overload calls its own native entry point. It is not the same as
  /// Receiver_Result(null), which passes a zero handle to the Stream entry point.
  /// </summary>
  public void Receiver_Result()
  {
    Djinee.KNPTask_Receiver_Result(instance);

    GC.KeepAlive(this);
  }
  public void Receiver_Result(Stream result)
  {
    IntPtr result_instance = result != null ? result.instance : IntPtr.Zero;
    Djinee.KNPTask_Receiver_Result_Stream(instance, result_instance);

    GC.KeepAlive(this);
    if (result != null)
      GC.KeepAlive(result);
  }

  public class KNPTaskFactory : DjineeFactory<KNPTask>
  {
    public KNPTask Get(String taskType, String senderType, String receiverType, Stream optContract)
    {
      // The three type names are required, because their handles are read directly. Only
      // optContract may be null, and it is then passed as a zero handle.
      IntPtr taskType_instance = taskType.instance;
      IntPtr senderType_instance = senderType.instance;
      IntPtr receiverType_instance = receiverType.instance;
      IntPtr optContract_instance = optContract != null ? optContract.instance : IntPtr.Zero;
      IntPtr nativeResult = Djinee.KNPTask_Factory_Get_String_String_String_Stream(taskType_instance, senderType_instance, receiverType_instance, optContract_instance);

      KNPTask managedResult =
          IntPtr.Zero == nativeResult ?
          managedResult = default(KNPTask) :
          ((Func<KNPTask>)(() =>
          {
            bool found;
            var res = KNPTask.Factory.Get(out found, nativeResult);
            if (found)
              Djinee.KNPTask_Release(nativeResult);
            return res;
          }))();

      // Every argument is kept alive until the native call has returned, so none can be finalized
      // while its handle is in use.
      GC.KeepAlive(taskType);
      GC.KeepAlive(senderType);
      GC.KeepAlive(receiverType);
      if (optContract != null)
        GC.KeepAlive(optContract);
      return managedResult;
    }

    internal override KNPTask CreateManaged(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      return new KNPTask(native);
    }
  }

  internal IntPtr instance = IntPtr.Zero;
  internal KNPTask(IntPtr native)
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~KNPTask()
  {
    if (IntPtr.Zero != instance)
    {
      Djinee.KNPTask_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  static KNPTaskFactory factoryInstance = null;
  static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  public static KNPTaskFactory Factory
  {
    get
    {
      // The factory is built on first use under the write lock and is read without locking after
      // that.
      var resultTmp = factoryInstance;
      if (null == resultTmp)
      {
        locker.EnterWriteLock();
        if (null == factoryInstance)
        {
          factoryInstance = new KNPTaskFactory();
        }
        resultTmp = factoryInstance;
        locker.ExitWriteLock();
      }
      return resultTmp;
    }
  }
}

} } // ending namespaces
