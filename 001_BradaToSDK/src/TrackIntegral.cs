using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// Managed wrapper that owns one native reference in `instance` and gives it back to the native
    /// engine when the finalizer runs. Each method calls the engine with that handle and then calls
    /// GC.KeepAlive, so the object cannot be finalized during the native call.
    /// </summary>
    public class TrackIntegral 
    {
        // Managed class methods

        public bool Delfi_TryEstimateBoundary( out Array_Mesh aimMeshes , 
                                              Array_LineSegmentCurve firstParametrisation )
        {	
            // A fresh array is always created, even when the call fails, so callers get a non-null
            // out value. The native side receives it by reference and may replace the handle.
            aimMeshes = Array_Mesh.Factory.Get();
                                        
	        // This local copy is what goes to the native call by ref. Any replacement handle
	        // written back lands only in this local, never in `aimMeshes.instance`.
	        IntPtr aimMeshesIntPtr = aimMeshes.instance;
	        // A null parametrisation is passed as IntPtr.Zero, so the native side has to accept a
	        // zero handle for this argument.
	        IntPtr firstParametrisationIntPtr = ( firstParametrisation != null ) ? firstParametrisation.instance : IntPtr.Zero;

            bool lret = Djinee.TrackIntegral_Delfi_TryEstimateBoundary_Array_Mesh_Array_LineSegmentCurve( this.instance, 
                                                                                                          ref aimMeshesIntPtr , 
                                                                                                          firstParametrisationIntPtr );
            // After `instance` is read, nothing else uses `this`. Without KeepAlive the GC could
            // finalize the wrapper and release the handle while the native call is still using it.
            GC.KeepAlive(this);
            GC.KeepAlive(aimMeshes);
            // KeepAlive is only called for a non-null argument. A null one has no handle that
            // could be released early.
            if ( firstParametrisation != null )
                GC.KeepAlive(firstParametrisation);
            return lret;
        }

        public ObjectID GetObjectID()
        {
            IntPtr lret = Djinee.TrackIntegral_GetObjectID( this.instance );
            // A zero handle becomes null, not an empty ObjectID, so callers must check the result
            // for null.
            ObjectID nret = ( ( lret != IntPtr.Zero ) ? new ObjectID(lret) : null );
            GC.KeepAlive(this);
            return nret;
        }

        public Guid GetGuid()
        {
            IntPtr lret = Djinee.TrackIntegral_GetGuid( this.instance );
            // Here `Guid` is the SDK wrapper type, which is a class, so null is possible. A zero
            // native result gives null.
            Guid nret = ( ( lret != IntPtr.Zero ) ? new Guid(lret) : null );
            GC.KeepAlive(this);
            return nret;
        }

        public bool CanImport()
        {
            bool lret = Djinee.TrackIntegral_CanImport( this.instance );
            GC.KeepAlive(this);
            return lret;
        }

        public bool IsUpToDate()
        {
            bool lret = Djinee.TrackIntegral_IsUpToDate( this.instance );
            GC.KeepAlive(this);
            return lret;
        }

        public bool TryUpdate()
        {
            bool lret = Djinee.TrackIntegral_TryUpdate( this.instance );
            GC.KeepAlive(this);
            return lret;
        }

        public void Invalidate()
        {
            Djinee.TrackIntegral_Invalidate( this.instance );
            GC.KeepAlive(this);
        }

        public bool IsType_CompProperties()
        {
            bool lret = Djinee.TrackIntegral_IsType_CompProperties( this.instance );
            GC.KeepAlive(this);
            return lret;
        }

        /// <summary>
        /// This method raises an error, if the type does not match with CompProperties
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            // The native call passes back a new reference. Factory.Get decides which wrapper ends
            // up owning it.
            IntPtr lret = Djinee.TrackIntegral_AsType_CompProperties( this.instance );
            
            CompProperties nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = CompProperties.Factory.Get( out found, lret );
                // When the factory reports found, the reference returned by this call is
                // released here, because the wrapper handed back does not take it over. Otherwise
                // the wrapper keeps the reference and releases it when finalized.
                if ( found )
                {
                    // If this release were skipped on the found path, one native reference
                    // would leak on every call.
                    Djinee.CompProperties_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            return nret;
        }

        public bool IsType_DomainObject()
        {
            bool lret = Djinee.TrackIntegral_IsType_DomainObject( this.instance );
            GC.KeepAlive(this);
            return lret;
        }

        /// <summary>
        /// This method raises an error, if the type does not match with DomainObject
        /// </summary>
        public DomainObject AsType_DomainObject()
        {
            // Same ownership pattern as the CompProperties cast: a zero handle gives null, and on
            // found the extra reference is released.
            IntPtr lret = Djinee.TrackIntegral_AsType_DomainObject( this.instance );
            
            DomainObject nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = DomainObject.Factory.Get( out found, lret );
                if ( found )
                {
                    Djinee.DomainObject_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            return nret;
        }

        public bool IsType_PointSourceAspect()
        {
            bool lret = Djinee.TrackIntegral_IsType_PointSourceAspect( this.instance );
            GC.KeepAlive(this);
            return lret;
        }

        /// <summary>
        /// This method raises an error, if the type does not match with PointSourceAspect
        /// </summary>
        public PointSourceAspect AsType_PointSourceAspect()
        {
            // Same ownership pattern as the other casts: a zero handle gives null, and on
            // found the extra reference is released.
            IntPtr lret = Djinee.TrackIntegral_AsType_PointSourceAspect( this.instance );
            
            PointSourceAspect nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = PointSourceAspect.Factory.Get( out found, lret );
                if ( found )
                {
                    Djinee.PointSourceAspect_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            return nret;
        }

        public bool IsType_CompUpdatable()
        {
            bool lret = Djinee.TrackIntegral_IsType_CompUpdatable( this.instance );
            GC.KeepAlive(this);
            return lret;
        }

        /// <summary>
        /// This method raises an error, if the type does not match with CompUpdatable
        /// </summary>
        public CompUpdatable AsType_CompUpdatable()
        {
            // Same ownership pattern as the other casts: a zero handle gives null, and on
            // found the extra reference is released.
            IntPtr lret = Djinee.TrackIntegral_AsType_CompUpdatable( this.instance );
            
            CompUpdatable nret = null;
            if ( lret != IntPtr.Zero )
            {
                Boolean found;
                nret = CompUpdatable.Factory.Get( out found, lret );
                if ( found )
                {
                    Djinee.CompUpdatable_Release( lret );
                }                
            }
            
            GC.KeepAlive(this);
            return nret;
        }

        // Managed class Factory
        
        private static TrackIntegralFactory factoryInstance = null;

        public class TrackIntegralFactory : DjineeFactory<TrackIntegral>
        {
            // Library methods

            public TrackIntegral Get ( BradaTo.SDK.Guid id )
            {
                // A null id throws NullReferenceException here, before any native call. This
                // argument has no IntPtr.Zero fallback.
                IntPtr idIntPtr = id.instance;
                IntPtr lret = Djinee.TrackIntegral_Factory_Get_Guid( idIntPtr );
                TrackIntegral nret = null;
                if ( lret != IntPtr.Zero )
                {
                    Boolean found;
                    nret = TrackIntegral.Factory.Get( out found, lret );
                    if ( found )
                    {
                        // On found, the reference from the factory lookup is released, so the
                        // native count stays balanced.
                        Djinee.TrackIntegral_Release( lret );
                    }                
                }
                GC.KeepAlive(id);
                return nret;
            }
            
            public TrackIntegral Copy ( BradaTo.SDK.Guid id,
                                       TrackIntegral original )
            {
                IntPtr idIntPtr = id.instance;
                // A null original is sent as IntPtr.Zero. How the native copy handles a zero
                // source is decided on the native side.
                IntPtr originalIntPtr = ( original != null ) ? original.instance : IntPtr.Zero;
                IntPtr lret = Djinee.TrackIntegral_Factory_Copy_Guid_TrackIntegral( idIntPtr,
                                                                                    originalIntPtr );
                TrackIntegral nret = null;
                if ( lret != IntPtr.Zero )
                {
                    Boolean found;
                    nret = TrackIntegral.Factory.Get( out found, lret );
                    if ( found )
                    {
                        // Same rule as in Get: on found the reference returned by the call is
                        // released here.
                        Djinee.TrackIntegral_Release( lret );
                    }                
                }
                GC.KeepAlive(id);
                if ( original != null )
                    GC.KeepAlive(original);
                return nret;
            }

            // Internal methods

            internal override TrackIntegral CreateManaged( IntPtr native )
            {
                // Wrappers are never created for a zero handle. Callers filter zero out before
                // calling the factory.
                ILog.Assert( IntPtr.Zero != native );			
                return new TrackIntegral(native);
            }
       }

        public static TrackIntegralFactory Factory 
        { 
            get 
            {
                // This is a lock-free fast path. Once the factory exists, later reads never take
                // the lock.
                TrackIntegralFactory factory = factoryInstance;
                if(factory == null) 
                {
                    locker.EnterWriteLock();                    
                    // The null check is repeated under the lock, so two threads that both saw null
                    // still create only one factory.
                    if(factoryInstance == null) 
                    {
                        factoryInstance = new TrackIntegralFactory();
                    }
                    factory = factoryInstance;
                    // The write lock is held only while the singleton is created and read, never
                    // during native calls.
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
                
        // constructors and destructors

        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        /// <summary>
        /// The handle passed in becomes owned by this wrapper and is released exactly once, in the
        /// finalizer.
        /// </summary>
        internal TrackIntegral(IntPtr native) { ILog.Assert( IntPtr.Zero != native ); instance = native; }        
        internal IntPtr instance = IntPtr.Zero;
        ~TrackIntegral() 
        { 
            // The handle is reset to zero after release so that a second pass cannot release it
            // twice.
            if ( IntPtr.Zero != instance ) 
            { 
                Djinee.TrackIntegral_Release(instance); 
                instance = IntPtr.Zero; 
            } 
        }
    }
}
