/*
 * Wraps a native command that carries typed, index-addressed arguments and can be run against one
 * BIMObject or an array of them. CreateCommands fills an array with command instances. Callers
 * read the argument count and per-index types, then reset, set or read values through the
 * _Location, _UString and _Float64 variants, and call TryExecute. DoneExecution is a separate
 * native call. Each member forwards the stored pointer and ends with GC.KeepAlive, and wrappers
 * for pointers come from a lazily created singleton BimCenterCommandFactory.
 */
using System;

namespace BradaTo.SDK
{
    public class BimCenterCommand
    {
        public static void CreateCommands(out Array_BimCenterCommand aimCommands) 
        {
            aimCommands = Array_BimCenterCommand.Factory.Get();
            unsafe 
            {
                // The array is created first so that a valid native pointer can be handed over.
                // The pointer is passed by ref but never read back, so aimCommands keeps wrapping
                // the array created above, whatever the call writes to the local.
                IntPtr cpp_aimCommands = aimCommands.instance;
                Djinee.BimCenterCommand_CreateCommands_Array_BimCenterCommand(ref cpp_aimCommands);
                GC.KeepAlive(aimCommands);
            }
        }

        public UString GetName() 
        {
            unsafe 
            {
                IntPtr cpp_nret_fn = Djinee.BimCenterCommand_GetName(this.instance);
                // A zero pointer never reaches the UString constructor; the result then falls back
                // to the type's default value.
                UString cs_nret_fn = IntPtr.Zero != cpp_nret_fn ? new UString(cpp_nret_fn) : default(UString);
                GC.KeepAlive(this);
                return cs_nret_fn;
            }
        }

        public int GetNumArguments() 
        {
            unsafe 
            {
                int cs_result = Djinee.BimCenterCommand_GetNumArguments(this.instance);
                GC.KeepAlive(this);
                return cs_result;
            }
        }

        public BimCenterArgumentType GetArgumentTypeAt(int index) 
        {
            unsafe 
            {
                int cpp_result = Djinee.BimCenterCommand_GetArgumentTypeAt_IndexT(this.instance, index);
                // The native int is cast without a range check, so a value with no matching
                // BimCenterArgumentType member comes through as that raw number.
                BimCenterArgumentType cs_result = (BimCenterArgumentType)(cpp_result);
                GC.KeepAlive(this);
                return cs_result;
            }
        }

        public void ResetArgumentValues() 
        {
            unsafe 
            {
                Djinee.BimCenterCommand_ResetArgumentValues(this.instance);
                GC.KeepAlive(this);
            }
        }

        public bool TryGetArgumentValueAt_Location(out Location aimValue, int index) 
        {
            // A fresh Location is created before the call so the native side has an object to
            // fill. As in CreateCommands, the ref pointer is not copied back, and aimValue is
            // returned whatever the bool says.
            aimValue = Location.Factory.Get();
            unsafe 
            {
                IntPtr cpp_aimValue = aimValue.instance;
                bool cs_result = Djinee.BimCenterCommand_TryGetArgumentValueAt_Location_Location_IndexT(this.instance, ref cpp_aimValue, index);
                GC.KeepAlive(this);
                GC.KeepAlive(aimValue);
                return cs_result;
            }
        }

        public bool TryGetArgumentValueAt_UString(out UString aimValue, int index) 
        {
            // Same pattern as the Location variant: a new UString is made first and its pointer is
            // handed to the native getter.
            aimValue = UString.Factory.Get();
            unsafe 
            {
                IntPtr cpp_aimValue = aimValue.instance;
                bool cs_result = Djinee.BimCenterCommand_TryGetArgumentValueAt_UString_UString_IndexT(this.instance, ref cpp_aimValue, index);
                GC.KeepAlive(this);
                GC.KeepAlive(aimValue);
                return cs_result;
            }
        }

