/*
 * Wraps a native IFC property that carries a typed value and can also contain child properties.
 * Callers learn the kind from GetValueType and read it through the typed getters. They can also
 * walk children with GetNumProperties and GetPropertyAt and attach them with AddProperty. New
 * properties come from the nested factory. Its Get overloads choose the native constructor from
 * the C# type of the value, and GetComplex takes only a name. Every returned handle goes through
 * the same found-and-release step before it is handed out.
 */
using System;
using System.Dynamic;
using System.Threading;
namespace BradaTo { namespace SDK {

public class IfcProperty
{
  public UString GetName()
  {
    IntPtr nativeResult = Djinee.IfcProperty_GetName(instance);

    UString managedResult = IntPtr.Zero != nativeResult ?
        new UString(nativeResult) : default(UString);

    GC.KeepAlive(this);
    return managedResult;
  }
  public IfcPropertyType GetValueType()
  {
    int nativeResult = Djinee.IfcProperty_GetValueType(instance);

    // The native int is cast straight to IfcPropertyType without validation, so an unknown number
    // yields an enum value that has no named member.
    var managedResult = (IfcPropertyType) nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }
  public bool GetBool()
  {
    // Each typed getter forwards directly and does not consult GetValueType, so nothing on the
    // managed side stops a call such as GetInt32 on a string-valued property.
    bool nativeResult = Djinee.IfcProperty_GetBool(instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }
  public int GetInt32()
  {
    int nativeResult = Djinee.IfcProperty_GetInt32(instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }
  public double GetFloat64()
  {
    double nativeResult = Djinee.IfcProperty_GetFloat64(instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }
  public UString GetUString()
  {
    IntPtr nativeResult = Djinee.IfcProperty_GetUString(instance);

    UString managedResult = IntPtr.Zero != nativeResult ?
        new UString(nativeResult) : default(UString);

    GC.KeepAlive(this);
    return managedResult;
  }
  public int GetNumProperties()
  {
    // Together with GetPropertyAt this gives indexed access to child properties. The index is
    // forwarded without a range check, and a zero handle comes back as null.
    int nativeResult = Djinee.IfcProperty_GetNumProperties(instance);

    var managedResult = nativeResult;

    GC.KeepAlive(this);
    return managedResult;
  }
  public IfcProperty GetPropertyAt(int index)
  {
    IntPtr nativeResult = Djinee.IfcProperty_GetPropertyAt_IndexT(instance, index);

    IfcProperty managedResult =
      IntPtr.Zero == nativeResult ?
      managedResult = default(IfcProperty) :
      ((Func<IfcProperty>) (() =>
      {
        bool found;
        // The factory may hand back an existing wrapper for the same handle. When it reuses that
        // one, the extra native reference the call returned is released here, so that exactly one
        // reference stays tied to the wrapper.
        var res = IfcProperty.Factory.Get(out found, nativeResult);
        if (found)
          Djinee.IfcProperty_Release(nativeResult);
        return res;
      }))();

    GC.KeepAlive(this);
    return managedResult;
  }
  public void AddProperty(IfcProperty prop)
  {
    // A null child is passed to native as a zero handle.
    IntPtr prop_instance = prop != null ? prop.instance : IntPtr.Zero;
    Djinee.IfcProperty_AddProperty_IfcProperty(instance, prop_instance);

    GC.KeepAlive(this);
    if (prop != null)
      GC.KeepAlive(prop);
  }

  public class IfcPropertyFactory : DjineeFactory<IfcProperty>
  {
    /// <summary>
    /// The overload is chosen by C# binding. Get(name, true) reaches the bool entry point and
    /// Get(name, 3) reaches the Int32 one. Get(name, 3.5) and Get(name, 2.5f) both reach the
    /// Float64 one, because a float converts implicitly to double but not to int.
    /// </summary>
    public IfcProperty Get(UString name, bool value)
    {
      // The handle of name is read directly, with no null-to-zero mapping like the one AddProperty
      // uses.
      IntPtr name_instance = name.instance;
      IntPtr nativeResult = Djinee.IfcProperty_Factory_Get_UString_bool(name_instance, value);

      IfcProperty managedResult =
          IntPtr.Zero == nativeResult ?
          managedResult = default(IfcProperty) :
          ((Func<IfcProperty>)(() =>
          {
            bool found;
            var res = IfcProperty.Factory.Get(out found, nativeResult);
            if (found)
              Djinee.IfcProperty_Release(nativeResult);
            return res;
          }))();

      // Keeps name alive until the native call that reads its handle has finished.
      GC.KeepAlive(name);
      return managedResult;
    }
    public IfcProperty Get(UString name, int value)
    {
      IntPtr name_instance = name.instance;
      IntPtr nativeResult = Djinee.IfcProperty_Factory_Get_UString_Int32(name_instance, value);

      IfcProperty managedResult =
          IntPtr.Zero == nativeResult ?
          managedResult = default(IfcProperty) :
          ((Func<IfcProperty>)(() =>
          {
            bool found;
            var res = IfcProperty.Factory.Get(out found, nativeResult);
            if (found)
              Djinee.IfcProperty_Release(nativeResult);
            return res;
          }))();

      GC.KeepAlive(name);
      return managedResult;
    }
    public IfcProperty Get(UString name, double value)
    {
      IntPtr name_instance = name.instance;
      IntPtr nativeResult = Djinee.IfcProperty_Factory_Get_UString_Float64(name_instance, value);

      IfcProperty managedResult =
          IntPtr.Zero == nativeResult ?
          managedResult = default(IfcProperty) :
          ((Func<IfcProperty>)(() =>
          {
            bool found;
            var res = IfcProperty.Factory.Get(out found, nativeResult);
            if (found)
              Djinee.IfcProperty_Release(nativeResult);
            return res;
          }))();

      GC.KeepAlive(name);
      return managedResult;
    }
    public IfcProperty Get(UString name, UString value)
    {
      IntPtr name_instance = name.instance;
      // Both name and value go to native as handles, so both are kept alive until after the call.
      IntPtr value_instance = value.instance;
      IntPtr nativeResult = Djinee.IfcProperty_Factory_Get_UString_UString(name_instance, value_instance);

      IfcProperty managedResult =
          IntPtr.Zero == nativeResult ?
          managedResult = default(IfcProperty) :
          ((Func<IfcProperty>)(() =>
          {
            bool found;
            var res = IfcProperty.Factory.Get(out found, nativeResult);
            if (found)
              Djinee.IfcProperty_Release(nativeResult);
            return res;
          }))();

      GC.KeepAlive(name);
      GC.KeepAlive(value);
      return managedResult;
    }
    /// <summary>
    /// No value is passed, only a name; child properties can then be attached with AddProperty.
    /// </summary>
    public IfcProperty GetComplex(UString name)
    {
      IntPtr name_instance = name.instance;
      IntPtr nativeResult = Djinee.IfcProperty_Factory_GetComplex_UString(name_instance);

      IfcProperty managedResult =
          IntPtr.Zero == nativeResult ?
          managedResult = default(IfcProperty) :
          ((Func<IfcProperty>)(() =>
          {
            bool found;
            var res = IfcProperty.Factory.Get(out found, nativeResult);
            if (found)
              Djinee.IfcProperty_Release(nativeResult);
            return res;
          }))();

      GC.KeepAlive(name);
      return managedResult;
    }

    /// <summary>
    /// Hook that wraps a fresh non-zero handle in a new IfcProperty.
    /// </summary>
    internal override IfcProperty CreateManaged(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      return new IfcProperty(native);
    }
  }

  internal IntPtr instance = IntPtr.Zero;
  internal IfcProperty(IntPtr native)
  {
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }
  ~IfcProperty()
  {
    if (IntPtr.Zero != instance)
    {
      // Releases the one native reference this wrapper holds; zeroing the handle makes any
      // repeated run do nothing.
      Djinee.IfcProperty_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  static IfcPropertyFactory factoryInstance = null;
  static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
  public static IfcPropertyFactory Factory
  {
    get
    {
      // The unlocked read serves every call after the first. The recheck under the write lock
      // keeps concurrent first calls from creating two factories.
      var resultTmp = factoryInstance;
      if (null == resultTmp)
      {
        locker.EnterWriteLock();
        if (null == factoryInstance)
        {
          factoryInstance = new IfcPropertyFactory();
        }
        resultTmp = factoryInstance;
        locker.ExitWriteLock();
      }
      return resultTmp;
    }
  }
}

} } // ending namespaces
