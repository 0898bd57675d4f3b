using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 1591

namespace BradaTo.SDK
{

public partial class Array_ReflectionPath : IEnumerable<ReflectionPath>
{
	public IEnumerator<ReflectionPath> GetEnumerator()
	{
		// The size is fixed at the start of enumeration. Concurrent Add or Clear calls are not
		// accounted for in the loop bound.
		for (int i = 0, iEnd = Size(); i < iEnd; i++)
			yield return GetAt(i);

	}
	System.Collections.IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	/** \return number of elements in this array */
	public int Size()
	{
		int returnValue = Djinee.Array_ReflectionPath_Size(instance);
		GC.KeepAlive(this);
		return returnValue;
	}

	/*
	* \return   ReflectionPath shared pointer.
	*/
	public ReflectionPath GetAt(int index)
	{
		// The index goes to the native side unchecked, and a zero pointer is returned as null.
		var native_returnValue = Djinee.Array_ReflectionPath_GetAt_IndexT(instance, index);
		ReflectionPath returnValue;
		if (IntPtr.Zero == native_returnValue)
			returnValue = null;
		else
		{
			bool isCached = false;
			// The existing wrapper is reused when cached, and the duplicate native reference is
			// released.
			returnValue = ReflectionPath.Factory.Get(out isCached, native_returnValue);
			if (isCached)
				Djinee.ReflectionPath_Release(native_returnValue);
		}
		GC.KeepAlive(this);
		return returnValue;
	}

	/*
	* Appends the given element value to the end of this array.
	*/
	public void Add(ReflectionPath newItem)
	{
		// code to convert 'ref'-parameters to their pointers
		IntPtr native_newItem = newItem != null ? newItem.instance : IntPtr.Zero;
		Djinee.Array_ReflectionPath_Add_ReflectionPath(instance, native_newItem);
		GC.KeepAlive(this);
		// KeepAlive is only for a non-null item, keeping its handle valid during the add.
		if (newItem != null)
			GC.KeepAlive(newItem);
	}

	/*
	* Removes all elements from this array.
	*/
	public void Clear()
	{
		Djinee.Array_ReflectionPath_Clear(instance);
		GC.KeepAlive(this);
	}

	/*
	* This method returns a new instance of this cs_class.
	*/
  public static class Factory
  {
	  public static Array_ReflectionPath Get()
	  {
		  // The native default constructor result is wrapped without a zero check, apart from the
		  // assert.
		  var native_result = Djinee.Array_ReflectionPath_DefaultCTR();
		  Array_ReflectionPath result;
		  result = new Array_ReflectionPath(native_result);
		  return result;
	  }
  } // Factory

	internal Array_ReflectionPath(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~Array_ReflectionPath()
	{
		// Released once, then zeroed to block a repeated release.
		if( IntPtr.Zero != instance )
		{
		  Djinee.Array_ReflectionPath_Release(instance);
		  instance = IntPtr.Zero;
		}
	}

	internal IntPtr instance = IntPtr.Zero;
}

} // BradaTo::SDK
