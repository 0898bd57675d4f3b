/*
 * Wraps one native formula object. Its data includes a FormelNr, a double Faktor, a UString
 * Erlaeuterung, a D11FormulaType and a sequence of FormulaValue parts. The parts can be read as a
 * whole array, read by position, counted, appended to and cleared. The object also holds a
 * free-text formula, a solved flag and a solution value, plus the same OZ, reference-number,
 * ObjectID, Guid and cast members as DA_Comment. Each member makes one Djinee call on the stored
 * handle, then calls GC.KeepAlive(this). DA_FormulaFactory finds a formula by Guid and formula
 * number through the shared-wrapper lookup.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class DA_Formula
    {
        public void SetFormelNr(int _formelNr)
        {
            // The int is forwarded unchanged, and no range check happens on the managed side.
            Djinee.DA_Formula_SetFormelNr_Int32(instance, _formelNr);
        
            GC.KeepAlive(this);
        }
        public int GetFormelNr()
        {
            var result = Djinee.DA_Formula_GetFormelNr(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void SetFaktor(double _faktor)
        {
            // Faktor goes straight to the native setter; no range, NaN or infinity check is made
            // here.
            Djinee.DA_Formula_SetFaktor_Float64(instance, _faktor);
        
            GC.KeepAlive(this);
        }
        public double GetFaktor()
        {
            var result = Djinee.DA_Formula_GetFaktor(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void SetErlaeuterung(UString _erlaeuterung)
        {
            // _erlaeuterung is dereferenced directly, so null throws NullReferenceException before
            // the native call.
            var param__erlaeuterung_nativeHandle = _erlaeuterung.instance;
        	Djinee.DA_Formula_SetErlaeuterung_UString(instance, param__erlaeuterung_nativeHandle);
        
            GC.KeepAlive(this);
            GC.KeepAlive(_erlaeuterung);
        }
        public UString GetErlaeuterung()
        {
            var result = Djinee.DA_Formula_GetErlaeuterung(instance);
            // Each read gives a new UString wrapper, or null when the native handle is zero.
            var prop_result = (IntPtr.Zero != result ) ? new UString(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void SetFormeltyp(D11FormulaType formeltyp)
        {
            // The enum travels as its int value. GetFormeltyp casts the int back, so a value with
            // no matching D11FormulaType member still returns without error as that enum type.
            int param_formeltyp = (int)formeltyp;
        	Djinee.DA_Formula_SetFormeltyp_D11FormulaType(instance, param_formeltyp);
        
            GC.KeepAlive(this);
        }
        public D11FormulaType GetFormeltyp()
        {
            var result = Djinee.DA_Formula_GetFormeltyp(instance);
            var prop_result = (D11FormulaType)result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public Array_FormulaValue GetFormula()
        {
            var result = Djinee.DA_Formula_GetFormula(instance);
            // Each call wraps the handle in a new Array_FormulaValue, which releases it when
            // finalized. No factory is involved, so two calls give two separate wrappers.
            var prop_result = (IntPtr.Zero != result ) ? new Array_FormulaValue(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void ClearFormula()
        {
            Djinee.DA_Formula_ClearFormula(instance);
        
            GC.KeepAlive(this);
        }
        public FormulaValue GetFormulaValueAt(int position)
        {
            // position is forwarded with no managed bounds check. The returned handle goes through
            // FormulaValue's factory lookup, a zero handle gives null, and a found wrapper has its
            // extra reference released.
            var result = Djinee.DA_Formula_GetFormulaValueAt_IndexT(instance, position);
        
            bool found = false;
            var prop_result = (IntPtr.Zero != result) ? FormulaValue.Factory.Get(out found, result) : null;
            if (found)
            {
            	Djinee.FormulaValue_Release(result);
            }
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public int GetNumFormulaValues()
        {
            // The count comes from the native side on every call, not from a cached array.
            var result = Djinee.DA_Formula_GetNumFormulaValues(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void AddFormulaValue(FormulaValue value)
        {
            // A null value becomes a zero handle instead of an exception. Only a non-null value is
            // kept alive afterwards.
            var param_value_nativeHandle = (value != null) ? value.instance : IntPtr.Zero;
        	Djinee.DA_Formula_AddFormulaValue_FormulaValue(instance, param_value_nativeHandle);
        
            GC.KeepAlive(this);
            if (value != null)
            {
            	GC.KeepAlive(value);
            }
        }
        public void SetFreitextFormula(UString _freitextFormula)
        {
            var param__freitextFormula_nativeHandle = _freitextFormula.instance;
        	// A null _freitextFormula throws before the call, as with the other UString setters.
        	Djinee.DA_Formula_SetFreitextFormula_UString(instance, param__freitextFormula_nativeHandle);
        
            GC.KeepAlive(this);
            GC.KeepAlive(_freitextFormula);
        }
        public UString GetFreitextFormula()
        {
            var result = Djinee.DA_Formula_GetFreitextFormula(instance);
            var prop_result = (IntPtr.Zero != result ) ? new UString(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public bool IsSolved()
        {
            // The flag is read fresh on each call; nothing in this class caches it or links it to
            // GetSolution.
            var result = Djinee.DA_Formula_IsSolved(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public double GetSolution()
        {
            // This is a separate native read from IsSolved; the wrapper applies no check of its
            // own before returning the double.
            var result = Djinee.DA_Formula_GetSolution(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void TrySetLVOZ(UString _oz)
        {
            var param__oz_nativeHandle = _oz.instance;
        	// A null _oz throws NullReferenceException here. No result of the attempt is returned.
        	Djinee.DA_Formula_TrySetLVOZ_UString(instance, param__oz_nativeHandle);
        
            GC.KeepAlive(this);
            GC.KeepAlive(_oz);
        }
        public void TrySetD11OZ(UString _oz)
        {
            var param__oz_nativeHandle = _oz.instance;
        	// Same rule as TrySetLVOZ: _oz must be non-null, and the native call reports nothing
        	// back.
        	Djinee.DA_Formula_TrySetD11OZ_UString(instance, param__oz_nativeHandle);
        
            GC.KeepAlive(this);
            GC.KeepAlive(_oz);
        }
        public UString GetD11OZ()
        {
            var result = Djinee.DA_Formula_GetD11OZ(instance);
            var prop_result = (IntPtr.Zero != result ) ? new UString(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public void SetReferenceNrBlattNr(uint blattNr)
        {
            // The three reference parts are set by three independent native calls: BlattNr, then
            // Zeile, then Index in whatever order the caller chooses.
            Djinee.DA_Formula_SetReferenceNrBlattNr_UInt32(instance, blattNr);
        
            GC.KeepAlive(this);
        }
        public void SetReferenceNrZeile(char zeile)
        {
            Djinee.DA_Formula_SetReferenceNrZeile_WChar(instance, zeile);
        
            GC.KeepAlive(this);
        }
        public void SetReferenceNrIndex(uint index)
        {
            Djinee.DA_Formula_SetReferenceNrIndex_UInt32(instance, index);
        
            GC.KeepAlive(this);
        }
        public uint GetReferenceNrBlattNr()
        {
            var result = Djinee.DA_Formula_GetReferenceNrBlattNr(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public char GetReferenceNrZeile()
        {
            var result = Djinee.DA_Formula_GetReferenceNrZeile(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public uint GetReferenceNrIndex()
        {
            var result = Djinee.DA_Formula_GetReferenceNrIndex(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public ObjectID GetObjectID()
        {
            var result = Djinee.DA_Formula_GetObjectID(instance);
            // Each call creates a new ObjectID around the handle, with no factory lookup; a zero
            // handle gives null.
            var prop_result = (IntPtr.Zero != result ) ? new ObjectID(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public Guid GetGuid()
        {
            var result = Djinee.DA_Formula_GetGuid(instance);
            // This returns a new Guid wrapper on every call, or null for a zero handle.
            var prop_result = (IntPtr.Zero != result ) ? new Guid(result) : null;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public bool IsType_CompProperties()
        {
            var result = Djinee.DA_Formula_IsType_CompProperties(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public CompProperties AsType_CompProperties()
        {
            var result = Djinee.DA_Formula_AsType_CompProperties(instance);
        
            bool found = false;
            // The cast result goes through CompProperties' factory lookup. If a wrapper is found,
            // the returned reference is released and the existing wrapper is returned.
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
            var result = Djinee.DA_Formula_IsType_DomainObject(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public DomainObject AsType_DomainObject()
        {
            var result = Djinee.DA_Formula_AsType_DomainObject(instance);
        
            bool found = false;
            // Null for a zero handle. When a DomainObject wrapper is found, the handle returned
            // here is released.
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
            var result = Djinee.DA_Formula_IsType_DA_Object(instance);
            var prop_result = result;
        
            GC.KeepAlive(this);
            return prop_result;
        }
        public DA_Object AsType_DA_Object()
        {
            var result = Djinee.DA_Formula_AsType_DA_Object(instance);
        
            bool found = false;
            // Same found-and-release handling as the other AsType methods, using DA_Object's
            // factory.
            var prop_result = (IntPtr.Zero != result) ? DA_Object.Factory.Get(out found, result) : null;
            if (found)
            {
            	Djinee.DA_Object_Release(result);
            }
        
            GC.KeepAlive(this);
            return prop_result;
        }
        
        public static DA_FormulaFactory Factory
        {
          get 
          {
            if (factoryInstance == null)
            {
              // Double check under the write lock: a thread that waited for the lock sees the
              // factory its rival created and does not create another.
              locker.EnterWriteLock();
              if (factoryInstance == null)
              {
                factoryInstance = new DA_FormulaFactory();
              }
              locker.ExitWriteLock();
            }
            return factoryInstance;
          }
        }
        
        internal IntPtr instance = IntPtr.Zero;
        
        // Inhibit public consumption via ctor.
        internal DA_Formula(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        
        ~DA_Formula()
        {
            // Releases the handle once, then zeroes instance so that a repeated run does nothing.
            if (IntPtr.Zero != instance)
            {
                Djinee.DA_Formula_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        
        // Factory ---------------------------------------------------
        
        private static DA_FormulaFactory factoryInstance = null;
        /// <summary>
        /// This lock guards only the first creation of factoryInstance.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        
        public class DA_FormulaFactory : DjineeFactory<DA_Formula>
        {
        	public DA_Formula Get(Guid id, int formelNr)
            {
        		var param_id_nativeHandle = id.instance;
        		// Looks up a formula by id and formula number. For example, Get(g, 2) sends g's
        		// handle and 2 to the native lookup. A null id throws NullReferenceException when
        		// id.instance is read.
        		var result = Djinee.DA_Formula_Factory_Get_Guid_Int32(param_id_nativeHandle, formelNr);
        
        		bool found = false;
        		// A zero result gives null. A result that already has a wrapper returns that
        		// wrapper, and the reference from this lookup is released.
        		var prop_result = (IntPtr.Zero != result) ? DA_Formula.Factory.Get(out found, result) : null;
        		if (found)
        		{
        			Djinee.DA_Formula_Release(result);
        		}
        
        		// Only id needs GC.KeepAlive, because the factory passes no handle of its own to
        		// the native call.
        		GC.KeepAlive(id);
        		return prop_result;
            }
            
            internal override DA_Formula CreateManaged(IntPtr native)
            {            
                ILog.Assert(IntPtr.Zero != native);
                // Builds the wrapper for a handle; its finalizer releases that handle.
                return new DA_Formula(native);
            }
        }
    }
}