        public bool TryGetArgumentValueAt_Float64(ref double aimValue, int index) 
        {
            unsafe 
            {
                // The caller's value goes in by copy, and the native value is copied back
                // unconditionally. On a false result, aimValue holds whatever the native call left
                // in the local.
                double cpp_aimValue = aimValue;
                bool cs_result = Djinee.BimCenterCommand_TryGetArgumentValueAt_Float64_Float64_IndexT(this.instance, ref cpp_aimValue, index);
                GC.KeepAlive(this);
                aimValue = cpp_aimValue;
                return cs_result;
            }
        }

        public void SetArgumentValueAt_Location(Location value, int index) 
        {
            unsafe 
            {
                // value is dereferenced without a null check, so passing null throws
                // NullReferenceException before the native call.
                IntPtr cpp_value = value.instance;
                Djinee.BimCenterCommand_SetArgumentValueAt_Location_Location_IndexT(this.instance, cpp_value, index);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public void SetArgumentValueAt_UString(UString value, int index) 
        {
            unsafe 
            {
                IntPtr cpp_value = value.instance;
                Djinee.BimCenterCommand_SetArgumentValueAt_UString_UString_IndexT(this.instance, cpp_value, index);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public void SetArgumentValueAt_Float64(double value, int index) 
        {
            unsafe 
            {
                Djinee.BimCenterCommand_SetArgumentValueAt_Float64_Float64_IndexT(this.instance, value, index);
                GC.KeepAlive(this);
            }
        }

        public bool TryExecute(ref bool aimChangedDatabase, BIMObject aobject) 
        {
            unsafe 
            {
                bool cpp_aimChangedDatabase = aimChangedDatabase;
                // This overload accepts a null object and forwards it as a zero pointer. The array
                // overload below dereferences objects and throws on null.
                IntPtr cpp_aobject = null == aobject ? IntPtr.Zero : aobject.instance;
                bool cs_result = Djinee.BimCenterCommand_TryExecute_bool_BIMObject(this.instance, ref cpp_aimChangedDatabase, cpp_aobject);
                GC.KeepAlive(this);
                // The flag is written back to the caller regardless of the returned bool.
                aimChangedDatabase = cpp_aimChangedDatabase;
                GC.KeepAlive(aobject);
                return cs_result;
            }
        }

        public bool TryExecute(ref bool aimChangedAnyDatabase, Array_BIMObject objects) 
        {
            unsafe 
            {
                bool cpp_aimChangedAnyDatabase = aimChangedAnyDatabase;
                // objects must be non-null. Its pointer is read directly, and the array stays
                // alive until the native execution returns.
                IntPtr cpp_objects = objects.instance;
                bool cs_result = Djinee.BimCenterCommand_TryExecute_bool_Array_BIMObject(this.instance, ref cpp_aimChangedAnyDatabase, cpp_objects);
                GC.KeepAlive(this);
                aimChangedAnyDatabase = cpp_aimChangedAnyDatabase;
                GC.KeepAlive(objects);
                return cs_result;
            }
        }

        public void DoneExecution() 
        {
            unsafe 
            {
                Djinee.BimCenterCommand_DoneExecution(this.instance);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Native pointer held by this wrapper. The finalizer releases it and then zeroes it, so it
        /// is released once.
        /// </summary>
        internal IntPtr instance;
        internal BimCenterCommand(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~BimCenterCommand ()
        {
                if (IntPtr.Zero != instance){
                    Djinee.BimCenterCommand_Release(instance);
                    instance = IntPtr.Zero;
                }
        }

        /// <summary>
        /// Shared factory, created on first access. locker guards only that creation.
        /// </summary>
        private static BimCenterCommand.BimCenterCommandFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static BimCenterCommandFactory Factory 
        {
            get 
            {
                var result = factoryInstance;
                // The fast path reads without a lock. The second null check under the write lock
                // ensures that racing threads create just one factory.
                if (result == null) 
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new BimCenterCommandFactory();

                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        public class BimCenterCommandFactory: DjineeFactory<BimCenterCommand>
        {

            internal override BimCenterCommand CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                // Builds a new wrapper around a native pointer, asserting that it is non-zero as
                // the constructor does.
                return new BimCenterCommand(native);
            }
        }
    }
}
