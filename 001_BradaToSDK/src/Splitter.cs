/*
 * Wraps a native splitter that breaks a UString into an Array_UString. A splitter is built from a
 * Location of separator exceptions, and the separator set is available statically. Calls pass the
 * handle in instance to Djinee and keep every wrapper involved alive until they return.
 */
using System;

namespace BradaTo.SDK
{
public class Splitter
{
	/// <summary>
	/// aimStrings is always freshly taken from Array_UString.Factory before the call, so any array
	/// the caller held is not reused; its handle goes to native code by ref.
	/// </summary>
	public void Splitt(out Array_UString aimStrings, UString text) {
		aimStrings = Array_UString.Factory.Get();
		IntPtr  _aimStrings = aimStrings.instance;
		IntPtr  _text = text.instance;
		Djinee.Splitter_Splitt_Array_UString_UString(instance, ref _aimStrings, _text);
		GC.KeepAlive(this);
		GC.KeepAlive(aimStrings);
		GC.KeepAlive(text);
	}

	public static UString GetSeperators() {
		IntPtr ret = Djinee.Splitter_GetSeperators();
		UString __ret = System.IntPtr.Zero != ret ? new UString(ret) : null;
		return __ret;
	}

	public class SplitterFactory : DjineeFactory<Splitter>
	{
		/// <summary>
		/// seperatorExceptions must be non-null; a zero handle from native code makes this return
		/// null.
		/// </summary>
		public Splitter Get(Location seperatorExceptions) {
			IntPtr  _seperatorExceptions = seperatorExceptions.instance;
			IntPtr ret = Djinee.Splitter_Factory_Get_Location(_seperatorExceptions);
			Splitter __ret = null;
			if (IntPtr.Zero != ret)
			{
				bool __release = false;
				__ret = Splitter.Factory.Get(out __release, ret);
				if (__release)
				{
					Djinee.Splitter_Release(ret);
				}
			}
			GC.KeepAlive(seperatorExceptions);
			return __ret;
		}

		internal override Splitter CreateManaged(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);

			return new Splitter(native);
		}
	}

	internal Splitter(IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	~Splitter()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.Splitter_Release(instance);
			instance = IntPtr.Zero;
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	private static SplitterFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	public static Splitter.SplitterFactory Factory {
		get {
			SplitterFactory inst = factoryInstance;
			if (null == inst)
			{
				locker.EnterWriteLock();
				if (null == factoryInstance)
				{
					factoryInstance = new Splitter.SplitterFactory();
				}
				inst = factoryInstance;
				locker.ExitWriteLock();
			}
			return inst;
		}
	}
}

} // end of namespace BradaTo.SDK
