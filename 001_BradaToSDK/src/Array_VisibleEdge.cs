using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 1591

namespace BradaTo.SDK
{

public partial class Array_VisibleEdge : IEnumerable<VisibleEdge>
{
	/// <summary>
	/// The size is read once when enumeration starts. Elements added or cleared during iteration
	/// change what GetAt sees, not the loop bound.
	/// </summary>
	public IEnumerator<VisibleEdge> GetEnumerator()
	{
		// Each step is a separate native call, and a zero pointer yields a null element.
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
		int returnValue = Djinee.Array_VisibleEdge_Size(instance);
		GC.KeepAlive(this);
		return returnValue;
	}

	/*
	* \return   VisibleEdge shared pointer.
	*/
	public VisibleEdge GetAt(int index)
	{
		// The index is not checked here; a zero pointer from the native side becomes null.
		var native_returnValue = Djinee.Array_VisibleEdge_GetAt_IndexT(instance, index);
		VisibleEdge returnValue;
		if (IntPtr.Zero == native_returnValue)
			returnValue = null;
		else
		{
			// Reuses a cached wrapper when one exists and releases the duplicate native handle.
			bool isCached = false;
			returnValue = VisibleEdge.Factory.Get(out isCached, native_returnValue);
			if (isCached)
				Djinee.VisibleEdge_Release(native_returnValue);
		}
		GC.KeepAlive(this);
		return returnValue;
	}

	/*
	* Appends the given element value to the end of this array.
	*/
	public void Add(VisibleEdge newItem)
	{
		// code to convert 'ref'-parameters to their pointers
		IntPtr native_newItem = newItem != null ? newItem.instance : IntPtr.Zero;
		Djinee.Array_VisibleEdge_Add_VisibleEdge(instance, native_newItem);
		GC.KeepAlive(this);
		if (newItem != null)
			GC.KeepAlive(newItem);
	}

	/*
	* Removes all elements from this array.
	*/
	public void Clear()
	{
		Djinee.Array_VisibleEdge_Clear(instance);
		GC.KeepAlive(this);
	}

	/*
	* This method returns a new instance of this cs_class.
	*/
  public static class Factory
  {
	  public static Array_VisibleEdge Get()
	  {
		  // The result is not checked for zero here. The constructor's assert is the only guard.
		  var native_result = Djinee.Array_VisibleEdge_DefaultCTR();
		  Array_VisibleEdge result;
		  result = new Array_VisibleEdge(native_result);
		  return result;
	  }
  } // Factory

	internal Array_VisibleEdge(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~Array_VisibleEdge()
	{
		// Clearing the handle after release prevents a double release.
		if( IntPtr.Zero != instance )
		{
		  Djinee.Array_VisibleEdge_Release(instance);
		  instance = IntPtr.Zero;
		}
	}

	internal IntPtr instance = IntPtr.Zero;
}

} // BradaTo::SDK
