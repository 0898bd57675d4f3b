/*
 * Static entry points that forward a file location or a formula string to native code: saving and
 * loading all data, shutting down all formula modules, and expanding a formula. Each call reads
 * the argument's handle, makes one native call, then keeps the argument alive until that call has
 * returned.
 */
using System;

namespace BradaTo.SDK
{
    public class LKFormulaHelper 
    {
        // Managed class methods

        public static bool TrySaveAllData( Location XMLFile )
        {	
	        IntPtr XMLFileIntPtr = XMLFile.instance;

            bool lret = Djinee.LKFormulaHelper_TrySaveAllData_Location( XMLFileIntPtr );
            GC.KeepAlive(XMLFile);
            return lret;
        }

        public static bool TryLoadAllData( Location XMLFile )
        {	
	        IntPtr XMLFileIntPtr = XMLFile.instance;

            bool lret = Djinee.LKFormulaHelper_TryLoadAllData_Location( XMLFileIntPtr );
            GC.KeepAlive(XMLFile);
            return lret;
        }

        public static void ShutdownAllFormulaModules()
        {
            Djinee.LKFormulaHelper_ShutdownAllFormulaModules( );
        }

        public static UString ExpandFormula( UString originalFormula )
        {	
	        IntPtr originalFormulaIntPtr = originalFormula.instance;

            IntPtr lret = Djinee.LKFormulaHelper_ExpandFormula_UString( originalFormulaIntPtr );
            // A zero handle from the native side becomes null. Any other handle is wrapped
            // directly in a new UString, with no factory and no release here.
            UString nret = ( ( lret != IntPtr.Zero ) ? new UString(lret) : null );
            GC.KeepAlive(originalFormula);
            return nret;
        }

    }
}
