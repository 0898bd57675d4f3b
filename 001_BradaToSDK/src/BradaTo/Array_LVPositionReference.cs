using System;
using System.Collections.Generic;

namespace BradaTo
{
namespace SDK
{
/**
 * Class for vectors, dynamic arrays, lists and queues; bridging between managed and native code.
 *
 * @see GetAt, Size, Add, Clear
 */
public class Array_LVPositionReference : IEnumerable<BradaTo.SDK.LVPositionReference>
{

	public IEnumerator<BradaTo.SDK.LVPositionReference> GetEnumerator()
	{
		// The size is read once at the start, so elements added or removed during enumeration are
		// not reflected; removing elements can make GetAt return null for the last indices.
		for (int i = 0, iEnd = Size(); i < iEnd; i++)
		{
			yield return GetAt(i);
		}
	}
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

/*
 * The constructor doesn't (shouldn't) get called from managed code!
 * Use factories for creating instances.
 */
	internal Array_LVPositionReference(System.IntPtr native)
	{
		ILog.Assert(System.IntPtr.Zero != native);
		instance = native;
	}

	~Array_LVPositionReference()
	{
		if (System.IntPtr.Zero != instance)
		{
			Djinee.Array_LVPositionReference_Release(instance);
			instance = System.IntPtr.Zero;
		}
	}

/**
 * Gets the size for this array object.
 *
 * @return Size as count of elements
 */
	public int Size()
	{
		int result = Djinee.Array_LVPositionReference_Size(instance);

		int ret = result;

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Returns the item at the provided position.
 *
 * @param index Position within this array
 * @return Object on requested position; null if failed
 */
	public BradaTo.SDK.LVPositionReference GetAt(int index)
	{
		System.IntPtr result = Djinee.Array_LVPositionReference_GetAt_IndexT(instance, /* auto int = */ index);

		BradaTo.SDK.LVPositionReference ret;
		if(System.IntPtr.Zero == result)
			ret = null;
		else
		{
			bool found = false;
			// Wrappers are shared through the factory. When an existing wrapper was reused, it owns its
			// own reference, so the reference returned by GetAt is released here to keep the count
			// balanced.
			ret = BradaTo.SDK.LVPositionReference.Factory.Get(out found, result);
			if (found) Djinee.LVPositionReference_Release(result);
		}

		System.GC.KeepAlive(this);
		return ret;
	}

/**
 * Adds an item to the last position in this array.
 *
 * @param newItem Object to add
 */
	public void Add(BradaTo.SDK.LVPositionReference newItem)
	{
		// A null item is passed to native code as a zero pointer, not rejected in managed code.
		System.IntPtr newItem_ = (null != newItem) ? newItem.instance : System.IntPtr.Zero;
		Djinee.Array_LVPositionReference_Add_LVPositionReference(instance, /* auto System.IntPtr = */ newItem_);

		System.GC.KeepAlive(this);
		// Keeps the item alive until the native add has taken the pointer, so the item's finalizer
		// cannot release it first.
		if(null != newItem) System.GC.KeepAlive(newItem); /* temporarily kept alive due to optimization */
	}

/**
 * Clears all elements in this array.
 */
	public void Clear()
	{
		Djinee.Array_LVPositionReference_Clear(instance);

		System.GC.KeepAlive(this);
	}

/** Instance pointer for native-managed bridging. */
	internal System.IntPtr instance = System.IntPtr.Zero;


/** Factory for construction of instances. */
	static public class Factory
	{
		static public BradaTo.SDK.Array_LVPositionReference Get()
		{
			// Each call creates a new native array; it is not shared through a cache like the
			// element wrappers are.
			System.IntPtr native = Djinee.Array_LVPositionReference_DefaultCTR();
			BradaTo.SDK.Array_LVPositionReference managed = new BradaTo.SDK.Array_LVPositionReference(native);
			return managed;
		}
	}
}
}
}
