using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 1591

namespace BradaTo.SDK
{

public partial class Array_EmissionEdge : IEnumerable<EmissionEdge>
{
	public IEnumerator<EmissionEdge> GetEnumerator()
	{
		// Size is evaluated once. Each element is fetched by its own native call and may be null.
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
		int returnValue = Djinee.Array_EmissionEdge_Size(instance);
		GC.KeepAlive(this);
		return returnValue;
	}

	/*
	* \return   EmissionEdge shared pointer.
	*/
	public EmissionEdge GetAt(int index)
	{
		// The index is not validated in managed code; a zero return becomes null.
		var native_returnValue = Djinee.Array_EmissionEdge_GetAt_IndexT(instance, index);
		EmissionEdge returnValue;
		if (IntPtr.Zero == native_returnValue)
			returnValue = null;
		else
		{
			bool isCached = false;
			// A cached wrapper is returned as is, and the additional handle this call produced is
			// released.
			returnValue = EmissionEdge.Factory.Get(out isCached, native_returnValue);
			if (isCached)
				Djinee.EmissionEdge_Release(native_returnValue);
		}
		GC.KeepAlive(this);
		return returnValue;
	}

	/*
	* Appends the given element value to the end of this array.
	*/
	public void Add(EmissionEdge newItem)
	{
		// code to convert 'ref'-parameters to their pointers
		IntPtr native_newItem = newItem != null ? newItem.instance : IntPtr.Zero;
		Djinee.Array_EmissionEdge_Add_EmissionEdge(instance, native_newItem);
		GC.KeepAlive(this);
		// Only a non-null item has a wrapper to keep alive across the native call.
		if (newItem != null)
			GC.KeepAlive(newItem);
	}

	/*
	* Removes all elements from this array.
	*/
	public void Clear()
	{
		Djinee.Array_EmissionEdge_Clear(instance);
		GC.KeepAlive(this);
	}

	/*
	* This method returns a new instance of this cs_class.
	*/
  public static class Factory
  {
	  public static Array_EmissionEdge Get()
	  {
		  // There is no zero check before wrapping; only the constructor assert guards the handle.
		  var native_result = Djinee.Array_EmissionEdge_DefaultCTR();
		  Array_EmissionEdge result;
		  result = new Array_EmissionEdge(native_result);
		  return result;
	  }
  } // Factory

	internal Array_EmissionEdge(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~Array_EmissionEdge()
	{
		// The handle is zeroed after release so a second finalizer pass does nothing.
		if( IntPtr.Zero != instance )
		{
		  Djinee.Array_EmissionEdge_Release(instance);
		  instance = IntPtr.Zero;
		}
	}

	internal IntPtr instance = IntPtr.Zero;
}

} // BradaTo::SDK
