/*
 * Two static lookups return program type names from native code. Each is wrapped in the SDK
 * `String`, or null when native code returns a zero pointer.
 */
using System;
using BradaTo.SDK;

namespace BradaTo.SDK
{
public class KNP_ProgramTypes
{
    public static String GetLocalizerType()
    {
        var ret = Djinee.KNP_ProgramTypes_GetLocalizerType();
        String retStr = (IntPtr.Zero != ret) ? new String(ret) : null;
        return retStr;
    }

    public static String GetTranslatorType()
    {
        var ret = Djinee.KNP_ProgramTypes_GetTranslatorType();
        String retStr = (IntPtr.Zero != ret) ? new String(ret) : null;
        return retStr;
    }
}
}
