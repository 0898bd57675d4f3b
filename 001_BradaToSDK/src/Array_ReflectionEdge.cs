using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 1591

namespace BradaTo.SDK
{

public partial class Array_ReflectionEdge : IEnumerable<ReflectionEdge>
{
	public IEnumerator<ReflectionEdge> GetEnumerator()
	{
		// The count is taken once at the start, so changes made while iterating are not reflected
		// in the bound.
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
		int returnValue = Djinee.Array_ReflectionEdge_Size(instance);
		GC.KeepAlive(this);
		return returnValue;
	}

	/*
	* \return   ReflectionEdge shared pointer.
	*/
	public ReflectionEdge GetAt(int index)
	{
		// The index is forwarded unchecked, and a zero result maps to null.
		var native_returnValue = Djinee.Array_ReflectionEdge_GetAt_IndexT(instance, index);
		ReflectionEdge returnValue;
		if (IntPtr.Zero == native_returnValue)
			returnValue = null;
		else
		{
			// A cached wrapper is reused, and the surplus native handle is released so that only
			// one reference is held per wrapper.
			bool isCached = false;
			returnValue = ReflectionEdge.Factory.Get(out isCached, native_returnValue);
			if (isCached)
				Djinee.ReflectionEdge_Release(native_returnValue);
		}
		GC.KeepAlive(this);
		return returnValue;
	}

	/*
	* Appends the given element value to the end of this array.
	*/
	public void Add(ReflectionEdge newItem)
	{
		// code to convert 'ref'-parameters to their pointers
		IntPtr native_newItem = newItem != null ? newItem.instance : IntPtr.Zero;
		Djinee.Array_ReflectionEdge_Add_ReflectionEdge(instance, native_newItem);
		GC.KeepAlive(this);
		// KeepAlive applies only to a non-null item, which must stay alive until the native add
		// returns.
		if (newItem != null)
			GC.KeepAlive(newItem);
	}

	/*
	* Removes all elements from this array.
	*/
	public void Clear()
	{
		Djinee.Array_ReflectionEdge_Clear(instance);
		GC.KeepAlive(this);
	}

	/*
	* This method returns a new instance of this cs_class.
	*/
  public static class Factory
  {
	  public static Array_ReflectionEdge Get()
	  {
		  // The native constructor result goes straight into the wrapper, so a zero handle is
		  // caught only by the assert.
		  var native_result = Djinee.Array_ReflectionEdge_DefaultCTR();
		  Array_ReflectionEdge result;
		  result = new Array_ReflectionEdge(native_result);
		  return result;
	  }
  } // Factory

	internal Array_ReflectionEdge(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~Array_ReflectionEdge()
	{
		// The handle is released once and then zeroed so it cannot be released again.
		if( IntPtr.Zero != instance )
		{
		  Djinee.Array_ReflectionEdge_Release(instance);
		  instance = IntPtr.Zero;
		}
	}

	internal IntPtr instance = IntPtr.Zero;
}

} // BradaTo::SDK
