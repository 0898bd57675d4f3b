/*
 * Wraps a native catalogue module reached through the static TryGet, then forwards catalogue
 * loading, formula import and export, and lookups by number, version, guid or connection to Djinee
 * functions on the instance pointer. Object results for LKBase, LKConnection and LKEval go through
 * their factories, with the surplus native reference released when found is true. Array and string
 * results are wrapped directly with new, so each call yields a fresh wrapper. Every argument and
 * this are kept alive until the native call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
    public partial class LKLeistungskatalogModule
    {
        /// <summary>
        /// Static, so there is no this to keep alive; a zero pointer from the native lookup is
        /// returned as null instead of a wrapper.
        /// </summary>
        public static LKLeistungskatalogModule TryGet() { System.IntPtr nativeRet = Djinee.LKLeistungskatalogModule_TryGet(); LKLeistungskatalogModule managedRet; if (System.IntPtr.Zero == nativeRet) { managedRet = null; } else { bool found; managedRet = LKLeistungskatalogModule.Factory.Get(out found, nativeRet); if (found) Djinee.LKLeistungskatalogModule_Release(nativeRet); } return managedRet; }
        public void Clear() { Djinee.LKLeistungskatalogModule_Clear(instance); GC.KeepAlive(this); }
        /// <summary>
        /// lbxmlFile is dereferenced before the native call, so a null Location throws
        /// NullReferenceException; the Stream overload below instead sends null as a zero pointer.
        /// </summary>
        public bool TryAddLKToProject(Location lbxmlFile) { System.IntPtr nativeParam_1 = lbxmlFile.instance; bool nativeRet = Djinee.LKLeistungskatalogModule_TryAddLKToProject_Location(instance, nativeParam_1); GC.KeepAlive(this); GC.KeepAlive(lbxmlFile); return nativeRet; }
        public bool TryAddLKToProject(Stream lbxmlStream)
        {
            System.IntPtr nativeParam_1 = lbxmlStream != null ? lbxmlStream.instance : System.IntPtr.Zero;
            bool nativeRet = Djinee.LKLeistungskatalogModule_TryAddLKToProject_Stream(instance, nativeParam_1);
            GC.KeepAlive(this);
            if (lbxmlStream != null) GC.KeepAlive(lbxmlStream);
            return nativeRet;
        }

        /// <summary>
        /// Both formula methods report success only through the returned bool; this wrapper throws
        /// nothing itself for a false result.
        /// </summary>
        public bool TryImportFormulas(Location formulaXMLFile) { System.IntPtr nativeParam_1 = formulaXMLFile.instance; bool nativeRet = Djinee.LKLeistungskatalogModule_TryImportFormulas_Location(instance, nativeParam_1); GC.KeepAlive(this); GC.KeepAlive(formulaXMLFile); return nativeRet; }
        public bool TryExportFormulas(Location formulaXMLFile) { System.IntPtr nativeParam_1 = formulaXMLFile.instance; bool nativeRet = Djinee.LKLeistungskatalogModule_TryExportFormulas_Location(instance, nativeParam_1); GC.KeepAlive(this); GC.KeepAlive(formulaXMLFile); return nativeRet; }
        /// <summary>
        /// A zero pointer becomes null, so callers must check for null before using the array.
        /// </summary>
        public Array_Int32 GetAllLKNumbers() { System.IntPtr nativeRet = Djinee.LKLeistungskatalogModule_GetAllLKNumbers(instance); Array_Int32 managedRet = System.IntPtr.Zero != nativeRet ? new Array_Int32 ( nativeRet ) : null; GC.KeepAlive(this); return managedRet; }
        /// <summary>
        /// lkNumber is passed as a plain int, with no range check on this side.
        /// </summary>
        public UString GetFirstTitle(int lkNumber) { System.IntPtr nativeRet = Djinee.LKLeistungskatalogModule_GetFirstTitle_Int32(instance, lkNumber); UString managedRet = System.IntPtr.Zero != nativeRet ? new UString ( nativeRet ) : null; GC.KeepAlive(this); return managedRet; }
        public Array_UString GetAllLKVersions(int lkNumber) { System.IntPtr nativeRet = Djinee.LKLeistungskatalogModule_GetAllLKVersions_Int32(instance, lkNumber); Array_UString managedRet = System.IntPtr.Zero != nativeRet ? new Array_UString ( nativeRet ) : null; GC.KeepAlive(this); return managedRet; }
        /// <summary>
        /// lkVersion must not be null, since its instance field is read before the native call.
        /// </summary>
        public bool HasLKVersion(int lkNumber, UString lkVersion) { System.IntPtr nativeParam_2 = lkVersion.instance; bool nativeRet = Djinee.LKLeistungskatalogModule_HasLKVersion_Int32_UString(instance, lkNumber, nativeParam_2); GC.KeepAlive(this); GC.KeepAlive(lkVersion); return nativeRet; }
        /// <summary>
        /// Both TryGetLK overloads return null when the native lookup yields a zero pointer;
        /// otherwise the wrapper comes from LKBase.Factory, and a found wrapper's extra reference
        /// is released with LKBase_Release.
        /// </summary>
        public LKBase TryGetLK(int lkNumber, UString lkVersion) { System.IntPtr nativeParam_2 = lkVersion.instance; System.IntPtr nativeRet = Djinee.LKLeistungskatalogModule_TryGetLK_Int32_UString(instance, lkNumber, nativeParam_2); LKBase managedRet; if (System.IntPtr.Zero == nativeRet) { managedRet = null; } else { bool found; managedRet = LKBase.Factory.Get(out found, nativeRet); if (found) Djinee.LKBase_Release(nativeRet); } GC.KeepAlive(this); GC.KeepAlive(lkVersion); return managedRet; }
        public LKBase TryGetLK(Guid guid) { System.IntPtr nativeParam_1 = guid.instance; System.IntPtr nativeRet = Djinee.LKLeistungskatalogModule_TryGetLK_Guid(instance, nativeParam_1); LKBase managedRet; if (System.IntPtr.Zero == nativeRet) { managedRet = null; } else { bool found; managedRet = LKBase.Factory.Get(out found, nativeRet); if (found) Djinee.LKBase_Release(nativeRet); } GC.KeepAlive(this); GC.KeepAlive(guid); return managedRet; }
        public Array_LKBase GetAllLK() { System.IntPtr nativeRet = Djinee.LKLeistungskatalogModule_GetAllLK(instance); Array_LKBase managedRet = System.IntPtr.Zero != nativeRet ? new Array_LKBase ( nativeRet ) : null; GC.KeepAlive(this); return managedRet; }
        public bool TryGenerateXMLfromLB(Location lbFile) { System.IntPtr nativeParam_1 = lbFile.instance; bool nativeRet = Djinee.LKLeistungskatalogModule_TryGenerateXMLfromLB_Location(instance, nativeParam_1); GC.KeepAlive(this); GC.KeepAlive(lbFile); return nativeRet; }
        /// <summary>
        /// Here lkNumber is a UString rather than an int, and it is dereferenced, so null throws.
        /// </summary>
        public LKConnection TryGetConnection(UString lkNumber) { System.IntPtr nativeParam_1 = lkNumber.instance; System.IntPtr nativeRet = Djinee.LKLeistungskatalogModule_TryGetConnection_UString(instance, nativeParam_1); LKConnection managedRet; if (System.IntPtr.Zero == nativeRet) { managedRet = null; } else { bool found; managedRet = LKConnection.Factory.Get(out found, nativeRet); if (found) Djinee.LKConnection_Release(nativeRet); } GC.KeepAlive(this); GC.KeepAlive(lkNumber); return managedRet; }
        /// <summary>
        /// The connection type enum is cast to int for the native call, so any enum value, named or
        /// not, is passed through unchecked.
        /// </summary>
        public LKConnection TryGetConnection(UString lkNumber, LKConnectionType connectionType) { System.IntPtr nativeParam_1 = lkNumber.instance; int nativeParam_2 = (int)connectionType; System.IntPtr nativeRet = Djinee.LKLeistungskatalogModule_TryGetConnection_UString_LKConnectionType(instance, nativeParam_1, nativeParam_2); LKConnection managedRet; if (System.IntPtr.Zero == nativeRet) { managedRet = null; } else { bool found; managedRet = LKConnection.Factory.Get(out found, nativeRet); if (found) Djinee.LKConnection_Release(nativeRet); } GC.KeepAlive(this); GC.KeepAlive(lkNumber); return managedRet; }
        /// <summary>
        /// A zero pointer from the native get-or-create call is mapped to null; guid must not be
        /// null, since its instance is read first.
        /// </summary>
        public LKEval TryGetOrCreateFormula(Guid guid) { System.IntPtr nativeParam_1 = guid.instance; System.IntPtr nativeRet = Djinee.LKLeistungskatalogModule_TryGetOrCreateFormula_Guid(instance, nativeParam_1); LKEval managedRet; if (System.IntPtr.Zero == nativeRet) { managedRet = null; } else { bool found; managedRet = LKEval.Factory.Get(out found, nativeRet); if (found) Djinee.LKEval_Release(nativeRet); } GC.KeepAlive(this); GC.KeepAlive(guid); return managedRet; }
        /// <summary>
        /// The script text is wrapped directly as a new UString, so repeated calls give separate
        /// wrappers.
        /// </summary>
        public UString TryGetScript(Guid guid) { System.IntPtr nativeParam_1 = guid.instance; System.IntPtr nativeRet = Djinee.LKLeistungskatalogModule_TryGetScript_Guid(instance, nativeParam_1); UString managedRet = System.IntPtr.Zero != nativeRet ? new UString ( nativeRet ) : null; GC.KeepAlive(this); GC.KeepAlive(guid); return managedRet; }
    }
}
