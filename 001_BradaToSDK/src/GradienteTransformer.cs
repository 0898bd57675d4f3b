/*
 * Wraps a native transformer handle and offers native type checks and casts, both to its own type
 * and to GradienteEventTransformer, each returning null for a zero handle. New transformers come
 * from the nested factory's Get_AddHeight, which passes a height change to the native side and
 * wraps the result. The static Factory property creates that factory once under a write lock, and
 * each wrapper releases its native reference in its finalizer.
 */
using System;

namespace BradaTo.SDK
{
   public class GradienteTransformer
   {
//---------------------------------------------------------
      public GradienteTransformer AsType_GradienteTransformer()
      {
         // Even the cast to its own type goes through the native side and the factory, so the
         // result is whatever wrapper GradienteTransformer.Factory gives for the returned handle.
         IntPtr tempValuePtr = Djinee.GradienteTransformer_AsType_GradienteTransformer(instance);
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
         bool lock_tempValue = Djinee.GradienteTransformer_IsType_GradienteTransformer(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

//---------------------------------------------------------
      public GradienteEventTransformer AsType_GradienteEventTransformer()
      {
         // If the factory reports an existing wrapper, the extra native reference from the cast is
         // released so that wrapper still holds one.
         IntPtr tempValuePtr = Djinee.GradienteTransformer_AsType_GradienteEventTransformer(instance);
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
         GC.KeepAlive(this);
         return ret;
      }
      
      public bool IsType_GradienteEventTransformer()
      {
         bool lock_tempValue = Djinee.GradienteTransformer_IsType_GradienteEventTransformer(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

public class GradienteTransformerFactory : DjineeFactory<GradienteTransformer>
{
public GradienteTransformer Get_AddHeight(double heightDelta)
{
// heightDelta is passed unchanged as a 64-bit float, and a zero result becomes null.
IntPtr tempValuePtr = Djinee.GradienteTransformer_Factory_Get_AddHeight_Float64(heightDelta);
GradienteTransformer ret;
if (IntPtr.Zero == tempValuePtr)
{
ret = null;
}
else
{
bool found = false;
ret = GradienteTransformer.Factory.Get(out found, tempValuePtr);
// found is set by the factory lookup; when it is true, the reference just returned is released.
if (found)
{
Djinee.GradienteTransformer_Release(tempValuePtr);
}
}
return ret;
}
internal override GradienteTransformer CreateManaged(IntPtr native)
{
// Creates a new managed wrapper around the handle and asserts it is non-zero.
ILog.Assert(IntPtr.Zero != native);
return new GradienteTransformer(native);
}
}

            private static GradienteTransformerFactory factoryInstance = null;
            private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
            public static GradienteTransformerFactory Factory
            {
                get
                {
                    // Reads the field without locking and takes the write lock only while it is
                    // null, checking again inside so at most one factory is stored.
                    GradienteTransformerFactory localInstance = factoryInstance;
                    if (localInstance == null)
                    {
                        locker.EnterWriteLock();
                        if (factoryInstance == null)
                        {
                            factoryInstance = new GradienteTransformerFactory();
                        }
                        localInstance = factoryInstance;
                        locker.ExitWriteLock();
                    }
                    return localInstance;
                }
            }
            internal IntPtr instance = IntPtr.Zero;
            internal GradienteTransformer(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                instance = native;
            }
            ~GradienteTransformer()
            {
            if (IntPtr.Zero != instance)
            {
                // Only a non-zero handle is released, and zeroing it keeps a second pass through
                // here from releasing again.
                Djinee.GradienteTransformer_Release(instance);
                instance = IntPtr.Zero;
            }
            }
    }
}
