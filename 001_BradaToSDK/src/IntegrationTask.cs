/*
 * Wraps a native integration-task object in a managed class. Each instance method passes the
 * handle in instance to a Djinee native call and turns any returned handle into a managed wrapper.
 * It keeps the managed objects reachable until that call returns. New objects come from the lazily
 * created static Factory, which asks native code for a handle and wraps it through the inherited
 * DjineeFactory logic. The finalizer releases the native object once the wrapper is collected.
 */
using System;
using System.IO;

namespace BradaTo.SDK
{
public class IntegrationTask
{
	/// <summary>
	/// Static, so no handle is passed and no KeepAlive is needed; a zero pointer from native code
	/// becomes null.
	/// </summary>
	public static String GetTaskType() {
		IntPtr ret = Djinee.IntegrationTask_GetTaskType();
		String __ret = System.IntPtr.Zero != ret ? new String(ret) : null;
		return __ret;
	}

	public UString GetRulebookIDString() {
		IntPtr ret = Djinee.IntegrationTask_GetRulebookIDString(instance);
		UString __ret = System.IntPtr.Zero != ret ? new UString(ret) : null;
		// Keeps this wrapper reachable until the native call is done; without it the finalizer
		// could release instance while native code still uses it.
		GC.KeepAlive(this);
		return __ret;
	}

	public void SetRulebookIDString(UString newRulebookID) {
		// newRulebookID is dereferenced without a check, so a null argument throws before any
		// native call.
		IntPtr  _newRulebookID = newRulebookID.instance;
		Djinee.IntegrationTask_SetRulebookIDString_UString(instance, _newRulebookID);
		GC.KeepAlive(this);
		GC.KeepAlive(newRulebookID);
	}

	public int GetNumEntries() {
		var ret = Djinee.IntegrationTask_GetNumEntries(instance);
		GC.KeepAlive(this);
		return ret;
	}

	public TranslationEntry GetEntryAt(int index) {
		var  _index = index;
		IntPtr ret = Djinee.IntegrationTask_GetEntryAt_IndexT(instance, _index);
		TranslationEntry __ret = null;
		if (IntPtr.Zero != ret)
		{
			bool __release = false;
			// The factory maps the native handle to a managed wrapper and reports through
			// __release whether this handle must be released here, which the next branch does.
			__ret = TranslationEntry.Factory.Get(out __release, ret);
			if (__release)
			{
				Djinee.TranslationEntry_Release(ret);
			}
		}
		GC.KeepAlive(this);
		return __ret;
	}

	public void Append(TranslationEntry newEntry) {
		// A null entry is sent as IntPtr.Zero instead of being rejected here.
		IntPtr  _newEntry = newEntry != null ? newEntry.instance : System.IntPtr.Zero;
		Djinee.IntegrationTask_Append_TranslationEntry(instance, _newEntry);
		GC.KeepAlive(this);
		if (newEntry != null)
		{
			GC.KeepAlive(newEntry);
		}
	}

	public bool SaveToStream(Stream stream) {
		// Stream here is a wrapper with a native handle; null maps to IntPtr.Zero and the native
		// bool result is returned unchanged.
		IntPtr  _stream = stream != null ? stream.instance : System.IntPtr.Zero;
		var ret = Djinee.IntegrationTask_SaveToStream_Stream(instance, _stream);
		GC.KeepAlive(this);
		if (stream != null)
		{
			GC.KeepAlive(stream);
		}
		return ret;
	}

	public bool LoadFromStream(Stream stream) {
		IntPtr  _stream = stream != null ? stream.instance : System.IntPtr.Zero;
		var ret = Djinee.IntegrationTask_LoadFromStream_Stream(instance, _stream);
		GC.KeepAlive(this);
		if (stream != null)
		{
			GC.KeepAlive(stream);
		}
		return ret;
	}

	public class IntegrationTaskFactory : DjineeFactory<IntegrationTask>
	{
		public IntegrationTask Get() {
			IntPtr ret = Djinee.IntegrationTask_Factory_Get();
			IntegrationTask __ret = null;
			if (IntPtr.Zero != ret)
			{
				bool __release = false;
				__ret = IntegrationTask.Factory.Get(out __release, ret);
				if (__release)
				{
					Djinee.IntegrationTask_Release(ret);
				}
			}
			return __ret;
		}

		/// <summary>
		/// Override used by the DjineeFactory logic to build the wrapper; the assert restates that
		/// the handle must be non-zero.
		/// </summary>
		internal override IntegrationTask CreateManaged(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);

			return new IntegrationTask(native);
		}
	}

	internal IntegrationTask(IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	/// <summary>
	/// Releases the native object when the wrapper is finalized and zeroes instance, so a repeated
	/// run does not release it twice.
	/// </summary>
	~IntegrationTask()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.IntegrationTask_Release(instance);
			instance = IntPtr.Zero;
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	private static IntegrationTaskFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// Double-checked lazy creation: once a factory exists the lock is skipped; if two threads both
	/// see null, the second to take the write lock finds it already set and returns the same
	/// factory.
	/// </summary>
	public static IntegrationTask.IntegrationTaskFactory Factory {
		get {
			IntegrationTaskFactory inst = factoryInstance;
			if (null == inst)
			{
				locker.EnterWriteLock();
				if (null == factoryInstance)
				{
					factoryInstance = new IntegrationTask.IntegrationTaskFactory();
				}
				inst = factoryInstance;
				locker.ExitWriteLock();
			}
			return inst;
		}
	}
}

} // end of namespace BradaTo.SDK
