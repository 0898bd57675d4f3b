/*
 * Wraps a native settings object that exposes three read-only bool values, each fetched by a
 * Djinee call on the handle in instance. There are no setters here, so the values come from native
 * code. Instances are made by the parameterless factory and released by the finalizer.
 */
using System;

namespace BradaTo.SDK
{
public class TranslationSetting
{
	/// <summary>
	/// Each query keeps this wrapper alive until the native call returns, so the finalizer cannot
	/// release instance in the meantime.
	/// </summary>
	public bool Optimize() {
		var ret = Djinee.TranslationSetting_Optimize(instance);
		GC.KeepAlive(this);
		return ret;
	}

	public bool IgnoreFirstExactRule() {
		var ret = Djinee.TranslationSetting_IgnoreFirstExactRule(instance);
		GC.KeepAlive(this);
		return ret;
	}

	public bool ExtendedOutput() {
		var ret = Djinee.TranslationSetting_ExtendedOutput(instance);
		GC.KeepAlive(this);
		return ret;
	}

	public class TranslationSettingFactory : DjineeFactory<TranslationSetting>
	{
		/// <summary>
		/// A zero handle from native code gives null.
		/// </summary>
		public TranslationSetting Get( ) {
			IntPtr ret = Djinee.TranslationSetting_Factory_Get();
			TranslationSetting __ret = null;
			if (IntPtr.Zero != ret)
			{
				bool __release = false;
				__ret = TranslationSetting.Factory.Get(out __release, ret);
				if (__release)
				{
					Djinee.TranslationSetting_Release(ret);
				}
			}
			return __ret;
		}

		internal override TranslationSetting CreateManaged(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);

			return new TranslationSetting(native);
		}
	}

	internal TranslationSetting(IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	~TranslationSetting()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.TranslationSetting_Release(instance);
			instance = IntPtr.Zero;
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	private static TranslationSettingFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// Shared factory created once under the write lock; later reads skip the lock.
	/// </summary>
	public static TranslationSetting.TranslationSettingFactory Factory {
		get {
			TranslationSettingFactory inst = factoryInstance;
			if (null == inst)
			{
				locker.EnterWriteLock();
				if (null == factoryInstance)
				{
					factoryInstance = new TranslationSetting.TranslationSettingFactory();
				}
				inst = factoryInstance;
				locker.ExitWriteLock();
			}
			return inst;
		}
	}
}

} // end of namespace BradaTo.SDK
