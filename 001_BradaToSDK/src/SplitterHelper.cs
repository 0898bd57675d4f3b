/*
 * Wraps a native splitting helper. Splitt hands text to the native object and returns nothing, and
 * results are read back through GetNumResults and GetResultAt on the same handle. The helper can
 * be built with or without a Location of separator exceptions. The separator set is available
 * statically, without an instance, and the finalizer releases the native object.
 */
using System;

namespace BradaTo.SDK
{
public class SplitterHelper
{
	/// <summary>
	/// text must be non-null, since its handle is read before the call.
	/// </summary>
	public void Splitt(UString text) {
		IntPtr  _text = text.instance;
		Djinee.SplitterHelper_Splitt_UString(instance, _text);
		GC.KeepAlive(this);
		GC.KeepAlive(text);
	}

	public int GetNumResults() {
		var ret = Djinee.SplitterHelper_GetNumResults(instance);
		GC.KeepAlive(this);
		return ret;
	}

	/// <summary>
	/// index goes to native code without a managed range check; a zero return yields null, and each
	/// call wraps a new UString around the returned handle.
	/// </summary>
	public UString GetResultAt(int index) {
		var  _index = index;
		IntPtr ret = Djinee.SplitterHelper_GetResultAt_IndexT(instance, _index);
		UString __ret = System.IntPtr.Zero != ret ? new UString(ret) : null;
		GC.KeepAlive(this);
		return __ret;
	}

	public static UString GetSeperators() {
		IntPtr ret = Djinee.SplitterHelper_GetSeperators();
		UString __ret = System.IntPtr.Zero != ret ? new UString(ret) : null;
		return __ret;
	}

	public class SplitterHelperFactory : DjineeFactory<SplitterHelper>
	{
		/// <summary>
		/// Parameterless variant; unlike the Location overload it has no argument to keep alive.
		/// </summary>
		public SplitterHelper Get( ) {
			IntPtr ret = Djinee.SplitterHelper_Factory_Get();
			SplitterHelper __ret = null;
			if (IntPtr.Zero != ret)
			{
				bool __release = false;
				__ret = SplitterHelper.Factory.Get(out __release, ret);
				if (__release)
				{
					Djinee.SplitterHelper_Release(ret);
				}
			}
			return __ret;
		}

		/// <summary>
		/// seperatorExceptions is dereferenced unchecked, so null throws before native code runs.
		/// </summary>
		public SplitterHelper Get(Location seperatorExceptions) {
			IntPtr  _seperatorExceptions = seperatorExceptions.instance;
			IntPtr ret = Djinee.SplitterHelper_Factory_Get_Location(_seperatorExceptions);
			SplitterHelper __ret = null;
			if (IntPtr.Zero != ret)
			{
				bool __release = false;
				__ret = SplitterHelper.Factory.Get(out __release, ret);
				if (__release)
				{
					Djinee.SplitterHelper_Release(ret);
				}
			}
			GC.KeepAlive(seperatorExceptions);
			return __ret;
		}

		internal override SplitterHelper CreateManaged(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);

			return new SplitterHelper(native);
		}
	}

	internal SplitterHelper(IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	~SplitterHelper()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.SplitterHelper_Release(instance);
			instance = IntPtr.Zero;
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	private static SplitterHelperFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// Lazily created shared factory, set once under the write lock and read without it afterwards.
	/// </summary>
	public static SplitterHelper.SplitterHelperFactory Factory {
		get {
			SplitterHelperFactory inst = factoryInstance;
			if (null == inst)
			{
				locker.EnterWriteLock();
				if (null == factoryInstance)
				{
					factoryInstance = new SplitterHelper.SplitterHelperFactory();
				}
				inst = factoryInstance;
				locker.ExitWriteLock();
			}
			return inst;
		}
	}
}

} // end of namespace BradaTo.SDK
