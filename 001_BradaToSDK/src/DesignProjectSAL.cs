/*
 * Saves a design project to a file and loads one back through two static native calls; the class
 * keeps no state of its own.
 */
using System;

#pragma warning disable CS0105 // The using directive for '*' appeared previously in this namespace
using BradaTo.SDK;


namespace BradaTo.SDK {
public class DesignProjectSAL {

    public static bool TrySaveAsFile(Location file, DesignProject inst) {
        IntPtr native_file = file.instance;
        // A null project is passed as a zero handle, while the file is read without a null check;
        // the native bool is returned unchanged.
        IntPtr native_inst = inst?.instance ?? IntPtr.Zero;
        bool result = Djinee.DesignProjectSAL_TrySaveAsFile_Location_DesignProject(native_file, native_inst);
        GC.KeepAlive(file);
        if (null != inst) GC.KeepAlive(inst);
        return result;
    }

    public static DesignProject TryLoadFromFile(Location file) {
        IntPtr native_file = file.instance;
        IntPtr native_result = Djinee.DesignProjectSAL_TryLoadFromFile_Location(native_file);
        DesignProject result;
        // A zero handle gives null; otherwise the project wrapper comes from
        // DesignProject.Factory.
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = DesignProject.Factory.Get(out found, native_result);
            if (found) {
                Djinee.DesignProject_Release(native_result);
            }
        }
        GC.KeepAlive(file);
        return result;
    }
} // public class DesignProjectSAL
} // namespace BradaTo.SDK
#pragma warning restore CS0105
