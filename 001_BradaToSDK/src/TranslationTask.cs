/*
 * Wraps a native translation task: an ID, a setting object and an ordered list of entries. Entries
 * can be read by index or looked up by native text, appended to, fixed and saved or loaded through
 * a Stream. Each method passes the stored handle to a Djinee entry point and keeps the wrapper and
 * its arguments alive until the call returns. Object results are wrapped through the shared
 * factories of their types, while Guid and String results get fresh wrappers.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class TranslationTask
	{
		#region Static Members
		/// <summary>
		/// Static and independent of any task; a zero handle from native code yields null,
		/// otherwise a new String wrapper.
		/// </summary>
		public static BradaTo.SDK.String GetTaskType()
		{
			var stringResult = Djinee.TranslationTask_GetTaskType();
			return (IntPtr.Zero != stringResult) ? new BradaTo.SDK.String(stringResult) : null;
		}
		#endregion


		#region Instance Members
		public BradaTo.SDK.Guid GetID()
		{
			// Each call builds a new Guid wrapper around the returned handle, or returns null for
			// zero.
			var storeResult = Djinee.TranslationTask_GetID(instance);
			BradaTo.SDK.Guid @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.Guid(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public void SetID(BradaTo.SDK.Guid newID)
		{
			// newID is required; a null argument throws NullReferenceException before native code
			// runs.
			var n_newID = newID.instance;
			Djinee.TranslationTask_SetID_Guid(instance, n_newID);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newID);
		}
		public TranslationSetting GetSetting()
		{
			var outputRetVal = Djinee.TranslationTask_GetSetting(instance);

			TranslationSetting retVal;
			if (IntPtr.Zero == outputRetVal)
			{
				retVal = null;
			}
			else
			{
				var found = false;
				// The factory may already hold a wrapper for this handle; found is then true and the
				// extra native reference just returned is released so the count stays balanced.
				retVal = TranslationSetting.Factory.Get(out found, outputRetVal);
				if (found) Djinee.TranslationSetting_Release(outputRetVal);
			}
			System.GC.KeepAlive(this);
			return retVal;
		}
		public int GetNumEntries()
		{
			var outputRetVal = Djinee.TranslationTask_GetNumEntries(instance);

			int retVal = outputRetVal;
			System.GC.KeepAlive(this);
			return retVal;
		}
		/// <summary>
		/// The index goes to native code unchecked, and a zero handle becomes null. Otherwise the
		/// entry comes from the shared TranslationEntry factory, and a reused lookup releases the
		/// surplus handle.
		/// </summary>
		public TranslationEntry GetEntryAt(int index)
		{
			var outputRetVal = Djinee.TranslationTask_GetEntryAt_IndexT(instance, index);

			TranslationEntry retVal;
			if (IntPtr.Zero == outputRetVal)
			{
				retVal = null;
			}
			else
			{
				var found = false;
				retVal = TranslationEntry.Factory.Get(out found, outputRetVal);
				if (found) Djinee.TranslationEntry_Release(outputRetVal);
			}
			System.GC.KeepAlive(this);
			return retVal;
		}
		/// <summary>
		/// nativeText must be non-null because its handle is read directly; the bool result is
		/// passed through unchanged.
		/// </summary>
		public bool HasEntryByNative(BradaTo.SDK.UString nativeText)
		{
			var n_nativeText = nativeText.instance;
			var outputRetVal = Djinee.TranslationTask_HasEntryByNative_UString(instance, n_nativeText);

			bool retVal = outputRetVal;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(nativeText);
			return retVal;
		}
		/// <summary>
		/// Lookup by native text through the same factory path as GetEntryAt; nativeText is
		/// required and is kept alive along with this task.
		/// </summary>
		public TranslationEntry GetEntryByNative(BradaTo.SDK.UString nativeText)
		{
			var n_nativeText = nativeText.instance;
			var outputRetVal = Djinee.TranslationTask_GetEntryByNative_UString(instance, n_nativeText);

			TranslationEntry retVal;
			if (IntPtr.Zero == outputRetVal)
			{
				retVal = null;
			}
			else
			{
				var found = false;
				retVal = TranslationEntry.Factory.Get(out found, outputRetVal);
				if (found) Djinee.TranslationEntry_Release(outputRetVal);
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(nativeText);
			return retVal;
		}
		public void Append(TranslationEntry newEntry)
		{
			// A null entry is sent as IntPtr.Zero instead of throwing.
			var n_newEntry = ((null != newEntry) ? newEntry.instance : IntPtr.Zero);
			Djinee.TranslationTask_Append_TranslationEntry(instance, n_newEntry);
			System.GC.KeepAlive(this);
			if (null != newEntry) System.GC.KeepAlive(newEntry);
		}
		/// <summary>
		/// Runs entirely in native code with only this task's handle and the flag; nothing is
		/// returned.
		/// </summary>
		public void FixTranslations(bool removeArticles)
		{
			Djinee.TranslationTask_FixTranslations_bool(instance, removeArticles);
			System.GC.KeepAlive(this);
		}
		public bool SaveToStream(BradaTo.SDK.Stream stream)
		{
			// A null stream is allowed and passed as IntPtr.Zero; the native bool is returned
			// unchanged, and LoadFromStream follows the same rules.
			var n_stream = ((null != stream) ? stream.instance : IntPtr.Zero);
			var outputRetVal = Djinee.TranslationTask_SaveToStream_Stream(instance, n_stream);

			bool retVal = outputRetVal;
			System.GC.KeepAlive(this);
			if (null != stream) System.GC.KeepAlive(stream);
			return retVal;
		}
		public bool LoadFromStream(BradaTo.SDK.Stream stream)
		{
			var n_stream = ((null != stream) ? stream.instance : IntPtr.Zero);
			var outputRetVal = Djinee.TranslationTask_LoadFromStream_Stream(instance, n_stream);

			bool retVal = outputRetVal;
			System.GC.KeepAlive(this);
			if (null != stream) System.GC.KeepAlive(stream);
			return retVal;
		}
		#endregion

		#region Native Handle
		internal System.IntPtr instance = System.IntPtr.Zero;

		internal TranslationTask(System.IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Releases the task's handle once if set, then zeroes the field.
		/// </summary>
		~TranslationTask()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.TranslationTask_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		#endregion

		#region Factory
		public static TranslationTaskFactory Factory
		{
			get
			{
				if (null == factoryInstance)
				{
					locker.EnterWriteLock();
					// Checked again under the write lock, so racing first callers share one
					// factory.
					if (null == factoryInstance) factoryInstance = new TranslationTaskFactory();
					locker.ExitWriteLock();
				}

				return factoryInstance;
			}
		}

		static TranslationTaskFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public class TranslationTaskFactory : DjineeFactory<TranslationTask>
		{
			public TranslationTask Get()
			{
				var storeResult = Djinee.TranslationTask_Factory_Get();

				TranslationTask @result;
				if (IntPtr.Zero == storeResult)
				{
					@result = null;
				}
				else
				{
					var reuse = false;

					@result = TranslationTask.Factory.Get(out reuse, storeResult);

					if (reuse) Djinee.TranslationTask_Release(storeResult);
				}
				return @result;
			}

			internal override TranslationTask CreateManaged(System.IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new TranslationTask(native);
			}
		}
		#endregion
	}
}
