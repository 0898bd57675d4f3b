/*
 * Managed wrapper for one native mapping container. It returns the container's name, child
 * containers, mappings, object id and guid, lets the name be set, and offers type checks and casts
 * to CompProperties and DomainObject. Each method passes the held handle to one native call and
 * keeps the wrapper alive until that call returns. Cast results go through the target type's
 * factory, and the extra reference is released when the factory reports found.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BradaTo.SDK
{
    public class LeistungskatalogFormulaMappingContainer 
    {
        // Managed class methods

        public UString GetName()
        {
            // The getters for name, children, mappings, object id and guid wrap the returned
            // handle directly with new. Zero gives null, and nothing is released here.
            IntPtr lret = Djinee.LeistungskatalogFormulaMappingContainer_GetName( this.instance );
            UString nret = ( ( lret != IntPtr.Zero ) ? new UString(lret) : null );
            GC.KeepAlive(this);
            return nret;
        }

        public Array_LeistungskatalogFormulaMappingContainer GetAllChilds()
        {
            IntPtr lret = Djinee.LeistungskatalogFormulaMappingContainer_GetAllChilds( this.instance );
            Array_LeistungskatalogFormulaMappingContainer nret = ( ( lret != IntPtr.Zero ) ? new Array_LeistungskatalogFormulaMappingContainer(lret) : null );
            GC.KeepAlive(this);
            return nret;
        }

        public Array_LeistungskatalogFormulaMapping GetAllMappings()
        {
            IntPtr lret = Djinee.LeistungskatalogFormulaMappingContainer_GetAllMappings( this.instance );
            Array_LeistungskatalogFormulaMapping nret = ( ( lret != IntPtr.Zero ) ? new Array_LeistungskatalogFormulaMapping(lret) : null );
            GC.KeepAlive(this);
            return nret;
        }

        public void SetName( UString name )
        {	
	        IntPtr nameIntPtr = name.instance;

            // name is dereferenced first, so a null name throws before the native setter runs.
            Djinee.LeistungskatalogFormulaMappingContainer_SetName_UString( this.instance,
                                                                           nameIntPtr );
            GC.KeepAlive(this);
            GC.KeepAlive(name);
        }

        public ObjectID GetObjectID()
        {
            IntPtr lret = Djinee.LeistungskatalogFormulaMappingContainer_GetObjectID( this.instance );
            ObjectID nret = ( ( lret != IntPtr.Zero ) ? new ObjectID(lret) : null );
            GC.KeepAlive(this);
            return nret;
        }

        public Guid GetGuid()
        {
            IntPtr lret = Djinee.LeistungskatalogFormulaMappingContainer_GetGuid( this.instance );
            Guid nret = ( ( lret != IntPtr.Zero ) ? new Guid(lret) : null );
            GC.KeepAlive(this);
            return nret;
        }

        public bool IsType_CompProperties()
        {
            // Calling this before AsType_CompProperties avoids the error that the cast raises on a
            // type mismatch.
            bool lret = Djinee.LeistungskatalogFormulaMappingContainer_IsType_CompProperties( this.instance );
            GC.KeepAlive(this);
            return lret;
        }

        /// <summary>
        /// This method raises an error, if the type does not match with CompProperties
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            // A zero handle gives null. A non-zero one goes through the CompProperties factory.
            IntPtr lret = Djinee.LeistungskatalogFormulaMappingContainer_AsType_CompProperties( this.instance );
            
            CompProperties nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = CompProperties.Factory.Get( out found, lret );
                if ( found )
                {
                    // On found, the returned reference is released here. Otherwise the
                    // wrapper keeps it.
                    Djinee.CompProperties_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            return nret;
        }

        public bool IsType_DomainObject()
        {
            // This is the check to call before AsType_DomainObject, for the same reason as the
            // CompProperties pair.
            bool lret = Djinee.LeistungskatalogFormulaMappingContainer_IsType_DomainObject( this.instance );
            GC.KeepAlive(this);
            return lret;
        }

        /// <summary>
        /// This method raises an error, if the type does not match with DomainObject
        /// </summary>
        public DomainObject AsType_DomainObject()
        {
            // A zero handle gives null. A non-zero one goes through the DomainObject factory.
            IntPtr lret = Djinee.LeistungskatalogFormulaMappingContainer_AsType_DomainObject( this.instance );
            
            DomainObject nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = DomainObject.Factory.Get( out found, lret );
                if ( found )
                {
                    // On found, the returned reference is released here. Otherwise the
                    // wrapper keeps it.
                    Djinee.DomainObject_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            return nret;
        }

        // Managed class Factory
        
        private static LeistungskatalogFormulaMappingContainerFactory factoryInstance = null;

        /// <summary>
        /// CreateManaged is the only override. It asserts a non-zero handle and wraps it in a new
        /// container.
        /// </summary>
        public class LeistungskatalogFormulaMappingContainerFactory : DjineeFactory<LeistungskatalogFormulaMappingContainer>
        {
            // Library methods

            // Internal methods

            internal override LeistungskatalogFormulaMappingContainer CreateManaged( IntPtr native )
            {
                ILog.Assert( IntPtr.Zero != native );			
                return new LeistungskatalogFormulaMappingContainer(native);
            }
       }

        public static LeistungskatalogFormulaMappingContainerFactory Factory 
        { 
            get 
            {
                // The local copy lets later calls skip the lock. Only the first creation takes the
                // write lock and checks again.
                LeistungskatalogFormulaMappingContainerFactory factory = factoryInstance;
                if(factory == null) 
                {
                    locker.EnterWriteLock();                    
                    if(factoryInstance == null) 
                    {
                        factoryInstance = new LeistungskatalogFormulaMappingContainerFactory();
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
        /// Stores the handle without adding a reference. The finalizer below is what releases it.
        /// </summary>
        internal LeistungskatalogFormulaMappingContainer(IntPtr native) { ILog.Assert( IntPtr.Zero != native ); instance = native; }        
        internal IntPtr instance = IntPtr.Zero;
        ~LeistungskatalogFormulaMappingContainer() 
        { 
            // The zero check and the reset keep this wrapper from releasing the same handle twice.
            if ( IntPtr.Zero != instance ) 
            { 
                Djinee.LeistungskatalogFormulaMappingContainer_Release(instance); 
                instance = IntPtr.Zero; 
            } 
        }
    }
}
