/*
 * Wraps one native formula part. The kind checks IsValue, IsReference and IsOperator each run as
 * their own call. The getters expose a double value, a three-part reference (BlattNr, Zeile,
 * Index) and an operator char. Parts are created by FormulaValueFactory's overloads and are read
 * back from DA_Formula and Array_FormulaValue. All of these routes pass native handles through the
 * same factory lookup.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class FormulaValue
    {
        public bool IsValue()
        {
            // Kind checks and getters are independent native calls; this class does not tie a
            // getter to its check.
            var result = Djinee.FormulaValue_IsValue(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public double GetValue()
        {
            var result = Djinee.FormulaValue_GetValue(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public bool IsReference()
        {
            var result = Djinee.FormulaValue_IsReference(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public uint GetReferenceBlattNr()
        {
            // Together with GetReferenceZeile and GetReferenceIndex, this returns the same
            // three-part reference that FormulaValueFactory.Get(uint, char, uint) accepts.
            var result = Djinee.FormulaValue_GetReferenceBlattNr(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public char GetReferenceZeile()
        {
            var result = Djinee.FormulaValue_GetReferenceZeile(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public uint GetReferenceIndex()
        {
            var result = Djinee.FormulaValue_GetReferenceIndex(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public bool IsOperator()
        {
            var result = Djinee.FormulaValue_IsOperator(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public char GetOperator()
        {
            // The operator comes back as a single char, matching the char passed to
            // FormulaValueFactory.Get(char).
            var result = Djinee.FormulaValue_GetOperator(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        
        public static FormulaValueFactory Factory
        {
          get 
          {
            // Only the first access takes the write lock; the inner null check means racing
            // threads still assign a single factory.
            if (factoryInstance == null)
            {
              locker.EnterWriteLock();
              if (factoryInstance == null)
              {
                factoryInstance = new FormulaValueFactory();
              }
              locker.ExitWriteLock();
            }
            return factoryInstance;
          }
        }
        
        internal IntPtr instance = IntPtr.Zero;
        
        // Inhibit public consumption via ctor.
        internal FormulaValue(IntPtr native)
        {
            // Every wrapper must start with a non-zero handle; factory methods turn zero into null
            // before this constructor runs.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        /// <summary>
        /// Zeroes instance after the release so that a repeated run skips the release call.
        /// </summary>
        ~FormulaValue()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.FormulaValue_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        // Factory ---------------------------------------------------
        
        private static FormulaValueFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        
        public class FormulaValueFactory : DjineeFactory<FormulaValue>
        {
        	/// <summary>
        	/// Each overload below creates one kind of part. The factory lookup returns a shared
        	/// wrapper, and when that wrapper already existed the extra native reference is released so only
        	/// the wrapper keeps the object alive.
        	/// </summary>
        	public FormulaValue Get()
            {
        		// The overload with no arguments has no managed input, so only the result needs
        		// handling.
        		var result = Djinee.FormulaValue_Factory_Get();
        
        		bool found = false;
        		// This resolves to the factory's (out found, handle) lookup, not back into these
        		// overloads, because none of them takes an out parameter.
        		var prop_result = (IntPtr.Zero != result) ? FormulaValue.Factory.Get(out found, result) : null;
        		if (found)
        		{
        			Djinee.FormulaValue_Release(result);
        		}
        
        		return prop_result;
            }
        	public FormulaValue Get(UString aobject)
            {
        		// aobject is read directly, so null throws NullReferenceException before the
        		// native call.
        		var param_aobject_nativeHandle = aobject.instance;
        		var result = Djinee.FormulaValue_Factory_Get_UString(param_aobject_nativeHandle);
        
        		bool found = false;
        		var prop_result = (IntPtr.Zero != result) ? FormulaValue.Factory.Get(out found, result) : null;
        		if (found)
        		{
        			Djinee.FormulaValue_Release(result);
        		}
        
        		// aobject stays reachable until the native call that used its handle has returned.
        		GC.KeepAlive(aobject);
        		return prop_result;
            }
        	public FormulaValue Get(double value)
            {
        		// Get(5) binds here: an int converts implicitly to double but not to char, so the
        		// char overload is not a candidate.
        		var result = Djinee.FormulaValue_Factory_Get_Float64(value);
        
        		bool found = false;
        		var prop_result = (IntPtr.Zero != result) ? FormulaValue.Factory.Get(out found, result) : null;
        		if (found)
        		{
        			Djinee.FormulaValue_Release(result);
        		}
        
        		return prop_result;
            }
        	public FormulaValue Get(uint blattNr, char zeile, uint index)
            {
        		// This takes the three reference parts in the same order that the GetReference
        		// getters return them: BlattNr, then Zeile, then Index.
        		var result = Djinee.FormulaValue_Factory_Get_UInt32_WChar_UInt32(blattNr, zeile, index);
        
        		bool found = false;
        		var prop_result = (IntPtr.Zero != result) ? FormulaValue.Factory.Get(out found, result) : null;
        		if (found)
        		{
        			Djinee.FormulaValue_Release(result);
        		}
        
        		return prop_result;
            }
        	public FormulaValue Get(char mathOperator)
            {
        		// Get('+') binds here rather than to Get(double): char converts implicitly to
        		// double, but the exact char match wins.
        		var result = Djinee.FormulaValue_Factory_Get_wchar_t(mathOperator);
        
        		bool found = false;
        		var prop_result = (IntPtr.Zero != result) ? FormulaValue.Factory.Get(out found, result) : null;
        		if (found)
        		{
        			Djinee.FormulaValue_Release(result);
        		}
        
        		return prop_result;
            }
            
            internal override FormulaValue CreateManaged(IntPtr native)
            {            
                // Builds the wrapper for a handle; the finalizer later releases that handle.
                ILog.Assert(IntPtr.Zero != native);
                return new FormulaValue(native);
            }
        }
    }
}
