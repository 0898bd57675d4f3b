/*
 * Wraps a native rulebook object that holds a name and an ID string, each read and written through
 * Djinee calls on the handle in instance. Instances come from the lazily created Factory, which
 * needs both strings up front, and the finalizer releases the native object.
 */
using System;

namespace BradaTo.SDK
{
public class RulebookWrapper
{
	public UString GetIDString() {
		IntPtr ret = Djinee.RulebookWrapper_GetIDString(instance);
		UString __ret = System.IntPtr.Zero != ret ? new UString(ret) : null;
		GC.KeepAlive(this);
		return __ret;
	}

	/// <summary>
	/// id is dereferenced unchecked, so null throws; KeepAlive on id keeps its native string valid
	/// while native code reads it.
	/// </summary>
	public void SetIDString(UString id) {
		IntPtr  _id = id.instance;
		Djinee.RulebookWrapper_SetIDString_UString(instance, _id);
		GC.KeepAlive(this);
		GC.KeepAlive(id);
	}

	public UString GetName() {
		IntPtr ret = Djinee.RulebookWrapper_GetName(instance);
		UString __ret = System.IntPtr.Zero != ret ? new UString(ret) : null;
		GC.KeepAlive(this);
		return __ret;
	}

	public void SetName(UString newName) {
		IntPtr  _newName = newName.instance;
		Djinee.RulebookWrapper_SetName_UString(instance, _newName);
		GC.KeepAlive(this);
		GC.KeepAlive(newName);
	}

	public class RulebookWrapperFactory : DjineeFactory<RulebookWrapper>
	{
		/// <summary>
		/// Both name and id must be non-null. Native code receives name first, then id, in the same
		/// order as this signature. A zero handle from native code yields null instead of an
		/// exception.
		/// </summary>
		public RulebookWrapper Get(UString name, UString id) {
			IntPtr  _name = name.instance;
			IntPtr  _id = id.instance;
			IntPtr ret = Djinee.RulebookWrapper_Factory_Get_UString_UString(_name, _id);
			RulebookWrapper __ret = null;
			if (IntPtr.Zero != ret)
			{
				bool __release = false;
				__ret = RulebookWrapper.Factory.Get(out __release, ret);
				if (__release)
				{
					Djinee.RulebookWrapper_Release(ret);
				}
			}
			GC.KeepAlive(name);
			GC.KeepAlive(id);
			return __ret;
		}

		internal override RulebookWrapper CreateManaged(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);

			return new RulebookWrapper(native);
		}
	}

	internal RulebookWrapper(IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	~RulebookWrapper()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.RulebookWrapper_Release(instance);
			instance = IntPtr.Zero;
		}
	}

	internal IntPtr instance = IntPtr.Zero;

	private static RulebookWrapperFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// Lazy shared factory guarded by a write lock; the lock is taken only while no factory exists
	/// yet.
	/// </summary>
	public static RulebookWrapper.RulebookWrapperFactory Factory {
		get {
			RulebookWrapperFactory inst = factoryInstance;
			if (null == inst)
			{
				locker.EnterWriteLock();
				if (null == factoryInstance)
				{
					factoryInstance = new RulebookWrapper.RulebookWrapperFactory();
				}
				inst = factoryInstance;
				locker.ExitWriteLock();
			}
			return inst;
		}
	}
}

} // end of namespace BradaTo.SDK
