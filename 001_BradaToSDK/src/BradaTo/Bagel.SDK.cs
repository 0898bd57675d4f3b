/*
 * Wraps native objects reached through Djinee calls in six managed classes, each holding one
 * native handle in its `instance` field: LKBase, LKItem, LKFolgetext, LKPosition, LKEval and
 * LKConnection. Callers move from an LKBase to its LKItem objects, from an item to its LKFolgetext
 * objects, and from those to LKPosition options; LKEval is built from an item or a position plus a
 * script, and LKConnection takes evaluations. Each instance method passes `instance` to a Djinee
 * function, turns a zero handle into null, wraps non-zero results, and then calls GC.KeepAlive.
 * Each class also has a lazily created static factory guarded by its own lock, and a finalizer
 * that passes the handle to Release.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo
{
  namespace SDK
  {
    /// <summary>
    /// Managed wrapper around one native handle; the constructor is internal, so callers get
    /// instances through the factory or from other wrappers' methods, and the finalizer gives the
    /// handle back to Djinee.
    /// </summary>
    public class LKBase {
      /// <summary>
      /// Returns the native integer unchanged, with no conversion or check on the managed side.
      /// </summary>
      public int GetNumber()
      {
        int __ret = Djinee.LKBase_GetNumber(instance);
        // Keeps this wrapper reachable until the native call has returned, so the finalizer cannot
        // release `instance` while Djinee is still using it; every accessor below ends the same
        // way.
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// A zero handle becomes null; otherwise a new UString is built around the handle on every
      /// call, directly and without the factory lookup used for class-type results.
      /// </summary>
      public UString GetVersion()
      {
        IntPtr nativeString = Djinee.LKBase_GetVersion(instance);
        UString __ret = IntPtr.Zero != nativeString ? new UString( nativeString ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public int GetMonth()
      {
        int __ret = Djinee.LKBase_GetMonth(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public int GetYear()
      {
        int __ret = Djinee.LKBase_GetYear(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public UString GetTitle()
      {
        IntPtr nativeString = Djinee.LKBase_GetTitle(instance);
        UString __ret = IntPtr.Zero != nativeString ? new UString( nativeString ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// The array wrapper is constructed directly around the returned handle, so two calls give
      /// two separate Array_LKItem objects; a zero handle gives null.
      /// </summary>
      public Array_LKItem GetAllItems()
      {
        IntPtr native__ret = Djinee.LKBase_GetAllItems(instance);
        Array_LKItem __ret = IntPtr.Zero != native__ret ? new Array_LKItem( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Returns the native count unchanged, with no managed caching, so each call asks Djinee
      /// again.
      /// </summary>
      public int GetNumItems()
      {
        int __ret = Djinee.LKBase_GetNumItems(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// The index is passed to the native side as given, with no bounds check here; whatever the
      /// native call does with it, a zero handle comes back as null rather than as an exception.
      /// </summary>
      public LKItem GetItemAt(int index)
      {
        IntPtr native__ret = Djinee.LKBase_GetItemAt_IndexT(instance, index);
        LKItem __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          // The factory may hand back a wrapper it already holds for this handle. The returned
          // handle is released here only when the factory reports `found`, and is left alone
          // otherwise.
          __ret = LKItem.Factory.Get(out found, native__ret);
          // When `found` is false the handle is not released here; CreateManaged stores the handle
          // it receives in a new wrapper, and that wrapper's finalizer releases it later.
          if( found ) Djinee.LKItem_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Returns the item numbers as an Array_Int32 built directly around the native handle, or
      /// null for a zero handle.
      /// </summary>
      public Array_Int32 GetAllItemNumbers()
      {
        IntPtr native__ret = Djinee.LKBase_GetAllItemNumbers(instance);
        Array_Int32 __ret = IntPtr.Zero != native__ret ? new Array_Int32( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Looks an item up by number; a zero handle from the native call is returned as null, so
      /// callers must check for null instead of catching an exception.
      /// </summary>
      public LKItem TryGetItem(int itemNumber)
      {
        IntPtr native__ret = Djinee.LKBase_TryGetItem_Int32(instance, itemNumber);
        LKItem __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = LKItem.Factory.Get(out found, native__ret);
          // Same release rule as in GetItemAt: the handle is given back only when the factory
          // reports it already had a wrapper.
          if( found ) Djinee.LKItem_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// `guid` must not be null, because its `instance` is read without a check; Guid here is a
      /// wrapper with a native handle, since System.Guid has no such member.
      /// </summary>
      public LKItem TryGetItem(Guid guid)
      {
        IntPtr native_guid = guid.instance;
        IntPtr native__ret = Djinee.LKBase_TryGetItem_Guid(instance, native_guid);
        LKItem __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = LKItem.Factory.Get(out found, native__ret);
          if( found ) Djinee.LKItem_Release( native__ret );
        }
        GC.KeepAlive(this);
        // Keeps the argument's wrapper alive until the call ends, so its finalizer cannot release
        // the handle that was just passed to Djinee.
        GC.KeepAlive(guid);
        return __ret;
      }
      /// <summary>
      /// Returns an LKPosition straight from the base by Guid, skipping the item and LKFolgetext
      /// levels; null comes back when the native handle is zero.
      /// </summary>
      public LKPosition TrySearchPosition(Guid guid)
      {
        IntPtr native_guid = guid.instance;
        IntPtr native__ret = Djinee.LKBase_TrySearchPosition_Guid(instance, native_guid);
        LKPosition __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = LKPosition.Factory.Get(out found, native__ret);
          if( found ) Djinee.LKPosition_Release( native__ret );
        }
        GC.KeepAlive(this);
        GC.KeepAlive(guid);
        return __ret;
      }
      public ObjectID GetObjectID()
      {
        // ObjectID, like the string and array results, is wrapped with `new` and does not go
        // through a factory or the `found` release rule.
        IntPtr native__ret = Djinee.LKBase_GetObjectID(instance);
        ObjectID __ret = IntPtr.Zero != native__ret ? new ObjectID( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public Guid GetGuid()
      {
        // A new Guid wrapper is built on each call, so comparing two results by reference says
        // nothing about whether the ids are equal.
        IntPtr native__ret = Djinee.LKBase_GetGuid(instance);
        Guid __ret = IntPtr.Zero != native__ret ? new Guid( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Only reports the native answer; the matching AsType method does the conversion and returns
      /// null for a zero handle.
      /// </summary>
      public bool IsType_CompProperties()
      {
        bool __ret = Djinee.LKBase_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Converts through CompProperties.Factory with the same rule as other class-type results:
      /// the handle is released only when an existing wrapper is reported.
      /// </summary>
      public CompProperties AsType_CompProperties()
      {
        IntPtr native__ret = Djinee.LKBase_AsType_CompProperties(instance);
        CompProperties __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = CompProperties.Factory.Get(out found, native__ret);
          if( found ) Djinee.CompProperties_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      public bool IsType_DomainObject()
      {
        bool __ret = Djinee.LKBase_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Null comes back whenever the native conversion returns a zero handle, so calling this
      /// without IsType_DomainObject first needs a null check.
      /// </summary>
      public DomainObject AsType_DomainObject()
      {
        IntPtr native__ret = Djinee.LKBase_AsType_DomainObject(instance);
        DomainObject __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = DomainObject.Factory.Get(out found, native__ret);
          if( found ) Djinee.DomainObject_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }

      /// <summary>
      /// Supplies the DjineeFactory base with the one way to build an LKBase from a handle; the
      /// assert rejects a zero handle before a wrapper is made around it.
      /// </summary>
      public class LKBaseFactory : DjineeFactory<LKBase>
      {
        internal override LKBase CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new LKBase(native);
        }
      }
      /// <summary>
      /// Creates the factory lazily, once per class; for example, if two threads both read null,
      /// the first takes the write lock and creates it, and the second, after waiting, sees it set
      /// on the recheck and returns the same factory.
      /// </summary>
      public static LKBaseFactory Factory
      {
        get
        {

          {
            // This fast path reads the static field without the lock; the lock is only taken while
            // no factory exists yet.
            LKBaseFactory value__ = factoryInstance;
            if( null == value__ )
            {
              locker.EnterWriteLock();
              // The recheck under the lock is what stops a second factory from being created by a
              // thread that waited for the lock.
              if( null == factoryInstance )
                factoryInstance = new LKBaseFactory();
              value__ = factoryInstance;
              locker.ExitWriteLock();
            }
            return value__;
          }
        }
      }
      /// <summary>
      /// The native handle this wrapper owns; it is zero only after the finalizer has released it,
      /// and no other member writes it.
      /// </summary>
      internal IntPtr instance = IntPtr.Zero;
      internal LKBase(IntPtr native)
      {
          ILog.Assert(IntPtr.Zero != native);
          instance = native;
      }
      /// <summary>
      /// Runs on the finalizer thread and releases the handle once; clearing it afterwards makes a
      /// repeated run skip the Release call.
      /// </summary>
      ~LKBase()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.LKBase_Release(instance);
          instance = IntPtr.Zero;
        }
      }
      /// <summary>
      /// Shared by all LKBase instances and filled in on first access to Factory.
      /// </summary>
      private static LKBaseFactory factoryInstance = null;
      /// <summary>
      /// Each wrapper class has its own lock, so creating one class's factory does not block
      /// another's.
      /// </summary>
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
  }
}
namespace BradaTo
{
  namespace SDK
  {
    /// <summary>
    /// Wraps one native item handle; its child objects are LKFolgetext values, reached by index, by
    /// Guid, or all at once as an array.
    /// </summary>
    public class LKItem {
      public int GetNumber()
      {
        int __ret = Djinee.LKItem_GetNumber(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Each call builds a new UString around the returned handle, or returns null for a zero
      /// handle; GetLangtext and GetUnitString follow the same rule.
      /// </summary>
      public UString GetKurztext()
      {
        IntPtr nativeString = Djinee.LKItem_GetKurztext(instance);
        UString __ret = IntPtr.Zero != nativeString ? new UString( nativeString ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public UString GetLangtext()
      {
        IntPtr nativeString = Djinee.LKItem_GetLangtext(instance);
        UString __ret = IntPtr.Zero != nativeString ? new UString( nativeString ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// The native integer is cast to Unit without validation; if Djinee returned 3 and Unit had
      /// no member with value 3, the result would still be (Unit)3 and no exception would be
      /// thrown.
      /// </summary>
      public Unit GetUnit()
      {
        int __enumTmp = Djinee.LKItem_GetUnit(instance);
        Unit __ret = (Unit) (__enumTmp);
        GC.KeepAlive(this);
        return __ret;
      }
      public UString GetUnitString()
      {
        IntPtr nativeString = Djinee.LKItem_GetUnitString(instance);
        UString __ret = IntPtr.Zero != nativeString ? new UString( nativeString ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Returns the native count directly; it is not cached and is not linked on the managed side
      /// to the index checks of GetFolgetextAt.
      /// </summary>
      public int GetNumFolgetexte()
      {
        int __ret = Djinee.LKItem_GetNumFolgetexte(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// The index is passed through unchecked; a zero handle becomes null, and a non-zero handle
      /// goes through LKFolgetext.Factory with the release-when-found rule.
      /// </summary>
      public LKFolgetext GetFolgetextAt(int index)
      {
        IntPtr native__ret = Djinee.LKItem_GetFolgetextAt_IndexT(instance, index);
        LKFolgetext __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = LKFolgetext.Factory.Get(out found, native__ret);
          if( found ) Djinee.LKFolgetext_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// `guid` must be non-null; both this wrapper and the argument are kept alive until the
      /// native lookup has finished.
      /// </summary>
      public LKFolgetext TryGetFolgetext(Guid guid)
      {
        IntPtr native_guid = guid.instance;
        IntPtr native__ret = Djinee.LKItem_TryGetFolgetext_Guid(instance, native_guid);
        LKFolgetext __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = LKFolgetext.Factory.Get(out found, native__ret);
          if( found ) Djinee.LKFolgetext_Release( native__ret );
        }
        GC.KeepAlive(this);
        GC.KeepAlive(guid);
        return __ret;
      }
      /// <summary>
      /// Returns all entries as one Array_LKFolgetext built directly around the handle, so no
      /// per-element factory lookup happens here.
      /// </summary>
      public Array_LKFolgetext GetAllFolgetexte()
      {
        IntPtr native__ret = Djinee.LKItem_GetAllFolgetexte(instance);
        Array_LKFolgetext __ret = IntPtr.Zero != native__ret ? new Array_LKFolgetext( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public ObjectID GetObjectID()
      {
        IntPtr native__ret = Djinee.LKItem_GetObjectID(instance);
        ObjectID __ret = IntPtr.Zero != native__ret ? new ObjectID( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public Guid GetGuid()
      {
        IntPtr native__ret = Djinee.LKItem_GetGuid(instance);
        Guid __ret = IntPtr.Zero != native__ret ? new Guid( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public bool IsType_CompProperties()
      {
        bool __ret = Djinee.LKItem_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Same conversion pattern as in LKBase: a zero handle gives null, and a handle that already
      /// has a wrapper is released after the factory returns it.
      /// </summary>
      public CompProperties AsType_CompProperties()
      {
        IntPtr native__ret = Djinee.LKItem_AsType_CompProperties(instance);
        CompProperties __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = CompProperties.Factory.Get(out found, native__ret);
          if( found ) Djinee.CompProperties_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      public bool IsType_DomainObject()
      {
        bool __ret = Djinee.LKItem_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public DomainObject AsType_DomainObject()
      {
        IntPtr native__ret = Djinee.LKItem_AsType_DomainObject(instance);
        DomainObject __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = DomainObject.Factory.Get(out found, native__ret);
          if( found ) Djinee.DomainObject_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }

      /// <summary>
      /// Builds LKItem wrappers for the shared DjineeFactory logic; the assert stops a zero handle
      /// from being stored in a wrapper.
      /// </summary>
      public class LKItemFactory : DjineeFactory<LKItem>
      {
        internal override LKItem CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new LKItem(native);
        }
      }
      /// <summary>
      /// Same lazy, lock-guarded creation as LKBase.Factory, but with LKItem's own static field and
      /// lock.
      /// </summary>
      public static LKItemFactory Factory
      {
        get
        {

          {
            LKItemFactory value__ = factoryInstance;
            if( null == value__ )
            {
              locker.EnterWriteLock();
              if( null == factoryInstance )
                factoryInstance = new LKItemFactory();
              value__ = factoryInstance;
              locker.ExitWriteLock();
            }
            return value__;
          }
        }
      }
      internal IntPtr instance = IntPtr.Zero;
      internal LKItem(IntPtr native)
      {
          ILog.Assert(IntPtr.Zero != native);
          instance = native;
      }
      /// <summary>
      /// Gives the handle back to Djinee once; clearing `instance` afterwards makes a later run do
      /// nothing.
      /// </summary>
      ~LKItem()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.LKItem_Release(instance);
          instance = IntPtr.Zero;
        }
      }
      private static LKItemFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
  }
}
namespace BradaTo
{
  namespace SDK
  {
    /// <summary>
    /// Wraps one native handle whose options are LKPosition objects, reached by index, by option
    /// number, by Guid, or as arrays of positions or numbers.
    /// </summary>
    public class LKFolgetext {
      /// <summary>
      /// Returns the native option count unchanged; GetOptionAt does not check its index against
      /// this value.
      /// </summary>
      public int GetNumOptions()
      {
        int __ret = Djinee.LKFolgetext_GetNumOptions(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// A zero handle becomes null; any other handle is resolved through LKPosition.Factory, and
      /// the extra handle is released when a wrapper already existed.
      /// </summary>
      public LKPosition GetOptionAt(int index)
      {
        IntPtr native__ret = Djinee.LKFolgetext_GetOptionAt_IndexT(instance, index);
        LKPosition __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = LKPosition.Factory.Get(out found, native__ret);
          if( found ) Djinee.LKPosition_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Looks an option up by its number, not by its index; a miss shows up as null only when the
      /// native call returns a zero handle.
      /// </summary>
      public LKPosition TryGetOptionNumber(int number)
      {
        IntPtr native__ret = Djinee.LKFolgetext_TryGetOptionNumber_Int32(instance, number);
        LKPosition __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = LKPosition.Factory.Get(out found, native__ret);
          if( found ) Djinee.LKPosition_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// `guid` must be non-null because its handle is read directly; the argument is kept alive
      /// until after the native call.
      /// </summary>
      public LKPosition TryGetOption(Guid guid)
      {
        IntPtr native_guid = guid.instance;
        IntPtr native__ret = Djinee.LKFolgetext_TryGetOption_Guid(instance, native_guid);
        LKPosition __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = LKPosition.Factory.Get(out found, native__ret);
          if( found ) Djinee.LKPosition_Release( native__ret );
        }
        GC.KeepAlive(this);
        GC.KeepAlive(guid);
        return __ret;
      }
      /// <summary>
      /// Wraps the whole result in one Array_LKPosition built with `new`, or returns null for a
      /// zero handle.
      /// </summary>
      public Array_LKPosition GetAllOptions()
      {
        IntPtr native__ret = Djinee.LKFolgetext_GetAllOptions(instance);
        Array_LKPosition __ret = IntPtr.Zero != native__ret ? new Array_LKPosition( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Numbers come back as an Array_Int32 around the native handle and are not copied into a
      /// managed array here.
      /// </summary>
      public Array_Int32 GetAllOptionNumbers()
      {
        IntPtr native__ret = Djinee.LKFolgetext_GetAllOptionNumbers(instance);
        Array_Int32 __ret = IntPtr.Zero != native__ret ? new Array_Int32( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public ObjectID GetObjectID()
      {
        IntPtr native__ret = Djinee.LKFolgetext_GetObjectID(instance);
        ObjectID __ret = IntPtr.Zero != native__ret ? new ObjectID( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public Guid GetGuid()
      {
        IntPtr native__ret = Djinee.LKFolgetext_GetGuid(instance);
        Guid __ret = IntPtr.Zero != native__ret ? new Guid( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public bool IsType_CompProperties()
      {
        bool __ret = Djinee.LKFolgetext_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public CompProperties AsType_CompProperties()
      {
        IntPtr native__ret = Djinee.LKFolgetext_AsType_CompProperties(instance);
        CompProperties __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = CompProperties.Factory.Get(out found, native__ret);
          if( found ) Djinee.CompProperties_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      public bool IsType_DomainObject()
      {
        bool __ret = Djinee.LKFolgetext_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public DomainObject AsType_DomainObject()
      {
        IntPtr native__ret = Djinee.LKFolgetext_AsType_DomainObject(instance);
        DomainObject __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = DomainObject.Factory.Get(out found, native__ret);
          if( found ) Djinee.DomainObject_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }

      /// <summary>
      /// Builds LKFolgetext wrappers from non-zero handles for the shared factory logic.
      /// </summary>
      public class LKFolgetextFactory : DjineeFactory<LKFolgetext>
      {
        internal override LKFolgetext CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new LKFolgetext(native);
        }
      }
      public static LKFolgetextFactory Factory
      {
        get
        {

          {
            LKFolgetextFactory value__ = factoryInstance;
            if( null == value__ )
            {
              locker.EnterWriteLock();
              if( null == factoryInstance )
                factoryInstance = new LKFolgetextFactory();
              value__ = factoryInstance;
              locker.ExitWriteLock();
            }
            return value__;
          }
        }
      }
      internal IntPtr instance = IntPtr.Zero;
      internal LKFolgetext(IntPtr native)
      {
          ILog.Assert(IntPtr.Zero != native);
          instance = native;
      }
      /// <summary>
      /// Releases the native handle once and clears it, so another run does not release it twice.
      /// </summary>
      ~LKFolgetext()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.LKFolgetext_Release(instance);
          instance = IntPtr.Zero;
        }
      }
      private static LKFolgetextFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
  }
}
namespace BradaTo
{
  namespace SDK
  {
    /// <summary>
    /// Wraps one native handle with the same text, unit and identity accessors as LKItem but no
    /// child list; it is the type returned by option lookups, TrySearchPosition and
    /// LKEval.tryGetPosition.
    /// </summary>
    public class LKPosition {
      public int GetNumber()
      {
        int __ret = Djinee.LKPosition_GetNumber(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public UString GetKurztext()
      {
        IntPtr nativeString = Djinee.LKPosition_GetKurztext(instance);
        UString __ret = IntPtr.Zero != nativeString ? new UString( nativeString ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public UString GetLangtext()
      {
        IntPtr nativeString = Djinee.LKPosition_GetLangtext(instance);
        UString __ret = IntPtr.Zero != nativeString ? new UString( nativeString ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Casts the native integer to Unit without checking that a member has that value, the same
      /// way LKItem.GetUnit does.
      /// </summary>
      public Unit GetUnit()
      {
        int __enumTmp = Djinee.LKPosition_GetUnit(instance);
        Unit __ret = (Unit) (__enumTmp);
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// Returns the unit as text from the native side, built as a new UString, or null for a zero
      /// handle; it is not derived from GetUnit on the managed side.
      /// </summary>
      public UString GetUnitString()
      {
        IntPtr nativeString = Djinee.LKPosition_GetUnitString(instance);
        UString __ret = IntPtr.Zero != nativeString ? new UString( nativeString ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public ObjectID GetObjectID()
      {
        IntPtr native__ret = Djinee.LKPosition_GetObjectID(instance);
        ObjectID __ret = IntPtr.Zero != native__ret ? new ObjectID( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public Guid GetGuid()
      {
        IntPtr native__ret = Djinee.LKPosition_GetGuid(instance);
        Guid __ret = IntPtr.Zero != native__ret ? new Guid( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public bool IsType_CompProperties()
      {
        bool __ret = Djinee.LKPosition_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public CompProperties AsType_CompProperties()
      {
        IntPtr native__ret = Djinee.LKPosition_AsType_CompProperties(instance);
        CompProperties __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = CompProperties.Factory.Get(out found, native__ret);
          if( found ) Djinee.CompProperties_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      public bool IsType_DomainObject()
      {
        bool __ret = Djinee.LKPosition_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public DomainObject AsType_DomainObject()
      {
        IntPtr native__ret = Djinee.LKPosition_AsType_DomainObject(instance);
        DomainObject __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = DomainObject.Factory.Get(out found, native__ret);
          if( found ) Djinee.DomainObject_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }

      /// <summary>
      /// Builds LKPosition wrappers; the other lookups in this file that return positions all go
      /// through this factory's shared Get.
      /// </summary>
      public class LKPositionFactory : DjineeFactory<LKPosition>
      {
        internal override LKPosition CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new LKPosition(native);
        }
      }
      public static LKPositionFactory Factory
      {
        get
        {

          {
            LKPositionFactory value__ = factoryInstance;
            if( null == value__ )
            {
              locker.EnterWriteLock();
              if( null == factoryInstance )
                factoryInstance = new LKPositionFactory();
              value__ = factoryInstance;
              locker.ExitWriteLock();
            }
            return value__;
          }
        }
      }
      internal IntPtr instance = IntPtr.Zero;
      internal LKPosition(IntPtr native)
      {
          ILog.Assert(IntPtr.Zero != native);
          instance = native;
      }
      /// <summary>
      /// Releases the handle once and then clears it; any extra handles the factory reported as
      /// found were already released at the call site.
      /// </summary>
      ~LKPosition()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.LKPosition_Release(instance);
          instance = IntPtr.Zero;
        }
      }
      private static LKPositionFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
  }
}
namespace BradaTo
{
  namespace SDK
  {
    /// <summary>
    /// Wraps one native handle that refers to either a position or an item together with a script;
    /// instances come from LKEvalFactory.Get.
    /// </summary>
    public class LKEval {
      /// <summary>
      /// Reports the native answer only; tryGetPosition does the conversion and returns null when
      /// the native call returns a zero handle.
      /// </summary>
      public bool isPosition()
      {
        bool __ret = Djinee.LKEval_isPosition(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public LKPosition tryGetPosition()
      {
        IntPtr native__ret = Djinee.LKEval_tryGetPosition(instance);
        LKPosition __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = LKPosition.Factory.Get(out found, native__ret);
          if( found ) Djinee.LKPosition_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// The item counterpart of isPosition; tryGetItem returns null for a zero handle, so a null
      /// check covers both the item and the position case.
      /// </summary>
      public bool isItem()
      {
        bool __ret = Djinee.LKEval_isItem(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public LKItem tryGetItem()
      {
        IntPtr native__ret = Djinee.LKEval_tryGetItem(instance);
        LKItem __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = LKItem.Factory.Get(out found, native__ret);
          if( found ) Djinee.LKItem_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      public UString GetScript()
      {
        IntPtr nativeString = Djinee.LKEval_GetScript(instance);
        UString __ret = IntPtr.Zero != nativeString ? new UString( nativeString ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      /// <summary>
      /// `script` must be non-null, because its handle is read without a check; the UString is kept
      /// alive until the native setter returns.
      /// </summary>
      public void SetScript(UString script)
      {
        IntPtr native_script = script.instance;
        Djinee.LKEval_SetScript_UString(instance, native_script);
        GC.KeepAlive(this);
        GC.KeepAlive(script);
      }
      public ObjectID GetObjectID()
      {
        IntPtr native__ret = Djinee.LKEval_GetObjectID(instance);
        ObjectID __ret = IntPtr.Zero != native__ret ? new ObjectID( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public Guid GetGuid()
      {
        IntPtr native__ret = Djinee.LKEval_GetGuid(instance);
        Guid __ret = IntPtr.Zero != native__ret ? new Guid( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public bool IsType_CompProperties()
      {
        bool __ret = Djinee.LKEval_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public CompProperties AsType_CompProperties()
      {
        IntPtr native__ret = Djinee.LKEval_AsType_CompProperties(instance);
        CompProperties __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = CompProperties.Factory.Get(out found, native__ret);
          if( found ) Djinee.CompProperties_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      public bool IsType_DomainObject()
      {
        bool __ret = Djinee.LKEval_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public DomainObject AsType_DomainObject()
      {
        IntPtr native__ret = Djinee.LKEval_AsType_DomainObject(instance);
        DomainObject __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = DomainObject.Factory.Get(out found, native__ret);
          if( found ) Djinee.DomainObject_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }

      /// <summary>
      /// Besides building wrappers, this factory creates evaluations from an item or a position
      /// plus a script; the two Get overloads differ only in which native function they call.
      /// </summary>
      public class LKEvalFactory : DjineeFactory<LKEval>
      {
        /// <summary>
        /// A null lkItem is sent as a zero handle rather than rejected, while a null script throws
        /// NullReferenceException when its `instance` is read.
        /// </summary>
        public LKEval Get(LKItem lkItem, UString script)
        {
          IntPtr native_lkItem = lkItem != null ? lkItem.instance : IntPtr.Zero;
          IntPtr native_script = script.instance;
          IntPtr native__ret = Djinee.LKEval_Factory_Get_LKItem_UString(native_lkItem, native_script);
          LKEval __ret;
          if (IntPtr.Zero == native__ret) __ret = null;
          else
          {
            bool found;
            // LKEval.Factory is the static property, which is read again here; the returned handle
            // goes through the shared Get, and release happens only when a wrapper already
            // existed.
            __ret = LKEval.Factory.Get(out found, native__ret);
            if( found ) Djinee.LKEval_Release( native__ret );
          }
          // Keeps the item alive only when one was given, so its handle stays valid through the
          // native call; the script is always kept alive.
          if (lkItem != null)
            GC.KeepAlive(lkItem);
          GC.KeepAlive(script);
          return __ret;
        }
        /// <summary>
        /// Same flow as the LKItem overload: a null position becomes a zero handle, the script must
        /// be non-null, and the release-when-found rule applies.
        /// </summary>
        public LKEval Get(LKPosition lkPosition, UString script)
        {
          IntPtr native_lkPosition = lkPosition != null ? lkPosition.instance : IntPtr.Zero;
          IntPtr native_script = script.instance;
          IntPtr native__ret = Djinee.LKEval_Factory_Get_LKPosition_UString(native_lkPosition, native_script);
          LKEval __ret;
          if (IntPtr.Zero == native__ret) __ret = null;
          else
          {
            bool found;
            __ret = LKEval.Factory.Get(out found, native__ret);
            if( found ) Djinee.LKEval_Release( native__ret );
          }
          if (lkPosition != null)
            GC.KeepAlive(lkPosition);
          GC.KeepAlive(script);
          return __ret;
        }

        internal override LKEval CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new LKEval(native);
        }
      }
      public static LKEvalFactory Factory
      {
        get
        {

          {
            LKEvalFactory value__ = factoryInstance;
            if( null == value__ )
            {
              locker.EnterWriteLock();
              if( null == factoryInstance )
                factoryInstance = new LKEvalFactory();
              value__ = factoryInstance;
              locker.ExitWriteLock();
            }
            return value__;
          }
        }
      }
      internal IntPtr instance = IntPtr.Zero;
      internal LKEval(IntPtr native)
      {
          ILog.Assert(IntPtr.Zero != native);
          instance = native;
      }
      /// <summary>
      /// Releases the native evaluation once and clears the handle, so a repeated finalizer run
      /// does nothing.
      /// </summary>
      ~LKEval()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.LKEval_Release(instance);
          instance = IntPtr.Zero;
        }
      }
      private static LKEvalFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
  }
}
namespace BradaTo
{
  namespace SDK
  {
    /// <summary>
    /// Wraps one native connection handle; callers get one from LKConnectionFactory.Get by name and
    /// type, then pass evaluations to it.
    /// </summary>
    public class LKConnection {
      /// <summary>
      /// A null eval is passed to the native call as a zero handle and is not rejected here; this
      /// wrapper and the eval are kept alive until the native call returns.
      /// </summary>
      public void AddEvaluation(LKEval eval)
      {
        IntPtr native_eval = eval != null ? eval.instance : IntPtr.Zero;
        Djinee.LKConnection_AddEvaluation_LKEval(instance, native_eval);
        GC.KeepAlive(this);
        if (eval != null)
          GC.KeepAlive(eval);
      }
      public ObjectID GetObjectID()
      {
        IntPtr native__ret = Djinee.LKConnection_GetObjectID(instance);
        ObjectID __ret = IntPtr.Zero != native__ret ? new ObjectID( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public Guid GetGuid()
      {
        IntPtr native__ret = Djinee.LKConnection_GetGuid(instance);
        Guid __ret = IntPtr.Zero != native__ret ? new Guid( native__ret ) : null;
        GC.KeepAlive(this);
        return __ret;
      }
      public bool IsType_CompProperties()
      {
        bool __ret = Djinee.LKConnection_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public CompProperties AsType_CompProperties()
      {
        IntPtr native__ret = Djinee.LKConnection_AsType_CompProperties(instance);
        CompProperties __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = CompProperties.Factory.Get(out found, native__ret);
          if( found ) Djinee.CompProperties_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }
      public bool IsType_DomainObject()
      {
        bool __ret = Djinee.LKConnection_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __ret;
      }
      public DomainObject AsType_DomainObject()
      {
        IntPtr native__ret = Djinee.LKConnection_AsType_DomainObject(instance);
        DomainObject __ret;
        if (IntPtr.Zero == native__ret) __ret = null;
        else
        {
          bool found;
          __ret = DomainObject.Factory.Get(out found, native__ret);
          if( found ) Djinee.DomainObject_Release( native__ret );
        }
        GC.KeepAlive(this);
        return __ret;
      }

      /// <summary>
      /// Adds a lookup by name and type on top of the shared DjineeFactory logic used to build
      /// LKConnection wrappers.
      /// </summary>
      public class LKConnectionFactory : DjineeFactory<LKConnection>
      {
        /// <summary>
        /// `connectionName` must be non-null because its handle is read directly; a zero handle
        /// from the native side gives null.
        /// </summary>
        public LKConnection Get(UString connectionName, LKConnectionType type)
        {
          IntPtr native_connectionName = connectionName.instance;
          // The enum travels to the native call as its underlying integer; for example, a member
          // whose value is 1 is sent as 1, with no check that the value is defined.
          int arg1 = (int)(type);
          IntPtr native__ret = Djinee.LKConnection_Factory_Get_UString_LKConnectionType(native_connectionName, arg1);
          LKConnection __ret;
          if (IntPtr.Zero == native__ret) __ret = null;
          else
          {
            bool found;
            // Asking for the same connection again may return an existing wrapper. The handle is
            // released here only when `found` is reported.
            __ret = LKConnection.Factory.Get(out found, native__ret);
            if( found ) Djinee.LKConnection_Release( native__ret );
          }
          // Only the name needs to be kept alive; `type` was already copied into an integer before
          // the native call.
          GC.KeepAlive(connectionName);
          return __ret;
        }

        internal override LKConnection CreateManaged(IntPtr native)
        {
          ILog.Assert(IntPtr.Zero != native);
          return new LKConnection(native);
        }
      }
      /// <summary>
      /// Same double-checked, lock-guarded lazy creation as the other wrapper classes, with
      /// LKConnection's own field and lock.
      /// </summary>
      public static LKConnectionFactory Factory
      {
        get
        {

          {
            LKConnectionFactory value__ = factoryInstance;
            if( null == value__ )
            {
              locker.EnterWriteLock();
              if( null == factoryInstance )
                factoryInstance = new LKConnectionFactory();
              value__ = factoryInstance;
              locker.ExitWriteLock();
            }
            return value__;
          }
        }
      }
      internal IntPtr instance = IntPtr.Zero;
      internal LKConnection(IntPtr native)
      {
          ILog.Assert(IntPtr.Zero != native);
          instance = native;
      }
      /// <summary>
      /// Releases the connection handle once and clears it; handles reported as found during Get
      /// were released at that call site.
      /// </summary>
      ~LKConnection()
      {
        if (IntPtr.Zero != instance)
        {
          Djinee.LKConnection_Release(instance);
          instance = IntPtr.Zero;
        }
      }
      /// <summary>
      /// Filled in on first access to Factory and shared by every LKConnection lookup afterwards.
      /// </summary>
      private static LKConnectionFactory factoryInstance = null;
      private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
  }
}
