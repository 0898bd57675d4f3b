/*
 * Forwards an integer token or a String token name to native T functions, together with zero to
 * five UString arguments or an Array_UString. Each returned handle is wrapped in a new UString,
 * and a zero handle gives null. Concatenate does the same for a leading UString followed by one to
 * five more. Every overload reads all argument handles, calls native once, wraps the result, and
 * then keeps each argument alive with GC.KeepAlive so no finalizer can release a handle during the
 * call. String here is a type with an instance handle, not System.String.
 */
using System;

namespace BradaTo.SDK
{
#pragma warning disable CA1707 // Do not use _ in identifier-name
    public class T
    {
        static public UString Get(Int32 token)
        {
            // There is nothing to keep alive: the only input is an Int32 passed by value.
            System.IntPtr ret = Djinee.T_Get_Int32(token);
            // A zero handle becomes null, so every overload in this class can return null and
            // callers must check.
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
            return aimUString;
        }

        static public UString Get(Int32 token, UString arg1)
        {
            // A null arg1 throws NullReferenceException when its instance is read, before native
            // code is called.
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr ret = Djinee.T_Get_Int32_UString(token, arg1_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			// arg1 stays reachable up to here, so its handle cannot be released while the native
			// call runs.
			System.GC.KeepAlive(arg1);

            return aimUString;
        }

        static public UString Get(Int32 token, UString arg1, UString arg2)
        {
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            // Arguments go in position order, arg1 first, and both wrappers are kept alive until
            // the result has been wrapped.
            System.IntPtr ret = Djinee.T_Get_Int32_UString_UString(token, arg1_instance, arg2_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);

            return aimUString;
        }

        static public UString Get(Int32 token, UString arg1, UString arg2, UString arg3)
        {
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            System.IntPtr arg3_instance = arg3.instance;
            // No overload checks its arguments for null; each one dereferences every UString
            // before the native call.
            System.IntPtr ret = Djinee.T_Get_Int32_UString_UString_UString(token, arg1_instance, arg2_instance, arg3_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);
			System.GC.KeepAlive(arg3);

            return aimUString;
        }

        static public UString Get(Int32 token, UString arg1, UString arg2, UString arg3, UString arg4)
        {
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            System.IntPtr arg3_instance = arg3.instance;
            System.IntPtr arg4_instance = arg4.instance;
            // Four separate arguments; GetByArgsArray accepts the arguments as one Array_UString
            // instead of separate parameters.
            System.IntPtr ret = Djinee.T_Get_Int32_UString_UString_UString_UString(token, arg1_instance, arg2_instance, arg3_instance, arg4_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);
			System.GC.KeepAlive(arg3);
			System.GC.KeepAlive(arg4);

            return aimUString;
        }

        static public UString Get(Int32 token, UString arg1, UString arg2, UString arg3, UString arg4, UString arg5)
        {
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            System.IntPtr arg3_instance = arg3.instance;
            System.IntPtr arg4_instance = arg4.instance;
            System.IntPtr arg5_instance = arg5.instance;
            // Five is the largest fixed argument count, and the handles are passed in position
            // order.
            System.IntPtr ret = Djinee.T_Get_Int32_UString_UString_UString_UString_UString(token, arg1_instance, arg2_instance, arg3_instance, arg4_instance, arg5_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);
			System.GC.KeepAlive(arg3);
			System.GC.KeepAlive(arg4);
			System.GC.KeepAlive(arg5);

            return aimUString;
        }

        static public UString GetByArgsArray(Int32 token, Array_UString args)
        {
            // The Array_UString wrapper is the only handle passed, so it is the only one kept
            // alive here.
            System.IntPtr args_instance = args.instance;
            System.IntPtr ret = Djinee.T_GetByArgsArray_Int32_Array_UString(token, args_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(args);

            return aimUString;
        }

        static public UString Get(String tokenName)
        {
            // tokenName is a wrapper, so its instance handle is passed, and a null name throws
            // before the native call.
            System.IntPtr tokenName_instance = tokenName.instance;
            System.IntPtr ret = Djinee.T_Get_String(tokenName_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			// Kept alive until after the returned handle has been wrapped.
			System.GC.KeepAlive(tokenName);

            return aimUString;
        }

        static public UString Get(String tokenName, UString arg1)
        {
            System.IntPtr tokenName_instance = tokenName.instance;
            System.IntPtr arg1_instance = arg1.instance;
            // Same as the one-argument integer overload, but keyed by the name's handle.
            System.IntPtr ret = Djinee.T_Get_String_UString(tokenName_instance, arg1_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(tokenName);
			System.GC.KeepAlive(arg1);

            return aimUString;
        }

        static public UString Get(String tokenName, UString arg1, UString arg2)
        {
            System.IntPtr tokenName_instance = tokenName.instance;
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            // The name and both arguments are read before the call and kept alive after it.
            System.IntPtr ret = Djinee.T_Get_String_UString_UString(tokenName_instance, arg1_instance, arg2_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(tokenName);
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);

            return aimUString;
        }

        static public UString Get(String tokenName, UString arg1, UString arg2, UString arg3)
        {
            System.IntPtr tokenName_instance = tokenName.instance;
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            System.IntPtr arg3_instance = arg3.instance;
            // Three arguments after the name; null for any of them throws at the handle read.
            System.IntPtr ret = Djinee.T_Get_String_UString_UString_UString(tokenName_instance, arg1_instance, arg2_instance, arg3_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(tokenName);
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);
			System.GC.KeepAlive(arg3);

            return aimUString;
        }

        static public UString Get(String tokenName, UString arg1, UString arg2, UString arg3, UString arg4)
        {
            System.IntPtr tokenName_instance = tokenName.instance;
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            System.IntPtr arg3_instance = arg3.instance;
            System.IntPtr arg4_instance = arg4.instance;
            // Four arguments after the name; each of the five wrappers is kept alive past the
            // native call.
            System.IntPtr ret = Djinee.T_Get_String_UString_UString_UString_UString(tokenName_instance, arg1_instance, arg2_instance, arg3_instance, arg4_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(tokenName);
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);
			System.GC.KeepAlive(arg3);
			System.GC.KeepAlive(arg4);

            return aimUString;
        }

        static public UString Get(String tokenName, UString arg1, UString arg2, UString arg3, UString arg4, UString arg5)
        {
            System.IntPtr tokenName_instance = tokenName.instance;
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            System.IntPtr arg3_instance = arg3.instance;
            System.IntPtr arg4_instance = arg4.instance;
            System.IntPtr arg5_instance = arg5.instance;
            // Five arguments after the name, the largest named form; all six handles go to native
            // in parameter order.
            System.IntPtr ret = Djinee.T_Get_String_UString_UString_UString_UString_UString(tokenName_instance, arg1_instance, arg2_instance, arg3_instance, arg4_instance, arg5_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(tokenName);
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);
			System.GC.KeepAlive(arg3);
			System.GC.KeepAlive(arg4);
			System.GC.KeepAlive(arg5);

            return aimUString;
        }

        static public UString GetByArgsArray(String tokenName, Array_UString args)
        {
            System.IntPtr tokenName_instance = tokenName.instance;
            System.IntPtr args_instance = args.instance;
            // The name and array handles are both kept alive past the native call.
            System.IntPtr ret = Djinee.T_GetByArgsArray_String_Array_UString(tokenName_instance, args_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(tokenName);
			System.GC.KeepAlive(args);

            return aimUString;
        }

        static public UString Concatenate(UString str, UString arg1)
        {
            System.IntPtr str_instance = str.instance;
            System.IntPtr arg1_instance = arg1.instance;
            // str comes first and arg1 after it in the native argument list; a zero result becomes
            // null, as in Get.
            System.IntPtr ret = Djinee.T_Concatenate_UString_UString(str_instance, arg1_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(str);
			System.GC.KeepAlive(arg1);

            return aimUString;
        }

        static public UString Concatenate(UString str, UString arg1, UString arg2)
        {
            System.IntPtr str_instance = str.instance;
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            // Two trailing strings; str and both arguments stay alive until the result has been
            // wrapped.
            System.IntPtr ret = Djinee.T_Concatenate_UString_UString_UString(str_instance, arg1_instance, arg2_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(str);
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);

            return aimUString;
        }

        static public UString Concatenate(UString str, UString arg1, UString arg2, UString arg3)
        {
            System.IntPtr str_instance = str.instance;
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            System.IntPtr arg3_instance = arg3.instance;
            // Three trailing strings, passed in position order after str.
            System.IntPtr ret = Djinee.T_Concatenate_UString_UString_UString_UString(str_instance, arg1_instance, arg2_instance, arg3_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(str);
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);
			System.GC.KeepAlive(arg3);

            return aimUString;
        }

        static public UString Concatenate(UString str, UString arg1, UString arg2, UString arg3, UString arg4)
        {
            System.IntPtr str_instance = str.instance;
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            System.IntPtr arg3_instance = arg3.instance;
            System.IntPtr arg4_instance = arg4.instance;
            // Four trailing strings; a null in any position throws before native code runs.
            System.IntPtr ret = Djinee.T_Concatenate_UString_UString_UString_UString_UString(str_instance, arg1_instance, arg2_instance, arg3_instance, arg4_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(str);
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);
			System.GC.KeepAlive(arg3);
			System.GC.KeepAlive(arg4);

            return aimUString;
        }

        static public UString Concatenate(UString str, UString arg1, UString arg2, UString arg3, UString arg4, UString arg5)
        {
            System.IntPtr str_instance = str.instance;
            System.IntPtr arg1_instance = arg1.instance;
            System.IntPtr arg2_instance = arg2.instance;
            System.IntPtr arg3_instance = arg3.instance;
            System.IntPtr arg4_instance = arg4.instance;
            System.IntPtr arg5_instance = arg5.instance;
            // Five trailing strings, the largest Concatenate form; all six wrappers are kept alive
            // after the call.
            System.IntPtr ret = Djinee.T_Concatenate_UString_UString_UString_UString_UString_UString(str_instance, arg1_instance, arg2_instance, arg3_instance, arg4_instance, arg5_instance);
            UString aimUString = System.IntPtr.Zero != ret ? new UString(ret) : null;
			System.GC.KeepAlive(str);
			System.GC.KeepAlive(arg1);
			System.GC.KeepAlive(arg2);
			System.GC.KeepAlive(arg3);
			System.GC.KeepAlive(arg4);
			System.GC.KeepAlive(arg5);

            return aimUString;
        }
    }
#pragma warning restore CA1707 // Do not use _ in identifier-name
}
