using System.Runtime.InteropServices; // For System.DllImport
using System;

namespace BradaTo.SDK
{
  /// <summary>
  /// Header data of a bill of quantities: name, dates, numbering structure (OZGliederung) and the
  /// money totals, discount and tax.
  /// </summary>
  public class LVInfo
  {
    /// <returns> can be 'nullptr' </returns> 
    public UString GetBezeichnung()
    {
      System.IntPtr naResult = Djinee.LVInfo_GetBezeichnung(instance);
      UString result = System.IntPtr.Zero != naResult ? new UString(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Bezeichnung.
    /// </summary>
    public void SetBezeichnung(UString value)
    {
      System.IntPtr _value = value.instance;
      Djinee.LVInfo_SetBezeichnung_UString(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    public CalendarTime GetStartDate()
    {
      // A new CalendarTime wrapper each call, or null when no start date is set.
      System.IntPtr naResult = Djinee.LVInfo_GetStartDate(instance);
      CalendarTime result = System.IntPtr.Zero != naResult ? new CalendarTime(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties StartDate.
    /// </summary>
    public void SetStartDate(CalendarTime value)
    {
      // A null date throws here, so the date cannot be cleared through this setter.
      System.IntPtr _value = value.instance;
      Djinee.LVInfo_SetStartDate_CalendarTime(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    public CalendarTime GetEndDate()
    {
      System.IntPtr naResult = Djinee.LVInfo_GetEndDate(instance);
      CalendarTime result = System.IntPtr.Zero != naResult ? new CalendarTime(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties EndDate.
    /// </summary>
    public void SetEndDate(CalendarTime value)
    {
      System.IntPtr _value = value.instance;
      Djinee.LVInfo_SetEndDate_CalendarTime(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    public UString GetKurzlang()
    {
      System.IntPtr naResult = Djinee.LVInfo_GetKurzlang(instance);
      UString result = System.IntPtr.Zero != naResult ? new UString(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Kurzlang.
    /// </summary>
    public void SetKurzlang(UString value)
    {
      System.IntPtr _value = value.instance;
      Djinee.LVInfo_SetKurzlang_UString(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <summary>
    /// Valid indexes for GetOZGliedAtIndex are 0 to this count minus 1.
    /// </summary>
    public int GetNumOZGliederung()
    {
      int result = Djinee.LVInfo_GetNumOZGliederung(instance);
      System.GC.KeepAlive(this);
      return result;
    }

    /// returns OZGliederung as a copy
    /// 
    public Array_LVOZGlied GetAllOZGliederung()
    {
      // The returned array is a copy; editing it does not change this object unless it is passed
      // back to SetOZGliederung.
      System.IntPtr naResult = Djinee.LVInfo_GetAllOZGliederung(instance);
      Array_LVOZGlied result = System.IntPtr.Zero != naResult ? new Array_LVOZGlied(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }

    /// <returns> can be 'nullptr' </returns> 
    /// returns OZGliederung as a shared pointer
    /// 
    public LVOZGlied GetOZGliedAtIndex(int index)
    {
      // The index is passed unchecked; an out-of-range value is left to the native call, which may
      // return null.
      System.IntPtr naResult = Djinee.LVInfo_GetOZGliedAtIndex_IndexT(instance, index);
      LVOZGlied result;
      if (System.IntPtr.Zero != naResult){bool found = false; result = LVOZGlied.Factory.Get(out found, naResult); if (found) { Djinee.LVOZGlied_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      return result;
    }

    /// Add new LVOZGlied to LVInfo
    public void AddOZGlied(LVOZGlied value)
    {
      // Null is passed on as a zero pointer rather than refused here.
      System.IntPtr _value = value != null ? value.instance : System.IntPtr.Zero;
      Djinee.LVInfo_AddOZGlied_LVOZGlied(instance, _value);
      System.GC.KeepAlive(this);
      if (value != null) System.GC.KeepAlive(value);
    }

    /// does a deep copy of the array (not quite performant)
    /// 
    public void SetOZGliederung(Array_LVOZGlied value)
    {
      // The array is copied deeply on the native side, so later changes to value do not affect
      // this object.
      System.IntPtr _value = value.instance;
      Djinee.LVInfo_SetOZGliederung_Array_LVOZGlied(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <summary>
    /// The totals are plain doubles with no link between them on this side; setting one does not
    /// recompute the others.
    /// </summary>
    public double GetSumme()
    {
      double result = Djinee.LVInfo_GetSumme(instance);
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Summe.
    /// </summary>
    public void SetSumme(double value)
    {
      Djinee.LVInfo_SetSumme_Float64(instance, value);
      System.GC.KeepAlive(this);
    }

    public double GetNachlassProzent()
    {
      double result = Djinee.LVInfo_GetNachlassProzent(instance);
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties NachlassProzent.
    /// </summary>
    public void SetNachlassProzent(double value)
    {
      // The percentage and the absolute discount are stored separately; neither setter changes the
      // other.
      Djinee.LVInfo_SetNachlassProzent_Float64(instance, value);
      System.GC.KeepAlive(this);
    }

    public double GetNachlassAbsolut()
    {
      double result = Djinee.LVInfo_GetNachlassAbsolut(instance);
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties NachlassAbsolut.
    /// </summary>
    public void SetNachlassAbsolut(double value)
    {
      Djinee.LVInfo_SetNachlassAbsolut_Float64(instance, value);
      System.GC.KeepAlive(this);
    }

    public double GetSummeBrutto()
    {
      double result = Djinee.LVInfo_GetSummeBrutto(instance);
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties SummeBrutto.
    /// </summary>
    public void SetSummeBrutto(double value)
    {
      // Gross total is stored as given, not derived here from the net total and tax.
      Djinee.LVInfo_SetSummeBrutto_Float64(instance, value);
      System.GC.KeepAlive(this);
    }

    public double GetUmsatzsteuer()
    {
      double result = Djinee.LVInfo_GetUmsatzsteuer(instance);
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Umsatzsteuer.
    /// </summary>
    public void SetUmsatzsteuer(double value)
    {
      // The tax amount is passed unchanged; no rounding or range check happens here.
      Djinee.LVInfo_SetUmsatzsteuer_Float64(instance, value);
      System.GC.KeepAlive(this);
    }

    /// <returns> can be 'nullptr' </returns> 
    public ObjectID GetObjectID()
    {
      System.IntPtr naResult = Djinee.LVInfo_GetObjectID(instance);
      ObjectID result = System.IntPtr.Zero != naResult ? new ObjectID(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <returns> can be 'nullptr' </returns> 
    public Guid GetGuid()
    {
      System.IntPtr naResult = Djinee.LVInfo_GetGuid(instance);
      Guid result = System.IntPtr.Zero != naResult ? new Guid(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// returns true if LVInfo can be passed as CompProperties
    public bool IsType_CompProperties()
    {
      bool result = Djinee.LVInfo_IsType_CompProperties(instance);
      System.GC.KeepAlive(this);
      return result;
    }

    /// <param name="casted">true if return value is owner</param>
    /// <returns> can be 'nullptr' </returns> 
    public CompProperties AsType_CompProperties()
    {
      System.IntPtr naResult = Djinee.LVInfo_AsType_CompProperties(instance);
      CompProperties result;
      if (System.IntPtr.Zero != naResult){bool found = false; result = CompProperties.Factory.Get(out found, naResult); if (found) { Djinee.CompProperties_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      return result;
    }

    /// returns true if LVInfo can be passed as DomainObject
    public bool IsType_DomainObject()
    {
      bool result = Djinee.LVInfo_IsType_DomainObject(instance);
      System.GC.KeepAlive(this);
      return result;
    }

    /// <param name="casted">true if return value is owner</param>
    /// <returns> can be 'nullptr' </returns> 
    public DomainObject AsType_DomainObject()
    {
      System.IntPtr naResult = Djinee.LVInfo_AsType_DomainObject(instance);
      DomainObject result;
      if (System.IntPtr.Zero != naResult){bool found = false; result = DomainObject.Factory.Get(out found, naResult); if (found) { Djinee.DomainObject_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// static instance container for interop factory
    /// </summary>
    public static LVInfoFactory Factory
    {
      get
      {
        // The field is read once into a local, so the returned factory is the same one that was
        // tested for null.
        var instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new LVInfoFactory();
          }
          instance = factoryInstance;
          // ExitWriteLock is not in a finally block, so a throw while creating the factory would
          // leave the lock held.
          locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /// <summary>
    /// Factory interface for instances of type LVInfo.
    /// </summary>
    public class LVInfoFactory : DjineeFactory<LVInfo>
    {
      /// <returns> can be 'nullptr' </returns> 
      public LVInfo Get(Guid id, UString name, Array_LVOZGlied ozgliederung, double summe, double summeBrutto, double umsatzsteuer)
      {
        // id, name and ozgliederung must not be null, since their instance fields are read here.
        System.IntPtr _id = id.instance;
        System.IntPtr _name = name.instance;
        System.IntPtr _ozgliederung = ozgliederung.instance;
        // The three totals are handed over as given; the native side gets no discount values at
        // creation.
        System.IntPtr naResult = Djinee.LVInfo_Factory_Get_Guid_UString_Array_LVOZGlied_Float64_Float64_Float64(_id, _name, _ozgliederung, summe, summeBrutto, umsatzsteuer);
        LVInfo result;
        // When found is true the factory already holds a reference, so the one from the native
        // factory call is released.
        if (System.IntPtr.Zero != naResult){bool found = false; result = LVInfo.Factory.Get(out found, naResult); if (found) { Djinee.LVInfo_Release(naResult); }}
        else { result = null;}
        // Keeps the reference arguments alive until the native factory has read them.
        System.GC.KeepAlive(id);
        System.GC.KeepAlive(name);
        System.GC.KeepAlive(ozgliederung);
        return result;
      }
      internal override LVInfo CreateManaged(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        return new LVInfo(native);
      }
    }

    internal System.IntPtr instance = System.IntPtr.Zero;
    internal LVInfo(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }
    ~LVInfo()
    {
      // Zero means nothing is held; after release the field is reset so a second pass does
      // nothing.
      if (System.IntPtr.Zero != instance)
      {
        Djinee.LVInfo_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }
    private static LVInfoFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
}
