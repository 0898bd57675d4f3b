/*
 * Wraps a native translation module: a collection of TranslationEntry objects that can be filled,
 * cleared, locked and read back by index. It also offers file import and export operations and two
 * static methods that work on file Locations without a module. Instance methods pass the handle in
 * instance to Djinee and keep every wrapper passed in alive until the native call returns. A
 * property-changed event is bridged to native handlers the same way as on TranslationEntry.
 * Modules come from the lazily created Factory, and the finalizer releases the native object.
 */
using System;
using System.IO;

namespace BradaTo.SDK
{
public class TranslationModul
{
    public event PropertyChangedCallback OnPropertyChanged
	{
		add
		{
			// The native handler created for the delegate is released right after appending;
			// remove acts only when PropertyChangedMap still knows the delegate.
			IntPtr nativeHandler = PropertyChangedMap.Create(value);
			Djinee.TranslationModul_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, nativeHandler);
			Djinee.PropertyChangedHandler_Release(nativeHandler);
		}
		remove
		{
			IntPtr nativeHandler = PropertyChangedMap.TryGetHandler(value);
			if (IntPtr.Zero != nativeHandler)
			{
				Djinee.TranslationModul_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, nativeHandler);
			}
		}
	}

	public int GetNumEntries() {
		var ret = Djinee.TranslationModul_GetNumEntries(instance);
		GC.KeepAlive(this);
		return ret;
	}

	/// <summary>
	/// index is not range-checked here; TranslationEntry.Factory wraps each returned handle and
	/// also says whether to release it.
	/// </summary>
	public TranslationEntry GetEntryAt(int index) {
		var  _index = index;
		IntPtr ret = Djinee.TranslationModul_GetEntryAt_IndexT(instance, _index);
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
		GC.KeepAlive(this);
		return __ret;
	}

	/// <summary>
	/// A null entry becomes a zero handle instead of an exception, as in IntegrateTranslationEntry.
	/// </summary>
	public void AddEntry(TranslationEntry entry) {
		IntPtr  _entry = entry != null ? entry.instance : System.IntPtr.Zero;
		Djinee.TranslationModul_AddEntry_TranslationEntry(instance, _entry);
		GC.KeepAlive(this);
		if (entry != null)
		{
			GC.KeepAlive(entry);
		}
	}

	public void Clear() {
		Djinee.TranslationModul_Clear(instance);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// The Location arguments of the import and export methods are dereferenced without null
	/// checks, so each must be non-null.
	/// </summary>
	public void ImportPassoloTXTFile(Location file) {
		IntPtr  _file = file.instance;
		Djinee.TranslationModul_ImportPassoloTXTFile_Location(instance, _file);
		GC.KeepAlive(this);
		GC.KeepAlive(file);
	}

	public void ImportLISAPOFile(Location nativeFile, Location translationFile) {
		IntPtr  _nativeFile = nativeFile.instance;
		IntPtr  _translationFile = translationFile.instance;
		Djinee.TranslationModul_ImportLISAPOFile_Location_Location(instance, _nativeFile, _translationFile);
		GC.KeepAlive(this);
		GC.KeepAlive(nativeFile);
		GC.KeepAlive(translationFile);
	}

	/// <summary>
	/// These methods return nothing, so the native call gives the caller no status.
	/// </summary>
	public void ExportPassoloTXTFile(Location inputFile, Location outputFile) {
		IntPtr  _inputFile = inputFile.instance;
		IntPtr  _outputFile = outputFile.instance;
		Djinee.TranslationModul_ExportPassoloTXTFile_Location_Location(instance, _inputFile, _outputFile);
		GC.KeepAlive(this);
		GC.KeepAlive(inputFile);
		GC.KeepAlive(outputFile);
	}

	public void ExportLISAPOFile(Location nativeFile, Location translationFile, Location exportFile) {
		IntPtr  _nativeFile = nativeFile.instance;
		IntPtr  _translationFile = translationFile.instance;
		IntPtr  _exportFile = exportFile.instance;
		Djinee.TranslationModul_ExportLISAPOFile_Location_Location_Location(instance, _nativeFile, _translationFile, _exportFile);
		GC.KeepAlive(this);
		GC.KeepAlive(nativeFile);
		GC.KeepAlive(translationFile);
		GC.KeepAlive(exportFile);
	}

	/// <summary>
	/// Static: works only on the two files, so no module handle is passed and only the arguments
	/// are kept alive.
	/// </summary>
	public static void CreateCSVFromPTVDictionary(Location csvFile, Location dictFile) {
		IntPtr  _csvFile = csvFile.instance;
		IntPtr  _dictFile = dictFile.instance;
		Djinee.TranslationModul_CreateCSVFromPTVDictionary_Location_Location(_csvFile, _dictFile);
		GC.KeepAlive(csvFile);
		GC.KeepAlive(dictFile);
	}

	/// <summary>
	/// Static like the method above; the native bool result is returned as is.
	/// </summary>
	public static bool TryCreateHMTOC(Location hmTocFile, Location fltocFile) {
		IntPtr  _hmTocFile = hmTocFile.instance;
		IntPtr  _fltocFile = fltocFile.instance;
		var ret = Djinee.TranslationModul_TryCreateHMTOC_Location_Location(_hmTocFile, _fltocFile);
		GC.KeepAlive(hmTocFile);
		GC.KeepAlive(fltocFile);
		return ret;
	}

	public void IntegrateTranslationEntry(TranslationEntry translation) {
		IntPtr  _translation = translation != null ? translation.instance : System.IntPtr.Zero;
		Djinee.TranslationModul_IntegrateTranslationEntry_TranslationEntry(instance, _translation);
		GC.KeepAlive(this);
		if (translation != null)
		{
			GC.KeepAlive(translation);
		}
	}

	public bool GetIsLocked() {
		var ret = Djinee.TranslationModul_GetIsLocked(instance);
		GC.KeepAlive(this);
		return ret;
	}

	/// <summary>
	/// The flag is only stored through the native call; nothing in this wrapper checks it before
	/// other calls.
	/// </summary>
	public void SetIsLocked(bool isLocked) {
		var  _isLocked = isLocked;
		Djinee.TranslationModul_SetIsLocked_bool(instance, _isLocked);
		GC.KeepAlive(this);
	}

	public class TranslationModulFactory : DjineeFactory<TranslationModul>
	{
		public TranslationModul Get( ) {
			IntPtr ret = Djinee.TranslationModul_Factory_Get();
			TranslationModul __ret = null;
			if (IntPtr.Zero != ret)
			{
				bool __release = false;
				__ret = TranslationModul.Factory.Get(out __release, ret);
				if (__release)
				{
					Djinee.TranslationModul_Release(ret);
				}
			}
			return __ret;
		}

		internal override TranslationModul CreateManaged(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);

			return new TranslationModul(native);
		}
	}

	internal TranslationModul(IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	/// <summary>
	/// Releases the native module when the wrapper is finalized, then zeroes instance.
	/// </summary>
	~TranslationModul()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.TranslationModul_Release(instance);
			instance = IntPtr.Zero;
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	private static TranslationModulFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	public static TranslationModul.TranslationModulFactory Factory {
		get {
			TranslationModulFactory inst = factoryInstance;
			if (null == inst)
			{
				locker.EnterWriteLock();
				if (null == factoryInstance)
				{
					factoryInstance = new TranslationModul.TranslationModulFactory();
				}
				inst = factoryInstance;
				locker.ExitWriteLock();
			}
			return inst;
		}
	}
}

} // end of namespace BradaTo.SDK
