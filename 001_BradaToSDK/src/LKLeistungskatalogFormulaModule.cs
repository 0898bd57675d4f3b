/*
 * Managed wrapper around a native formula module handle, obtained with the static TryGet. It
 * imports formulas from an XML file together with a list of locations, looks up or creates LKEval
 * formulas by guid, returns script and QTO strings, checks formulas for validity, and evaluates a
 * formula against BIM objects. Each method forwards this handle and the handles of its arguments
 * to one native call, and keeps every wrapper alive until that call returns. Strings and arrays
 * come back as fresh wrappers. LKEval results go through LKEval's factory, which releases the
 * extra reference when it reports found.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BradaTo.SDK
{
    public class LKLeistungskatalogFormulaModule 
    {
        // Managed class methods

        public static LKLeistungskatalogFormulaModule TryGet( )
        {
            // A zero handle means no module came back, and the method returns null.
            IntPtr lret = Djinee.LKLeistungskatalogFormulaModule_TryGet( );
            
            LKLeistungskatalogFormulaModule nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = LKLeistungskatalogFormulaModule.Factory.Get( out found, lret );
                if ( found )
                {
                    // On found, the reference returned by TryGet is released here. Otherwise
                    // the wrapper owns it.
                    Djinee.LKLeistungskatalogFormulaModule_Release( lret );
                }                
            }
            
            return nret;
        }

        public void Clear()
        {
            Djinee.LKLeistungskatalogFormulaModule_Clear( this.instance );
            GC.KeepAlive(this);
        }

        /// <summary>
        /// ClearAll calls a separate native entry from Clear. What each one removes is decided on
        /// the native side.
        /// </summary>
        public void ClearAll()
        {
            Djinee.LKLeistungskatalogFormulaModule_ClearAll( this.instance );
            GC.KeepAlive(this);
        }

        public bool TryImportI2Formulas( Location formulaXMLFile,
                                        Array_Location lkAssignments )
        {	
	        // formulaXMLFile and lkAssignments are both dereferenced here, so neither may be null.
	        // The whole Array_Location handle is passed as one argument.
	        IntPtr formulaXMLFileIntPtr = formulaXMLFile.instance;
	        IntPtr lkAssignmentsIntPtr = lkAssignments.instance;

            bool lret = Djinee.LKLeistungskatalogFormulaModule_TryImportI2Formulas_Location_Array_Location( this.instance,
                                                                                                           formulaXMLFileIntPtr,
                                                                                                           lkAssignmentsIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(formulaXMLFile);
            GC.KeepAlive(lkAssignments);
            return lret;
        }

        public LKEval TryGetOrCreateFormula( BradaTo.SDK.Guid lkPositionGuid )
        {	
	        IntPtr lkPositionGuidIntPtr = lkPositionGuid.instance;

            // A zero handle back gives null. Otherwise the LKEval is obtained through its factory.
            IntPtr lret = Djinee.LKLeistungskatalogFormulaModule_TryGetOrCreateFormula_Guid( this.instance,
                                                                                            lkPositionGuidIntPtr );
            
            LKEval nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = LKEval.Factory.Get( out found, lret );
                if ( found )
                {
                    // The extra reference is released on the found path, as with the other
                    // factory lookups.
                    Djinee.LKEval_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            GC.KeepAlive(lkPositionGuid);
            return nret;
        }

        public UString TryGetScript( BradaTo.SDK.Guid guid )
        {	
	        IntPtr guidIntPtr = guid.instance;

            // The four script and QTO getters share one shape: a zero handle gives null, and any
            // other handle is wrapped directly in a new UString, with no factory and no release
            // here.
            IntPtr lret = Djinee.LKLeistungskatalogFormulaModule_TryGetScript_Guid( this.instance,
                                                                                   guidIntPtr );
            UString nret = ( ( lret != IntPtr.Zero ) ? new UString(lret) : null );
            GC.KeepAlive(this);
            GC.KeepAlive(guid);
            return nret;
        }

        public UString TryGetScriptWithHierarchy( BradaTo.SDK.Guid guid )
        {	
	        IntPtr guidIntPtr = guid.instance;

            IntPtr lret = Djinee.LKLeistungskatalogFormulaModule_TryGetScriptWithHierarchy_Guid( this.instance,
                                                                                                guidIntPtr );
            UString nret = ( ( lret != IntPtr.Zero ) ? new UString(lret) : null );
            GC.KeepAlive(this);
            GC.KeepAlive(guid);
            return nret;
        }

        public UString TryGetQTO( BradaTo.SDK.Guid guid )
        {	
	        IntPtr guidIntPtr = guid.instance;

            IntPtr lret = Djinee.LKLeistungskatalogFormulaModule_TryGetQTO_Guid( this.instance,
                                                                                guidIntPtr );
            UString nret = ( ( lret != IntPtr.Zero ) ? new UString(lret) : null );
            GC.KeepAlive(this);
            GC.KeepAlive(guid);
            return nret;
        }

        public UString TryGetQTOWithHierarchy( BradaTo.SDK.Guid guid )
        {	
	        IntPtr guidIntPtr = guid.instance;

            IntPtr lret = Djinee.LKLeistungskatalogFormulaModule_TryGetQTOWithHierarchy_Guid( this.instance,
                                                                                             guidIntPtr );
            UString nret = ( ( lret != IntPtr.Zero ) ? new UString(lret) : null );
            GC.KeepAlive(this);
            GC.KeepAlive(guid);
            return nret;
        }

        public LKEval TryGetFormula( BradaTo.SDK.Guid itemGuid )
        {	
	        IntPtr itemGuidIntPtr = itemGuid.instance;

            // This follows the same factory path as TryGetOrCreateFormula, through a different
            // native entry. A zero handle gives null.
            IntPtr lret = Djinee.LKLeistungskatalogFormulaModule_TryGetFormula_Guid( this.instance,
                                                                                    itemGuidIntPtr );
            
            LKEval nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = LKEval.Factory.Get( out found, lret );
                if ( found )
                {
                    Djinee.LKEval_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            GC.KeepAlive(itemGuid);
            return nret;
        }

        public void DeleteElementFromFormulas( BradaTo.SDK.Guid foID )
        {	
	        IntPtr foIDIntPtr = foID.instance;

            // Nothing is returned, so the caller cannot tell from here whether foID matched
            // anything.
            Djinee.LKLeistungskatalogFormulaModule_DeleteElementFromFormulas_Guid( this.instance,
                                                                                  foIDIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(foID);
        }

        public Array_LKEval GetAllFormulas()
        {
            IntPtr lret = Djinee.LKLeistungskatalogFormulaModule_GetAllFormulas( this.instance );
            // The array wrapper is built directly from the handle, and zero gives null.
            Array_LKEval nret = ( ( lret != IntPtr.Zero ) ? new Array_LKEval(lret) : null );
            GC.KeepAlive(this);
            return nret;
        }

        public bool IsValid( LKEval eval )
        {	
	        // A null eval is passed as IntPtr.Zero instead of throwing. The string overload below
	        // dereferences formulaString, so it throws on null.
	        IntPtr evalIntPtr = ( eval != null ) ? eval.instance : IntPtr.Zero;

            bool lret = Djinee.LKLeistungskatalogFormulaModule_IsValid_LKEval( this.instance,
                                                                              evalIntPtr );
            GC.KeepAlive(this);
            if ( eval != null )
                GC.KeepAlive(eval);
            return lret;
        }

        public bool IsValid( UString formulaString )
        {	
	        IntPtr formulaStringIntPtr = formulaString.instance;

            bool lret = Djinee.LKLeistungskatalogFormulaModule_IsValid_UString( this.instance,
                                                                               formulaStringIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(formulaString);
            return lret;
        }

        public bool IsQTOValid( LKEval eval )
        {	
	        // Null handling is the same as in IsValid: a null eval becomes IntPtr.Zero, while the
	        // string overload requires a non-null formulaString.
	        IntPtr evalIntPtr = ( eval != null ) ? eval.instance : IntPtr.Zero;

            bool lret = Djinee.LKLeistungskatalogFormulaModule_IsQTOValid_LKEval( this.instance,
                                                                                 evalIntPtr );
            GC.KeepAlive(this);
            if ( eval != null )
                GC.KeepAlive(eval);
            return lret;
        }

        public bool IsQTOValid( UString formulaString )
        {	
	        IntPtr formulaStringIntPtr = formulaString.instance;

            bool lret = Djinee.LKLeistungskatalogFormulaModule_IsQTOValid_UString( this.instance,
                                                                                  formulaStringIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(formulaString);
            return lret;
        }

        public double TryGetValue( LKEval eval,
                                  Array_BIMObject bimObjects )
        {	
	        // eval may be null and is then sent as IntPtr.Zero, but bimObjects is dereferenced and
	        // must not be null. The double comes straight from the native call, and no failure
	        // value is checked here.
	        IntPtr evalIntPtr = ( eval != null ) ? eval.instance : IntPtr.Zero;
	        IntPtr bimObjectsIntPtr = bimObjects.instance;

            double lret = Djinee.LKLeistungskatalogFormulaModule_TryGetValue_LKEval_Array_BIMObject( this.instance,
                                                                                                    evalIntPtr,
                                                                                                    bimObjectsIntPtr );
            GC.KeepAlive(this);
            if ( eval != null )
                GC.KeepAlive(eval);
            GC.KeepAlive(bimObjects);
            return lret;
        }

        // Managed class Factory
        
        private static LKLeistungskatalogFormulaModuleFactory factoryInstance = null;

        /// <summary>
        /// CreateManaged is the only override. It wraps a non-zero handle in a new
        /// LKLeistungskatalogFormulaModule.
        /// </summary>
        public class LKLeistungskatalogFormulaModuleFactory : DjineeFactory<LKLeistungskatalogFormulaModule>
        {
            // Library methods

            // Internal methods

            internal override LKLeistungskatalogFormulaModule CreateManaged( IntPtr native )
            {
                ILog.Assert( IntPtr.Zero != native );			
                return new LKLeistungskatalogFormulaModule(native);
            }
       }

        public static LKLeistungskatalogFormulaModuleFactory Factory 
        { 
            get 
            {
                // This uses the same lazy creation as the mapping module's factory: there is a
                // lock-free read first, then a write lock and a second check so that only one
                // factory is ever stored.
                LKLeistungskatalogFormulaModuleFactory factory = factoryInstance;
                if(factory == null) 
                {
                    locker.EnterWriteLock();                    
                    if(factoryInstance == null) 
                    {
                        factoryInstance = new LKLeistungskatalogFormulaModuleFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
                
        // constructors and destructors

        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        /// <summary>
        /// The handle is stored without adding a reference. From then on it belongs to this wrapper
        /// until the finalizer releases it.
        /// </summary>
        internal LKLeistungskatalogFormulaModule(IntPtr native) { ILog.Assert( IntPtr.Zero != native ); instance = native; }        
        internal IntPtr instance = IntPtr.Zero;
        ~LKLeistungskatalogFormulaModule() 
        { 
            // The zero check and the reset keep the handle from being released twice by this
            // wrapper.
            if ( IntPtr.Zero != instance ) 
            { 
                Djinee.LKLeistungskatalogFormulaModule_Release(instance); 
                instance = IntPtr.Zero; 
            } 
        }
    }
}
