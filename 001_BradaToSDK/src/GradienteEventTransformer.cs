/*
 * Wraps a native event transformer handle so callers can attach delegates to its OnTransform
 * event, test whether it is a GradienteTransformer and cast it to one. Delegates become native
 * handler handles through GradienteTransformMap, and removal acts only on a delegate that the map
 * can turn back into a handler. Wrappers come from the nested factory reached through the lazily
 * created static Factory property, and each one releases its native reference in its finalizer.
 */
using System;

namespace BradaTo.SDK
{
   public class GradienteEventTransformer
   {
      //---------------------------------------------------------
      public event GradienteTransformCallback OnTransform
      {
         add
         {
            // A native handler is made for the delegate and appended, and the handle made here is
            // then released, so this accessor keeps no reference of its own.
            IntPtr handler = GradienteTransformMap.Create(value);
            Djinee.GradienteEventTransformer_OnTransform_Append_DjineeGradienteTransformHandler(instance, handler);
            Djinee.GradienteTransformHandler_Release(handler);
         }
         remove
         {
            IntPtr handler = GradienteTransformMap.TryGetHandler(value);
            // A zero handle skips the native removal, so removing an unknown delegate has no
            // effect.
            if (IntPtr.Zero != handler)
            {
               Djinee.GradienteEventTransformer_OnTransform_Remove_DjineeGradienteTransformHandler(instance, handler);
            }
         }
      }

//---------------------------------------------------------
      public GradienteTransformer AsType_GradienteTransformer()
      {
         // A zero result from the native cast becomes null; any other handle is wrapped through
         // GradienteTransformer.Factory.
         IntPtr tempValuePtr = Djinee.GradienteEventTransformer_AsType_GradienteTransformer(instance);
         GradienteTransformer ret;
         if (IntPtr.Zero == tempValuePtr)
         {
            ret = null;
         }
         else
         {
            bool found = false;
            ret = GradienteTransformer.Factory.Get(out found, tempValuePtr);
            // An existing wrapper keeps one reference, so the extra one returned by the cast
            // is released.
            if (found)
            {
               Djinee.GradienteTransformer_Release(tempValuePtr);
            }
         }
         GC.KeepAlive(this);
         return ret;
      }
      
      public bool IsType_GradienteTransformer()
      {
         bool lock_tempValue = Djinee.GradienteEventTransformer_IsType_GradienteTransformer(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

public class GradienteEventTransformerFactory : DjineeFactory<GradienteEventTransformer>
{
public GradienteEventTransformer Get()
{
// The native factory takes no arguments; the returned handle is wrapped like the casts above, and
// the extra reference is released when a wrapper is reused.
IntPtr tempValuePtr = Djinee.GradienteEventTransformer_Factory_Get();
GradienteEventTransformer ret;
if (IntPtr.Zero == tempValuePtr)
{
ret = null;
}
else
{
bool found = false;
ret = GradienteEventTransformer.Factory.Get(out found, tempValuePtr);
if (found)
{
Djinee.GradienteEventTransformer_Release(tempValuePtr);
}
}
return ret;
}
internal override GradienteEventTransformer CreateManaged(IntPtr native)
{
// Builds a fresh wrapper for a handle and asserts that the handle is non-zero.
ILog.Assert(IntPtr.Zero != native);
return new GradienteEventTransformer(native);
}
}

            private static GradienteEventTransformerFactory factoryInstance = null;
            private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
            public static GradienteEventTransformerFactory Factory
            {
                get
                {
                    // The field is read once without the lock; only while it is still null does
                    // the getter take the write lock and check again, so racing threads store a
                    // single factory.
                    GradienteEventTransformerFactory localInstance = factoryInstance;
                    if (localInstance == null)
                    {
                        locker.EnterWriteLock();
                        if (factoryInstance == null)
                        {
                            factoryInstance = new GradienteEventTransformerFactory();
                        }
                        localInstance = factoryInstance;
                        locker.ExitWriteLock();
                    }
                    return localInstance;
                }
            }
            internal IntPtr instance = IntPtr.Zero;
            internal GradienteEventTransformer(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                instance = native;
            }
            ~GradienteEventTransformer()
            {
            if (IntPtr.Zero != instance)
            {
                Djinee.GradienteEventTransformer_Release(instance);
                instance = IntPtr.Zero;
            }
            }
    }
}
