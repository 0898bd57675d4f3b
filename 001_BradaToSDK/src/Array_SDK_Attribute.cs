/*
 * Wraps a native array of SDK_Attribute through a handle, with the same count, read, append and
 * clear calls as the other array wrappers. It differs in two ways: elements are obtained through
 * SDK_Attribute.Factory instead of being constructed directly, and Add takes null.
 */
namespace BradaTo.SDK {
public class Array_SDK_Attribute : System.Collections.Generic.IEnumerable<SDK_Attribute>, System.Collections.IEnumerable {
	public System.Collections.Generic.IEnumerator<SDK_Attribute> GetEnumerator() {
		// Elements appended while a loop is running are not visited, because the loop bound is
		// fixed by the first Size call.
		for ( int i = 0, iEnd = Size(); i < iEnd; i++ ) {
			yield return GetAt( i );
		}
	}
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
		return GetEnumerator();
	}
	public int Size() {
		int tmp_ret_0 = Djinee.Array_SDK_Attribute_Size(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public SDK_Attribute GetAt(int index) {
		nint tmp_ret_1 = Djinee.Array_SDK_Attribute_GetAt_IndexT(instance, index);
		SDK_Attribute tmp_ret_0 = null;
		if( System.IntPtr.Zero != tmp_ret_1 ) {
			// If the factory reports the handle as found, the handle this call received is
			// released at once, and the caller gets the wrapper the factory returned.
			tmp_ret_0 = SDK_Attribute.Factory.Get( out System.Boolean found, tmp_ret_1 );
			if( found ) { Djinee.SDK_Attribute_Release( tmp_ret_1 ); }
		}
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public void Add(SDK_Attribute newItem) {
		// A null item goes to the native side as a zero handle instead of throwing. KeepAlive is
		// then needed only for a non-null item.
		nint tmp_csnewItem = ( newItem != null ? newItem.instance : System.IntPtr.Zero );
		Djinee.Array_SDK_Attribute_Add_SDK_Attribute(instance, tmp_csnewItem);
		System.GC.KeepAlive( this );
		if( newItem != null ) { System.GC.KeepAlive( newItem ); }
	}
	public void Clear() {
		Djinee.Array_SDK_Attribute_Clear(instance);
		System.GC.KeepAlive( this );
	}
	internal nint instance = System.IntPtr.Zero;
	internal Array_SDK_Attribute( nint native ) {
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~Array_SDK_Attribute() {
		if( System.IntPtr.Zero != instance ) {
			Djinee.Array_SDK_Attribute_Release( instance );
			instance = System.IntPtr.Zero;
		}
	}
	public static class Factory {
		public static Array_SDK_Attribute Get()
		{
			nint tmp_ret_1 = Djinee.Array_SDK_Attribute_DefaultCTR();
			Array_SDK_Attribute tmp_ret_0 = new Array_SDK_Attribute(tmp_ret_1);
			return tmp_ret_0;
		}
	}
	}
}
