/*
 * Wraps one native comment object. It carries comment text as a UString, OZ values set through Try
 * calls, and a reference number stored as three parts: BlattNr, Zeile and Index. It also exposes
 * an ObjectID, a Guid and checked casts to CompProperties, DomainObject and DA_Object. Each member
 * is a single Djinee call on the stored handle followed by GC.KeepAlive(this), so the finalizer
 * cannot release the handle while the call is still running. DA_CommentFactory finds a comment by
 * Guid and routes every handle it gets through the shared-wrapper lookup.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class DA_Comment
    {
        public UString GetComment()
        {
            var result = Djinee.DA_Comment_GetComment(instance);
            // Each call wraps the returned handle in a new UString, not in a cached one. A zero
            // handle gives null.
            var prop_result = (IntPtr.Zero != result ) ? new UString(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void SetComment(UString _comment)
        {
            // _comment is dereferenced with no null check, so passing null throws
            // NullReferenceException before the native call happens.
            var param__comment_nativeHandle = _comment.instance;
        	Djinee.DA_Comment_SetComment_UString(instance, param__comment_nativeHandle);
        
            GC.KeepAlive(this);
            // Keeping both wrappers reachable until this point stops either finalizer from
            // releasing a handle while the native setter is still using it.
            GC.KeepAlive(_comment);
        }
        public void TrySetLVOZ(UString _oz)
        {
            var param__oz_nativeHandle = _oz.instance;
        	// The same null rule as SetComment applies. This method reads no result back, so the
        	// caller gets no sign of whether the attempt took effect.
        	Djinee.DA_Comment_TrySetLVOZ_UString(instance, param__oz_nativeHandle);
        
            GC.KeepAlive(this);
            GC.KeepAlive(_oz);
        }
        public void TrySetD11OZ(UString _oz)
        {
            var param__oz_nativeHandle = _oz.instance;
        	// A null _oz throws before the native call. Any outcome of the attempt stays on the
        	// native side.
        	Djinee.DA_Comment_TrySetD11OZ_UString(instance, param__oz_nativeHandle);
        
            GC.KeepAlive(this);
            GC.KeepAlive(_oz);
        }
        public UString GetD11OZ()
        {
            var result = Djinee.DA_Comment_GetD11OZ(instance);
            var prop_result = (IntPtr.Zero != result ) ? new UString(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void SetReferenceNrBlattNr(uint blattNr)
        {
            // The reference number is set in three parts, and each part has its own setter and
            // getter: BlattNr as uint, Zeile as char, Index as uint. This is the same three-part
            // form that FormulaValueFactory.Get(uint, char, uint) takes.
            Djinee.DA_Comment_SetReferenceNrBlattNr_UInt32(instance, blattNr);
        
            GC.KeepAlive(this);
        }
        public void SetReferenceNrZeile(char zeile)
        {
            Djinee.DA_Comment_SetReferenceNrZeile_WChar(instance, zeile);
        
            GC.KeepAlive(this);
        }
        public void SetReferenceNrIndex(uint index)
        {
            Djinee.DA_Comment_SetReferenceNrIndex_UInt32(instance, index);
        
            GC.KeepAlive(this);
        }
        public uint GetReferenceNrBlattNr()
        {
            var result = Djinee.DA_Comment_GetReferenceNrBlattNr(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public char GetReferenceNrZeile()
        {
            var result = Djinee.DA_Comment_GetReferenceNrZeile(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public uint GetReferenceNrIndex()
        {
            var result = Djinee.DA_Comment_GetReferenceNrIndex(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public ObjectID GetObjectID()
        {
            var result = Djinee.DA_Comment_GetObjectID(instance);
            // Each call creates a new ObjectID wrapper around the returned handle, with no factory
            // lookup. A zero handle gives null.
            var prop_result = (IntPtr.Zero != result ) ? new ObjectID(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public Guid GetGuid()
        {
            var result = Djinee.DA_Comment_GetGuid(instance);
            // Like GetObjectID, this builds a new Guid wrapper each time rather than a shared one.
            var prop_result = (IntPtr.Zero != result ) ? new Guid(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public bool IsType_CompProperties()
        {
            // The answer comes from the native side on every call; nothing is cached in this
            // wrapper.
            var result = Djinee.DA_Comment_IsType_CompProperties(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public CompProperties AsType_CompProperties()
        {
            // Unlike GetObjectID, the cast result goes through CompProperties' factory lookup
            // instead of new. A zero handle gives null.
            var result = Djinee.DA_Comment_AsType_CompProperties(instance);
        
            bool found = false;
            // The factory reports found when it already had a wrapper around this handle; that
            // wrapper then holds a reference of its own, so the extra reference returned by the
            // native cast is released below to keep the count balanced.
            var prop_result = (IntPtr.Zero != result) ? CompProperties.Factory.Get(out found, result) : null;
            if (found)
            {
            	Djinee.CompProperties_Release(result);
            }
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public bool IsType_DomainObject()
        {
            var result = Djinee.DA_Comment_IsType_DomainObject(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public DomainObject AsType_DomainObject()
        {
            var result = Djinee.DA_Comment_AsType_DomainObject(instance);
        
            bool found = false;
            // Same pattern as AsType_CompProperties: a zero handle becomes null, and a found
            // wrapper causes the extra reference to be released.
            var prop_result = (IntPtr.Zero != result) ? DomainObject.Factory.Get(out found, result) : null;
            if (found)
            {
            	Djinee.DomainObject_Release(result);
            }
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public bool IsType_DA_Object()
        {
            var result = Djinee.DA_Comment_IsType_DA_Object(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public DA_Object AsType_DA_Object()
        {
            var result = Djinee.DA_Comment_AsType_DA_Object(instance);
        
            bool found = false;
            // A zero result becomes null. When DA_Object's factory reports found, the reference
            // returned here is released.
            var prop_result = (IntPtr.Zero != result) ? DA_Object.Factory.Get(out found, result) : null;
            if (found)
            {
            	Djinee.DA_Object_Release(result);
            }
        
            GC.KeepAlive(this);
            return prop_result;
        }
        
        public static DA_CommentFactory Factory
        {
          get 
          {
            // The null check repeats inside the write lock. Two threads that both see null outside
            // the lock enter it one at a time, and the second one finds the factory already set,
            // so only one factory is ever assigned.
            if (factoryInstance == null)
            {
              locker.EnterWriteLock();
              if (factoryInstance == null)
              {
                factoryInstance = new DA_CommentFactory();
              }
              locker.ExitWriteLock();
            }
            return factoryInstance;
          }
        }
        
        /// <summary>
        /// The native handle this wrapper uses for every call. It is set once by the constructor
        /// and zeroed by the finalizer after release.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        
        // Inhibit public consumption via ctor.
        internal DA_Comment(IntPtr native)
        {
            // Every wrapper must start with a non-zero handle; the assert enforces this for both
            // the factory path and any internal caller.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        /// <summary>
        /// Releases the handle when the wrapper becomes unreachable. Zeroing instance afterwards
        /// makes any repeated run skip the release.
        /// </summary>
        ~DA_Comment()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.DA_Comment_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        // Factory ---------------------------------------------------
        
        private static DA_CommentFactory factoryInstance = null;
        /// <summary>
        /// This lock is taken only while factoryInstance is null. Once the field is set, reads of
        /// Factory no longer lock.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        
        public class DA_CommentFactory : DjineeFactory<DA_Comment>
        {
        	public DA_Comment Get(Guid id)
            {
        		var param_id_nativeHandle = id.instance;
        		// Fetches the comment for id natively. A null id throws before this call, because
        		// id.instance is read directly.
        		var result = Djinee.DA_Comment_Factory_Get_Guid(param_id_nativeHandle);
        
        		bool found = false;
        		// A zero handle gives null. If a wrapper already exists, it is returned, and the
        		// reference from the lookup by id is released.
        		var prop_result = (IntPtr.Zero != result) ? DA_Comment.Factory.Get(out found, result) : null;
        		if (found)
        		{
        			Djinee.DA_Comment_Release(result);
        		}
        
        		// Only id is kept alive here, because the factory passes no handle of its own to
        		// the native call.
        		GC.KeepAlive(id);
        		return prop_result;
            }
            
            internal override DA_Comment CreateManaged(IntPtr native)
            {            
                ILog.Assert(IntPtr.Zero != native);
                // Builds the wrapper for a native handle; that wrapper later releases the handle
                // in its finalizer.
                return new DA_Comment(native);
            }
        }
    }
}
