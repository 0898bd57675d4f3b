using BradaTo;
using System;
using System.Collections.Generic;

namespace BradaTo.SDK
{
	public class Array_Transformer : IEnumerable<Transformer>
	{
		public IEnumerator<Transformer> GetEnumerator()
		{
			for (int i = 0, iEnd = Size(); i < iEnd; i++)
				yield return GetAt(i);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{ return GetEnumerator(); }

		/// <summary>
		/// Return the currert size.
		/// </summary>
		public int Size()
		{
			var __ret = Djinee.Array_Transformer_Size(instance);
			GC.KeepAlive(this);
			return __ret;
		}

		public Transformer GetAt(int index)
		{
			var __ret = Djinee.Array_Transformer_GetAt_IndexT(instance, index);
			bool found = false;
			var ____retb = IntPtr.Zero == __ret ? null : Transformer.Factory.Get(out found, __ret);
			if (found)
				Djinee.Transformer_Release(__ret);
			GC.KeepAlive(this);
			return ____retb;
		}

		public void Add(Transformer newItem)
		{
			var newItem_native = newItem != null ? newItem.instance : IntPtr.Zero;
			Djinee.Array_Transformer_Add_Transformer(instance, newItem_native);
			GC.KeepAlive(this);
			if(newItem != null)
				GC.KeepAlive(newItem);
		}

		public void Clear()
		{
			Djinee.Array_Transformer_Clear(instance);
			GC.KeepAlive(this);
		}


		//--- Fields ---
		internal IntPtr instance = IntPtr.Zero;
		//--- Constructors ---
		internal Array_Transformer(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		//--- Destructors ---
		~Array_Transformer()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.Array_Transformer_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		//--- Factory ---
	public static class Factory
	{
		public static BradaTo.SDK.Array_Transformer Get()
		{
			var __ret = Djinee.Array_Transformer_DefaultCTR();
			var ____ret = new BradaTo.SDK.Array_Transformer(__ret);
			return ____ret;
		}
	}
	}
} // namespace BradaTo.SDK
