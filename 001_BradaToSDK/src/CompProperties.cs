/*
 * Wraps one native CompProperties object, held as an IntPtr handle, and forwards each call to a
 * matching Djinee function. Most methods follow one shape. Managed arguments become handles, with
 * a null reference sent as IntPtr.Zero. Djinee is then called with this object's handle first, and
 * any returned handle is wrapped. Last, GC.KeepAlive is called on the wrapper and its arguments,
 * so the finalizer cannot release a handle while the native call still uses it. Typed getters and
 * setters exist for each value kind, and the IsType_/AsType_ pairs test or cast the native object
 * to other wrapper types through their factories. Instances come from the nested factory or the
 * internal constructor, and the finalizer releases the handle.
 */
using System;

namespace BradaTo.SDK
{
  /// <summary>
  /// The only per-object state is the handle in instance. Values are read and written through
  /// Djinee calls that take that handle as their first argument.
  /// </summary>
  public class CompProperties
  {
    /// <summary>
    /// Subscriptions are kept on the native side, not in a managed delegate list. Add registers a
    /// native handler built from the delegate, and remove looks that handler up again and
    /// unregisters it.
    /// </summary>
    public event PropertiesChangedCallback OnPropertiesChanged {
      add {
        // PropertiesChangedMap produces a native handler handle for the delegate, which is what
        // the native append function accepts.
        IntPtr value_ = PropertiesChangedMap.Create(value);

        // The handler is appended, not set, so several delegates can be registered on the same
        // object.
        Djinee.CompProperties_OnPropertiesChanged_Append_DjineePropertiesChangedHandler(
            instance, 
            value_
          );

        // The local handle is released right after the append, so this accessor keeps no reference
        // of its own. Remove later finds the handler again through PropertiesChangedMap rather
        // than from a stored field.
        Djinee.PropertiesChangedHandler_Release(value_);
      }
      remove {
        // The check below treats IntPtr.Zero from TryGetHandler as meaning there is no handler for
        // this delegate.
        IntPtr value_ = PropertiesChangedMap.TryGetHandler(value);

        // When no handler is found, removal is a silent no-op rather than an error, so removing an
        // unknown delegate does nothing.
        if (IntPtr.Zero != value_) {
          Djinee.CompProperties_OnPropertiesChanged_Remove_DjineePropertiesChangedHandler(
              instance, 
              value_
            );
        }
      }
    }
    /// <summary>
    /// Gets an Int32 property, chosen by definition, as a UString from the native side. A null
    /// definition is not rejected here. A zero result handle comes back as null rather than as a
    /// UString object.
    /// </summary>
    public UString GetValueForUI_Int32(PropertyDefinitionBase definition)
    {
      // The null check lets callers pass no definition without a NullReferenceException here; the
      // native call receives IntPtr.Zero instead and decides what that means.
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      // The handle in instance is read before the call; from this point only GC.KeepAlive below
      // keeps the wrapper that owns it reachable.
      var retVal_ =
          Djinee.CompProperties_GetValueForUI_Int32_PropertyDefinitionBase(
              instance, 
              _definition
            );


      // The returned handle is wrapped with new directly, not through UString.Factory, so no found
      // check and no release step run as they do in the AsType_ methods.
      UString returnValue =
          IntPtr.Zero != retVal_ ? new UString(retVal_) : null;

      // KeepAlive keeps this wrapper reachable until the native call has returned. Without it, the
      // finalizer could run Djinee.CompProperties_Release on instance while the call is still
      // using the handle.
      GC.KeepAlive(this);

      // The same holds for definition, whose handle was read before the call; it is only kept
      // alive when one was given.
      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Same flow as GetValueForUI_Int32, but calls the Int64 native function. Null handling and
    /// wrapping are identical.
    /// </summary>
    public UString GetValueForUI_Int64(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValueForUI_Int64_PropertyDefinitionBase(
              instance, 
              _definition
            );


      // A zero handle becomes null, so callers need a null check before using the result.
      UString returnValue =
          IntPtr.Zero != retVal_ ? new UString(retVal_) : null;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Float64 counterpart of the two methods above; only the native function differs.
    /// </summary>
    public UString GetValueForUI_Float64(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValueForUI_Float64_PropertyDefinitionBase(
              instance, 
              _definition
            );


      UString returnValue =
          IntPtr.Zero != retVal_ ? new UString(retVal_) : null;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Fills aimValue through a ref handle and returns the native bool. aimValue is assigned a
    /// wrapper from UString.Factory.Get() before the call, so the caller gets a non-null object
    /// even when the result is false; check the return value before reading it.
    /// </summary>
    public bool TryGetOptionalValueForUI_Int32(
        out UString             aimValue, 
        PropertyDefinitionBase        definition)
    {
      // The wrapper is obtained first because the native function needs an existing handle to
      // write into.
      aimValue = UString.Factory.Get();

      // The native function takes the handle by ref, so it is passed through this local copy.
      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      // The bool returned here is passed straight back to the caller with no further checks.
      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValueForUI_Int32_UString_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      // aimValue is kept alive too, because only its handle, not the wrapper itself, went into the
      // native call.
      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Int64 version of TryGetOptionalValueForUI_Int32, with the same pre-created UString out value
    /// and the same bool result.
    /// </summary>
    public bool TryGetOptionalValueForUI_Int64(
        out UString             aimValue, 
        PropertyDefinitionBase        definition)
    {
      // aimValue is set before anything else, so the out parameter is assigned on every path that
      // returns.
      aimValue = UString.Factory.Get();

      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValueForUI_Int64_UString_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Float64 version of the two methods above. aimValue is non-null on return whatever the bool
    /// says.
    /// </summary>
    public bool TryGetOptionalValueForUI_Float64(
        out UString             aimValue, 
        PropertyDefinitionBase        definition)
    {
      aimValue = UString.Factory.Get();

      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValueForUI_Float64_UString_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      // Without this, the UString could be finalized once its handle has been copied out, while
      // the native side is still writing through that handle.
      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Primitive getters need no wrapping: the native bool is returned as is, and only the
    /// definition handle needs null handling.
    /// </summary>
    public bool GetValue_bool(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_bool_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Returns the native Int32 for the property chosen by definition; there is no null case for
    /// the result.
    /// </summary>
    public int GetValue_Int32(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_Int32_PropertyDefinitionBase(
              instance, 
              _definition
            );


      int returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Int64 getter, built the same way as GetValue_Int32.
    /// </summary>
    public long GetValue_Int64(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_Int64_PropertyDefinitionBase(
              instance, 
              _definition
            );


      long returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Float64 getter; the native double is returned without conversion.
    /// </summary>
    public double GetValue_Float64(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_Float64_PropertyDefinitionBase(
              instance, 
              _definition
            );


      double returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Object-typed getters differ from the primitive ones only in wrapping: a non-zero handle
    /// becomes a new PointD2, and zero becomes null.
    /// </summary>
    public PointD2 GetValue_PointD2(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_PointD2_PropertyDefinitionBase(
              instance, 
              _definition
            );


      // For example, if the native call returns IntPtr.Zero, returnValue is null and no PointD2 is
      // constructed.
      PointD2 returnValue =
          IntPtr.Zero != retVal_ ? new PointD2(retVal_) : null;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// PointD3 getter; a null result means the native call returned a zero handle.
    /// </summary>
    public PointD3 GetValue_PointD3(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_PointD3_PropertyDefinitionBase(
              instance, 
              _definition
            );


      PointD3 returnValue =
          IntPtr.Zero != retVal_ ? new PointD3(retVal_) : null;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// VectorD2 getter; the handle is wrapped with new, with no factory lookup.
    /// </summary>
    public VectorD2 GetValue_VectorD2(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_VectorD2_PropertyDefinitionBase(
              instance, 
              _definition
            );


      VectorD2 returnValue =
          IntPtr.Zero != retVal_ ? new VectorD2(retVal_) : null;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// VectorD3 getter, following the same null-on-zero rule as the other object getters.
    /// </summary>
    public VectorD3 GetValue_VectorD3(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_VectorD3_PropertyDefinitionBase(
              instance, 
              _definition
            );


      VectorD3 returnValue =
          IntPtr.Zero != retVal_ ? new VectorD3(retVal_) : null;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Color4 getter; callers must handle a null result.
    /// </summary>
    public Color4 GetValue_Color4(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_Color4_PropertyDefinitionBase(
              instance, 
              _definition
            );


      Color4 returnValue =
          IntPtr.Zero != retVal_ ? new Color4(retVal_) : null;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// UString getter for the stored value itself, as opposed to the ForUI getters, which take a
    /// typed property.
    /// </summary>
    public UString GetValue_UString(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_UString_PropertyDefinitionBase(
              instance, 
              _definition
            );


      UString returnValue =
          IntPtr.Zero != retVal_ ? new UString(retVal_) : null;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Location getter; a zero handle yields null.
    /// </summary>
    public Location GetValue_Location(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_Location_PropertyDefinitionBase(
              instance, 
              _definition
            );


      Location returnValue =
          IntPtr.Zero != retVal_ ? new Location(retVal_) : null;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Guid here is a wrapper type declared with a handle constructor and a Factory, not
    /// System.Guid. A type in the enclosing namespace wins over one brought in by the using
    /// directive, which is why null can be assigned.
    /// </summary>
    public Guid GetValue_Guid(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_Guid_PropertyDefinitionBase(
              instance, 
              _definition
            );


      Guid returnValue =
          IntPtr.Zero != retVal_ ? new Guid(retVal_) : null;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// CalendarTime getter; the result is null when the native handle is zero.
    /// </summary>
    public CalendarTime GetValue_CalendarTime(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_CalendarTime_PropertyDefinitionBase(
              instance, 
              _definition
            );


      CalendarTime returnValue =
          IntPtr.Zero != retVal_ ? new CalendarTime(retVal_) : null;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Returns the native answer to whether the bool property chosen by definition has a value.
    /// </summary>
    public bool OptionalHasValue_bool(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_bool_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Int32 presence check. Nothing is read or wrapped, only the bool is returned.
    /// </summary>
    public bool OptionalHasValue_Int32(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_Int32_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Int64 presence check; a null definition goes through as IntPtr.Zero.
    /// </summary>
    public bool OptionalHasValue_Int64(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_Int64_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Float64 presence check.
    /// </summary>
    public bool OptionalHasValue_Float64(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_Float64_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// PointD2 presence check. Unlike GetValue_PointD2, no object handle is created.
    /// </summary>
    public bool OptionalHasValue_PointD2(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_PointD2_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// PointD3 presence check.
    /// </summary>
    public bool OptionalHasValue_PointD3(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_PointD3_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// VectorD2 presence check.
    /// </summary>
    public bool OptionalHasValue_VectorD2(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_VectorD2_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// VectorD3 presence check.
    /// </summary>
    public bool OptionalHasValue_VectorD3(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_VectorD3_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Color4 presence check.
    /// </summary>
    public bool OptionalHasValue_Color4(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_Color4_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// UString presence check.
    /// </summary>
    public bool OptionalHasValue_UString(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_UString_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Location presence check.
    /// </summary>
    public bool OptionalHasValue_Location(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_Location_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Guid presence check.
    /// </summary>
    public bool OptionalHasValue_Guid(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_Guid_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// CalendarTime presence check.
    /// </summary>
    public bool OptionalHasValue_CalendarTime(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_OptionalHasValue_CalendarTime_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// aimValue is in/out. Its current value goes to the native call, and whatever local_aimValue
    /// holds afterwards is copied back, whether the result is true or false.
    /// </summary>
    public bool TryGetOptionalValue_bool(/* inout */ ref bool aimValue,
        PropertyDefinitionBase         definition)
    {
      // Working on a local and assigning back later means the caller's variable changes only once,
      // after the native call has returned.
      var local_aimValue = aimValue;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_bool_bool_PropertyDefinitionBase(
              instance, 
              ref             local_aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      // The copy-back happens unconditionally, so the caller sees the local's final value even on
      // a false result.
      aimValue = local_aimValue;


      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Int32 in/out version. The same copy in, native call and copy back sequence as
    /// TryGetOptionalValue_bool.
    /// </summary>
    public bool TryGetOptionalValue_Int32(/* inout */ ref int aimValue,
        PropertyDefinitionBase         definition)
    {
      var local_aimValue = aimValue;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_Int32_Int32_PropertyDefinitionBase(
              instance, 
              ref             local_aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      // If the native side leaves the local untouched, the caller's original value is written back
      // unchanged.
      aimValue = local_aimValue;


      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Int64 in/out version, using a long local.
    /// </summary>
    public bool TryGetOptionalValue_Int64(/* inout */ ref long aimValue,
        PropertyDefinitionBase         definition)
    {
      var local_aimValue = aimValue;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_Int64_Int64_PropertyDefinitionBase(
              instance, 
              ref             local_aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      aimValue = local_aimValue;


      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Float64 in/out version, using a double local.
    /// </summary>
    public bool TryGetOptionalValue_Float64(/* inout */ ref double aimValue,
        PropertyDefinitionBase         definition)
    {
      var local_aimValue = aimValue;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_Float64_Float64_PropertyDefinitionBase(
              instance, 
              ref             local_aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      aimValue = local_aimValue;


      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Object-typed optional read. aimValue gets a wrapper from PointD2.Factory.Get() before the
    /// call, and the native side receives its handle by ref, so the out value is never null.
    /// </summary>
    public bool TryGetOptionalValue_PointD2(
        out PointD2             aimValue, 
        PropertyDefinitionBase        definition)
    {
      aimValue = PointD2.Factory.Get();

      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_PointD2_PointD2_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      // aimValue is kept alive because the native call worked through its handle, not through the
      // wrapper.
      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// PointD3 version of the optional read, with a pre-created out wrapper.
    /// </summary>
    public bool TryGetOptionalValue_PointD3(
        out PointD3             aimValue, 
        PropertyDefinitionBase        definition)
    {
      aimValue = PointD3.Factory.Get();

      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_PointD3_PointD3_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// VectorD2 version; the bool result says whether the optional value was read.
    /// </summary>
    public bool TryGetOptionalValue_VectorD2(
        out VectorD2             aimValue, 
        PropertyDefinitionBase        definition)
    {
      aimValue = VectorD2.Factory.Get();

      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_VectorD2_VectorD2_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// VectorD3 version of the same pattern.
    /// </summary>
    public bool TryGetOptionalValue_VectorD3(
        out VectorD3             aimValue, 
        PropertyDefinitionBase        definition)
    {
      aimValue = VectorD3.Factory.Get();

      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_VectorD3_VectorD3_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Color4 version; aimValue is assigned even when false is returned.
    /// </summary>
    public bool TryGetOptionalValue_Color4(
        out Color4             aimValue, 
        PropertyDefinitionBase        definition)
    {
      aimValue = Color4.Factory.Get();

      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_Color4_Color4_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// UString version, matching TryGetOptionalValueForUI_Int32 in structure but calling a
    /// different native function.
    /// </summary>
    public bool TryGetOptionalValue_UString(
        out UString             aimValue, 
        PropertyDefinitionBase        definition)
    {
      aimValue = UString.Factory.Get();

      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_UString_UString_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Location version of the optional read.
    /// </summary>
    public bool TryGetOptionalValue_Location(
        out Location             aimValue, 
        PropertyDefinitionBase        definition)
    {
      aimValue = Location.Factory.Get();

      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_Location_Location_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Guid version, using the wrapper type's Factory.
    /// </summary>
    public bool TryGetOptionalValue_Guid(
        out Guid             aimValue, 
        PropertyDefinitionBase        definition)
    {
      aimValue = Guid.Factory.Get();

      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_Guid_Guid_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// CalendarTime version of the optional read.
    /// </summary>
    public bool TryGetOptionalValue_CalendarTime(
        out CalendarTime             aimValue, 
        PropertyDefinitionBase        definition)
    {
      aimValue = CalendarTime.Factory.Get();

      var _aimValue =    aimValue.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetOptionalValue_CalendarTime_CalendarTime_PropertyDefinitionBase(
              instance, 
              ref             _aimValue, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      GC.KeepAlive(aimValue);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Primitive setters pass newValue straight through. Only this object and definition need
    /// KeepAlive.
    /// </summary>
    public void SetOptionalValue_bool(PropertyDefinitionBase definition, bool newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      Djinee.CompProperties_SetOptionalValue_bool_PropertyDefinitionBase_bool(
          instance, 
          _definition, 
          newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

    }

    /// <summary>
    /// Int32 optional setter.
    /// </summary>
    public void SetOptionalValue_Int32(PropertyDefinitionBase definition, int newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      Djinee.CompProperties_SetOptionalValue_Int32_PropertyDefinitionBase_Int32(
          instance, 
          _definition, 
          newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

    }

    /// <summary>
    /// Int64 optional setter.
    /// </summary>
    public void SetOptionalValue_Int64(PropertyDefinitionBase definition, long newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      Djinee.CompProperties_SetOptionalValue_Int64_PropertyDefinitionBase_Int64(
          instance, 
          _definition, 
          newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

    }

    /// <summary>
    /// Float64 optional setter.
    /// </summary>
    public void SetOptionalValue_Float64(PropertyDefinitionBase definition, double newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      Djinee.CompProperties_SetOptionalValue_Float64_PropertyDefinitionBase_Float64(
          instance, 
          _definition, 
          newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

    }

    /// <summary>
    /// newValue must not be null: its instance field is read directly. definition, by contrast, is
    /// null-checked.
    /// </summary>
    public void SetOptionalValue_PointD2(PropertyDefinitionBase definition, PointD2 newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      // A null newValue throws NullReferenceException here, before any native call is made.
      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetOptionalValue_PointD2_PropertyDefinitionBase_PointD2(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      // newValue is kept alive until after the call because only its raw handle was passed.
      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// PointD3 optional setter. newValue is required, definition may be null.
    /// </summary>
    public void SetOptionalValue_PointD3(PropertyDefinitionBase definition, PointD3 newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetOptionalValue_PointD3_PropertyDefinitionBase_PointD3(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// VectorD2 optional setter, with the same non-null requirement on newValue.
    /// </summary>
    public void SetOptionalValue_VectorD2(PropertyDefinitionBase definition, VectorD2 newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetOptionalValue_VectorD2_PropertyDefinitionBase_VectorD2(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// VectorD3 optional setter.
    /// </summary>
    public void SetOptionalValue_VectorD3(PropertyDefinitionBase definition, VectorD3 newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetOptionalValue_VectorD3_PropertyDefinitionBase_VectorD3(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// Color4 optional setter.
    /// </summary>
    public void SetOptionalValue_Color4(PropertyDefinitionBase definition, Color4 newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetOptionalValue_Color4_PropertyDefinitionBase_Color4(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// UString optional setter; a null string object is not accepted here.
    /// </summary>
    public void SetOptionalValue_UString(PropertyDefinitionBase definition, UString newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetOptionalValue_UString_PropertyDefinitionBase_UString(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// Location optional setter.
    /// </summary>
    public void SetOptionalValue_Location(PropertyDefinitionBase definition, Location newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetOptionalValue_Location_PropertyDefinitionBase_Location(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// Guid optional setter.
    /// </summary>
    public void SetOptionalValue_Guid(PropertyDefinitionBase definition, Guid newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetOptionalValue_Guid_PropertyDefinitionBase_Guid(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// CalendarTime optional setter.
    /// </summary>
    public void SetOptionalValue_CalendarTime(PropertyDefinitionBase definition, CalendarTime newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetOptionalValue_CalendarTime_PropertyDefinitionBase_CalendarTime(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// Non-optional bool setter; otherwise shaped like SetOptionalValue_bool but calls a different
    /// native function.
    /// </summary>
    public void SetValue_bool(PropertyDefinitionBase definition, bool newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      Djinee.CompProperties_SetValue_bool_PropertyDefinitionBase_bool(
          instance, 
          _definition, 
          newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

    }

    /// <summary>
    /// Int32 setter.
    /// </summary>
    public void SetValue_Int32(PropertyDefinitionBase definition, int newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      Djinee.CompProperties_SetValue_Int32_PropertyDefinitionBase_Int32(
          instance, 
          _definition, 
          newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

    }

    /// <summary>
    /// Int64 setter.
    /// </summary>
    public void SetValue_Int64(PropertyDefinitionBase definition, long newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      Djinee.CompProperties_SetValue_Int64_PropertyDefinitionBase_Int64(
          instance, 
          _definition, 
          newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

    }

    /// <summary>
    /// Float64 setter.
    /// </summary>
    public void SetValue_Float64(PropertyDefinitionBase definition, double newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      Djinee.CompProperties_SetValue_Float64_PropertyDefinitionBase_Float64(
          instance, 
          _definition, 
          newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

    }

    /// <summary>
    /// PointD2 setter. newValue must be non-null, because its handle is read without a check.
    /// </summary>
    public void SetValue_PointD2(PropertyDefinitionBase definition, PointD2 newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetValue_PointD2_PropertyDefinitionBase_PointD2(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// PointD3 setter.
    /// </summary>
    public void SetValue_PointD3(PropertyDefinitionBase definition, PointD3 newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetValue_PointD3_PropertyDefinitionBase_PointD3(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// VectorD2 setter.
    /// </summary>
    public void SetValue_VectorD2(PropertyDefinitionBase definition, VectorD2 newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetValue_VectorD2_PropertyDefinitionBase_VectorD2(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// VectorD3 setter.
    /// </summary>
    public void SetValue_VectorD3(PropertyDefinitionBase definition, VectorD3 newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetValue_VectorD3_PropertyDefinitionBase_VectorD3(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// Color4 setter.
    /// </summary>
    public void SetValue_Color4(PropertyDefinitionBase definition, Color4 newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetValue_Color4_PropertyDefinitionBase_Color4(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// UString setter.
    /// </summary>
    public void SetValue_UString(PropertyDefinitionBase definition, UString newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetValue_UString_PropertyDefinitionBase_UString(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// Location setter.
    /// </summary>
    public void SetValue_Location(PropertyDefinitionBase definition, Location newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetValue_Location_PropertyDefinitionBase_Location(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// Guid setter.
    /// </summary>
    public void SetValue_Guid(PropertyDefinitionBase definition, Guid newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetValue_Guid_PropertyDefinitionBase_Guid(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// CalendarTime setter.
    /// </summary>
    public void SetValue_CalendarTime(PropertyDefinitionBase definition, CalendarTime newValue)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _newValue =    newValue.instance;

      Djinee.CompProperties_SetValue_CalendarTime_PropertyDefinitionBase_CalendarTime(
          instance, 
          _definition, 
          _newValue
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      GC.KeepAlive(newValue);

    }

    /// <summary>
    /// Passes only the definition. What the reset does to the stored value is decided by the native
    /// call.
    /// </summary>
    public void ResetValue(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      Djinee.CompProperties_ResetValue_PropertyDefinitionBase(
          instance, 
          _definition
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

    }

    /// <summary>
    /// Returns the native bool for whether the property chosen by definition is editable; no value
    /// is read.
    /// </summary>
    public bool Property_IsEditable(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_Property_IsEditable_PropertyDefinitionBase(
              instance, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// aimDefinitions gets a wrapper from Array_PropertyDefinitionBase.Factory.Get() before the
    /// call. The native call receives its handle by ref to fill in, so the out array is never null.
    /// </summary>
    public void GetAllPropertyDefinitions(out Array_PropertyDefinitionBase aimDefinitions)
    {aimDefinitions = Array_PropertyDefinitionBase.Factory.Get();

      var _aimDefinitions =    aimDefinitions.instance;

      Djinee.CompProperties_GetAllPropertyDefinitions_Array_PropertyDefinitionBase(
          instance, 
          ref             _aimDefinitions
        );


      GC.KeepAlive(this);

      GC.KeepAlive(aimDefinitions);

    }

    /// <summary>
    /// aimObjectID is created before the call, so it is non-null whatever the result; the bool says
    /// whether the value was found.
    /// </summary>
    public bool TryGetValue_ObjectID(out ObjectID aimObjectID, PropertyDefinitionBase definition)
    {
      aimObjectID = ObjectID.Factory.Get();

      var _aimObjectID =    aimObjectID.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetValue_ObjectID_ObjectID_PropertyDefinitionBase(
              instance, 
              ref             _aimObjectID, 
              _definition
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);

      GC.KeepAlive(aimObjectID);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// Unlike the value getters, the DomainObject result goes through DomainObject.Factory.Get with
    /// a found flag. objectProvider is passed as a second handle that may be null.
    /// </summary>
    public DomainObject TryGetValue_DomainObject(PropertyDefinitionBase definition,
        ObjectProvider         objectProvider)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      // A null objectProvider is sent as IntPtr.Zero, just like a null definition.
      var _objectProvider =
          objectProvider != null
        ? objectProvider.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_TryGetValue_DomainObject_PropertyDefinitionBase_ObjectProvider(
              instance, 
              _definition, 
              _objectProvider
            );


      // found starts false so that the release below is skipped when the result is null and the
      // factory is never called.
      bool found = false;

      // The factory is only called for a non-zero handle; a zero handle short-circuits to null.
      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : DomainObject.Factory.Get(out found, retVal_);

      // When the factory reports found, the handle returned by this call is released with
      // Djinee.DomainObject_Release; otherwise it is not released here.
      if(found)
        Djinee.DomainObject_Release(retVal_);


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

      if (objectProvider != null)
        GC.KeepAlive(objectProvider);


      return returnValue;
    }

    /// <summary>
    /// definition and objects may be null and become IntPtr.Zero, but objectID must not be null,
    /// because its instance is read directly.
    /// </summary>
    public void SetValue_ObjectID(PropertyDefinitionBase definition,
        ObjectProvider         objects, ObjectID objectID)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _objects =
          objects != null
        ? objects.instance : IntPtr.Zero;

      var _objectID =    objectID.instance;

      Djinee.CompProperties_SetValue_ObjectID_PropertyDefinitionBase_ObjectProvider_ObjectID(
          instance, 
          _definition, 
          _objects, 
          _objectID
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

      if (objects != null)
        GC.KeepAlive(objects);


      // objectID's handle went into the native call, so the wrapper is kept alive past it.
      GC.KeepAlive(objectID);

    }

    /// <summary>
    /// optObject may be null; it is then sent as IntPtr.Zero. What a zero object means to the
    /// property is left to the native call.
    /// </summary>
    public void SetValue_DomainObject(PropertyDefinitionBase definition, DomainObject optObject)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var _optObject =
          optObject != null
        ? optObject.instance : IntPtr.Zero;

      Djinee.CompProperties_SetValue_DomainObject_PropertyDefinitionBase_DomainObject(
          instance, 
          _definition, 
          _optObject
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

      if (optObject != null)
        GC.KeepAlive(optObject);

    }

    /// <summary>
    /// Overload keyed by the PredefinedProperty enum instead of a definition object. No handle and
    /// no KeepAlive are needed for the key.
    /// </summary>
    public void SetValue_DomainObject(PredefinedProperty definition, DomainObject optObject)
    {
      // The enum is sent as its int value, so both sides must agree on the numbering.
      int _definition = (int)definition;

      var _optObject =
          optObject != null
        ? optObject.instance : IntPtr.Zero;

      Djinee.CompProperties_SetValue_DomainObject_PredefinedProperty_DomainObject(
          instance, 
          _definition, 
          _optObject
        );


      GC.KeepAlive(this);

      if (optObject != null)
        GC.KeepAlive(optObject);

    }

    /// <summary>
    /// aimValues is filled through its pre-created handle, passed by ref. The out array is assigned
    /// even if the native call writes nothing.
    /// </summary>
    public void EnumsAsTokens(out Array_Int32 aimValues, PropertyDefinitionBase definition)
    {aimValues = Array_Int32.Factory.Get();

      var _aimValues =    aimValues.instance;

      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      Djinee.CompProperties_EnumsAsTokens_Array_Int32_PropertyDefinitionBase(
          instance, 
          ref             _aimValues, 
          _definition
        );


      GC.KeepAlive(this);

      GC.KeepAlive(aimValues);

      if (definition != null)
        GC.KeepAlive(definition);

    }

    /// <summary>
    /// Returns the enum token as a plain int, with no mapping on the managed side.
    /// </summary>
    public int GetValue_EnumToken(PropertyDefinitionBase definition)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      var retVal_ =
          Djinee.CompProperties_GetValue_EnumToken_PropertyDefinitionBase(
              instance, 
              _definition
            );


      int returnValue =
        retVal_;

      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);


      return returnValue;
    }

    /// <summary>
    /// token is passed unchanged, with no range check here.
    /// </summary>
    public void SetValue_EnumToken(PropertyDefinitionBase definition, int token)
    {
      var _definition =
          definition != null
        ? definition.instance : IntPtr.Zero;

      Djinee.CompProperties_SetValue_EnumToken_PropertyDefinitionBase_Int32(
          instance, 
          _definition, 
          token
        );


      GC.KeepAlive(this);

      if (definition != null)
        GC.KeepAlive(definition);

    }

    /// <summary>
    /// Asks Djinee whether the native object behind instance is a CompProperties; the bool is
    /// returned unchanged.
    /// </summary>
    public bool IsType_CompProperties()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompProperties(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Casts through Djinee and wraps a non-zero result with this class's own Factory. When found
    /// comes back true, the extra handle is released with CompProperties_Release.
    /// </summary>
    public CompProperties AsType_CompProperties()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompProperties(
              instance
            );


      // found stays false on a failed cast, so no release is attempted on a zero handle.
      bool found = false;

      // For example, a zero result sets returnValue to null and leaves found false, so the release
      // below is skipped.
      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompProperties_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test only: no handle is produced, so nothing needs releasing.
    /// </summary>
    public bool IsType_DomainObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_DomainObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Same cast pattern for DomainObject: null on a zero handle, otherwise
    /// DomainObject.Factory.Get, and DomainObject_Release only when found.
    /// </summary>
    public DomainObject AsType_DomainObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_DomainObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : DomainObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.DomainObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Returns the native check for CompUpdatable without creating a wrapper.
    /// </summary>
    public bool IsType_CompUpdatable()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompUpdatable(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Wraps the CompUpdatable cast result through its factory and releases the handle with
    /// CompUpdatable_Release when found is true.
    /// </summary>
    public CompUpdatable AsType_CompUpdatable()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompUpdatable(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompUpdatable.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompUpdatable_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for BridgePrototyp.
    /// </summary>
    public bool IsType_BridgePrototyp()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_BridgePrototyp(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// A zero cast handle gives null. Otherwise BridgePrototyp.Factory.Get wraps it, and
    /// BridgePrototyp_Release runs only for found.
    /// </summary>
    public BridgePrototyp AsType_BridgePrototyp()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_BridgePrototyp(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : BridgePrototyp.Factory.Get(out found, retVal_);

      if(found)
        Djinee.BridgePrototyp_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for BridgeSetting.
    /// </summary>
    public bool IsType_BridgeSetting()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_BridgeSetting(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Casts to BridgeSetting. The found flag decides whether BridgeSetting_Release is called on
    /// the returned handle.
    /// </summary>
    public BridgeSetting AsType_BridgeSetting()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_BridgeSetting(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : BridgeSetting.Factory.Get(out found, retVal_);

      if(found)
        Djinee.BridgeSetting_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for BridgePierSetting.
    /// </summary>
    public bool IsType_BridgePierSetting()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_BridgePierSetting(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// BridgePierSetting cast: null on zero, factory wrap otherwise, with release only when the
    /// factory reports found.
    /// </summary>
    public BridgePierSetting AsType_BridgePierSetting()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_BridgePierSetting(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : BridgePierSetting.Factory.Get(out found, retVal_);

      if(found)
        Djinee.BridgePierSetting_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ObjectProvider.
    /// </summary>
    public bool IsType_ObjectProvider()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ObjectProvider(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Casts to ObjectProvider. The result can be passed back to TryGetValue_DomainObject or
    /// SetValue_ObjectID as their provider argument.
    /// </summary>
    public ObjectProvider AsType_ObjectProvider()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ObjectProvider(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ObjectProvider.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ObjectProvider_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ObjectContainer.
    /// </summary>
    public bool IsType_ObjectContainer()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ObjectContainer(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ObjectContainer cast. found starts false, so a zero handle never reaches
    /// ObjectContainer_Release.
    /// </summary>
    public ObjectContainer AsType_ObjectContainer()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ObjectContainer(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ObjectContainer.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ObjectContainer_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for BaseProject.
    /// </summary>
    public bool IsType_BaseProject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_BaseProject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// BaseProject cast through BaseProject.Factory.Get, with BaseProject_Release when found.
    /// </summary>
    public BaseProject AsType_BaseProject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_BaseProject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : BaseProject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.BaseProject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for EnergyDefinitionProject.
    /// </summary>
    public bool IsType_EnergyDefinitionProject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_EnergyDefinitionProject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// EnergyDefinitionProject cast. Null is returned for a zero handle without consulting the
    /// factory.
    /// </summary>
    public EnergyDefinitionProject AsType_EnergyDefinitionProject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_EnergyDefinitionProject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : EnergyDefinitionProject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.EnergyDefinitionProject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CollaborationItem.
    /// </summary>
    public bool IsType_CollaborationItem()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CollaborationItem(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CollaborationItem cast; the handle is released only when found is true.
    /// </summary>
    public CollaborationItem AsType_CollaborationItem()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CollaborationItem(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CollaborationItem.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CollaborationItem_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CollaborationComment.
    /// </summary>
    public bool IsType_CollaborationComment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CollaborationComment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CollaborationComment cast through its factory, with CollaborationComment_Release on found.
    /// </summary>
    public CollaborationComment AsType_CollaborationComment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CollaborationComment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CollaborationComment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CollaborationComment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CollaborationViewpoint.
    /// </summary>
    public bool IsType_CollaborationViewpoint()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CollaborationViewpoint(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CollaborationViewpoint cast: null on zero, wrapper otherwise.
    /// </summary>
    public CollaborationViewpoint AsType_CollaborationViewpoint()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CollaborationViewpoint(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CollaborationViewpoint.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CollaborationViewpoint_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CollaborationCamera.
    /// </summary>
    public bool IsType_CollaborationCamera()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CollaborationCamera(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CollaborationCamera cast, releasing the returned handle only when the factory reports found.
    /// </summary>
    public CollaborationCamera AsType_CollaborationCamera()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CollaborationCamera(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CollaborationCamera.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CollaborationCamera_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompBIM.
    /// </summary>
    public bool IsType_CompBIM()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompBIM(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompBIM cast. The release function matches the target type, not CompProperties.
    /// </summary>
    public CompBIM AsType_CompBIM()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompBIM(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompBIM.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompBIM_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for IfcObject.
    /// </summary>
    public bool IsType_IfcObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_IfcObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// IfcObject cast through IfcObject.Factory.Get, with IfcObject_Release on found.
    /// </summary>
    public IfcObject AsType_IfcObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_IfcObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : IfcObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.IfcObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for MapGist.
    /// </summary>
    public bool IsType_MapGist()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_MapGist(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// MapGist cast; a zero result returns null and skips both factory and release.
    /// </summary>
    public MapGist AsType_MapGist()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_MapGist(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : MapGist.Factory.Get(out found, retVal_);

      if(found)
        Djinee.MapGist_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for FolderObject.
    /// </summary>
    public bool IsType_FolderObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_FolderObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// FolderObject cast with the shared found-then-release step.
    /// </summary>
    public FolderObject AsType_FolderObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_FolderObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : FolderObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.FolderObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompAreaObject.
    /// </summary>
    public bool IsType_CompAreaObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompAreaObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompAreaObject cast; CompAreaObject_Release runs only when found is true.
    /// </summary>
    public CompAreaObject AsType_CompAreaObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompAreaObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompAreaObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompAreaObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompMeshObject.
    /// </summary>
    public bool IsType_CompMeshObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompMeshObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompMeshObject cast through its factory.
    /// </summary>
    public CompMeshObject AsType_CompMeshObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompMeshObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompMeshObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompMeshObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for RequestDomainObject.
    /// </summary>
    public bool IsType_RequestDomainObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_RequestDomainObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// RequestDomainObject cast: null on zero, otherwise wrapped, with release on found.
    /// </summary>
    public RequestDomainObject AsType_RequestDomainObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_RequestDomainObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : RequestDomainObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.RequestDomainObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompGeometry3DObject.
    /// </summary>
    public bool IsType_CompGeometry3DObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompGeometry3DObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompGeometry3DObject cast; the zero check comes before any factory call.
    /// </summary>
    public CompGeometry3DObject AsType_CompGeometry3DObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompGeometry3DObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompGeometry3DObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompGeometry3DObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompShapeObject.
    /// </summary>
    public bool IsType_CompShapeObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompShapeObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompShapeObject cast with CompShapeObject_Release when found.
    /// </summary>
    public CompShapeObject AsType_CompShapeObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompShapeObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompShapeObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompShapeObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for OmniObject.
    /// </summary>
    public bool IsType_OmniObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_OmniObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// OmniObject cast through OmniObject.Factory.Get.
    /// </summary>
    public OmniObject AsType_OmniObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_OmniObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : OmniObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.OmniObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompDataProviderObject.
    /// </summary>
    public bool IsType_CompDataProviderObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompDataProviderObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompDataProviderObject cast. Note that CompDataProvider further down is a separate target
    /// with its own functions.
    /// </summary>
    public CompDataProviderObject AsType_CompDataProviderObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompDataProviderObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompDataProviderObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompDataProviderObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ConductorFieldCatenary.
    /// </summary>
    public bool IsType_ConductorFieldCatenary()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ConductorFieldCatenary(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ConductorFieldCatenary cast; found controls the release.
    /// </summary>
    public ConductorFieldCatenary AsType_ConductorFieldCatenary()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ConductorFieldCatenary(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ConductorFieldCatenary.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ConductorFieldCatenary_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ConductorEncasing.
    /// </summary>
    public bool IsType_ConductorEncasing()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ConductorEncasing(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ConductorEncasing cast through its factory, with null on a zero handle.
    /// </summary>
    public ConductorEncasing AsType_ConductorEncasing()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ConductorEncasing(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ConductorEncasing.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ConductorEncasing_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for DelaunaySurfaceObject.
    /// </summary>
    public bool IsType_DelaunaySurfaceObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_DelaunaySurfaceObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// DelaunaySurfaceObject cast with DelaunaySurfaceObject_Release on found.
    /// </summary>
    public DelaunaySurfaceObject AsType_DelaunaySurfaceObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_DelaunaySurfaceObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : DelaunaySurfaceObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.DelaunaySurfaceObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ImportSurfaceObject.
    /// </summary>
    public bool IsType_ImportSurfaceObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ImportSurfaceObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ImportSurfaceObject cast: null on zero, wrapper otherwise.
    /// </summary>
    public ImportSurfaceObject AsType_ImportSurfaceObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ImportSurfaceObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ImportSurfaceObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ImportSurfaceObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for InterpolatedSurfaceObject.
    /// </summary>
    public bool IsType_InterpolatedSurfaceObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_InterpolatedSurfaceObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// InterpolatedSurfaceObject cast; the release happens only when found is true.
    /// </summary>
    public InterpolatedSurfaceObject AsType_InterpolatedSurfaceObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_InterpolatedSurfaceObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : InterpolatedSurfaceObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.InterpolatedSurfaceObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GroundVolume2.
    /// </summary>
    public bool IsType_GroundVolume2()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GroundVolume2(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GroundVolume2 cast through GroundVolume2.Factory.Get.
    /// </summary>
    public GroundVolume2 AsType_GroundVolume2()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GroundVolume2(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GroundVolume2.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GroundVolume2_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GroundSurface2.
    /// </summary>
    public bool IsType_GroundSurface2()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GroundSurface2(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GroundSurface2 cast with GroundSurface2_Release on found.
    /// </summary>
    public GroundSurface2 AsType_GroundSurface2()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GroundSurface2(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GroundSurface2.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GroundSurface2_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GroundWaterSurface.
    /// </summary>
    public bool IsType_GroundWaterSurface()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GroundWaterSurface(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GroundWaterSurface cast; a zero handle gives null.
    /// </summary>
    public GroundWaterSurface AsType_GroundWaterSurface()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GroundWaterSurface(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GroundWaterSurface.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GroundWaterSurface_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompPointObject.
    /// </summary>
    public bool IsType_CompPointObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompPointObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompPointObject cast through its factory, with release on found.
    /// </summary>
    public CompPointObject AsType_CompPointObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompPointObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompPointObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompPointObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompPointSourceObject.
    /// </summary>
    public bool IsType_CompPointSourceObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompPointSourceObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompPointSourceObject cast; found stays false on a failed cast.
    /// </summary>
    public CompPointSourceObject AsType_CompPointSourceObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompPointSourceObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompPointSourceObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompPointSourceObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ImportPointsObject.
    /// </summary>
    public bool IsType_ImportPointsObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ImportPointsObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ImportPointsObject cast with ImportPointsObject_Release on found.
    /// </summary>
    public ImportPointsObject AsType_ImportPointsObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ImportPointsObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ImportPointsObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ImportPointsObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for SpatSencil.
    /// </summary>
    public bool IsType_SpatSencil()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_SpatSencil(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// SpatSencil cast; the name is used exactly as declared by the wrapper and native functions.
    /// </summary>
    public SpatSencil AsType_SpatSencil()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_SpatSencil(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : SpatSencil.Factory.Get(out found, retVal_);

      if(found)
        Djinee.SpatSencil_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for BallStencil.
    /// </summary>
    public bool IsType_BallStencil()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_BallStencil(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// BallStencil cast through BallStencil.Factory.Get.
    /// </summary>
    public BallStencil AsType_BallStencil()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_BallStencil(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : BallStencil.Factory.Get(out found, retVal_);

      if(found)
        Djinee.BallStencil_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LongitudinalSection.
    /// </summary>
    public bool IsType_LongitudinalSection()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LongitudinalSection(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LongitudinalSection cast: null on zero, release on found.
    /// </summary>
    public LongitudinalSection AsType_LongitudinalSection()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LongitudinalSection(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LongitudinalSection.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LongitudinalSection_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for IsoGeneratorObject.
    /// </summary>
    public bool IsType_IsoGeneratorObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_IsoGeneratorObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// IsoGeneratorObject cast with the shared found-then-release step.
    /// </summary>
    public IsoGeneratorObject AsType_IsoGeneratorObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_IsoGeneratorObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : IsoGeneratorObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.IsoGeneratorObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompMaterial.
    /// </summary>
    public bool IsType_CompMaterial()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompMaterial(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompMaterial cast. It is distinct from SDK_Material, which has its own pair further down.
    /// </summary>
    public CompMaterial AsType_CompMaterial()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompMaterial(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompMaterial.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompMaterial_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for BoreholeLayer.
    /// </summary>
    public bool IsType_BoreholeLayer()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_BoreholeLayer(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// BoreholeLayer cast through its factory.
    /// </summary>
    public BoreholeLayer AsType_BoreholeLayer()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_BoreholeLayer(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : BoreholeLayer.Factory.Get(out found, retVal_);

      if(found)
        Djinee.BoreholeLayer_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for DJINEE_TEST_Object.
    /// </summary>
    public bool IsType_DJINEE_TEST_Object()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_DJINEE_TEST_Object(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// DJINEE_TEST_Object cast; DJINEE_TEST_Object_Release runs only when found.
    /// </summary>
    public DJINEE_TEST_Object AsType_DJINEE_TEST_Object()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_DJINEE_TEST_Object(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : DJINEE_TEST_Object.Factory.Get(out found, retVal_);

      if(found)
        Djinee.DJINEE_TEST_Object_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompDataProvider.
    /// </summary>
    public bool IsType_CompDataProvider()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompDataProvider(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompDataProvider cast, separate from AsType_CompDataProviderObject.
    /// </summary>
    public CompDataProvider AsType_CompDataProvider()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompDataProvider(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompDataProvider.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompDataProvider_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for EnergyImportObject.
    /// </summary>
    public bool IsType_EnergyImportObject()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_EnergyImportObject(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// EnergyImportObject cast with release on found.
    /// </summary>
    public EnergyImportObject AsType_EnergyImportObject()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_EnergyImportObject(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : EnergyImportObject.Factory.Get(out found, retVal_);

      if(found)
        Djinee.EnergyImportObject_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ConductorCalculationState.
    /// </summary>
    public bool IsType_ConductorCalculationState()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ConductorCalculationState(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ConductorCalculationState cast through its factory; null on a zero handle.
    /// </summary>
    public ConductorCalculationState AsType_ConductorCalculationState()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ConductorCalculationState(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ConductorCalculationState.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ConductorCalculationState_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Conductor2.
    /// </summary>
    public bool IsType_Conductor2()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Conductor2(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Conductor2 cast. The Conductor pair further down uses different native functions.
    /// </summary>
    public Conductor2 AsType_Conductor2()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Conductor2(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Conductor2.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Conductor2_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ConductorDefinition2.
    /// </summary>
    public bool IsType_ConductorDefinition2()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ConductorDefinition2(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ConductorDefinition2 cast with ConductorDefinition2_Release on found.
    /// </summary>
    public ConductorDefinition2 AsType_ConductorDefinition2()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ConductorDefinition2(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ConductorDefinition2.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ConductorDefinition2_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ConductorCatenary.
    /// </summary>
    public bool IsType_ConductorCatenary()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ConductorCatenary(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ConductorCatenary cast through ConductorCatenary.Factory.Get.
    /// </summary>
    public ConductorCatenary AsType_ConductorCatenary()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ConductorCatenary(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ConductorCatenary.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ConductorCatenary_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Pole2.
    /// </summary>
    public bool IsType_Pole2()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Pole2(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Pole2 cast. It is separate from AsType_Pole and uses Pole2_Release.
    /// </summary>
    public Pole2 AsType_Pole2()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Pole2(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Pole2.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Pole2_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for SDK_Material.
    /// </summary>
    public bool IsType_SDK_Material()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_SDK_Material(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// SDK_Material cast; found decides the release.
    /// </summary>
    public SDK_Material AsType_SDK_Material()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_SDK_Material(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : SDK_Material.Factory.Get(out found, retVal_);

      if(found)
        Djinee.SDK_Material_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for SDK_Texture.
    /// </summary>
    public bool IsType_SDK_Texture()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_SDK_Texture(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// SDK_Texture cast through its factory.
    /// </summary>
    public SDK_Texture AsType_SDK_Texture()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_SDK_Texture(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : SDK_Texture.Factory.Get(out found, retVal_);

      if(found)
        Djinee.SDK_Texture_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for MICTask.
    /// </summary>
    public bool IsType_MICTask()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_MICTask(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// MICTask cast: null on zero, release on found.
    /// </summary>
    public MICTask AsType_MICTask()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_MICTask(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : MICTask.Factory.Get(out found, retVal_);

      if(found)
        Djinee.MICTask_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompExport.
    /// </summary>
    public bool IsType_CompExport()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompExport(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompExport cast with CompExport_Release on found.
    /// </summary>
    public CompExport AsType_CompExport()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompExport(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompExport.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompExport_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Area.
    /// </summary>
    public bool IsType_Area()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Area(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Area cast through Area.Factory.Get.
    /// </summary>
    public Area AsType_Area()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Area(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Area.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Area_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CompPropertyChanged.
    /// </summary>
    public bool IsType_CompPropertyChanged()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CompPropertyChanged(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CompPropertyChanged cast; found starts false, so a zero handle is never released.
    /// </summary>
    public CompPropertyChanged AsType_CompPropertyChanged()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CompPropertyChanged(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CompPropertyChanged.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CompPropertyChanged_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Building.
    /// </summary>
    public bool IsType_Building()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Building(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Building cast with Building_Release on found.
    /// </summary>
    public Building AsType_Building()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Building(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Building.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Building_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for BuildingGroup.
    /// </summary>
    public bool IsType_BuildingGroup()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_BuildingGroup(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// BuildingGroup cast through its factory.
    /// </summary>
    public BuildingGroup AsType_BuildingGroup()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_BuildingGroup(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : BuildingGroup.Factory.Get(out found, retVal_);

      if(found)
        Djinee.BuildingGroup_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for DAProjekt.
    /// </summary>
    public bool IsType_DAProjekt()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_DAProjekt(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// DAProjekt cast: null on zero, wrapper otherwise.
    /// </summary>
    public DAProjekt AsType_DAProjekt()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_DAProjekt(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : DAProjekt.Factory.Get(out found, retVal_);

      if(found)
        Djinee.DAProjekt_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for DA_Object.
    /// </summary>
    public bool IsType_DA_Object()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_DA_Object(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// DA_Object cast with DA_Object_Release on found.
    /// </summary>
    public DA_Object AsType_DA_Object()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_DA_Object(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : DA_Object.Factory.Get(out found, retVal_);

      if(found)
        Djinee.DA_Object_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for DA_Comment.
    /// </summary>
    public bool IsType_DA_Comment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_DA_Comment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// DA_Comment cast through DA_Comment.Factory.Get.
    /// </summary>
    public DA_Comment AsType_DA_Comment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_DA_Comment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : DA_Comment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.DA_Comment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for DA_Formula.
    /// </summary>
    public bool IsType_DA_Formula()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_DA_Formula(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// DA_Formula cast; the release happens only when found is true.
    /// </summary>
    public DA_Formula AsType_DA_Formula()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_DA_Formula(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : DA_Formula.Factory.Get(out found, retVal_);

      if(found)
        Djinee.DA_Formula_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GeoRefImage.
    /// </summary>
    public bool IsType_GeoRefImage()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GeoRefImage(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GeoRefImage cast through its factory.
    /// </summary>
    public GeoRefImage AsType_GeoRefImage()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GeoRefImage(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GeoRefImage.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GeoRefImage_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PointsFile.
    /// </summary>
    public bool IsType_PointsFile()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PointsFile(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PointsFile cast with PointsFile_Release on found.
    /// </summary>
    public PointsFile AsType_PointsFile()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PointsFile(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PointsFile.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PointsFile_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ShapeGist.
    /// </summary>
    public bool IsType_ShapeGist()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ShapeGist(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ShapeGist cast: null on zero, release on found.
    /// </summary>
    public ShapeGist AsType_ShapeGist()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ShapeGist(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ShapeGist.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ShapeGist_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GroundType2.
    /// </summary>
    public bool IsType_GroundType2()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GroundType2(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GroundType2 cast through GroundType2.Factory.Get.
    /// </summary>
    public GroundType2 AsType_GroundType2()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GroundType2(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GroundType2.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GroundType2_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GroundLayer2.
    /// </summary>
    public bool IsType_GroundLayer2()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GroundLayer2(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GroundLayer2 cast with the shared release rule.
    /// </summary>
    public GroundLayer2 AsType_GroundLayer2()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GroundLayer2(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GroundLayer2.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GroundLayer2_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GroundModel2.
    /// </summary>
    public bool IsType_GroundModel2()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GroundModel2(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GroundModel2 cast; a zero handle returns null.
    /// </summary>
    public GroundModel2 AsType_GroundModel2()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GroundModel2(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GroundModel2.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GroundModel2_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for AbstractBorehole.
    /// </summary>
    public bool IsType_AbstractBorehole()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_AbstractBorehole(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// AbstractBorehole cast through its factory, with AbstractBorehole_Release on found.
    /// </summary>
    public AbstractBorehole AsType_AbstractBorehole()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_AbstractBorehole(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : AbstractBorehole.Factory.Get(out found, retVal_);

      if(found)
        Djinee.AbstractBorehole_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for VirtualBorehole.
    /// </summary>
    public bool IsType_VirtualBorehole()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_VirtualBorehole(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// VirtualBorehole cast; found decides the release.
    /// </summary>
    public VirtualBorehole AsType_VirtualBorehole()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_VirtualBorehole(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : VirtualBorehole.Factory.Get(out found, retVal_);

      if(found)
        Djinee.VirtualBorehole_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ConePenetrationTest.
    /// </summary>
    public bool IsType_ConePenetrationTest()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ConePenetrationTest(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ConePenetrationTest cast through ConePenetrationTest.Factory.Get.
    /// </summary>
    public ConePenetrationTest AsType_ConePenetrationTest()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ConePenetrationTest(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ConePenetrationTest.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ConePenetrationTest_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Borehole.
    /// </summary>
    public bool IsType_Borehole()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Borehole(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Borehole cast. It has its own release function, separate from AbstractBorehole_Release.
    /// </summary>
    public Borehole AsType_Borehole()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Borehole(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Borehole.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Borehole_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for BoreholeView.
    /// </summary>
    public bool IsType_BoreholeView()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_BoreholeView(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// BoreholeView cast with BoreholeView_Release on found.
    /// </summary>
    public BoreholeView AsType_BoreholeView()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_BoreholeView(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : BoreholeView.Factory.Get(out found, retVal_);

      if(found)
        Djinee.BoreholeView_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GroundSection.
    /// </summary>
    public bool IsType_GroundSection()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GroundSection(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GroundSection cast: null on zero, wrapper otherwise.
    /// </summary>
    public GroundSection AsType_GroundSection()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GroundSection(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GroundSection.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GroundSection_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GroundWaterType.
    /// </summary>
    public bool IsType_GroundWaterType()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GroundWaterType(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GroundWaterType cast through its factory.
    /// </summary>
    public GroundWaterType AsType_GroundWaterType()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GroundWaterType(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GroundWaterType.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GroundWaterType_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVProjekt.
    /// </summary>
    public bool IsType_LVProjekt()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVProjekt(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVProjekt cast with LVProjekt_Release on found.
    /// </summary>
    public LVProjekt AsType_LVProjekt()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVProjekt(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVProjekt.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVProjekt_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVAN.
    /// </summary>
    public bool IsType_LVAN()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVAN(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVAN cast through LVAN.Factory.Get.
    /// </summary>
    public LVAN AsType_LVAN()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVAN(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVAN.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVAN_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVAG.
    /// </summary>
    public bool IsType_LVAG()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVAG(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVAG cast; null is returned on a zero handle.
    /// </summary>
    public LVAG AsType_LVAG()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVAG(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVAG.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVAG_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVKontakt.
    /// </summary>
    public bool IsType_LVKontakt()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVKontakt(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVKontakt cast with the found-then-release step.
    /// </summary>
    public LVKontakt AsType_LVKontakt()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVKontakt(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVKontakt.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVKontakt_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVProjektinfo.
    /// </summary>
    public bool IsType_LVProjektinfo()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVProjektinfo(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVProjektinfo cast through its factory.
    /// </summary>
    public LVProjektinfo AsType_LVProjektinfo()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVProjektinfo(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVProjektinfo.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVProjektinfo_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVVergabeinfo.
    /// </summary>
    public bool IsType_LVVergabeinfo()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVVergabeinfo(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVVergabeinfo cast with LVVergabeinfo_Release on found.
    /// </summary>
    public LVVergabeinfo AsType_LVVergabeinfo()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVVergabeinfo(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVVergabeinfo.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVVergabeinfo_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVLeistungsverzeichnis.
    /// </summary>
    public bool IsType_LVLeistungsverzeichnis()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVLeistungsverzeichnis(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVLeistungsverzeichnis cast: null on zero, release on found.
    /// </summary>
    public LVLeistungsverzeichnis AsType_LVLeistungsverzeichnis()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVLeistungsverzeichnis(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVLeistungsverzeichnis.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVLeistungsverzeichnis_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVInfo.
    /// </summary>
    public bool IsType_LVInfo()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVInfo(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVInfo cast through LVInfo.Factory.Get.
    /// </summary>
    public LVInfo AsType_LVInfo()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVInfo(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVInfo.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVInfo_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVBereich.
    /// </summary>
    public bool IsType_LVBereich()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVBereich(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVBereich cast; found decides the release.
    /// </summary>
    public LVBereich AsType_LVBereich()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVBereich(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVBereich.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVBereich_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVPosition.
    /// </summary>
    public bool IsType_LVPosition()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVPosition(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVPosition cast with LVPosition_Release on found.
    /// </summary>
    public LVPosition AsType_LVPosition()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVPosition(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVPosition.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVPosition_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVTeilmenge.
    /// </summary>
    public bool IsType_LVTeilmenge()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVTeilmenge(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVTeilmenge cast through its factory.
    /// </summary>
    public LVTeilmenge AsType_LVTeilmenge()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVTeilmenge(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVTeilmenge.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVTeilmenge_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVKatalog.
    /// </summary>
    public bool IsType_LVKatalog()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVKatalog(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVKatalog cast: null on zero, wrapper otherwise.
    /// </summary>
    public LVKatalog AsType_LVKatalog()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVKatalog(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVKatalog.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVKatalog_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LVOZGlied.
    /// </summary>
    public bool IsType_LVOZGlied()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LVOZGlied(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LVOZGlied cast with LVOZGlied_Release on found.
    /// </summary>
    public LVOZGlied AsType_LVOZGlied()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LVOZGlied(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LVOZGlied.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LVOZGlied_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PetNodeMDL.
    /// </summary>
    public bool IsType_PetNodeMDL()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PetNodeMDL(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PetNodeMDL cast through PetNodeMDL.Factory.Get.
    /// </summary>
    public PetNodeMDL AsType_PetNodeMDL()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PetNodeMDL(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PetNodeMDL.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PetNodeMDL_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ObjectLibrary.
    /// </summary>
    public bool IsType_ObjectLibrary()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ObjectLibrary(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ObjectLibrary cast; the release happens only when found is true.
    /// </summary>
    public ObjectLibrary AsType_ObjectLibrary()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ObjectLibrary(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ObjectLibrary.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ObjectLibrary_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CloudResource.
    /// </summary>
    public bool IsType_CloudResource()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CloudResource(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CloudResource cast through its factory.
    /// </summary>
    public CloudResource AsType_CloudResource()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CloudResource(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CloudResource.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CloudResource_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Cloud.
    /// </summary>
    public bool IsType_Cloud()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Cloud(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Cloud cast with Cloud_Release on found, separate from CloudResource.
    /// </summary>
    public Cloud AsType_Cloud()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Cloud(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Cloud.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Cloud_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for SimplePylonBase.
    /// </summary>
    public bool IsType_SimplePylonBase()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_SimplePylonBase(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// SimplePylonBase cast: null on zero, release on found.
    /// </summary>
    public SimplePylonBase AsType_SimplePylonBase()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_SimplePylonBase(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : SimplePylonBase.Factory.Get(out found, retVal_);

      if(found)
        Djinee.SimplePylonBase_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonBase.
    /// </summary>
    public bool IsType_PylonBase()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonBase(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonBase cast through PylonBase.Factory.Get.
    /// </summary>
    public PylonBase AsType_PylonBase()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonBase(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonBase.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonBase_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonVariantKorFin.
    /// </summary>
    public bool IsType_PylonVariantKorFin()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonVariantKorFin(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonVariantKorFin cast with the shared release rule.
    /// </summary>
    public PylonVariantKorFin AsType_PylonVariantKorFin()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonVariantKorFin(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonVariantKorFin.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonVariantKorFin_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonBaseGeneric.
    /// </summary>
    public bool IsType_PylonBaseGeneric()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonBaseGeneric(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonBaseGeneric cast through its factory.
    /// </summary>
    public PylonBaseGeneric AsType_PylonBaseGeneric()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonBaseGeneric(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonBaseGeneric.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonBaseGeneric_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonVariantGeneric.
    /// </summary>
    public bool IsType_PylonVariantGeneric()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonVariantGeneric(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonVariantGeneric cast with PylonVariantGeneric_Release on found.
    /// </summary>
    public PylonVariantGeneric AsType_PylonVariantGeneric()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonVariantGeneric(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonVariantGeneric.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonVariantGeneric_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for SimplePylonBaseGeneric.
    /// </summary>
    public bool IsType_SimplePylonBaseGeneric()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_SimplePylonBaseGeneric(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// SimplePylonBaseGeneric cast; a zero handle gives null.
    /// </summary>
    public SimplePylonBaseGeneric AsType_SimplePylonBaseGeneric()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_SimplePylonBaseGeneric(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : SimplePylonBaseGeneric.Factory.Get(out found, retVal_);

      if(found)
        Djinee.SimplePylonBaseGeneric_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonBasement.
    /// </summary>
    public bool IsType_PylonBasement()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonBasement(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonBasement cast through PylonBasement.Factory.Get.
    /// </summary>
    public PylonBasement AsType_PylonBasement()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonBasement(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonBasement.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonBasement_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonFoot.
    /// </summary>
    public bool IsType_PylonFoot()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonFoot(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonFoot cast with PylonFoot_Release on found.
    /// </summary>
    public PylonFoot AsType_PylonFoot()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonFoot(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonFoot.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonFoot_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonPoleSection.
    /// </summary>
    public bool IsType_PylonPoleSection()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonPoleSection(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonPoleSection cast: null on zero, wrapper otherwise.
    /// </summary>
    public PylonPoleSection AsType_PylonPoleSection()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonPoleSection(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonPoleSection.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonPoleSection_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonTopHamper.
    /// </summary>
    public bool IsType_PylonTopHamper()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonTopHamper(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonTopHamper cast through its factory.
    /// </summary>
    public PylonTopHamper AsType_PylonTopHamper()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonTopHamper(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonTopHamper.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonTopHamper_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonTop.
    /// </summary>
    public bool IsType_PylonTop()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonTop(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonTop cast, separate from PylonTopHamper; it releases with PylonTop_Release.
    /// </summary>
    public PylonTop AsType_PylonTop()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonTop(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonTop.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonTop_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonTraverse.
    /// </summary>
    public bool IsType_PylonTraverse()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonTraverse(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonTraverse cast; found decides the release.
    /// </summary>
    public PylonTraverse AsType_PylonTraverse()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonTraverse(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonTraverse.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonTraverse_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonTraverseGeneric.
    /// </summary>
    public bool IsType_PylonTraverseGeneric()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonTraverseGeneric(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonTraverseGeneric cast through PylonTraverseGeneric.Factory.Get.
    /// </summary>
    public PylonTraverseGeneric AsType_PylonTraverseGeneric()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonTraverseGeneric(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonTraverseGeneric.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonTraverseGeneric_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonPoint.
    /// </summary>
    public bool IsType_PylonPoint()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonPoint(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonPoint cast with PylonPoint_Release on found.
    /// </summary>
    public PylonPoint AsType_PylonPoint()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonPoint(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonPoint.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonPoint_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonTraversePoint.
    /// </summary>
    public bool IsType_PylonTraversePoint()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonTraversePoint(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonTraversePoint cast: null on zero, release on found.
    /// </summary>
    public PylonTraversePoint AsType_PylonTraversePoint()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonTraversePoint(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonTraversePoint.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonTraversePoint_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonTopHamperPoint.
    /// </summary>
    public bool IsType_PylonTopHamperPoint()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonTopHamperPoint(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonTopHamperPoint cast through its factory.
    /// </summary>
    public PylonTopHamperPoint AsType_PylonTopHamperPoint()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonTopHamperPoint(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonTopHamperPoint.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonTopHamperPoint_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonDefinition.
    /// </summary>
    public bool IsType_PylonDefinition()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonDefinition(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonDefinition cast with PylonDefinition_Release on found.
    /// </summary>
    public PylonDefinition AsType_PylonDefinition()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonDefinition(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonDefinition.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonDefinition_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonDefinitionKorFin.
    /// </summary>
    public bool IsType_PylonDefinitionKorFin()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonDefinitionKorFin(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonDefinitionKorFin cast; a zero handle returns null.
    /// </summary>
    public PylonDefinitionKorFin AsType_PylonDefinitionKorFin()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonDefinitionKorFin(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonDefinitionKorFin.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonDefinitionKorFin_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonDefinitionGeneric.
    /// </summary>
    public bool IsType_PylonDefinitionGeneric()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonDefinitionGeneric(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonDefinitionGeneric cast through PylonDefinitionGeneric.Factory.Get.
    /// </summary>
    public PylonDefinitionGeneric AsType_PylonDefinitionGeneric()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonDefinitionGeneric(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonDefinitionGeneric.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonDefinitionGeneric_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PylonGroup.
    /// </summary>
    public bool IsType_PylonGroup()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PylonGroup(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PylonGroup cast with the found-then-release step.
    /// </summary>
    public PylonGroup AsType_PylonGroup()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PylonGroup(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PylonGroup.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PylonGroup_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CatenaryPylon.
    /// </summary>
    public bool IsType_CatenaryPylon()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CatenaryPylon(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CatenaryPylon cast through its factory.
    /// </summary>
    public CatenaryPylon AsType_CatenaryPylon()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CatenaryPylon(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CatenaryPylon.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CatenaryPylon_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PowerLineSegment.
    /// </summary>
    public bool IsType_PowerLineSegment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PowerLineSegment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PowerLineSegment cast with PowerLineSegment_Release on found.
    /// </summary>
    public PowerLineSegment AsType_PowerLineSegment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PowerLineSegment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PowerLineSegment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PowerLineSegment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Pole.
    /// </summary>
    public bool IsType_Pole()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Pole(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Pole cast. It is separate from AsType_Pole2 and uses Pole_Release.
    /// </summary>
    public Pole AsType_Pole()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Pole(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Pole.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Pole_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Conductor.
    /// </summary>
    public bool IsType_Conductor()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Conductor(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Conductor cast through Conductor.Factory.Get; null on a zero handle.
    /// </summary>
    public Conductor AsType_Conductor()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Conductor(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Conductor.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Conductor_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ConductorAnchor.
    /// </summary>
    public bool IsType_ConductorAnchor()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ConductorAnchor(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ConductorAnchor cast with ConductorAnchor_Release on found.
    /// </summary>
    public ConductorAnchor AsType_ConductorAnchor()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ConductorAnchor(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ConductorAnchor.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ConductorAnchor_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for IsolatorDefinition.
    /// </summary>
    public bool IsType_IsolatorDefinition()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_IsolatorDefinition(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// IsolatorDefinition cast through its factory.
    /// </summary>
    public IsolatorDefinition AsType_IsolatorDefinition()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_IsolatorDefinition(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : IsolatorDefinition.Factory.Get(out found, retVal_);

      if(found)
        Djinee.IsolatorDefinition_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Isolator.
    /// </summary>
    public bool IsType_Isolator()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Isolator(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Isolator cast: null on zero, release on found.
    /// </summary>
    public Isolator AsType_Isolator()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Isolator(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Isolator.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Isolator_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ConductorDefinition.
    /// </summary>
    public bool IsType_ConductorDefinition()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ConductorDefinition(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ConductorDefinition cast, separate from ConductorDefinition2.
    /// </summary>
    public ConductorDefinition AsType_ConductorDefinition()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ConductorDefinition(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ConductorDefinition.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ConductorDefinition_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ConductorType.
    /// </summary>
    public bool IsType_ConductorType()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ConductorType(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ConductorType cast with ConductorType_Release on found.
    /// </summary>
    public ConductorType AsType_ConductorType()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ConductorType(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ConductorType.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ConductorType_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for RoutePas.
    /// </summary>
    public bool IsType_RoutePas()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_RoutePas(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// RoutePas cast through RoutePas.Factory.Get.
    /// </summary>
    public RoutePas AsType_RoutePas()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_RoutePas(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : RoutePas.Factory.Get(out found, retVal_);

      if(found)
        Djinee.RoutePas_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GNDMDL.
    /// </summary>
    public bool IsType_GNDMDL()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GNDMDL(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GNDMDL cast; found decides the release.
    /// </summary>
    public GNDMDL AsType_GNDMDL()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GNDMDL(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GNDMDL.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GNDMDL_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PlanProMDL.
    /// </summary>
    public bool IsType_PlanProMDL()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PlanProMDL(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PlanProMDL cast through its factory.
    /// </summary>
    public PlanProMDL AsType_PlanProMDL()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PlanProMDL(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PlanProMDL.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PlanProMDL_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for RailMLMDL.
    /// </summary>
    public bool IsType_RailMLMDL()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_RailMLMDL(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// RailMLMDL cast with RailMLMDL_Release on found.
    /// </summary>
    public RailMLMDL AsType_RailMLMDL()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_RailMLMDL(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : RailMLMDL.Factory.Get(out found, retVal_);

      if(found)
        Djinee.RailMLMDL_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for RailNetwork.
    /// </summary>
    public bool IsType_RailNetwork()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_RailNetwork(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// RailNetwork cast: null on zero, wrapper otherwise.
    /// </summary>
    public RailNetwork AsType_RailNetwork()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_RailNetwork(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : RailNetwork.Factory.Get(out found, retVal_);

      if(found)
        Djinee.RailNetwork_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for IAlignment.
    /// </summary>
    public bool IsType_IAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_IAlignment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// IAlignment cast through IAlignment.Factory.Get, with the shared release rule.
    /// </summary>
    public IAlignment AsType_IAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_IAlignment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : IAlignment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.IAlignment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for IHorizontalAlignment.
    /// </summary>
    public bool IsType_IHorizontalAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_IHorizontalAlignment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// IHorizontalAlignment cast with IHorizontalAlignment_Release on found.
    /// </summary>
    public IHorizontalAlignment AsType_IHorizontalAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_IHorizontalAlignment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : IHorizontalAlignment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.IHorizontalAlignment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Route2DAlignment.
    /// </summary>
    public bool IsType_Route2DAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Route2DAlignment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Route2DAlignment cast through its factory.
    /// </summary>
    public Route2DAlignment AsType_Route2DAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Route2DAlignment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Route2DAlignment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Route2DAlignment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Polyline2DAlignment.
    /// </summary>
    public bool IsType_Polyline2DAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Polyline2DAlignment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Polyline2DAlignment cast; a zero handle gives null.
    /// </summary>
    public Polyline2DAlignment AsType_Polyline2DAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Polyline2DAlignment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Polyline2DAlignment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Polyline2DAlignment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for IVerticalAlignment.
    /// </summary>
    public bool IsType_IVerticalAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_IVerticalAlignment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// IVerticalAlignment cast with IVerticalAlignment_Release on found.
    /// </summary>
    public IVerticalAlignment AsType_IVerticalAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_IVerticalAlignment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : IVerticalAlignment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.IVerticalAlignment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ISpatialAlignment.
    /// </summary>
    public bool IsType_ISpatialAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ISpatialAlignment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ISpatialAlignment cast through ISpatialAlignment.Factory.Get.
    /// </summary>
    public ISpatialAlignment AsType_ISpatialAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ISpatialAlignment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ISpatialAlignment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ISpatialAlignment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for DiscreteAlignment.
    /// </summary>
    public bool IsType_DiscreteAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_DiscreteAlignment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// DiscreteAlignment cast: null on zero, release on found.
    /// </summary>
    public DiscreteAlignment AsType_DiscreteAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_DiscreteAlignment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : DiscreteAlignment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.DiscreteAlignment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ProjectedPolyline2DAlignment.
    /// </summary>
    public bool IsType_ProjectedPolyline2DAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ProjectedPolyline2DAlignment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ProjectedPolyline2DAlignment cast, separate from Polyline2DAlignment, with its own release
    /// function.
    /// </summary>
    public ProjectedPolyline2DAlignment AsType_ProjectedPolyline2DAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ProjectedPolyline2DAlignment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ProjectedPolyline2DAlignment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ProjectedPolyline2DAlignment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for BBSplineAlignment.
    /// </summary>
    public bool IsType_BBSplineAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_BBSplineAlignment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// BBSplineAlignment cast through its factory.
    /// </summary>
    public BBSplineAlignment AsType_BBSplineAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_BBSplineAlignment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : BBSplineAlignment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.BBSplineAlignment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Route3DAlignment.
    /// </summary>
    public bool IsType_Route3DAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Route3DAlignment(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Route3DAlignment cast with Route3DAlignment_Release on found.
    /// </summary>
    public Route3DAlignment AsType_Route3DAlignment()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Route3DAlignment(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Route3DAlignment.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Route3DAlignment_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for AlignmentApproximator.
    /// </summary>
    public bool IsType_AlignmentApproximator()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_AlignmentApproximator(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// AlignmentApproximator cast; found decides the release.
    /// </summary>
    public AlignmentApproximator AsType_AlignmentApproximator()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_AlignmentApproximator(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : AlignmentApproximator.Factory.Get(out found, retVal_);

      if(found)
        Djinee.AlignmentApproximator_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GradienteGenerator.
    /// </summary>
    public bool IsType_GradienteGenerator()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GradienteGenerator(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GradienteGenerator cast through GradienteGenerator.Factory.Get.
    /// </summary>
    public GradienteGenerator AsType_GradienteGenerator()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GradienteGenerator(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GradienteGenerator.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GradienteGenerator_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CableSystemCrossingSetting.
    /// </summary>
    public bool IsType_CableSystemCrossingSetting()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CableSystemCrossingSetting(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CableSystemCrossingSetting cast with the shared release rule.
    /// </summary>
    public CableSystemCrossingSetting AsType_CableSystemCrossingSetting()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CableSystemCrossingSetting(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CableSystemCrossingSetting.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CableSystemCrossingSetting_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for HDDBoringSetting.
    /// </summary>
    public bool IsType_HDDBoringSetting()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_HDDBoringSetting(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// HDDBoringSetting cast through its factory.
    /// </summary>
    public HDDBoringSetting AsType_HDDBoringSetting()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_HDDBoringSetting(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : HDDBoringSetting.Factory.Get(out found, retVal_);

      if(found)
        Djinee.HDDBoringSetting_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for ThrustBoringSetting.
    /// </summary>
    public bool IsType_ThrustBoringSetting()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_ThrustBoringSetting(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// ThrustBoringSetting cast with ThrustBoringSetting_Release on found.
    /// </summary>
    public ThrustBoringSetting AsType_ThrustBoringSetting()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_ThrustBoringSetting(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : ThrustBoringSetting.Factory.Get(out found, retVal_);

      if(found)
        Djinee.ThrustBoringSetting_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for PitSetting.
    /// </summary>
    public bool IsType_PitSetting()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_PitSetting(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// PitSetting cast: null on zero, wrapper otherwise.
    /// </summary>
    public PitSetting AsType_PitSetting()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_PitSetting(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : PitSetting.Factory.Get(out found, retVal_);

      if(found)
        Djinee.PitSetting_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GradienteGeneratorSetting.
    /// </summary>
    public bool IsType_GradienteGeneratorSetting()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GradienteGeneratorSetting(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GradienteGeneratorSetting cast, separate from GradienteGenerator.
    /// </summary>
    public GradienteGeneratorSetting AsType_GradienteGeneratorSetting()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GradienteGeneratorSetting(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GradienteGeneratorSetting.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GradienteGeneratorSetting_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for CableRouteMDL.
    /// </summary>
    public bool IsType_CableRouteMDL()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_CableRouteMDL(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// CableRouteMDL cast through CableRouteMDL.Factory.Get.
    /// </summary>
    public CableRouteMDL AsType_CableRouteMDL()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_CableRouteMDL(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : CableRouteMDL.Factory.Get(out found, retVal_);

      if(found)
        Djinee.CableRouteMDL_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for TerrainMDL.
    /// </summary>
    public bool IsType_TerrainMDL()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_TerrainMDL(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// TerrainMDL cast with TerrainMDL_Release on found.
    /// </summary>
    public TerrainMDL AsType_TerrainMDL()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_TerrainMDL(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : TerrainMDL.Factory.Get(out found, retVal_);

      if(found)
        Djinee.TerrainMDL_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for SimpleTerrainMDL.
    /// </summary>
    public bool IsType_SimpleTerrainMDL()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_SimpleTerrainMDL(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// SimpleTerrainMDL cast, separate from TerrainMDL, with its own release.
    /// </summary>
    public SimpleTerrainMDL AsType_SimpleTerrainMDL()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_SimpleTerrainMDL(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : SimpleTerrainMDL.Factory.Get(out found, retVal_);

      if(found)
        Djinee.SimpleTerrainMDL_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for VegetationTree.
    /// </summary>
    public bool IsType_VegetationTree()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_VegetationTree(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// VegetationTree cast through its factory.
    /// </summary>
    public VegetationTree AsType_VegetationTree()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_VegetationTree(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : VegetationTree.Factory.Get(out found, retVal_);

      if(found)
        Djinee.VegetationTree_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for TreeGroup.
    /// </summary>
    public bool IsType_TreeGroup()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_TreeGroup(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// TreeGroup cast: null on zero, release on found.
    /// </summary>
    public TreeGroup AsType_TreeGroup()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_TreeGroup(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : TreeGroup.Factory.Get(out found, retVal_);

      if(found)
        Djinee.TreeGroup_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Hedge.
    /// </summary>
    public bool IsType_Hedge()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Hedge(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Hedge cast through Hedge.Factory.Get.
    /// </summary>
    public Hedge AsType_Hedge()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Hedge(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Hedge.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Hedge_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for Forest.
    /// </summary>
    public bool IsType_Forest()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_Forest(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Forest cast with Forest_Release on found.
    /// </summary>
    public Forest AsType_Forest()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_Forest(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : Forest.Factory.Get(out found, retVal_);

      if(found)
        Djinee.Forest_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for VegetationGroup.
    /// </summary>
    public bool IsType_VegetationGroup()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_VegetationGroup(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// VegetationGroup cast; a zero handle returns null.
    /// </summary>
    public VegetationGroup AsType_VegetationGroup()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_VegetationGroup(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : VegetationGroup.Factory.Get(out found, retVal_);

      if(found)
        Djinee.VegetationGroup_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LKBase.
    /// </summary>
    public bool IsType_LKBase()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LKBase(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LKBase cast through its factory.
    /// </summary>
    public LKBase AsType_LKBase()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LKBase(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LKBase.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LKBase_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LKItem.
    /// </summary>
    public bool IsType_LKItem()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LKItem(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LKItem cast with LKItem_Release on found.
    /// </summary>
    public LKItem AsType_LKItem()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LKItem(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LKItem.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LKItem_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LKFolgetext.
    /// </summary>
    public bool IsType_LKFolgetext()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LKFolgetext(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LKFolgetext cast: null on zero, wrapper otherwise.
    /// </summary>
    public LKFolgetext AsType_LKFolgetext()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LKFolgetext(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LKFolgetext.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LKFolgetext_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LKPosition.
    /// </summary>
    public bool IsType_LKPosition()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LKPosition(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LKPosition cast, separate from LVPosition.
    /// </summary>
    public LKPosition AsType_LKPosition()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LKPosition(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LKPosition.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LKPosition_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LKEval.
    /// </summary>
    public bool IsType_LKEval()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LKEval(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LKEval cast through LKEval.Factory.Get.
    /// </summary>
    public LKEval AsType_LKEval()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LKEval(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LKEval.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LKEval_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for LKConnection.
    /// </summary>
    public bool IsType_LKConnection()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_LKConnection(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// LKConnection cast with the found-then-release step.
    /// </summary>
    public LKConnection AsType_LKConnection()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_LKConnection(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : LKConnection.Factory.Get(out found, retVal_);

      if(found)
        Djinee.LKConnection_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GeoSystem.
    /// </summary>
    public bool IsType_GeoSystem()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GeoSystem(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GeoSystem cast through its factory.
    /// </summary>
    public GeoSystem AsType_GeoSystem()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GeoSystem(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GeoSystem.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GeoSystem_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for AlignmentApproximationSettings.
    /// </summary>
    public bool IsType_AlignmentApproximationSettings()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_AlignmentApproximationSettings(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// AlignmentApproximationSettings cast, separate from AlignmentApproximator.
    /// </summary>
    public AlignmentApproximationSettings AsType_AlignmentApproximationSettings()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_AlignmentApproximationSettings(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : AlignmentApproximationSettings.Factory.Get(out found, retVal_);

      if(found)
        Djinee.AlignmentApproximationSettings_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for RouteController.
    /// </summary>
    public bool IsType_RouteController()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_RouteController(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// RouteController cast with RouteController_Release on found.
    /// </summary>
    public RouteController AsType_RouteController()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_RouteController(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : RouteController.Factory.Get(out found, retVal_);

      if(found)
        Djinee.RouteController_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for AchseVertexController.
    /// </summary>
    public bool IsType_AchseVertexController()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_AchseVertexController(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// AchseVertexController cast through its factory.
    /// </summary>
    public AchseVertexController AsType_AchseVertexController()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_AchseVertexController(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : AchseVertexController.Factory.Get(out found, retVal_);

      if(found)
        Djinee.AchseVertexController_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GradienteVertexController.
    /// </summary>
    public bool IsType_GradienteVertexController()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GradienteVertexController(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GradienteVertexController cast: null on zero, release on found.
    /// </summary>
    public GradienteVertexController AsType_GradienteVertexController()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GradienteVertexController(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GradienteVertexController.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GradienteVertexController_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for GradienteParabelController.
    /// </summary>
    public bool IsType_GradienteParabelController()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_GradienteParabelController(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// GradienteParabelController cast through GradienteParabelController.Factory.Get.
    /// </summary>
    public GradienteParabelController AsType_GradienteParabelController()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_GradienteParabelController(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : GradienteParabelController.Factory.Get(out found, retVal_);

      if(found)
        Djinee.GradienteParabelController_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// Type test for AchseVertexParameterController.
    /// </summary>
    public bool IsType_AchseVertexParameterController()
    {
      var retVal_ =
          Djinee.CompProperties_IsType_AchseVertexParameterController(
              instance
            );


      bool returnValue =
        retVal_;

      GC.KeepAlive(this);


      return returnValue;
    }

    /// <summary>
    /// AchseVertexParameterController cast, the last pair. Like the others, it returns null on a
    /// zero handle and releases the handle only when found.
    /// </summary>
    public AchseVertexParameterController AsType_AchseVertexParameterController()
    {
      var retVal_ =
          Djinee.CompProperties_AsType_AchseVertexParameterController(
              instance
            );


      bool found = false;

      var returnValue =
          IntPtr.Zero == retVal_
        ? null
        : AchseVertexParameterController.Factory.Get(out found, retVal_);

      if(found)
        Djinee.AchseVertexParameterController_Release(retVal_);


      GC.KeepAlive(this);


      return returnValue;
    }
    /// <summary>
    /// Singleton for CompPropertiesFactory
    /// </summary>

    private static CompPropertiesFactory factoryInstance = null;
    /// <summary>
    /// Taken only while factoryInstance is still null. Once the factory exists, reads skip the lock
    /// entirely.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim
                  locker = new System.Threading.ReaderWriterLockSlim();

    /// <summary>
    /// Adds only CreateManaged, which wraps a non-zero native handle in a new CompProperties.
    /// </summary>
    public class CompPropertiesFactory : DjineeFactory<CompProperties>
    {
      internal override CompProperties CreateManaged(IntPtr native)
      {
        // A zero handle is not expected here; every call in this class checks for IntPtr.Zero
        // before reaching a factory.
        ILog.Assert(IntPtr.Zero != native);
        return new CompProperties(native);
      }
    }

    /// <summary>
    /// Lazily creates one shared factory, using a check, then a lock, then a second check.
    /// </summary>
    public static CompPropertiesFactory Factory 
    {
      get {
        // Reading into a local first lets the common path return without taking the lock.
        CompPropertiesFactory factory = factoryInstance;

        if (factory == null) {
          locker.EnterWriteLock();

          // Checked again under the lock because another thread may have created the factory
          // between the first read and EnterWriteLock. Without this, two factories could be made.
          if (factoryInstance == null) {
            factoryInstance = new CompPropertiesFactory();
          }

          factory = factoryInstance;

          locker.ExitWriteLock();
        }

        return factory;
      }
    }

    /// <summary>
    /// IntPtr.Zero means no native object is held, or it has already been released; the finalizer
    /// tests for this.
    /// </summary>
    internal IntPtr instance = System.IntPtr.Zero;

    /// <summary>
    /// Internal, so wrappers are made only inside the assembly, for example by
    /// CompPropertiesFactory.CreateManaged. The native handle must be non-zero.
    /// </summary>
    internal CompProperties(System.IntPtr native){
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    /// <summary>
    /// Releases the native handle once. The handle is zeroed after the release, so a second pass
    /// through this code does nothing.
    /// </summary>
    ~CompProperties() {
        if (System.IntPtr.Zero != instance) {
            Djinee.CompProperties_Release(instance);
            instance = System.IntPtr.Zero;
        }
    }
  }
}
