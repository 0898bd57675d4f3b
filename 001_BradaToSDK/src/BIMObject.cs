/*
 * Exposes a native BIM object to managed code as a wrapper around a raw handle, and forwards each
 * query or change to a matching Djinee entry point. Before each call, arguments are lowered to
 * plain values: a null wrapper of a BIM type becomes a zero handle, and an enum becomes its int
 * value. GC.KeepAlive then holds the wrapper and its arguments reachable until the call returns,
 * so the finalizer cannot release a handle during the call. Returned objects, families, storages
 * and iterators are resolved through that type's Factory, with a matching release when an existing
 * wrapper is reused. Returned strings, times and IDs are wrapped with their constructors. The
 * static Factory is created lazily under a lock and builds new wrappers through CreateManaged, and
 * the finalizer releases the handle kept in instance.
 */
using System;

namespace BradaTo.SDK
{
	/// <summary>
	/// Holds a single native handle in instance and has no other per-object state. The methods of a
	/// given call each follow the same three steps: convert the arguments, call Djinee with
	/// instance first, then keep this and the arguments alive. Nothing here checks whether instance
	/// is still non-zero before a call.
	/// </summary>
	public class BIMObject
	{
		/// <summary>
		/// A zero handle from the native side gives null. Any other handle is wrapped by the Guid
		/// constructor, not a factory, so each call yields a new wrapper and this method makes no
		/// release call.
		/// </summary>
		public Guid GetID() { nint native_outValue = Djinee.BIMObject_GetID(instance); Guid outValue = IntPtr.Zero != native_outValue ? new Guid(native_outValue) : null; GC.KeepAlive(this); return outValue; }
		/// <summary>
		/// When the factory reports that it found an existing wrapper, the handle returned by the native
		/// call is released at once. When it makes a new wrapper, nothing is released
		/// here. Keep this pairing exactly as it is, because either change shifts the native
		/// reference count for the storage.
		/// </summary>
		public BIMStorage GetStorage() { nint native_outValue = Djinee.BIMObject_GetStorage(instance); BIMStorage outValue; if (IntPtr.Zero == native_outValue) { outValue = null; } else { bool found; outValue = BIMStorage.Factory.Get(out found, native_outValue); if (found) { Djinee.BIMStorage_Release(native_outValue); } } GC.KeepAlive(this); return outValue; }
		/// <summary>
		/// The native string handle is wrapped directly with the UString constructor. Two calls
		/// therefore produce two distinct wrapper objects, even when the native side returns the
		/// same handle.
		/// </summary>
		public UString GetGenericName() { nint native_outValue = Djinee.BIMObject_GetGenericName(instance); UString outValue = IntPtr.Zero != native_outValue ? new UString(native_outValue) : null; GC.KeepAlive(this); return outValue; }
		/// <summary>
		/// attributeID-style UString arguments are read through .instance with no null test.
		/// Passing null therefore throws NullReferenceException before Djinee is reached, unlike
		/// the BIMFamily overload below, which tolerates null.
		/// </summary>
		public bool HasFamily(UString familyID) { nint native_familyID = familyID.instance; bool result = Djinee.BIMObject_HasFamily_UString(instance, native_familyID); GC.KeepAlive(this); GC.KeepAlive(familyID); return result; }
		/// <summary>
		/// A null family is sent as a zero handle rather than rejected, so how null is treated is
		/// decided on the native side. KeepAlive is skipped for null because there is no wrapper to
		/// protect.
		/// </summary>
		public bool HasFamily(BIMFamily family) { nint native_family = family != null ? family.instance : IntPtr.Zero; bool result = Djinee.BIMObject_HasFamily_BIMFamily(instance, native_family); GC.KeepAlive(this); if (family != null) { GC.KeepAlive(family); } return result; }
		/// <summary>
		/// The enum travels as its underlying int. Adding, removing or renumbering BIM_FAMILY
		/// members changes what the native side receives for existing callers.
		/// </summary>
		public bool HasFamily(BIM_FAMILY familyEnum) { int values_familyEnum = (int)familyEnum; bool result = Djinee.BIMObject_HasFamily_BIM_FAMILY(instance, values_familyEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// No result is returned, so a caller cannot tell from this wrapper whether the family was
		/// added or was already present. HasFamily answers that.
		/// </summary>
		public void AddFamily(UString familyID) { nint native_familyID = familyID.instance; Djinee.BIMObject_AddFamily_UString(instance, native_familyID); GC.KeepAlive(this); GC.KeepAlive(familyID); }
		/// <summary>
		/// Same null-to-zero lowering as HasFamily(BIMFamily). The family wrapper is kept alive
		/// only when it exists.
		/// </summary>
		public void AddFamily(BIMFamily family) { nint native_family = family != null ? family.instance : IntPtr.Zero; Djinee.BIMObject_AddFamily_BIMFamily(instance, native_family); GC.KeepAlive(this); if (family != null) { GC.KeepAlive(family); } }
		/// <summary>
		/// Enum form of AddFamily; the cast to int is the only conversion.
		/// </summary>
		public void AddFamily(BIM_FAMILY familyEnum) { int values_familyEnum = (int)familyEnum; Djinee.BIMObject_AddFamily_BIM_FAMILY(instance, values_familyEnum); GC.KeepAlive(this); }
		/// <summary>
		/// The family that was added or found is returned through BIMFamily.Factory with the same
		/// release-on-reuse pairing as GetStorage. A zero handle yields null without consulting the
		/// factory.
		/// </summary>
		public BIMFamily AddAndGetFamily(BIM_FAMILY familyEnum) { int values_familyEnum = (int)familyEnum; nint native_outFamily = Djinee.BIMObject_AddAndGetFamily_BIM_FAMILY(instance, values_familyEnum); BIMFamily outFamily; if (IntPtr.Zero == native_outFamily) { outFamily = null; } else { bool found; outFamily = BIMFamily.Factory.Get(out found, native_outFamily); if (found) { Djinee.BIMFamily_Release(native_outFamily); } } GC.KeepAlive(this); return outFamily; }
		/// <summary>
		/// Both name and info must be non-null, since each is dereferenced for its handle. Both are
		/// kept alive together with this until the native call has returned.
		/// </summary>
		public void AddFamily_BASE(UString name, UString info) { nint native_name = name.instance; nint native_info = info.instance; Djinee.BIMObject_AddFamily_BASE_UString_UString(instance, native_name, native_info); GC.KeepAlive(this); GC.KeepAlive(name); GC.KeepAlive(info); }
		/// <summary>
		/// removeValues is passed through unchanged as a bool. Because the method returns nothing,
		/// its only visible effect is on later HasFamily or HasValue results.
		/// </summary>
		public void TryRemoveFamily(BIM_FAMILY familyEnum, bool removeValues) { int values_familyEnum = (int)familyEnum; Djinee.BIMObject_TryRemoveFamily_BIM_FAMILY_bool(instance, values_familyEnum, removeValues); GC.KeepAlive(this); }
		/// <summary>
		/// UString form; familyID must be non-null for the same reason as in HasFamily(UString).
		/// </summary>
		public void TryRemoveFamily(UString familyID, bool removeValues) { nint native_familyID = familyID.instance; Djinee.BIMObject_TryRemoveFamily_UString_bool(instance, native_familyID, removeValues); GC.KeepAlive(this); GC.KeepAlive(familyID); }
		/// <summary>
		/// A null family becomes a zero handle here too, and the native call decides what that
		/// means.
		/// </summary>
		public void TryRemoveFamily(BIMFamily family, bool removeValues) { nint native_family = family != null ? family.instance : IntPtr.Zero; Djinee.BIMObject_TryRemoveFamily_BIMFamily_bool(instance, native_family, removeValues); GC.KeepAlive(this); if (family != null) { GC.KeepAlive(family); } }
		/// <summary>
		/// Enum-keyed removal of a family's values, without a removeValues flag. There is no result
		/// to check.
		/// </summary>
		public void TryRemoveFamilyValues(BIM_FAMILY familyEnum) { int values_familyEnum = (int)familyEnum; Djinee.BIMObject_TryRemoveFamilyValues_BIM_FAMILY(instance, values_familyEnum); GC.KeepAlive(this); }
		/// <summary>
		/// The iterator follows the same rule: zero gives null, and reusing an existing wrapper releases
		/// the returned handle.
		/// </summary>
		public BIMIterator_BIMComponent GetComponents() { nint native_outComponents = Djinee.BIMObject_GetComponents(instance); BIMIterator_BIMComponent outComponents; if (IntPtr.Zero == native_outComponents) { outComponents = null; } else { bool found; outComponents = BIMIterator_BIMComponent.Factory.Get(out found, native_outComponents); if (found) { Djinee.BIMIterator_BIMComponent_Release(native_outComponents); } } GC.KeepAlive(this); return outComponents; }
		/// <summary>
		/// Uses the iterator handling described for GetComponents, but with BIMIterator_BIMProperty
		/// and its own Release entry point. Mixing up the Release function between iterator types
		/// would hand a handle to the wrong release routine.
		/// </summary>
		public BIMIterator_BIMProperty GetAllAssignedProperties() { nint native_outProperties = Djinee.BIMObject_GetAllAssignedProperties(instance); BIMIterator_BIMProperty outProperties; if (IntPtr.Zero == native_outProperties) { outProperties = null; } else { bool found; outProperties = BIMIterator_BIMProperty.Factory.Get(out found, native_outProperties); if (found) { Djinee.BIMIterator_BIMProperty_Release(native_outProperties); } } GC.KeepAlive(this); return outProperties; }
		/// <summary>
		/// Identical handling to GetAllAssignedProperties; only the native entry point differs.
		/// </summary>
		public BIMIterator_BIMProperty GetAllAssignedPropertiesWithoutFamily() { nint native_outProperties = Djinee.BIMObject_GetAllAssignedPropertiesWithoutFamily(instance); BIMIterator_BIMProperty outProperties; if (IntPtr.Zero == native_outProperties) { outProperties = null; } else { bool found; outProperties = BIMIterator_BIMProperty.Factory.Get(out found, native_outProperties); if (found) { Djinee.BIMIterator_BIMProperty_Release(native_outProperties); } } GC.KeepAlive(this); return outProperties; }
		/// <summary>
		/// A null property is lowered to a zero handle. The bool result comes straight from the
		/// native call, and the property wrapper stays alive until after that call.
		/// </summary>
		public bool TryCopyOtherProperty(BIMProperty propertyToCopy) { nint native_propertyToCopy = propertyToCopy != null ? propertyToCopy.instance : IntPtr.Zero; bool result = Djinee.BIMObject_TryCopyOtherProperty_BIMProperty(instance, native_propertyToCopy); GC.KeepAlive(this); if (propertyToCopy != null) { GC.KeepAlive(propertyToCopy); } return result; }
		/// <summary>
		/// Pure query; attributeID must be non-null.
		/// </summary>
		public bool HasSetableAttribute(UString attributeID) { nint native_attributeID = attributeID.instance; bool result = Djinee.BIMObject_HasSetableAttribute_UString(instance, native_attributeID); GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// valueType is cast to int. This overload sends no format, unlike the three-argument form.
		/// </summary>
		public bool CanAddNewAttribute(UString attributeID, BIMValueType valueType) { nint native_attributeID = attributeID.instance; int values_valueType = (int)valueType; bool result = Djinee.BIMObject_CanAddNewAttribute_UString_BIMValueType(instance, native_attributeID, values_valueType); GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Both enums are cast to int and passed after the ID in the order type, then format.
		/// Swapping them would compile only if the native signature allowed it, so keep the order
		/// aligned with the entry point name.
		/// </summary>
		public bool CanAddNewAttribute(UString attributeID, BIMValueType valueType, BIMValueFormat valueFormat) { nint native_attributeID = attributeID.instance; int values_valueType = (int)valueType; int values_valueFormat = (int)valueFormat; bool result = Djinee.BIMObject_CanAddNewAttribute_UString_BIMValueType_BIMValueFormat(instance, native_attributeID, values_valueType, values_valueFormat); GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// HasValue comes in three key forms — string ID, attribute wrapper, or enum — and each
		/// goes to its own entry point. The forms differ only in how the key is lowered.
		/// </summary>
		public bool HasValue(UString attributeID) { nint native_attributeID = attributeID.instance; bool result = Djinee.BIMObject_HasValue_UString(instance, native_attributeID); GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Null attribute becomes a zero handle; the attribute wrapper is kept alive only when
		/// present.
		/// </summary>
		public bool HasValue(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; bool result = Djinee.BIMObject_HasValue_BIMAttribute(instance, native_attribute); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return result; }
		/// <summary>
		/// Enum key, cast to int.
		/// </summary>
		public bool HasValue(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_HasValue_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// TryRemoveValue returns nothing in all three forms, so whether a value existed must be
		/// checked with HasValue beforehand.
		/// </summary>
		public void TryRemoveValue(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; Djinee.BIMObject_TryRemoveValue_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); }
		/// <summary>
		/// attributeID must be non-null.
		/// </summary>
		public void TryRemoveValue(UString attributeID) { nint native_attributeID = attributeID.instance; Djinee.BIMObject_TryRemoveValue_UString(instance, native_attributeID); GC.KeepAlive(this); GC.KeepAlive(attributeID); }
		/// <summary>
		/// Null attribute is lowered to a zero handle.
		/// </summary>
		public void TryRemoveValue(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; Djinee.BIMObject_TryRemoveValue_BIMAttribute(instance, native_attribute); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } }
		/// <summary>
		/// Takes no key and passes only instance; this is the only per-object argument.
		/// </summary>
		public void TryRemoveAllValues() { Djinee.BIMObject_TryRemoveAllValues(instance); GC.KeepAlive(this); }
		/// <summary>
		/// Whatever int the native call returns is handed back unchanged. This layer adds no check
		/// for a missing value, so use HasValue or TryGetInt32 when absence matters.
		/// </summary>
		public int GetInt32(UString attributeID) { nint native_attributeID = attributeID.instance; int result = Djinee.BIMObject_GetInt32_UString(instance, native_attributeID); GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Enum-keyed form of GetInt32.
		/// </summary>
		public int GetInt32(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; int result = Djinee.BIMObject_GetInt32_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// The caller's value is copied in, passed by reference, and copied back after the call.
		/// For example, aimInt = 5 goes in as 5, and afterwards holds whatever the native side left
		/// there, which is still 5 if it wrote nothing. The bool is returned separately.
		/// </summary>
		public bool TryGetInt32(ref int aimInt, BIM_ATTRIBUTE attributeEnum) { int native_aimInt = aimInt; int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetInt32_Int32_BIM_ATTRIBUTE(instance, ref native_aimInt, values_attributeEnum); GC.KeepAlive(this); aimInt = native_aimInt; return result; }
		/// <summary>
		/// This single-argument TryGetInt32 returns the int itself and has no success flag, so a
		/// caller cannot tell a stored zero from a missing value here.
		/// </summary>
		public int TryGetInt32(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; int result = Djinee.BIMObject_TryGetInt32_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// Null attribute is lowered to a zero handle before the read.
		/// </summary>
		public int GetInt32(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; int result = Djinee.BIMObject_GetInt32_BIMAttribute(instance, native_attribute); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return result; }
		/// <summary>
		/// attributeID must be non-null. The int is passed by value and no result is returned.
		/// </summary>
		public void SetInt32(UString attributeID, int value) { nint native_attributeID = attributeID.instance; Djinee.BIMObject_SetInt32_UString_Int32(instance, native_attributeID, value); GC.KeepAlive(this); GC.KeepAlive(attributeID); }
		/// <summary>
		/// Enum key cast to int, then the value.
		/// </summary>
		public void SetInt32(BIM_ATTRIBUTE attributeEnum, int value) { int values_attributeEnum = (int)attributeEnum; Djinee.BIMObject_SetInt32_BIM_ATTRIBUTE_Int32(instance, values_attributeEnum, value); GC.KeepAlive(this); }
		/// <summary>
		/// Null attribute is lowered to a zero handle; value is passed as is.
		/// </summary>
		public void SetInt32(BIMAttribute attribute, int value) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; Djinee.BIMObject_SetInt32_BIMAttribute_Int32(instance, native_attribute, value); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } }
		/// <summary>
		/// Int64 accessors mirror the Int32 set exactly, with long in place of int. A change to one
		/// family of overloads usually needs the same change to the other.
		/// </summary>
		public long GetInt64(UString attributeID) { nint native_attributeID = attributeID.instance; long result = Djinee.BIMObject_GetInt64_UString(instance, native_attributeID); GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Enum-keyed Int64 read.
		/// </summary>
		public long GetInt64(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; long result = Djinee.BIMObject_GetInt64_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// Same copy-in, copy-back pattern as TryGetInt32, using a long local.
		/// </summary>
		public bool TryGetInt64(ref long aimInt, BIM_ATTRIBUTE attributeEnum) { long native_aimInt = aimInt; int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetInt64_Int64_BIM_ATTRIBUTE(instance, ref native_aimInt, values_attributeEnum); GC.KeepAlive(this); aimInt = native_aimInt; return result; }
		/// <summary>
		/// Returns the long directly, with no success flag.
		/// </summary>
		public long TryGetInt64(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; long result = Djinee.BIMObject_TryGetInt64_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// Null attribute becomes a zero handle.
		/// </summary>
		public long GetInt64(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; long result = Djinee.BIMObject_GetInt64_BIMAttribute(instance, native_attribute); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return result; }
		/// <summary>
		/// String-keyed Int64 write.
		/// </summary>
		public void SetInt64(UString attributeID, long value) { nint native_attributeID = attributeID.instance; Djinee.BIMObject_SetInt64_UString_Int64(instance, native_attributeID, value); GC.KeepAlive(this); GC.KeepAlive(attributeID); }
		/// <summary>
		/// Enum-keyed Int64 write.
		/// </summary>
		public void SetInt64(BIM_ATTRIBUTE attributeEnum, long value) { int values_attributeEnum = (int)attributeEnum; Djinee.BIMObject_SetInt64_BIM_ATTRIBUTE_Int64(instance, values_attributeEnum, value); GC.KeepAlive(this); }
		/// <summary>
		/// Attribute-keyed Int64 write; null attribute becomes zero.
		/// </summary>
		public void SetInt64(BIMAttribute attribute, long value) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; Djinee.BIMObject_SetInt64_BIMAttribute_Int64(instance, native_attribute, value); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } }
		/// <summary>
		/// Float32 accessors follow the same pattern with float values. No conversion or rounding
		/// happens in this layer.
		/// </summary>
		public float GetFloat32(UString attributeID) { nint native_attributeID = attributeID.instance; float result = Djinee.BIMObject_GetFloat32_UString(instance, native_attributeID); GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Enum-keyed float read.
		/// </summary>
		public float GetFloat32(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; float result = Djinee.BIMObject_GetFloat32_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// The float is copied into a local, passed by reference, and copied back into aimFloat
		/// after the call.
		/// </summary>
		public bool TryGetFloat32(ref float aimFloat, BIM_ATTRIBUTE attributeEnum) { float native_aimFloat = aimFloat; int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetFloat32_Float32_BIM_ATTRIBUTE(instance, ref native_aimFloat, values_attributeEnum); GC.KeepAlive(this); aimFloat = native_aimFloat; return result; }
		/// <summary>
		/// Returns the float directly with no success flag.
		/// </summary>
		public float TryGetFloat32(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; float result = Djinee.BIMObject_TryGetFloat32_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// Null attribute is lowered to a zero handle.
		/// </summary>
		public float GetFloat32(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; float result = Djinee.BIMObject_GetFloat32_BIMAttribute(instance, native_attribute); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return result; }
		/// <summary>
		/// String-keyed float write.
		/// </summary>
		public void SetFloat32(UString attributeID, float value) { nint native_attributeID = attributeID.instance; Djinee.BIMObject_SetFloat32_UString_Float32(instance, native_attributeID, value); GC.KeepAlive(this); GC.KeepAlive(attributeID); }
		/// <summary>
		/// Enum-keyed float write.
		/// </summary>
		public void SetFloat32(BIM_ATTRIBUTE attributeEnum, float value) { int values_attributeEnum = (int)attributeEnum; Djinee.BIMObject_SetFloat32_BIM_ATTRIBUTE_Float32(instance, values_attributeEnum, value); GC.KeepAlive(this); }
		/// <summary>
		/// Attribute-keyed float write.
		/// </summary>
		public void SetFloat32(BIMAttribute attribute, float value) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; Djinee.BIMObject_SetFloat32_BIMAttribute_Float32(instance, native_attribute, value); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } }
		/// <summary>
		/// Float64 accessors mirror Float32 with double values.
		/// </summary>
		public double GetFloat64(UString attributeID) { nint native_attributeID = attributeID.instance; double result = Djinee.BIMObject_GetFloat64_UString(instance, native_attributeID); GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Enum-keyed double read.
		/// </summary>
		public double GetFloat64(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; double result = Djinee.BIMObject_GetFloat64_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// Copy-in, copy-back through a double local, as in TryGetFloat32.
		/// </summary>
		public bool TryGetFloat64(ref double aimFloat, BIM_ATTRIBUTE attributeEnum) { double native_aimFloat = aimFloat; int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetFloat64_Float64_BIM_ATTRIBUTE(instance, ref native_aimFloat, values_attributeEnum); GC.KeepAlive(this); aimFloat = native_aimFloat; return result; }
		/// <summary>
		/// Returns the double directly.
		/// </summary>
		public double TryGetFloat64(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; double result = Djinee.BIMObject_TryGetFloat64_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// Null attribute becomes a zero handle.
		/// </summary>
		public double GetFloat64(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; double result = Djinee.BIMObject_GetFloat64_BIMAttribute(instance, native_attribute); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return result; }
		/// <summary>
		/// String-keyed double write.
		/// </summary>
		public void SetFloat64(UString attributeID, double value) { nint native_attributeID = attributeID.instance; Djinee.BIMObject_SetFloat64_UString_Float64(instance, native_attributeID, value); GC.KeepAlive(this); GC.KeepAlive(attributeID); }
		/// <summary>
		/// Enum-keyed double write.
		/// </summary>
		public void SetFloat64(BIM_ATTRIBUTE attributeEnum, double value) { int values_attributeEnum = (int)attributeEnum; Djinee.BIMObject_SetFloat64_BIM_ATTRIBUTE_Float64(instance, values_attributeEnum, value); GC.KeepAlive(this); }
		/// <summary>
		/// Attribute-keyed double write.
		/// </summary>
		public void SetFloat64(BIMAttribute attribute, double value) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; Djinee.BIMObject_SetFloat64_BIMAttribute_Float64(instance, native_attribute, value); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } }
		/// <summary>
		/// A zero handle gives null, and any other handle is wrapped by the UString constructor.
		/// Callers must handle null when the native side returns no string.
		/// </summary>
		public UString GetUString(UString attributeID) { nint native_attributeID = attributeID.instance; nint native_result = Djinee.BIMObject_GetUString_UString(instance, native_attributeID); UString result = IntPtr.Zero != native_result ? new UString(native_result) : null; GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Enum-keyed string read with the same null-on-zero rule.
		/// </summary>
		public UString GetUString(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; nint native_result = Djinee.BIMObject_GetUString_BIM_ATTRIBUTE(instance, values_attributeEnum); UString result = IntPtr.Zero != native_result ? new UString(native_result) : null; GC.KeepAlive(this); return result; }
		/// <summary>
		/// aimString is assigned a wrapper from UString.Factory.Get() before the call, so it is
		/// non-null on return whatever the bool says. Its handle is what the native call receives
		/// by reference, and the wrapper is kept alive until the call returns.
		/// </summary>
		public bool TryGetUString(out UString aimString, BIM_ATTRIBUTE attributeEnum) { aimString = UString.Factory.Get(); nint native_aimString = aimString.instance; int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetUString_UString_BIM_ATTRIBUTE(instance, ref native_aimString, values_attributeEnum); GC.KeepAlive(this); GC.KeepAlive(aimString); return result; }
		/// <summary>
		/// This single-argument form returns the string or null. Null is the only sign that nothing
		/// came back.
		/// </summary>
		public UString TryGetUString(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; nint native_result = Djinee.BIMObject_TryGetUString_BIM_ATTRIBUTE(instance, values_attributeEnum); UString result = IntPtr.Zero != native_result ? new UString(native_result) : null; GC.KeepAlive(this); return result; }
		/// <summary>
		/// Null attribute becomes a zero handle. The result follows the null-on-zero rule.
		/// </summary>
		public UString GetUString(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; nint native_result = Djinee.BIMObject_GetUString_BIMAttribute(instance, native_attribute); UString result = IntPtr.Zero != native_result ? new UString(native_result) : null; GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return result; }
		/// <summary>
		/// Both attributeID and value must be non-null, since each is dereferenced. All three
		/// wrappers are kept alive until the native call returns.
		/// </summary>
		public void SetUString(UString attributeID, UString value) { nint native_attributeID = attributeID.instance; nint native_value = value.instance; Djinee.BIMObject_SetUString_UString_UString(instance, native_attributeID, native_value); GC.KeepAlive(this); GC.KeepAlive(attributeID); GC.KeepAlive(value); }
		/// <summary>
		/// value must be non-null; the key is the enum cast to int.
		/// </summary>
		public void SetUString(BIM_ATTRIBUTE attributeEnum, UString value) { int values_attributeEnum = (int)attributeEnum; nint native_value = value.instance; Djinee.BIMObject_SetUString_BIM_ATTRIBUTE_UString(instance, values_attributeEnum, native_value); GC.KeepAlive(this); GC.KeepAlive(value); }
		/// <summary>
		/// A null attribute is tolerated as a zero handle, but a null value throws before the call.
		/// </summary>
		public void SetUString(BIMAttribute attribute, UString value) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; nint native_value = value.instance; Djinee.BIMObject_SetUString_BIMAttribute_UString(instance, native_attribute, native_value); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } GC.KeepAlive(value); }
		/// <summary>
		/// Location values travel as UString and use the same null-on-zero wrapping as GetUString.
		/// Only the native entry point differs.
		/// </summary>
		public UString GetLocation(UString attributeID) { nint native_attributeID = attributeID.instance; nint native_result = Djinee.BIMObject_GetLocation_UString(instance, native_attributeID); UString result = IntPtr.Zero != native_result ? new UString(native_result) : null; GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Enum-keyed location read.
		/// </summary>
		public UString GetLocation(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; nint native_result = Djinee.BIMObject_GetLocation_BIM_ATTRIBUTE(instance, values_attributeEnum); UString result = IntPtr.Zero != native_result ? new UString(native_result) : null; GC.KeepAlive(this); return result; }
		/// <summary>
		/// Same shape as TryGetUString: a fresh wrapper from UString.Factory.Get() is assigned to
		/// aimString before the call, and its handle is passed by reference.
		/// </summary>
		public bool TryGetLocation(out UString aimString, BIM_ATTRIBUTE attributeEnum) { aimString = UString.Factory.Get(); nint native_aimString = aimString.instance; int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetLocation_UString_BIM_ATTRIBUTE(instance, ref native_aimString, values_attributeEnum); GC.KeepAlive(this); GC.KeepAlive(aimString); return result; }
		/// <summary>
		/// Returns the location string or null.
		/// </summary>
		public UString TryGetLocation(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; nint native_result = Djinee.BIMObject_TryGetLocation_BIM_ATTRIBUTE(instance, values_attributeEnum); UString result = IntPtr.Zero != native_result ? new UString(native_result) : null; GC.KeepAlive(this); return result; }
		/// <summary>
		/// Null attribute becomes a zero handle.
		/// </summary>
		public UString GetLocation(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; nint native_result = Djinee.BIMObject_GetLocation_BIMAttribute(instance, native_attribute); UString result = IntPtr.Zero != native_result ? new UString(native_result) : null; GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return result; }
		/// <summary>
		/// Both the ID and the location value must be non-null.
		/// </summary>
		public void SetLocation(UString attributeID, UString value) { nint native_attributeID = attributeID.instance; nint native_value = value.instance; Djinee.BIMObject_SetLocation_UString_UString(instance, native_attributeID, native_value); GC.KeepAlive(this); GC.KeepAlive(attributeID); GC.KeepAlive(value); }
		/// <summary>
		/// Enum-keyed location write; value must be non-null.
		/// </summary>
		public void SetLocation(BIM_ATTRIBUTE attributeEnum, UString value) { int values_attributeEnum = (int)attributeEnum; nint native_value = value.instance; Djinee.BIMObject_SetLocation_BIM_ATTRIBUTE_UString(instance, values_attributeEnum, native_value); GC.KeepAlive(this); GC.KeepAlive(value); }
		/// <summary>
		/// Attribute may be null, but value may not.
		/// </summary>
		public void SetLocation(BIMAttribute attribute, UString value) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; nint native_value = value.instance; Djinee.BIMObject_SetLocation_BIMAttribute_UString(instance, native_attribute, native_value); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } GC.KeepAlive(value); }
		/// <summary>
		/// The bool comes straight from the native call. Whether false means unset or stored false
		/// is not decided at this layer.
		/// </summary>
		public bool GetBool(UString attributeID) { nint native_attributeID = attributeID.instance; bool result = Djinee.BIMObject_GetBool_UString(instance, native_attributeID); GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Enum-keyed bool read.
		/// </summary>
		public bool GetBool(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_GetBool_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// aimBool is copied in, passed by reference, and copied back. The method's own bool result
		/// is separate from the value written to aimBool.
		/// </summary>
		public bool TryGetBool(ref bool aimBool, BIM_ATTRIBUTE attributeEnum) { bool native_aimBool = aimBool; int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetBool_bool_BIM_ATTRIBUTE(instance, ref native_aimBool, values_attributeEnum); GC.KeepAlive(this); aimBool = native_aimBool; return result; }
		/// <summary>
		/// Returns a single bool. This cannot separate a failed lookup from a stored false.
		/// </summary>
		public bool TryGetBool(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetBool_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// Null attribute becomes a zero handle.
		/// </summary>
		public bool GetBool(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; bool result = Djinee.BIMObject_GetBool_BIMAttribute(instance, native_attribute); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return result; }
		/// <summary>
		/// String-keyed bool write.
		/// </summary>
		public void SetBool(UString attributeID, bool value) { nint native_attributeID = attributeID.instance; Djinee.BIMObject_SetBool_UString_bool(instance, native_attributeID, value); GC.KeepAlive(this); GC.KeepAlive(attributeID); }
		/// <summary>
		/// Enum-keyed bool write.
		/// </summary>
		public void SetBool(BIM_ATTRIBUTE attributeEnum, bool value) { int values_attributeEnum = (int)attributeEnum; Djinee.BIMObject_SetBool_BIM_ATTRIBUTE_bool(instance, values_attributeEnum, value); GC.KeepAlive(this); }
		/// <summary>
		/// Attribute-keyed bool write.
		/// </summary>
		public void SetBool(BIMAttribute attribute, bool value) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; Djinee.BIMObject_SetBool_BIMAttribute_bool(instance, native_attribute, value); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } }
		/// <summary>
		/// Date values are wrapped with the CalendarTime constructor when the handle is non-zero,
		/// and are null otherwise.
		/// </summary>
		public CalendarTime GetDateTime(UString attributeID) { nint native_attributeID = attributeID.instance; nint native_result = Djinee.BIMObject_GetDateTime_UString(instance, native_attributeID); CalendarTime result = IntPtr.Zero != native_result ? new CalendarTime(native_result) : null; GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Enum-keyed date read, null on zero.
		/// </summary>
		public CalendarTime GetDateTime(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; nint native_result = Djinee.BIMObject_GetDateTime_BIM_ATTRIBUTE(instance, values_attributeEnum); CalendarTime result = IntPtr.Zero != native_result ? new CalendarTime(native_result) : null; GC.KeepAlive(this); return result; }
		/// <summary>
		/// aimDateTime is assigned a wrapper from CalendarTime.Factory.Get() before the call, so it
		/// is non-null on return regardless of the bool result.
		/// </summary>
		public bool TryGetDateTime(out CalendarTime aimDateTime, BIM_ATTRIBUTE attributeEnum) { aimDateTime = CalendarTime.Factory.Get(); nint native_aimDateTime = aimDateTime.instance; int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetDateTime_CalendarTime_BIM_ATTRIBUTE(instance, ref native_aimDateTime, values_attributeEnum); GC.KeepAlive(this); GC.KeepAlive(aimDateTime); return result; }
		/// <summary>
		/// Returns the date wrapper or null.
		/// </summary>
		public CalendarTime TryGetDateTime(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; nint native_result = Djinee.BIMObject_TryGetDateTime_BIM_ATTRIBUTE(instance, values_attributeEnum); CalendarTime result = IntPtr.Zero != native_result ? new CalendarTime(native_result) : null; GC.KeepAlive(this); return result; }
		/// <summary>
		/// Null attribute becomes a zero handle.
		/// </summary>
		public CalendarTime GetDateTime(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; nint native_result = Djinee.BIMObject_GetDateTime_BIMAttribute(instance, native_attribute); CalendarTime result = IntPtr.Zero != native_result ? new CalendarTime(native_result) : null; GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return result; }
		/// <summary>
		/// Both attributeID and value must be non-null.
		/// </summary>
		public void SetDateTime(UString attributeID, CalendarTime value) { nint native_attributeID = attributeID.instance; nint native_value = value.instance; Djinee.BIMObject_SetDateTime_UString_CalendarTime(instance, native_attributeID, native_value); GC.KeepAlive(this); GC.KeepAlive(attributeID); GC.KeepAlive(value); }
		/// <summary>
		/// value must be non-null.
		/// </summary>
		public void SetDateTime(BIM_ATTRIBUTE attributeEnum, CalendarTime value) { int values_attributeEnum = (int)attributeEnum; nint native_value = value.instance; Djinee.BIMObject_SetDateTime_BIM_ATTRIBUTE_CalendarTime(instance, values_attributeEnum, native_value); GC.KeepAlive(this); GC.KeepAlive(value); }
		/// <summary>
		/// attribute may be null, but value may not.
		/// </summary>
		public void SetDateTime(BIMAttribute attribute, CalendarTime value) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; nint native_value = value.instance; Djinee.BIMObject_SetDateTime_BIMAttribute_CalendarTime(instance, native_attribute, native_value); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } GC.KeepAlive(value); }
		/// <summary>
		/// aimFirstLine is assigned a wrapper from UString.Factory.Get() before the call, and its
		/// handle is passed by reference. It is non-null on return.
		/// </summary>
		public bool TryGetMultiLineFirstLine(out UString aimFirstLine, BIM_ATTRIBUTE attributeEnum) { aimFirstLine = UString.Factory.Get(); nint native_aimFirstLine = aimFirstLine.instance; int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetMultiLineFirstLine_UString_BIM_ATTRIBUTE(instance, ref native_aimFirstLine, values_attributeEnum); GC.KeepAlive(this); GC.KeepAlive(aimFirstLine); return result; }
		/// <summary>
		/// aimLines is assigned a wrapper from Array_UString.Factory.Get() before the call, so it
		/// is non-null whatever the bool says.
		/// </summary>
		public bool TryGetMultiLine(out Array_UString aimLines, BIM_ATTRIBUTE attributeEnum) { aimLines = Array_UString.Factory.Get(); nint native_aimLines = aimLines.instance; int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetMultiLine_Array_UString_BIM_ATTRIBUTE(instance, ref native_aimLines, values_attributeEnum); GC.KeepAlive(this); GC.KeepAlive(aimLines); return result; }
		/// <summary>
		/// Although it writes, this method also hands back aimLines as an out wrapper from
		/// Array_UString.Factory.Get(). newLine must be non-null, and there is no success result.
		/// </summary>
		public void AddLineToMultiLine(out Array_UString aimLines, BIM_ATTRIBUTE attributeEnum, UString newLine) { aimLines = Array_UString.Factory.Get(); nint native_aimLines = aimLines.instance; int values_attributeEnum = (int)attributeEnum; nint native_newLine = newLine.instance; Djinee.BIMObject_AddLineToMultiLine_Array_UString_BIM_ATTRIBUTE_UString(instance, ref native_aimLines, values_attributeEnum, native_newLine); GC.KeepAlive(this); GC.KeepAlive(aimLines); GC.KeepAlive(newLine); }
		/// <summary>
		/// IsReferenceValid has three key forms, and each maps to its own native entry point.
		/// </summary>
		public bool IsReferenceValid(UString attributeID) { nint native_attributeID = attributeID.instance; bool result = Djinee.BIMObject_IsReferenceValid_UString(instance, native_attributeID); GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Null attribute is lowered to a zero handle.
		/// </summary>
		public bool IsReferenceValid(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; bool result = Djinee.BIMObject_IsReferenceValid_BIMAttribute(instance, native_attribute); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return result; }
		/// <summary>
		/// Enum key cast to int.
		/// </summary>
		public bool IsReferenceValid(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_IsReferenceValid_BIM_ATTRIBUTE(instance, values_attributeEnum); GC.KeepAlive(this); return result; }
		/// <summary>
		/// The referenced ID is wrapped with the Guid constructor when non-zero and is null
		/// otherwise. No factory or release is involved.
		/// </summary>
		public Guid GetReferenceID(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; nint native_returnValue = Djinee.BIMObject_GetReferenceID_BIMAttribute(instance, native_attribute); Guid returnValue = IntPtr.Zero != native_returnValue ? new Guid(native_returnValue) : null; GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return returnValue; }
		/// <summary>
		/// String-keyed ID read; attributeID must be non-null.
		/// </summary>
		public Guid GetReferenceID(UString attributeID) { nint native_attributeID = attributeID.instance; nint native_result = Djinee.BIMObject_GetReferenceID_UString(instance, native_attributeID); Guid result = IntPtr.Zero != native_result ? new Guid(native_result) : null; GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Same rule as GetStorage, applied to another object: release only when Factory.Get reused an
		/// existing wrapper. A zero handle becomes null and the factory is not consulted.
		/// </summary>
		public BIMObject GetReference(UString attributeID) { nint native_attributeID = attributeID.instance; nint native_result = Djinee.BIMObject_GetReference_UString(instance, native_attributeID); BIMObject result; if (IntPtr.Zero == native_result) { result = null; } else { bool found; result = Factory.Get(out found, native_result); if (found) { Djinee.BIMObject_Release(native_result); } } GC.KeepAlive(this); GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// Uses the same zero-gives-null and release-on-reuse handling as the string-keyed
		/// GetReference above, but keyed by an attribute wrapper that may be null.
		/// </summary>
		public BIMObject GetReference(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; nint native_result = Djinee.BIMObject_GetReference_BIMAttribute(instance, native_attribute); BIMObject result; if (IntPtr.Zero == native_result) { result = null; } else { bool found; result = Factory.Get(out found, native_result); if (found) { Djinee.BIMObject_Release(native_result); } } GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return result; }
		/// <summary>
		/// Enum-keyed form. Factory here is this class's own static BIMObjectFactory.
		/// </summary>
		public BIMObject GetReference(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; nint native_result = Djinee.BIMObject_GetReference_BIM_ATTRIBUTE(instance, values_attributeEnum); BIMObject result; if (IntPtr.Zero == native_result) { result = null; } else { bool found; result = Factory.Get(out found, native_result); if (found) { Djinee.BIMObject_Release(native_result); } } GC.KeepAlive(this); return result; }
		/// <summary>
		/// native_aim starts at zero, so if the native side writes nothing, aim becomes null. A
		/// non-zero handle goes through Factory with the release-on-reuse rule. The returned bool
		/// is independent of whether aim ended up null.
		/// </summary>
		public bool TryGetReference(out BIMObject aim, BIM_ATTRIBUTE attributeEnum) { nint native_aim = IntPtr.Zero; int values_attributeEnum = (int)attributeEnum; bool result = Djinee.BIMObject_TryGetReference_BIMObject_BIM_ATTRIBUTE(instance, ref native_aim, values_attributeEnum); GC.KeepAlive(this); if (IntPtr.Zero == native_aim) { aim = null; } else { bool found; aim = Factory.Get(out found, native_aim); if (found) { Djinee.BIMObject_Release(native_aim); } } return result; }
		/// <summary>
		/// Same as the enum form. attributeID is kept alive only after the factory step, at the
		/// end.
		/// </summary>
		public bool TryGetReference(out BIMObject aim, UString attributeID) { nint native_aim = IntPtr.Zero; nint native_attributeID = attributeID.instance; bool result = Djinee.BIMObject_TryGetReference_BIMObject_UString(instance, ref native_aim, native_attributeID); GC.KeepAlive(this); if (IntPtr.Zero == native_aim) { aim = null; } else { bool found; aim = Factory.Get(out found, native_aim); if (found) { Djinee.BIMObject_Release(native_aim); } } GC.KeepAlive(attributeID); return result; }
		/// <summary>
		/// attributeID must be non-null. A null value is sent as a zero handle, so the native call
		/// is still made with no target object.
		/// </summary>
		public void SetReference(UString attributeID, BIMObject value) { nint native_attributeID = attributeID.instance; nint native_value = value != null ? value.instance : IntPtr.Zero; Djinee.BIMObject_SetReference_UString_BIMObject(instance, native_attributeID, native_value); GC.KeepAlive(this); GC.KeepAlive(attributeID); if (value != null) { GC.KeepAlive(value); } }
		/// <summary>
		/// Both attribute and value may be null, and each becomes a zero handle. Only non-null
		/// wrappers are kept alive.
		/// </summary>
		public void SetReference(BIMAttribute attribute, BIMObject value) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; nint native_value = value != null ? value.instance : IntPtr.Zero; Djinee.BIMObject_SetReference_BIMAttribute_BIMObject(instance, native_attribute, native_value); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } if (value != null) { GC.KeepAlive(value); } }
		/// <summary>
		/// value must be non-null. The choice between setting and removing is made in the native
		/// call, not here.
		/// </summary>
		public void SetOrRemoveIfDefault_UString(BIM_ATTRIBUTE attributeEnum, UString value) { int values_attributeEnum = (int)attributeEnum; nint native_value = value.instance; Djinee.BIMObject_SetOrRemoveIfDefault_UString_BIM_ATTRIBUTE_UString(instance, values_attributeEnum, native_value); GC.KeepAlive(this); GC.KeepAlive(value); }
		/// <summary>
		/// Location variant; value must be non-null.
		/// </summary>
		public void SetOrRemoveIfDefault_Location(BIM_ATTRIBUTE attributeEnum, UString value) { int values_attributeEnum = (int)attributeEnum; nint native_value = value.instance; Djinee.BIMObject_SetOrRemoveIfDefault_Location_BIM_ATTRIBUTE_UString(instance, values_attributeEnum, native_value); GC.KeepAlive(this); GC.KeepAlive(value); }
		/// <summary>
		/// Double value passed by value; the remove-if-default decision is native.
		/// </summary>
		public void SetOrRemoveIfDefault_Float64(BIM_ATTRIBUTE attributeEnum, double value) { int values_attributeEnum = (int)attributeEnum; Djinee.BIMObject_SetOrRemoveIfDefault_Float64_BIM_ATTRIBUTE_Float64(instance, values_attributeEnum, value); GC.KeepAlive(this); }
		/// <summary>
		/// Int value passed as is.
		/// </summary>
		public void SetOrRemoveIfDefault_Int32(BIM_ATTRIBUTE attributeEnum, int value) { int values_attributeEnum = (int)attributeEnum; Djinee.BIMObject_SetOrRemoveIfDefault_Int32_BIM_ATTRIBUTE_Int32(instance, values_attributeEnum, value); GC.KeepAlive(this); }
		/// <summary>
		/// Long value passed as is.
		/// </summary>
		public void SetOrRemoveIfDefault_Int64(BIM_ATTRIBUTE attributeEnum, long value) { int values_attributeEnum = (int)attributeEnum; Djinee.BIMObject_SetOrRemoveIfDefault_Int64_BIM_ATTRIBUTE_Int64(instance, values_attributeEnum, value); GC.KeepAlive(this); }
		/// <summary>
		/// Bool value passed as is.
		/// </summary>
		public void SetOrRemoveIfDefault_Bool(BIM_ATTRIBUTE attributeEnum, bool value) { int values_attributeEnum = (int)attributeEnum; Djinee.BIMObject_SetOrRemoveIfDefault_Bool_BIM_ATTRIBUTE_bool(instance, values_attributeEnum, value); GC.KeepAlive(this); }
		/// <summary>
		/// A null value is lowered to a zero handle, and the wrapper is kept alive only when
		/// present.
		/// </summary>
		public void SetOrRemoveIfDefault_Reference(BIM_ATTRIBUTE attributeEnum, BIMObject value) { int values_attributeEnum = (int)attributeEnum; nint native_value = value != null ? value.instance : IntPtr.Zero; Djinee.BIMObject_SetOrRemoveIfDefault_Reference_BIM_ATTRIBUTE_BIMObject(instance, values_attributeEnum, native_value); GC.KeepAlive(this); if (value != null) { GC.KeepAlive(value); } }
		/// <summary>
		/// Returns an iterator over related objects. Zero gives null, and reusing an existing wrapper
		/// releases the returned handle.
		/// </summary>
		public BIMIterator_BIMObject GetFriends(BIM_ATTRIBUTE attributeEnum) { int values_attributeEnum = (int)attributeEnum; nint native_outFriends = Djinee.BIMObject_GetFriends_BIM_ATTRIBUTE(instance, values_attributeEnum); BIMIterator_BIMObject outFriends; if (IntPtr.Zero == native_outFriends) { outFriends = null; } else { bool found; outFriends = BIMIterator_BIMObject.Factory.Get(out found, native_outFriends); if (found) { Djinee.BIMIterator_BIMObject_Release(native_outFriends); } } GC.KeepAlive(this); return outFriends; }
		/// <summary>
		/// String-keyed GetFriends uses the same iterator handling; attributeID must be non-null.
		/// </summary>
		public BIMIterator_BIMObject GetFriends(UString attributeID) { nint native_attributeID = attributeID.instance; nint native_outFriends = Djinee.BIMObject_GetFriends_UString(instance, native_attributeID); BIMIterator_BIMObject outFriends; if (IntPtr.Zero == native_outFriends) { outFriends = null; } else { bool found; outFriends = BIMIterator_BIMObject.Factory.Get(out found, native_outFriends); if (found) { Djinee.BIMIterator_BIMObject_Release(native_outFriends); } } GC.KeepAlive(this); GC.KeepAlive(attributeID); return outFriends; }
		/// <summary>
		/// Null attribute becomes a zero handle, and the iterator result follows the
		/// zero-gives-null rule.
		/// </summary>
		public BIMIterator_BIMObject GetFriends(BIMAttribute attribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; nint native_outFriends = Djinee.BIMObject_GetFriends_BIMAttribute(instance, native_attribute); BIMIterator_BIMObject outFriends; if (IntPtr.Zero == native_outFriends) { outFriends = null; } else { bool found; outFriends = BIMIterator_BIMObject.Factory.Get(out found, native_outFriends); if (found) { Djinee.BIMIterator_BIMObject_Release(native_outFriends); } } GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } return outFriends; }
		/// <summary>
		/// Both enums are cast to int and sent in the order attribute, then reference attribute.
		/// Swapping the arguments at a call site would compile silently.
		/// </summary>
		public void SetFriends(BIM_ATTRIBUTE attributeEnum, BIM_ATTRIBUTE referenceAttributeEnum) { int values_attributeEnum = (int)attributeEnum; int values_referenceAttributeEnum = (int)referenceAttributeEnum; Djinee.BIMObject_SetFriends_BIM_ATTRIBUTE_BIM_ATTRIBUTE(instance, values_attributeEnum, values_referenceAttributeEnum); GC.KeepAlive(this); }
		/// <summary>
		/// Both IDs must be non-null and are kept alive until the call returns.
		/// </summary>
		public void SetFriends(UString attributeID, UString referenceAttributeID) { nint native_attributeID = attributeID.instance; nint native_referenceAttributeID = referenceAttributeID.instance; Djinee.BIMObject_SetFriends_UString_UString(instance, native_attributeID, native_referenceAttributeID); GC.KeepAlive(this); GC.KeepAlive(attributeID); GC.KeepAlive(referenceAttributeID); }
		/// <summary>
		/// Either attribute may be null and becomes a zero handle independently of the other.
		/// </summary>
		public void SetFriends(BIMAttribute attribute, BIMAttribute referenceAttribute) { nint native_attribute = attribute != null ? attribute.instance : IntPtr.Zero; nint native_referenceAttribute = referenceAttribute != null ? referenceAttribute.instance : IntPtr.Zero; Djinee.BIMObject_SetFriends_BIMAttribute_BIMAttribute(instance, native_attribute, native_referenceAttribute); GC.KeepAlive(this); if (attribute != null) { GC.KeepAlive(attribute); } if (referenceAttribute != null) { GC.KeepAlive(referenceAttribute); } }
		/// <summary>
		/// Takes the same two-enum argument shape as SetFriends, in the same order.
		/// </summary>
		public void SetOrReset_Table(BIM_ATTRIBUTE attributeEnum, BIM_ATTRIBUTE referenceAttributeEnum) { int values_attributeEnum = (int)attributeEnum; int values_referenceAttributeEnum = (int)referenceAttributeEnum; Djinee.BIMObject_SetOrReset_Table_BIM_ATTRIBUTE_BIM_ATTRIBUTE(instance, values_attributeEnum, values_referenceAttributeEnum); GC.KeepAlive(this); }
		/// <summary>
		/// Zero means no native object is held. The finalizer checks for zero so it releases at
		/// most once, and resets the field afterwards.
		/// </summary>
		internal nint instance = IntPtr.Zero;
		/// <summary>
		/// Internal so that wrappers are built by this assembly, such as through CreateManaged. It
		/// asserts a non-zero handle, because a zero instance would be skipped by the finalizer but
		/// still passed to every native call.
		/// </summary>
		internal BIMObject(nint native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
		/// <summary>
		/// Releases the held handle once and then zeroes it. Because this runs on the finalizer
		/// thread, the GC.KeepAlive calls in the methods are what keep it from running during a
		/// native call.
		/// </summary>
		~BIMObject() { if (IntPtr.Zero != instance) { Djinee.BIMObject_Release(instance); instance = IntPtr.Zero; } }
		/// <summary>
		/// Null until Factory is first read; afterwards it holds the single shared factory.
		/// </summary>
		private static BIMObjectFactory factoryInstance = null;
		/// <summary>
		/// Guards the one-time creation of factoryInstance. Only the write lock is taken in this
		/// class.
		/// </summary>
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Returns one shared BIMObjectFactory for all callers, creating it on first use.
		/// </summary>
		public static BIMObjectFactory Factory
		{
			get
			{
				// Reads the field without the lock as a fast path. Once the factory exists, later
				// calls never touch the lock.
				var returnValue = factoryInstance;

				// Only a caller that saw null goes on to take the lock.
				if (returnValue == null)
				{
					// A write lock ensures that at most one thread constructs the factory at a
					// time.
					locker.EnterWriteLock();
					// Checked again under the lock, because another thread may have created the
					// factory between the unlocked read and acquiring the lock. Without this, two
					// factories could be made.
					if (factoryInstance == null)
					{
						// Created at most once per process under the lock.
						factoryInstance = new BIMObjectFactory();
					}
					// Re-read under the lock so that a thread which lost the race returns the
					// winner's factory.
					returnValue = factoryInstance;
					// The lock is released only on this path; the fast path never acquired it.
					locker.ExitWriteLock();
				}

				return returnValue;
			}
		}
		/// <summary>
		/// Factory type specialized for BIMObject, through which reference and TryGetReference
		/// results are resolved.
		/// </summary>
		public class BIMObjectFactory : DjineeFactory<BIMObject>
		{
			/// <summary>
			/// Called by the base factory to build a new wrapper for a handle. It asserts the
			/// handle is non-zero and passes it to the internal constructor, so the new wrapper's
			/// finalizer will later release it.
			/// </summary>
			internal override BIMObject CreateManaged(nint native) { ILog.Assert(IntPtr.Zero != native); return new BIMObject(native); }
		}
	}
}
