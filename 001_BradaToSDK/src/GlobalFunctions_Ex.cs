/*
 * Static wrappers over native registry functions that map assign names to paths, kept in a system
 * set and a user set, plus two string helpers. Each method reads the handles of its UString
 * arguments, makes one native call, and keeps those arguments alive until it returns. Object
 * results become null when the native side gives a zero pointer. Methods with out parameters
 * create fresh UString objects before the call and pass their handles by reference. To walk a set,
 * read its count and then call GetSystemAssignNameAt or GetUserAssignAt for each index below it;
 * indexes are not checked on the managed side.
 */
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class AssignRegistry
	{
		/// <summary>
		/// The resolved text comes back as a new UString, or as null when the native side returns a
		/// zero pointer. A null locationString throws before the call.
		/// </summary>
		static public UString ResolveAssignsInString(UString locationString)
		{
			System.IntPtr cs_locationString = locationString.instance;
			System.IntPtr native = BradaTo.SDK.Djinee.AssignRegistry_ResolveAssignsInString_UString(cs_locationString);
			UString cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.UString(native));
			System.GC.KeepAlive(locationString);
			return cs__result;
		}

		/// <summary>
		/// aimLocation is always a fresh UString on return, even when the result is false, so test
		/// the bool rather than aimLocation.
		/// </summary>
		static public bool TryApplyAssign(out UString aimLocation, UString locationString)
		{
			aimLocation = BradaTo.SDK.UString.Factory.Get();
			System.IntPtr cs_aimLocation = aimLocation.instance;
			System.IntPtr cs_locationString = locationString.instance;
			bool cs__result = BradaTo.SDK.Djinee.AssignRegistry_TryApplyAssign_UString_UString(ref cs_aimLocation, cs_locationString);
			System.GC.KeepAlive(aimLocation);
			System.GC.KeepAlive(locationString);
			return cs__result;
		}

		/// <summary>
		/// Only name is passed; it is kept alive until the native lookup returns.
		/// </summary>
		static public bool HasSystemAssign(UString name)
		{
			System.IntPtr cs_name = name.instance;
			bool cs__result = BradaTo.SDK.Djinee.AssignRegistry_HasSystemAssign_UString(cs_name);
			System.GC.KeepAlive(name);
			return cs__result;
		}

		/// <summary>
		/// No wrapper argument is passed, so no KeepAlive is needed.
		/// </summary>
		static public int GetNumSystemAssings()
		{
			int cs__result = BradaTo.SDK.Djinee.AssignRegistry_GetNumSystemAssings();
			return cs__result;
		}

		/// <summary>
		/// Both outputs are created before the call. The index goes to the native side without a
		/// range check here, so bound it with GetNumSystemAssings.
		/// </summary>
		static public void GetSystemAssignNameAt(out UString aimName, out UString aimPath, int index)
		{
			aimName = BradaTo.SDK.UString.Factory.Get();
			System.IntPtr cs_aimName = aimName.instance;
			aimPath = BradaTo.SDK.UString.Factory.Get();
			System.IntPtr cs_aimPath = aimPath.instance;
			BradaTo.SDK.Djinee.AssignRegistry_GetSystemAssignNameAt_UString_UString_IndexT(ref cs_aimName, ref cs_aimPath, index);
			System.GC.KeepAlive(aimName);
			System.GC.KeepAlive(aimPath);
		}

		/// <summary>
		/// Both name and path are kept alive until the native call returns; a null for either
		/// throws before it.
		/// </summary>
		static public void SetSystemAssign(UString name, UString path)
		{
			System.IntPtr cs_name = name.instance;
			System.IntPtr cs_path = path.instance;
			BradaTo.SDK.Djinee.AssignRegistry_SetSystemAssign_UString_UString(cs_name, cs_path);
			System.GC.KeepAlive(name);
			System.GC.KeepAlive(path);
		}

		static public void RemoveSystemAssign(UString name)
		{
			System.IntPtr cs_name = name.instance;
			BradaTo.SDK.Djinee.AssignRegistry_RemoveSystemAssign_UString(cs_name);
			System.GC.KeepAlive(name);
		}

		/// <summary>
		/// Count for the user set, used to bound GetUserAssignAt.
		/// </summary>
		static public int GetNumUserAssigns()
		{
			int cs__result = BradaTo.SDK.Djinee.AssignRegistry_GetNumUserAssigns();
			return cs__result;
		}

		/// <summary>
		/// Same out-parameter handling as GetSystemAssignNameAt, for the user set.
		/// </summary>
		static public void GetUserAssignAt(out UString aimName, out UString aimPath, int index)
		{
			aimName = BradaTo.SDK.UString.Factory.Get();
			System.IntPtr cs_aimName = aimName.instance;
			aimPath = BradaTo.SDK.UString.Factory.Get();
			System.IntPtr cs_aimPath = aimPath.instance;
			BradaTo.SDK.Djinee.AssignRegistry_GetUserAssignAt_UString_UString_IndexT(ref cs_aimName, ref cs_aimPath, index);
			System.GC.KeepAlive(aimName);
			System.GC.KeepAlive(aimPath);
		}

		static public void SetUserAssign(UString name, UString path)
		{
			System.IntPtr cs_name = name.instance;
			System.IntPtr cs_path = path.instance;
			BradaTo.SDK.Djinee.AssignRegistry_SetUserAssign_UString_UString(cs_name, cs_path);
			System.GC.KeepAlive(name);
			System.GC.KeepAlive(path);
		}

		static public void RemoveUserAssign(UString name)
		{
			System.IntPtr cs_name = name.instance;
			BradaTo.SDK.Djinee.AssignRegistry_RemoveUserAssign_UString(cs_name);
			System.GC.KeepAlive(name);
		}

		/// <summary>
		/// Takes no arguments, so there is nothing to keep alive.
		/// </summary>
		static public void ClearUserAssigns()
		{
			BradaTo.SDK.Djinee.AssignRegistry_ClearUserAssigns();
		}
	}
	public partial class StringUtil
	{
		/// <summary>
		/// Inside this namespace, String resolves to BradaTo.SDK.String, not System.String, even
		/// with using System. The result is a native-backed wrapper, or null on a zero pointer.
		/// </summary>
		static public String GetANSIFromUNI(UString str)
		{
			System.IntPtr cs_str = str.instance;
			System.IntPtr native = BradaTo.SDK.Djinee.StringUtil_GetANSIFromUNI_UString(cs_str);
			String cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.String(native));
			System.GC.KeepAlive(str);
			return cs__result;
		}

		/// <summary>
		/// Both strings are kept alive until the native check returns; a null argument throws
		/// before it.
		/// </summary>
		static public bool EndsWith(UString astring, UString match)
		{
			System.IntPtr cs_astring = astring.instance;
			System.IntPtr cs_match = match.instance;
			bool cs__result = BradaTo.SDK.Djinee.StringUtil_EndsWith_UString_UString(cs_astring, cs_match);
			System.GC.KeepAlive(astring);
			System.GC.KeepAlive(match);
			return cs__result;
		}
	}
}
