/*
 * Wraps a native translation entry holding native text, translation text, pre-translation text, a
 * source string and a quality level, plus a property-changed event bridged to native handlers.
 * Getters and setters pass the handle in instance to Djinee and keep the wrappers alive for the
 * call. SplittPhrase runs a native operation on the entry and returns its bool. The factory
 * creates an entry empty, from native text, from native text, translation and source, or as a copy
 * of another entry. The finalizer releases the native object.
 */
using System;
using System.IO;

namespace BradaTo.SDK
{
public class TranslationEntry
{
    /// <summary>
    /// Each add wraps the delegate in a native handler through PropertyChangedMap and appends it to
    /// the entry; removing a delegate that the map does not know is silently ignored.
    /// </summary>
    public event PropertyChangedCallback OnPropertyChanged
	{
		add
		{
			IntPtr nativeHandler = PropertyChangedMap.Create(value);
			Djinee.TranslationEntry_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, nativeHandler);
			// The handle returned by Create is released right after appending, so this accessor
			// keeps no reference of its own afterwards.
			Djinee.PropertyChangedHandler_Release(nativeHandler);
		}
		remove
		{
			// TryGetHandler returns IntPtr.Zero for an unknown delegate, which skips the native
			// remove.
			IntPtr nativeHandler = PropertyChangedMap.TryGetHandler(value);
			if (IntPtr.Zero != nativeHandler)
			{
				Djinee.TranslationEntry_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, nativeHandler);
			}
		}
	}

	public bool SplittPhrase() {
		var ret = Djinee.TranslationEntry_SplittPhrase(instance);
		GC.KeepAlive(this);
		return ret;
	}

	public UString GetNativeText() {
		IntPtr ret = Djinee.TranslationEntry_GetNativeText(instance);
		UString __ret = System.IntPtr.Zero != ret ? new UString(ret) : null;
		GC.KeepAlive(this);
		return __ret;
	}

	/// <summary>
	/// The UString setters dereference their argument without a null check, so null throws before
	/// native code runs.
	/// </summary>
	public void SetNativeText(UString newNative) {
		IntPtr  _newNative = newNative.instance;
		Djinee.TranslationEntry_SetNativeText_UString(instance, _newNative);
		GC.KeepAlive(this);
		GC.KeepAlive(newNative);
	}

	public UString GetTranslationText() {
		IntPtr ret = Djinee.TranslationEntry_GetTranslationText(instance);
		UString __ret = System.IntPtr.Zero != ret ? new UString(ret) : null;
		GC.KeepAlive(this);
		return __ret;
	}

	public void SetTranslationText(UString newTranslation) {
		IntPtr  _newTranslation = newTranslation.instance;
		Djinee.TranslationEntry_SetTranslationText_UString(instance, _newTranslation);
		GC.KeepAlive(this);
		GC.KeepAlive(newTranslation);
	}

	public UString GetPreTranslationText() {
		IntPtr ret = Djinee.TranslationEntry_GetPreTranslationText(instance);
		UString __ret = System.IntPtr.Zero != ret ? new UString(ret) : null;
		GC.KeepAlive(this);
		return __ret;
	}

	public void SetPreTranslationText(UString newPreTranslation) {
		IntPtr  _newPreTranslation = newPreTranslation.instance;
		Djinee.TranslationEntry_SetPreTranslationText_UString(instance, _newPreTranslation);
		GC.KeepAlive(this);
		GC.KeepAlive(newPreTranslation);
	}

	public UString GetSource() {
		IntPtr ret = Djinee.TranslationEntry_GetSource(instance);
		UString __ret = System.IntPtr.Zero != ret ? new UString(ret) : null;
		GC.KeepAlive(this);
		return __ret;
	}

	public void SetSource(UString newSource) {
		IntPtr  _newSource = newSource.instance;
		Djinee.TranslationEntry_SetSource_UString(instance, _newSource);
		GC.KeepAlive(this);
		GC.KeepAlive(newSource);
	}

	public TranslationQuality GetTranslationQuality() {
		var ret = Djinee.TranslationEntry_GetTranslationQuality(instance);
		// A plain cast, so a native value outside the TranslationQuality members passes through
		// unchecked as an undefined enum value.
		TranslationQuality __ret = (TranslationQuality)ret;
		GC.KeepAlive(this);
		return __ret;
	}

	public void SetTranslationQuality(TranslationQuality newQuality) {
		// The enum travels to native code as its int value.
		var  _newQuality = (int)newQuality;
		Djinee.TranslationEntry_SetTranslationQuality_TranslationQuality(instance, _newQuality);
		GC.KeepAlive(this);
	}

	public class TranslationEntryFactory : DjineeFactory<TranslationEntry>
	{
		public TranslationEntry Get( ) {
			IntPtr ret = Djinee.TranslationEntry_Factory_Get();
			TranslationEntry __ret = null;
			if (IntPtr.Zero != ret)
			{
				bool __release = false;
				// As in every Get here, __release tells whether the handle must be dropped after
				// wrapping it.
				__ret = TranslationEntry.Factory.Get(out __release, ret);
				if (__release)
				{
					Djinee.TranslationEntry_Release(ret);
				}
			}
			return __ret;
		}

		public TranslationEntry Get(UString nativeText) {
			IntPtr  _nativeText = nativeText.instance;
			IntPtr ret = Djinee.TranslationEntry_Factory_Get_UString(_nativeText);
			TranslationEntry __ret = null;
			if (IntPtr.Zero != ret)
			{
				bool __release = false;
				__ret = TranslationEntry.Factory.Get(out __release, ret);
				if (__release)
				{
					Djinee.TranslationEntry_Release(ret);
				}
			}
			GC.KeepAlive(nativeText);
			return __ret;
		}

		/// <summary>
		/// All three strings are required, and they are passed in the order native text,
		/// translation text, source.
		/// </summary>
		public TranslationEntry Get(UString nativeText, UString translationText, UString source) {
			IntPtr  _nativeText = nativeText.instance;
			IntPtr  _translationText = translationText.instance;
			IntPtr  _source = source.instance;
			IntPtr ret = Djinee.TranslationEntry_Factory_Get_UString_UString_UString(_nativeText, _translationText, _source);
			TranslationEntry __ret = null;
			if (IntPtr.Zero != ret)
			{
				bool __release = false;
				__ret = TranslationEntry.Factory.Get(out __release, ret);
				if (__release)
				{
					Djinee.TranslationEntry_Release(ret);
				}
			}
			GC.KeepAlive(nativeText);
			GC.KeepAlive(translationText);
			GC.KeepAlive(source);
			return __ret;
		}

		/// <summary>
		/// A null rhs is sent as a zero handle; a zero handle back from native code gives null.
		/// </summary>
		public TranslationEntry Copy(TranslationEntry rhs) {
			IntPtr  _rhs = rhs != null ? rhs.instance : System.IntPtr.Zero;
			IntPtr ret = Djinee.TranslationEntry_Factory_Copy_TranslationEntry(_rhs);
			TranslationEntry __ret = null;
			if (IntPtr.Zero != ret)
			{
				bool __release = false;
				__ret = TranslationEntry.Factory.Get(out __release, ret);
				if (__release)
				{
					Djinee.TranslationEntry_Release(ret);
				}
			}
			if (rhs != null)
			{
				GC.KeepAlive(rhs);
			}
			return __ret;
		}

		internal override TranslationEntry CreateManaged(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);

			return new TranslationEntry(native);
		}
	}

	internal TranslationEntry(IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	/// <summary>
	/// Releases the native entry and zeroes instance, so a second run does nothing.
	/// </summary>
	~TranslationEntry()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.TranslationEntry_Release(instance);
			instance = IntPtr.Zero;
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	private static TranslationEntryFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	public static TranslationEntry.TranslationEntryFactory Factory {
		get {
			TranslationEntryFactory inst = factoryInstance;
			if (null == inst)
			{
				locker.EnterWriteLock();
				if (null == factoryInstance)
				{
					factoryInstance = new TranslationEntry.TranslationEntryFactory();
				}
				inst = factoryInstance;
				locker.ExitWriteLock();
			}
			return inst;
		}
	}
}

} // end of namespace BradaTo.SDK
