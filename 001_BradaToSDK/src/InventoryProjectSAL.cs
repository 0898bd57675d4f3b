/*
 * Static helpers that save an InventoryProject to a Location and load one back through native
 * code. Saving returns the native success flag; loading returns null when native code gives a zero
 * handle.
 */
namespace BradaTo.SDK {
    using System;
    using System.Runtime.CompilerServices;
    
    
    public class InventoryProjectSAL
    {
        
        public static bool TrySaveAsFile(Location file, InventoryProject inst)
        {
            IntPtr dieFile = file.instance;
            // A null inst is sent as a zero handle, but file must not be null.
            IntPtr dieinst = (inst == null) ? IntPtr.Zero : inst.instance;
            bool ret = Djinee.InventoryProjectSAL_TrySaveAsFile_Location_InventoryProject(dieFile, dieinst);
            GC.KeepAlive(file);
            if ((inst != null))
            {
                GC.KeepAlive(inst);
            }
            return ret;
        }
        
        public static InventoryProject TryLoadFromFile(Location file)
        {
            IntPtr dieFile = file.instance;
            IntPtr ret = Djinee.InventoryProjectSAL_TryLoadFromFile_Location(dieFile);
            
            InventoryProject ret_2;
            if ((IntPtr.Zero != ret))
            {
                bool found = false;
                
                // The loaded project is wrapped through InventoryProject.Factory; when found, the
                // extra handle is released and the existing wrapper returned.
                ret_2 = InventoryProject.Factory.Get(out found, ret);
                
                if ((found == true))
                {
                    Djinee.InventoryProject_Release(ret);
                }
            } else
            {
                ret_2 = null;
            }
            GC.KeepAlive(file);
            return ret_2;
        }
    }
}
