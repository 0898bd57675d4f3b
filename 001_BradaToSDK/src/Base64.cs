using System;
namespace BradaTo.SDK
{
/// \class Base64 Base64.hpp
/// \nosubgrouping
///<summary>Convert an arbitrary byte block (or string data) to 64 printable characters and vice versa. Uses UTF8.<br/>This can be used to embed data as strings in arbitrary places such as JSON etc.</summary>
public class Base64
{
	public Base64() {}
	
	///<summary>Convert a UTF8 string to base 64</summary>
	public static bool TryEncode(out UString aimStr, UString str)
	{
		// The output string is created before the call and returned even when encoding fails.
		aimStr = UString.Factory.Get();
		IntPtr ptr = aimStr.instance;
		IntPtr ptr_1 = str.instance;
		// str must not be null. The output handle is passed by reference but not read back.
		bool vResult = Djinee.Base64_TryEncode_UString_UString(ref ptr, ptr_1);
		GC.KeepAlive(aimStr);
		GC.KeepAlive(str);
		return vResult;
	}
	
	///<summary>Convert a base 64 string to UTF8</summary>
	public static bool TryDecode(out UString aimStr, UString str)
	{
		// The output is allocated up front. Check the return value, because invalid Base64 input
		// leaves it unusable.
		aimStr = UString.Factory.Get();
		IntPtr ptr = aimStr.instance;
		IntPtr ptr_1 = str.instance;
		bool vResult = Djinee.Base64_TryDecode_UString_UString(ref ptr, ptr_1);
		GC.KeepAlive(aimStr);
		GC.KeepAlive(str);
		return vResult;
	}
}
}
