/*
 * Managed wrapper around a native mapping module handle, obtained through the static TryGet. It is
 * used to manage mapping containers, mappings and aliases, to import mappings and alias lists from
 * files, and to expand short formulas. Each instance method passes its own handle and the handles
 * of its arguments to one native call, then calls GC.KeepAlive on each wrapper. Methods that
 * return objects send the native handle through that type's factory Get, and release it when the
 * factory reports found. The factory is created lazily under a class-wide lock, and the finalizer
 * releases the held handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// Holds one native handle in instance. The constructor asserts that the handle is non-zero,
    /// and every instance method passes it on unchecked.
    /// </summary>
    public class LKLeistungskatalogFormulaMappingModule 
    {
        // Managed class methods

        public static LKLeistungskatalogFormulaMappingModule TryGet( )
        {
            // A zero handle means no module came back, and the method returns null without going
            // through the factory.
            IntPtr lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryGet( );
            
            LKLeistungskatalogFormulaMappingModule nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = LKLeistungskatalogFormulaMappingModule.Factory.Get( out found, lret );
                if ( found )
                {
                    // On found, the reference returned by TryGet is released here.
                    Djinee.LKLeistungskatalogFormulaMappingModule_Release( lret );
                }                
            }
            
            return nret;
        }

        public void Clear()
        {
            Djinee.LKLeistungskatalogFormulaMappingModule_Clear( this.instance );
            // The KeepAlive after the native call keeps this wrapper reachable until the call has
            // returned, so the finalizer cannot release instance while native code still uses it.
            // Every method below repeats this for itself and its arguments.
            GC.KeepAlive(this);
        }

        public bool TryAddMappings( Location mappingsXMLFile )
        {	
	        // A null mappingsXMLFile throws NullReferenceException here, before any native call.
	        // The bool result is exactly what the native side returns.
	        IntPtr mappingsXMLFileIntPtr = mappingsXMLFile.instance;

            bool lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryAddMappings_Location( this.instance,
                                                                                              mappingsXMLFileIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(mappingsXMLFile);
            return lret;
        }

        public bool TryImportAliasList( Location aliasCSVFile )
        {	
	        // As with the mappings file, aliasCSVFile must be non-null because its handle is read
	        // before the call.
	        IntPtr aliasCSVFileIntPtr = aliasCSVFile.instance;

            bool lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryImportAliasList_Location( this.instance,
                                                                                                  aliasCSVFileIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(aliasCSVFile);
            return lret;
        }

        public Array_LeistungskatalogFormulaMappingContainer GetAllMappings()
        {
            IntPtr lret = Djinee.LKLeistungskatalogFormulaMappingModule_GetAllMappings( this.instance );
            // The array wrapper is built directly with new, not through a factory, so lret is not
            // released here. A zero handle gives null.
            Array_LeistungskatalogFormulaMappingContainer nret = ( ( lret != IntPtr.Zero ) ? new Array_LeistungskatalogFormulaMappingContainer(lret) : null );
            GC.KeepAlive(this);
            return nret;
        }

        public LeistungskatalogFormulaMappingContainer TryGetContainer( BradaTo.SDK.Guid containerID )
        {	
	        // A null containerID throws here, before the lookup. A zero handle from the native
	        // side yields null.
	        IntPtr containerIDIntPtr = containerID.instance;

            IntPtr lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryGetContainer_Guid( this.instance,
                                                                                             containerIDIntPtr );
            
            LeistungskatalogFormulaMappingContainer nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = LeistungskatalogFormulaMappingContainer.Factory.Get( out found, lret );
                // The reference from the lookup is released when the factory reports found.
                if ( found )
                {
                    Djinee.LeistungskatalogFormulaMappingContainer_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            GC.KeepAlive(containerID);
            return nret;
        }

        public LeistungskatalogFormulaMapping TryGetMapping( BradaTo.SDK.Guid mappingID )
        {	
	        IntPtr mappingIDIntPtr = mappingID.instance;

            // Same shape as TryGetContainer: the id must be non-null, and a zero handle back gives
            // null.
            IntPtr lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryGetMapping_Guid( this.instance,
                                                                                           mappingIDIntPtr );
            
            LeistungskatalogFormulaMapping nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                // The reference from the lookup is released when the factory reports found.
                nret = LeistungskatalogFormulaMapping.Factory.Get( out found, lret );
                if ( found )
                {
                    Djinee.LeistungskatalogFormulaMapping_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            GC.KeepAlive(mappingID);
            return nret;
        }

        public LeistungskatalogFormulaMapping TryCreateNewMapping( UString name,
                                                                  BradaTo.SDK.Guid containerID )
        {	
	        // Both name and containerID are dereferenced before the call, so either one being null
	        // throws.
	        IntPtr nameIntPtr = name.instance;
	        IntPtr containerIDIntPtr = containerID.instance;

            IntPtr lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryCreateNewMapping_UString_Guid( this.instance,
                                                                                                          nameIntPtr,
                                                                                                          containerIDIntPtr );
            
            LeistungskatalogFormulaMapping nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = LeistungskatalogFormulaMapping.Factory.Get( out found, lret );
                // The same rule as in the lookups applies to a newly created mapping: when the
                // factory reports found, the handle returned by this call is released here.
                // Otherwise the returned wrapper keeps it.
                if ( found )
                {
                    Djinee.LeistungskatalogFormulaMapping_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            GC.KeepAlive(containerID);
            return nret;
        }

        public bool TryDeleteMapping( BradaTo.SDK.Guid mappingID )
        {	
	        IntPtr mappingIDIntPtr = mappingID.instance;

            // Only the native bool is returned. Mapping wrappers already handed out keep their own
            // handles, and this method does not touch them.
            bool lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryDeleteMapping_Guid( this.instance,
                                                                                            mappingIDIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(mappingID);
            return lret;
        }

        public LeistungskatalogFormulaMappingContainer TryCreateNewContainer( UString name )
        {	
	        IntPtr nameIntPtr = name.instance;

            // This overload takes no parent id. The overload below also takes parentContainerID,
            // and both build their result the same way: zero gives null, and otherwise the
            // container factory is used with a release on found.
            IntPtr lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryCreateNewContainer_UString( this.instance,
                                                                                                       nameIntPtr );
            
            LeistungskatalogFormulaMappingContainer nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = LeistungskatalogFormulaMappingContainer.Factory.Get( out found, lret );
                if ( found )
                {
                    Djinee.LeistungskatalogFormulaMappingContainer_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            return nret;
        }

        public LeistungskatalogFormulaMappingContainer TryCreateNewContainer( UString name,
                                                                             BradaTo.SDK.Guid parentContainerID )
        {	
	        IntPtr nameIntPtr = name.instance;
	        // parentContainerID must be non-null here, because its handle is read before the
	        // native call.
	        IntPtr parentContainerIDIntPtr = parentContainerID.instance;

            IntPtr lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryCreateNewContainer_UString_Guid( this.instance,
                                                                                                            nameIntPtr,
                                                                                                            parentContainerIDIntPtr );
            
            LeistungskatalogFormulaMappingContainer nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = LeistungskatalogFormulaMappingContainer.Factory.Get( out found, lret );
                if ( found )
                {
                    Djinee.LeistungskatalogFormulaMappingContainer_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            GC.KeepAlive(parentContainerID);
            return nret;
        }

        public bool TryDeleteContainer( BradaTo.SDK.Guid containerID )
        {	
	        IntPtr containerIDIntPtr = containerID.instance;

            // As with TryDeleteMapping, only the native bool is reported back.
            bool lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryDeleteContainer_Guid( this.instance,
                                                                                              containerIDIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(containerID);
            return lret;
        }

        public Array_LKFormulaMappingAlias Delphi_GetSortedAliasList()
        {
            // The returned array handle is wrapped directly in a new Array_LKFormulaMappingAlias,
            // and zero gives null. The order of the list is whatever the native call produces.
            IntPtr lret = Djinee.LKLeistungskatalogFormulaMappingModule_Delphi_GetSortedAliasList( this.instance );
            Array_LKFormulaMappingAlias nret = ( ( lret != IntPtr.Zero ) ? new Array_LKFormulaMappingAlias(lret) : null );
            GC.KeepAlive(this);
            return nret;
        }

        public bool TrySetAliasName( BradaTo.SDK.Guid aliasID,
                                    UString newName )
        {	
	        IntPtr aliasIDIntPtr = aliasID.instance;
	        IntPtr newNameIntPtr = newName.instance;

            // aliasID and newName are both dereferenced before the call, so either one being null
            // throws. The result is whatever the native setter returns.
            bool lret = Djinee.LKLeistungskatalogFormulaMappingModule_TrySetAliasName_Guid_UString( this.instance,
                                                                                                   aliasIDIntPtr,
                                                                                                   newNameIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(aliasID);
            GC.KeepAlive(newName);
            return lret;
        }

        public bool TrySetAliasReplacement( BradaTo.SDK.Guid aliasID,
                                           UString newReplacement )
        {	
	        IntPtr aliasIDIntPtr = aliasID.instance;
	        IntPtr newReplacementIntPtr = newReplacement.instance;

            // Same pattern as TrySetAliasName, with the replacement text in place of the name.
            bool lret = Djinee.LKLeistungskatalogFormulaMappingModule_TrySetAliasReplacement_Guid_UString( this.instance,
                                                                                                          aliasIDIntPtr,
                                                                                                          newReplacementIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(aliasID);
            GC.KeepAlive(newReplacement);
            return lret;
        }

        public bool TryAddAlias( UString newName )
        {	
	        IntPtr newNameIntPtr = newName.instance;

            // The new alias is given only a name, and no id comes back. Use
            // Delphi_GetSortedAliasList afterwards to find it.
            bool lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryAddAlias_UString( this.instance,
                                                                                          newNameIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(newName);
            return lret;
        }

        public bool TryDeleteAlias( BradaTo.SDK.Guid aliasID )
        {	
	        IntPtr aliasIDIntPtr = aliasID.instance;

            bool lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryDeleteAlias_Guid( this.instance,
                                                                                          aliasIDIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(aliasID);
            return lret;
        }

        public LKFormulaMappingAlias TryGetAlias( BradaTo.SDK.Guid aliasID )
        {	
	        IntPtr aliasIDIntPtr = aliasID.instance;

            // A zero handle means no alias came back for that id, and the method returns null.
            IntPtr lret = Djinee.LKLeistungskatalogFormulaMappingModule_TryGetAlias_Guid( this.instance,
                                                                                         aliasIDIntPtr );
            
            LKFormulaMappingAlias nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = LKFormulaMappingAlias.Factory.Get( out found, lret );
                if ( found )
                {
                    // The reference from the lookup is released when the factory reports
                    // found.
                    Djinee.LKFormulaMappingAlias_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            GC.KeepAlive(aliasID);
            return nret;
        }

        public UString ExpandFormula( UString shortFormula )
        {	
	        IntPtr shortFormulaIntPtr = shortFormula.instance;

            // Unlike the static LKFormulaHelper.ExpandFormula, this passes this module's handle
            // along with the formula. A zero handle back gives null, and any other handle is
            // wrapped in a new UString.
            IntPtr lret = Djinee.LKLeistungskatalogFormulaMappingModule_ExpandFormula_UString( this.instance,
                                                                                              shortFormulaIntPtr );
            UString nret = ( ( lret != IntPtr.Zero ) ? new UString(lret) : null );
            GC.KeepAlive(this);
            GC.KeepAlive(shortFormula);
            return nret;
        }

        public bool WasReplacementDone( LeistungskatalogFormulaMapping mapping )
        {	
	        // This method accepts null. A null mapping is sent as IntPtr.Zero, and KeepAlive is
	        // only called when mapping is non-null.
	        IntPtr mappingIntPtr = ( mapping != null ) ? mapping.instance : IntPtr.Zero;

            bool lret = Djinee.LKLeistungskatalogFormulaMappingModule_WasReplacementDone_LeistungskatalogFormulaMapping( this.instance,
                                                                                                                        mappingIntPtr );
            GC.KeepAlive(this);
            if ( mapping != null )
                GC.KeepAlive(mapping);
            return lret;
        }

        // Managed class Factory
        
        private static LKLeistungskatalogFormulaMappingModuleFactory factoryInstance = null;

        /// <summary>
        /// Only CreateManaged is overridden here. It turns a non-zero native handle into a new
        /// wrapper, and the assert rejects zero.
        /// </summary>
        public class LKLeistungskatalogFormulaMappingModuleFactory : DjineeFactory<LKLeistungskatalogFormulaMappingModule>
        {
            // Library methods

            // Internal methods

            internal override LKLeistungskatalogFormulaMappingModule CreateManaged( IntPtr native )
            {
                ILog.Assert( IntPtr.Zero != native );			
                return new LKLeistungskatalogFormulaMappingModule(native);
            }
       }

        public static LKLeistungskatalogFormulaMappingModuleFactory Factory 
        { 
            get 
            {
                // The field is read once into a local, so once the factory exists the getter
                // returns without taking the lock.
                LKLeistungskatalogFormulaMappingModuleFactory factory = factoryInstance;
                if(factory == null) 
                {
                    // On first use, two threads may both see null. The write lock plus the second
                    // check lets only one of them create the factory, and both return that same
                    // instance.
                    locker.EnterWriteLock();                    
                    if(factoryInstance == null) 
                    {
                        factoryInstance = new LKLeistungskatalogFormulaMappingModuleFactory();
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
        /// Stores the handle as given and adds no reference, so this wrapper's finalizer is what
        /// releases it.
        /// </summary>
        internal LKLeistungskatalogFormulaMappingModule(IntPtr native) { ILog.Assert( IntPtr.Zero != native ); instance = native; }        
        /// <summary>
        /// Native handle held by this wrapper. It is zero only before the constructor runs or after
        /// the finalizer has released it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        ~LKLeistungskatalogFormulaMappingModule() 
        { 
            // The zero check and the reset afterwards keep this wrapper from releasing the same
            // handle twice.
            if ( IntPtr.Zero != instance ) 
            { 
                Djinee.LKLeistungskatalogFormulaMappingModule_Release(instance); 
                instance = IntPtr.Zero; 
            } 
        }
    }
}
