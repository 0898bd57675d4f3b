/*
 * Wraps native objects in managed classes. Each class keeps its native handle in instance,
 * forwards calls through Djinee, and releases the handle in its finalizer. AreaModule, ADVParser,
 * ADVObject and SkewImage each have a lazily created factory derived from DjineeFactory. Handles
 * these classes receive from native calls are turned into wrappers through a Factory.Get(out
 * found, native) call, and the duplicate native reference is released when found is set. The
 * Array_ classes wrap native lists, while strings, boxes, geometry, locations and imported area
 * arrays are wrapped directly with new. Methods call GC.KeepAlive after each native call so that
 * no finalizer releases a handle that call still uses.
 */
using System;

namespace BradaTo.SDK
{
  // @ingroup bagel_sdk_api
  // @brief AreaModule is the starting point for all module related functionality
  public class AreaModule
  {
    /// <summary>
    /// Returns the module's wrapper, or null when the native call yields a zero handle. In that
    /// case Factory.Get is skipped, so no wrapper is ever made for zero.
    /// </summary>
    public static AreaModule TryGet()
    {
      // The native call returns a reference the caller owns. When the factory wraps it for the
      // first time, that wrapper keeps this reference and releases it in its finalizer. When a
      // wrapper already exists, the existing managed object is returned instead, and the extra
      // one from this call is dropped here.
      var native = Djinee.AreaModule_TryGet();
      // found stays false when native is zero, so the release below runs only after Factory.Get
      // has set it.
      bool found = false;
      AreaModule managed = IntPtr.Zero == native ? null : Factory.Get(out found, native);
      if (found)
      {
        Djinee.AreaModule_Release(native);
      }
      return managed;
    }
    /// <summary>
    /// viewport is optional: null reaches native as IntPtr.Zero. A zero result gives null rather
    /// than an Area wrapper.
    /// </summary>
    public Area TryCreateArea(D2Viewport viewport)
    {
      var nativeViewport = (null != viewport ? viewport.instance : IntPtr.Zero);
      var native = Djinee.AreaModule_TryCreateArea_D2Viewport(instance, nativeViewport);
      bool found = false;
      // Same ownership rule as TryGet: the extra native reference is released only when an existing
      // wrapper was reused for it.
      Area managed = IntPtr.Zero == native ? null : Area.Factory.Get(out found, native);
      if (found)
      {
        Djinee.Area_Release(native);
      }
      // Keeping this and viewport reachable until here stops their finalizers from releasing
      // handles during the native call. viewport is only kept when one was given.
      GC.KeepAlive(this);
      if (null != viewport)
      {
        GC.KeepAlive(viewport);
      }
      return managed;
    }
    /// <summary>
    /// xyzLocations is required: its instance is read with no null check, so null throws
    /// NullReferenceException before any native call. transformer and geoSystem may be null and are
    /// then passed as IntPtr.Zero.
    /// </summary>
    public Array_Area ImportAreaLocationsPolygonXYZ(Array_Location xyzLocations, Transformer transformer, GeoSystem geoSystem)
    {
      var nativexyzLocations = xyzLocations.instance;
      var nativetransformer = (null != transformer ? transformer.instance : IntPtr.Zero);
      var nativegeoSystem = (null != geoSystem ? geoSystem.instance : IntPtr.Zero);
      var native = Djinee.AreaModule_ImportAreaLocationsPolygonXYZ_Array_Location_Transformer_GeoSystem(instance, nativexyzLocations, nativetransformer, nativegeoSystem);
      // The result is wrapped with new, not through a factory, so each call gives a separate
      // Array_Area whose finalizer releases this handle. A zero handle gives null.
      Array_Area managed = IntPtr.Zero != native ? new Array_Area(native) : null;
      GC.KeepAlive(this);
      GC.KeepAlive(xyzLocations);
      if (null != transformer)
      {
        GC.KeepAlive(transformer);
      }
      if (null != geoSystem)
      {
        GC.KeepAlive(geoSystem);
      }
      return managed;
    }
    /// <summary>
    /// Same argument handling as ImportAreaLocationsPolygonXYZ. The two flags go to native
    /// unchanged, and shapeLocations must not be null.
    /// </summary>
    public Array_Area ImportAreaLocationsShape(Array_Location shapeLocations, Transformer transformer, GeoSystem geoSystem, bool parse3DPolygonsAsAreas, bool createGroupForEachFile)
    {
      var nativeshapeLocations = shapeLocations.instance;
      var nativetransformer = (null != transformer ? transformer.instance : IntPtr.Zero);
      var nativegeoSystem = (null != geoSystem ? geoSystem.instance : IntPtr.Zero);
      var native = Djinee.AreaModule_ImportAreaLocationsShape_Array_Location_Transformer_GeoSystem_bool_bool(instance, nativeshapeLocations, nativetransformer, nativegeoSystem, parse3DPolygonsAsAreas, createGroupForEachFile);
      Array_Area managed = IntPtr.Zero != native ? new Array_Area(native) : null;
      GC.KeepAlive(this);
      GC.KeepAlive(shapeLocations);
      if (null != transformer)
      {
        GC.KeepAlive(transformer);
      }
      if (null != geoSystem)
      {
        GC.KeepAlive(geoSystem);
      }
      return managed;
    }
    /// <summary>
    /// Follows the other imports: polLocations is required, transformer and geoSystem are optional,
    /// and a zero result gives null.
    /// </summary>
    public Array_Area ImportAreaLocationsPOL(Array_Location polLocations, Transformer transformer, GeoSystem geoSystem)
    {
      var nativepolLocations = polLocations.instance;
      var nativetransformer = (null != transformer ? transformer.instance : IntPtr.Zero);
      var nativegeoSystem = (null != geoSystem ? geoSystem.instance : IntPtr.Zero);
      var native = Djinee.AreaModule_ImportAreaLocationsPOL_Array_Location_Transformer_GeoSystem(instance, nativepolLocations, nativetransformer, nativegeoSystem);
      Array_Area managed = IntPtr.Zero != native ? new Array_Area(native) : null;
      GC.KeepAlive(this);
      GC.KeepAlive(polLocations);
      if (null != transformer)
      {
        GC.KeepAlive(transformer);
      }
      if (null != geoSystem)
      {
        GC.KeepAlive(geoSystem);
      }
      return managed;
    }
    /// <summary>
    /// aimResult is always replaced by a newly made empty Array_DomainObject before the native
    /// call, so an array the caller held in that variable is not used. areaSetA and areaSetB must
    /// both be non-null.
    /// </summary>
    public void CalculateOperation(out Array_DomainObject aimResult, Array_DomainObject areaSetA, Array_DomainObject areaSetB, CalculationOperation operation)
    {
      aimResult = Array_DomainObject.Factory.Get();
      var nativeaimResult = aimResult.instance;
      var nativeareaSetA = areaSetA.instance;
      var nativeareaSetB = areaSetB.instance;
      // The enum crosses to native as its underlying int value.
      var nativeoperation = (int)operation;
      Djinee.AreaModule_CalculateOperation_Array_DomainObject_Array_DomainObject_Array_DomainObject_CalculationOperation(instance, ref nativeaimResult, nativeareaSetA, nativeareaSetB, nativeoperation);
      GC.KeepAlive(this);
      GC.KeepAlive(aimResult);
      GC.KeepAlive(areaSetA);
      GC.KeepAlive(areaSetB);
    }

    /// <summary>
    /// Native handle owned by this wrapper. Zero means released, and the finalizer checks for zero
    /// so the handle is never released twice.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    /// <summary>
    /// Internal, so wrappers come from the factory or from other SDK calls. Asserts that the handle
    /// is not zero.
    /// </summary>
    internal AreaModule(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>
    /// Runs on the finalizer thread. It releases the owned reference once and then clears instance.
    /// </summary>
    ~AreaModule()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.AreaModule_Release(instance);
        instance = IntPtr.Zero;
      }
    }


    // @brief Factory for creating instances of class AreaModule
    public class AreaModuleFactory : DjineeFactory<AreaModule>
    {
      // @internal
      internal override AreaModule CreateManaged(IntPtr native)
      {
        // Builds a new wrapper around native. The new object takes over the reference and releases
        // it in its finalizer.
        ILog.Assert(IntPtr.Zero != native);
        return new AreaModule(native);
      }
    }

    /// <summary>
    /// Lazy creation with a double check. A first read without the lock serves the common case, and
    /// the write lock plus a second null check makes threads racing on first use share one factory.
    /// </summary>
    public static AreaModuleFactory Factory
    {
       get {
         // tmp holds one read of the field, so the returned value is never a null seen before the
         // lock was taken.
         var tmp = factoryInstance;
         if (null == tmp)
         {
           locker.EnterWriteLock();
           if (null == factoryInstance)
           {
             factoryInstance = new AreaModuleFactory();
           }
           tmp = factoryInstance;
           locker.ExitWriteLock();
         }
         return tmp;
       }
    }

    /// <summary>
    /// Set once under locker by the Factory getter and shared by all callers afterwards.
    /// </summary>
    private static AreaModuleFactory factoryInstance = null;
    /// <summary>
    /// Each wrapper class declares its own lock and factory field, so first use of one class's
    /// factory does not block another's.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
  // @ingroup bagel_sdk_api
  // @brief Class for parsing of ADV-GML files from the German cadastral
  public class ADVParser
  {
    /// <summary>
    /// Subscribing wraps the delegate in a native handler via
    /// ADVParser_HandleObjectCallbackMap.Create and appends it to the native event. The local
    /// reference returned by Create is then released.
    /// </summary>
    public event ADVParser_HandleObjectCallbackCallback OnHandleObject {
      add {
        var nativeValue = ADVParser_HandleObjectCallbackMap.Create(value);
        Djinee.ADVParser_OnHandleObject_Append_DjineeADVParser_HandleObjectCallbackHandler(instance, nativeValue);
        Djinee.ADVParser_HandleObjectCallbackHandler_Release(nativeValue);
      }
      remove {
        // Removal looks up the handler made for this same delegate. A delegate never added maps to
        // IntPtr.Zero and is ignored without error.
        var nativeValue = ADVParser_HandleObjectCallbackMap.TryGetHandler(value);
        if (IntPtr.Zero != nativeValue) {
          Djinee.ADVParser_OnHandleObject_Remove_DjineeADVParser_HandleObjectCallbackHandler(instance, nativeValue);
        }
      }
    }

    /// <summary>
    /// gmlFile must not be null, because its instance is read directly.
    /// </summary>
    public void AddFile(Location gmlFile)
    {
      var nativegmlFile = gmlFile.instance;
      Djinee.ADVParser_AddFile_Location(instance, nativegmlFile);
      GC.KeepAlive(this);
      GC.KeepAlive(gmlFile);
    }
    public void SetParseAllAttributes(bool allAttributes)
    {
      var nativeallAttributes = allAttributes;
      Djinee.ADVParser_SetParseAllAttributes_bool(instance, nativeallAttributes);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// GC.KeepAlive keeps the parser alive for the whole native parse, even when the caller holds
    /// no other reference to it.
    /// </summary>
    public void Parse()
    {
      Djinee.ADVParser_Parse(instance);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Owned native handle, cleared by the finalizer after release.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    internal ADVParser(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>
    /// Releases the parser's reference once and zeroes instance so a repeated check skips it.
    /// </summary>
    ~ADVParser()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.ADVParser_Release(instance);
        instance = IntPtr.Zero;
      }
    }


    // @brief Factory for creating instances of class ADVParser
    public class ADVParserFactory : DjineeFactory<ADVParser>
    {
      /// <summary>
      /// Obtains a native parser and maps it to a wrapper under the same found/release rule as
      /// AreaModule.TryGet. A zero handle gives null.
      /// </summary>
      public ADVParser Get()
      {
        var native = Djinee.ADVParser_Factory_Get();
        bool found = false;
        ADVParser managed = IntPtr.Zero == native ? null : Factory.Get(out found, native);
        if (found)
        {
          Djinee.ADVParser_Release(native);
        }
        return managed;
      }
      // @internal
      internal override ADVParser CreateManaged(IntPtr native)
      {
        // Wraps a handle not yet mapped. Ownership of the reference moves to the new ADVParser.
        ILog.Assert(IntPtr.Zero != native);
        return new ADVParser(native);
      }
    }

    /// <summary>
    /// Same double-checked lazy creation as AreaModule.Factory, using this class's own lock.
    /// </summary>
    public static ADVParserFactory Factory
    {
       get {
         var tmp = factoryInstance;
         if (null == tmp)
         {
           locker.EnterWriteLock();
           if (null == factoryInstance)
           {
             factoryInstance = new ADVParserFactory();
           }
           tmp = factoryInstance;
           locker.ExitWriteLock();
         }
         return tmp;
       }
    }

    private static ADVParserFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
  // @ingroup bagel_sdk_api
  // @brief class that represents an adv object that has been parsed from file.
  public class ADVObject
  {

    /// <summary>
    /// Guid here is a reference type built from an IntPtr, since it can be null. A zero handle
    /// gives null, and each call makes a new wrapper.
    /// </summary>
    public Guid GetID()
    {
      var native = Djinee.ADVObject_GetID(instance);
      Guid managed = IntPtr.Zero != native ? new Guid(native) : null;
      GC.KeepAlive(this);
      return managed;
    }
    /// <summary>
    /// The type name comes back as a new UString per call, or null when native returns zero.
    /// </summary>
    public UString GetADVType()
    {
      var native = Djinee.ADVObject_GetADVType(instance);
      UString managed = IntPtr.Zero != native ? new UString(native) : null;
      GC.KeepAlive(this);
      return managed;
    }
    /// <summary>
    /// CreateBBox2D and GetGeometry wrap their results directly with new. Two calls give two
    /// independent wrappers, each releasing its own handle.
    /// </summary>
    public BBox2D CreateBBox2D()
    {
      var native = Djinee.ADVObject_CreateBBox2D(instance);
      BBox2D managed = IntPtr.Zero != native ? new BBox2D(native) : null;
      GC.KeepAlive(this);
      return managed;
    }
    public ShapeGeometry GetGeometry()
    {
      var native = Djinee.ADVObject_GetGeometry(instance);
      ShapeGeometry managed = IntPtr.Zero != native ? new ShapeGeometry(native) : null;
      GC.KeepAlive(this);
      return managed;
    }
    public int GetNumStringAttributes()
    {
      var native = Djinee.ADVObject_GetNumStringAttributes(instance);
      GC.KeepAlive(this);
      return native;
    }
    /// <summary>
    /// Both outputs start as new empty UStrings. Their handles are passed to native by ref together
    /// with index.
    /// </summary>
    public void GetStringAttributeAt(out UString aimName, out UString aimValue, int index)
    {
      aimName = UString.Factory.Get();
      var nativeaimName = aimName.instance;
      aimValue = UString.Factory.Get();
      var nativeaimValue = aimValue.instance;
      var nativeindex = index;
      Djinee.ADVObject_GetStringAttributeAt_UString_UString_IndexT(instance, ref nativeaimName, ref nativeaimValue, nativeindex);
      GC.KeepAlive(this);
      GC.KeepAlive(aimName);
      GC.KeepAlive(aimValue);
    }
    public int GetNumInt32Attributes()
    {
      var native = Djinee.ADVObject_GetNumInt32Attributes(instance);
      GC.KeepAlive(this);
      return native;
    }
    /// <summary>
    /// aimName is made fresh, as in GetStringAttributeAt. aimValue is copied in, passed by ref and
    /// copied back, so if native writes 7 the caller's variable becomes 7, and if it writes nothing
    /// the caller's value stays.
    /// </summary>
    public void GetInt32AttributeAt(out UString aimName, ref int aimValue, int index)
    {
      aimName = UString.Factory.Get();
      var nativeaimName = aimName.instance;
      var nativeaimValue = aimValue;
      var nativeindex = index;
      Djinee.ADVObject_GetInt32AttributeAt_UString_Int32_IndexT(instance, ref nativeaimName, ref nativeaimValue, nativeindex);
      GC.KeepAlive(this);
      GC.KeepAlive(aimName);
      // Needed because the native call only updated the local copy, not the caller's variable.
      aimValue = nativeaimValue;
    }

    /// <summary>
    /// Owned native handle. Zero means released.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    internal ADVObject(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>
    /// Releases the object's reference once and zeroes instance.
    /// </summary>
    ~ADVObject()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.ADVObject_Release(instance);
        instance = IntPtr.Zero;
      }
    }


    // @brief Factory for creating instances of class ADVObject
    public class ADVObjectFactory : DjineeFactory<ADVObject>
    {
      // @internal
      internal override ADVObject CreateManaged(IntPtr native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ADVObject(native);
      }
    }

    /// <summary>
    /// Same lazy, lock-guarded creation as the other wrapper factories.
    /// </summary>
    public static ADVObjectFactory Factory
    {
       get {
         var tmp = factoryInstance;
         if (null == tmp)
         {
           locker.EnterWriteLock();
           if (null == factoryInstance)
           {
             factoryInstance = new ADVObjectFactory();
           }
           tmp = factoryInstance;
           locker.ExitWriteLock();
         }
         return tmp;
       }
    }

    private static ADVObjectFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
  // @ingroup bagel_sdk_api
  // @brief Class for converting ADV-GML attributes into string values.
  // @details
  // Users of this class does not have to know the internal encodings
  // and types in ADV-GML
  public class ADVAttributeConverter
  {

    /// <summary>
    /// Static lookups with no instance state. Each passes the int code to native and returns the
    /// resulting pointer as a raw IntPtr, so no GC.KeepAlive is involved.
    /// </summary>
    public static IntPtr AX_Gebaeude_gebaeudefunktion(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_Gebaeude_gebaeudefunktion_Int32(nativevalue);
      return native;
    }
    /// <summary>
    /// Unlike the AX_ lookups, wraps the result in a new UString, and a zero result gives null.
    /// </summary>
    public static UString GetGebaeudeFunktion(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_GetGebaeudeFunktion_Int32(nativevalue);
      UString managed = IntPtr.Zero != native ? new UString(native) : null;
      return managed;
    }
    public static IntPtr AX_Gebaeude_zustand(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_Gebaeude_zustand_Int32(nativevalue);
      return native;
    }
    public static IntPtr AX_TatsaechlicheNutzung_zustand(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_TatsaechlicheNutzung_zustand_Int32(nativevalue);
      return native;
    }
    /// <summary>
    /// Same raw-pointer pattern as AX_Gebaeude_gebaeudefunktion: the code is forwarded and the
    /// pointer is returned unwrapped.
    /// </summary>
    public static IntPtr AX_Bergbaubetrieb_abbaugut(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_Bergbaubetrieb_abbaugut_Int32(nativevalue);
      return native;
    }
    public static IntPtr AX_FlaecheBesondererFunktionalerPraegung_funktion(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_FlaecheBesondererFunktionalerPraegung_funktion_Int32(nativevalue);
      return native;
    }
    public static IntPtr AX_FlaecheGemischterNutzung_funktion(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_FlaecheGemischterNutzung_funktion_Int32(nativevalue);
      return native;
    }
    public static IntPtr AX_Friedhof_funktion(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_Friedhof_funktion_Int32(nativevalue);
      return native;
    }
    public static IntPtr AX_Halde_lagergut(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_Halde_lagergut_Int32(nativevalue);
      return native;
    }
    /// <summary>
    /// The three IndustrieUndGewerbeflaeche lookups differ only in which native function receives
    /// the code.
    /// </summary>
    public static IntPtr AX_IndustrieUndGewerbeflaeche_funktion(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_IndustrieUndGewerbeflaeche_funktion_Int32(nativevalue);
      return native;
    }
    public static IntPtr AX_IndustrieUndGewerbeflaeche_foerdergut(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_IndustrieUndGewerbeflaeche_foerdergut_Int32(nativevalue);
      return native;
    }
    public static IntPtr AX_IndustrieUndGewerbeflaeche_lagergut(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_IndustrieUndGewerbeflaeche_lagergut_Int32(nativevalue);
      return native;
    }
    public static IntPtr AX_IndustrieUndGewerbeflaeche_primaerenergie(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_IndustrieUndGewerbeflaeche_primaerenergie_Int32(nativevalue);
      return native;
    }
    public static IntPtr AX_SportFreizeitUndErholungsflaeche_funktion(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_SportFreizeitUndErholungsflaeche_funktion_Int32(nativevalue);
      return native;
    }
    public static IntPtr AX_TagebauGrubeSteinbruch_abbaugut(int value)
    {
      var nativevalue = value;
      var native = Djinee.ADVAttributeConverter_AX_TagebauGrubeSteinbruch_abbaugut_Int32(nativevalue);
      return native;
    }
  }
  // @ingroup bagel_sdk_api
  // @brief Encapsulation of Array_MICMesh
  public class Array_MICMesh : System.Collections.Generic.IEnumerable<MICMesh>
  {
    /// <summary>
    /// Size is read once at the start, and each element is fetched lazily by GetAt as enumeration
    /// advances. With Size 3 it calls GetAt(0), GetAt(1) and GetAt(2). Items added after
    /// enumeration begins are not visited.
    /// </summary>
    public System.Collections.Generic.IEnumerator<MICMesh> GetEnumerator()
    {
      for (int i = 0, iEnd = Size(); i < iEnd; i++)
      {
        yield return GetAt(i);
      }
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    public int Size()
    {
      var native = Djinee.Array_MICMesh_Size(instance);
      GC.KeepAlive(this);
      return native;
    }
    /// <summary>
    /// Maps the native element to its MICMesh wrapper through MICMesh.Factory.Get. The extra
    /// reference is released when found is set, and a zero handle gives null.
    /// </summary>
    public MICMesh GetAt(int index)
    {
      var nativeindex = index;
      var native = Djinee.Array_MICMesh_GetAt_IndexT(instance, nativeindex);
      bool found = false;
      MICMesh managed = IntPtr.Zero == native ? null : MICMesh.Factory.Get(out found, native);
      if (found)
      {
        Djinee.MICMesh_Release(native);
      }
      GC.KeepAlive(this);
      return managed;
    }
    /// <summary>
    /// A null newItem is passed to native as IntPtr.Zero rather than rejected here.
    /// </summary>
    public void Add(MICMesh newItem)
    {
      var nativenewItem = (null != newItem ? newItem.instance : IntPtr.Zero);
      Djinee.Array_MICMesh_Add_MICMesh(instance, nativenewItem);
      GC.KeepAlive(this);
      if (null != newItem)
      {
        GC.KeepAlive(newItem);
      }
    }
    public void Clear()
    {
      Djinee.Array_MICMesh_Clear(instance);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Owned handle of the native list, released by the finalizer.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    internal Array_MICMesh(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    /// <summary>
    /// Releases the list reference once and zeroes instance.
    /// </summary>
    ~Array_MICMesh()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_MICMesh_Release(instance);
        instance = IntPtr.Zero;
      }
    }

      // @brief Factory for creating instances of class Array_MICMesh
    public static class Factory
    {
      // @brief Static definition for creating instances of class Array_MICMesh
      public static Array_MICMesh Get()
      {
        // This Factory is a static class, not a DjineeFactory. Every Get creates a new empty
        // native array and a new wrapper, with no reuse.
        var native = Djinee.Array_MICMesh_DefaultCTR();
        Array_MICMesh managed = new Array_MICMesh(native);
        return managed;
      }
    }
  }
  // @ingroup bagel_sdk_api
  // @brief Encapsulation of Array_MICMeshInfo
  public class Array_MICMeshInfo : System.Collections.Generic.IEnumerable<MICMeshInfo>
  {
    /// <summary>
    /// Same lazy enumeration as Array_MICMesh: the count is read once, then GetAt runs at each
    /// step.
    /// </summary>
    public System.Collections.Generic.IEnumerator<MICMeshInfo> GetEnumerator()
    {
      for (int i = 0, iEnd = Size(); i < iEnd; i++)
      {
        yield return GetAt(i);
      }
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    public int Size()
    {
      var native = Djinee.Array_MICMeshInfo_Size(instance);
      GC.KeepAlive(this);
      return native;
    }
    public MICMeshInfo GetAt(int index)
    {
      var nativeindex = index;
      var native = Djinee.Array_MICMeshInfo_GetAt_IndexT(instance, nativeindex);
      bool found = false;
      // Elements go through MICMeshInfo.Factory.Get. When found is set, the duplicate reference is
      // released.
      MICMeshInfo managed = IntPtr.Zero == native ? null : MICMeshInfo.Factory.Get(out found, native);
      if (found)
      {
        Djinee.MICMeshInfo_Release(native);
      }
      GC.KeepAlive(this);
      return managed;
    }
    public void Add(MICMeshInfo newItem)
    {
      // A null item is forwarded as IntPtr.Zero.
      var nativenewItem = (null != newItem ? newItem.instance : IntPtr.Zero);
      Djinee.Array_MICMeshInfo_Add_MICMeshInfo(instance, nativenewItem);
      GC.KeepAlive(this);
      if (null != newItem)
      {
        GC.KeepAlive(newItem);
      }
    }
    public void Clear()
    {
      Djinee.Array_MICMeshInfo_Clear(instance);
      GC.KeepAlive(this);
    }

    internal IntPtr instance = IntPtr.Zero;

    internal Array_MICMeshInfo(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    /// <summary>
    /// Releases the list reference once and zeroes instance.
    /// </summary>
    ~Array_MICMeshInfo()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_MICMeshInfo_Release(instance);
        instance = IntPtr.Zero;
      }
    }

      // @brief Factory for creating instances of class Array_MICMeshInfo
    public static class Factory
    {
      // @brief Static definition for creating instances of class Array_MICMeshInfo
      public static Array_MICMeshInfo Get()
      {
        // Each call makes a fresh empty native list owned by the returned wrapper.
        var native = Djinee.Array_MICMeshInfo_DefaultCTR();
        Array_MICMeshInfo managed = new Array_MICMeshInfo(native);
        return managed;
      }
    }
  }
  // @ingroup bagel_sdk_api
  // @brief Encapsulation of Array_MICTask
  public class Array_MICTask : System.Collections.Generic.IEnumerable<MICTask>
  {
    /// <summary>
    /// Enumerates by index up to the Size read at the start.
    /// </summary>
    public System.Collections.Generic.IEnumerator<MICTask> GetEnumerator()
    {
      for (int i = 0, iEnd = Size(); i < iEnd; i++)
      {
        yield return GetAt(i);
      }
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    public int Size()
    {
      var native = Djinee.Array_MICTask_Size(instance);
      GC.KeepAlive(this);
      return native;
    }
    public MICTask GetAt(int index)
    {
      var nativeindex = index;
      var native = Djinee.Array_MICTask_GetAt_IndexT(instance, nativeindex);
      bool found = false;
      // Elements are mapped through MICTask.Factory.Get. A zero handle gives null.
      MICTask managed = IntPtr.Zero == native ? null : MICTask.Factory.Get(out found, native);
      if (found)
      {
        Djinee.MICTask_Release(native);
      }
      GC.KeepAlive(this);
      return managed;
    }
    public void Add(MICTask newItem)
    {
      // null is forwarded to native as IntPtr.Zero.
      var nativenewItem = (null != newItem ? newItem.instance : IntPtr.Zero);
      Djinee.Array_MICTask_Add_MICTask(instance, nativenewItem);
      GC.KeepAlive(this);
      if (null != newItem)
      {
        GC.KeepAlive(newItem);
      }
    }
    public void Clear()
    {
      Djinee.Array_MICTask_Clear(instance);
      GC.KeepAlive(this);
    }

    internal IntPtr instance = IntPtr.Zero;

    internal Array_MICTask(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    ~Array_MICTask()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_MICTask_Release(instance);
        instance = IntPtr.Zero;
      }
    }

      // @brief Factory for creating instances of class Array_MICTask
    public static class Factory
    {
      // @brief Static definition for creating instances of class Array_MICTask
      public static Array_MICTask Get()
      {
        // No caching: every Get yields a new empty array.
        var native = Djinee.Array_MICTask_DefaultCTR();
        Array_MICTask managed = new Array_MICTask(native);
        return managed;
      }
    }
  }
  // @ingroup bagel_sdk_api
  // @brief Encapsulation of Array_Area
  public class Array_Area : System.Collections.Generic.IEnumerable<Area>
  {
    /// <summary>
    /// The count is taken once, so the loop bound does not follow later Add or Clear calls.
    /// </summary>
    public System.Collections.Generic.IEnumerator<Area> GetEnumerator()
    {
      for (int i = 0, iEnd = Size(); i < iEnd; i++)
      {
        yield return GetAt(i);
      }
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    public int Size()
    {
      var native = Djinee.Array_Area_Size(instance);
      GC.KeepAlive(this);
      return native;
    }
    public Area GetAt(int index)
    {
      var nativeindex = index;
      var native = Djinee.Array_Area_GetAt_IndexT(instance, nativeindex);
      bool found = false;
      // Area elements go through Area.Factory.Get, as in AreaModule.TryCreateArea, with the same
      // release on found.
      Area managed = IntPtr.Zero == native ? null : Area.Factory.Get(out found, native);
      if (found)
      {
        Djinee.Area_Release(native);
      }
      GC.KeepAlive(this);
      return managed;
    }
    public void Add(Area newItem)
    {
      // A null Area is forwarded as IntPtr.Zero.
      var nativenewItem = (null != newItem ? newItem.instance : IntPtr.Zero);
      Djinee.Array_Area_Add_Area(instance, nativenewItem);
      GC.KeepAlive(this);
      if (null != newItem)
      {
        GC.KeepAlive(newItem);
      }
    }
    public void Clear()
    {
      Djinee.Array_Area_Clear(instance);
      GC.KeepAlive(this);
    }

    internal IntPtr instance = IntPtr.Zero;

    internal Array_Area(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    /// <summary>
    /// Releases the list reference once and zeroes instance.
    /// </summary>
    ~Array_Area()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_Area_Release(instance);
        instance = IntPtr.Zero;
      }
    }

      // @brief Factory for creating instances of class Array_Area
    public static class Factory
    {
      // @brief Static definition for creating instances of class Array_Area
      public static Array_Area Get()
      {
        // Creates a new empty native area list each call.
        var native = Djinee.Array_Area_DefaultCTR();
        Array_Area managed = new Array_Area(native);
        return managed;
      }
    }
  }
  // @ingroup bagel_sdk_api
  // @brief Encapsulation of Array_DomainObject
  public class Array_DomainObject : System.Collections.Generic.IEnumerable<DomainObject>
  {
    /// <summary>
    /// Lazy enumeration by index up to the Size read at the start.
    /// </summary>
    public System.Collections.Generic.IEnumerator<DomainObject> GetEnumerator()
    {
      for (int i = 0, iEnd = Size(); i < iEnd; i++)
      {
        yield return GetAt(i);
      }
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    public int Size()
    {
      var native = Djinee.Array_DomainObject_Size(instance);
      GC.KeepAlive(this);
      return native;
    }
    public DomainObject GetAt(int index)
    {
      var nativeindex = index;
      var native = Djinee.Array_DomainObject_GetAt_IndexT(instance, nativeindex);
      bool found = false;
      // Elements go through DomainObject.Factory.Get. The duplicate reference is released when
      // found is set.
      DomainObject managed = IntPtr.Zero == native ? null : DomainObject.Factory.Get(out found, native);
      if (found)
      {
        Djinee.DomainObject_Release(native);
      }
      GC.KeepAlive(this);
      return managed;
    }
    public void Add(DomainObject newItem)
    {
      // A null element is forwarded as IntPtr.Zero.
      var nativenewItem = (null != newItem ? newItem.instance : IntPtr.Zero);
      Djinee.Array_DomainObject_Add_DomainObject(instance, nativenewItem);
      GC.KeepAlive(this);
      if (null != newItem)
      {
        GC.KeepAlive(newItem);
      }
    }
    public void Clear()
    {
      Djinee.Array_DomainObject_Clear(instance);
      GC.KeepAlive(this);
    }

    internal IntPtr instance = IntPtr.Zero;

    internal Array_DomainObject(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    /// <summary>
    /// Releases the list reference once and zeroes instance.
    /// </summary>
    ~Array_DomainObject()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Array_DomainObject_Release(instance);
        instance = IntPtr.Zero;
      }
    }

      // @brief Factory for creating instances of class Array_DomainObject
    public static class Factory
    {
      // @brief Static definition for creating instances of class Array_DomainObject
      public static Array_DomainObject Get()
      {
        // Also used by AreaModule.CalculateOperation to make its empty result array.
        var native = Djinee.Array_DomainObject_DefaultCTR();
        Array_DomainObject managed = new Array_DomainObject(native);
        return managed;
      }
    }
  }
  // @ingroup bagel_sdk_api
  // @brief SkewImage manages image presentation, orientation and location
  public class SkewImage
  {
    /// <summary>
    /// Same subscription pattern as ADVParser.OnHandleObject, using PropertyChangedMap handlers.
    /// Unknown delegates are ignored on removal.
    /// </summary>
    public event PropertyChangedCallback OnPropertyChanged {
      add {
        var nativeValue = PropertyChangedMap.Create(value);
        Djinee.SkewImage_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, nativeValue);
        Djinee.PropertyChangedHandler_Release(nativeValue);
      }
      remove {
        var nativeValue = PropertyChangedMap.TryGetHandler(value);
        if (IntPtr.Zero != nativeValue) {
          Djinee.SkewImage_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, nativeValue);
        }
      }
    }

    /// <summary>
    /// Returns a new Guid wrapper per call, or null when native returns zero.
    /// </summary>
    public Guid GetUniqueID()
    {
      var native = Djinee.SkewImage_GetUniqueID(instance);
      Guid managed = IntPtr.Zero != native ? new Guid(native) : null;
      GC.KeepAlive(this);
      return managed;
    }
    /// <summary>
    /// imageFile must not be null. The native success flag is returned unchanged.
    /// </summary>
    public bool SaveUnskewedImage(Location imageFile)
    {
      var nativeimageFile = imageFile.instance;
      var native = Djinee.SkewImage_SaveUnskewedImage_Location(instance, nativeimageFile);
      GC.KeepAlive(this);
      GC.KeepAlive(imageFile);
      return native;
    }
    /// <summary>
    /// height and the power-of-two flag go to native unchanged. A zero result gives null, and any
    /// other handle is mapped through Image.Factory.Get with the usual release on found.
    /// </summary>
    public Image TryCreateUnskewedImage(uint height, bool widthPower2)
    {
      var nativeheight = height;
      var nativewidthPower2 = widthPower2;
      var native = Djinee.SkewImage_TryCreateUnskewedImage_UInt32_bool(instance, nativeheight, nativewidthPower2);
      bool found = false;
      Image managed = IntPtr.Zero == native ? null : Image.Factory.Get(out found, native);
      if (found)
      {
        Djinee.Image_Release(native);
      }
      GC.KeepAlive(this);
      return managed;
    }
    /// <summary>
    /// The native int is cast to ImageRotation with no range check. C# allows values without a
    /// named member, so callers may receive an unnamed enum value.
    /// </summary>
    public ImageRotation GetRotation()
    {
      var native = Djinee.SkewImage_GetRotation(instance);
      var managed = (ImageRotation)native;
      GC.KeepAlive(this);
      return managed;
    }
    public void SetRotation(ImageRotation newRotation)
    {
      // The rotation crosses to native as its int value.
      var nativenewRotation = (int)newRotation;
      Djinee.SkewImage_SetRotation_ImageRotation(instance, nativenewRotation);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Wraps the location in a new Location each call. Zero gives null.
    /// </summary>
    public Location GetLocation()
    {
      var native = Djinee.SkewImage_GetLocation(instance);
      Location managed = IntPtr.Zero != native ? new Location(native) : null;
      GC.KeepAlive(this);
      return managed;
    }

    /// <summary>
    /// Owned native handle. Zero means released.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    internal SkewImage(IntPtr native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>
    /// Releases the image reference once and zeroes instance.
    /// </summary>
    ~SkewImage()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.SkewImage_Release(instance);
        instance = IntPtr.Zero;
      }
    }


    // @brief Factory for creating instances of class SkewImage
    public class SkewImageFactory : DjineeFactory<SkewImage>
    {
      /// <summary>
      /// location must not be null. The result is mapped through the shared SkewImage.Factory, and
      /// only location is kept alive because the factory holds no handle of its own.
      /// </summary>
      public SkewImage Get(Location location)
      {
        var nativelocation = location.instance;
        var native = Djinee.SkewImage_Factory_Get_Location(nativelocation);
        bool found = false;
        SkewImage managed = IntPtr.Zero == native ? null : SkewImage.Factory.Get(out found, native);
        if (found)
        {
          Djinee.SkewImage_Release(native);
        }
        GC.KeepAlive(location);
        return managed;
      }
      // @internal
      internal override SkewImage CreateManaged(IntPtr native)
      {
        // Wraps a new handle. The SkewImage takes over the reference.
        ILog.Assert(IntPtr.Zero != native);
        return new SkewImage(native);
      }
    }

    /// <summary>
    /// Same double-checked lazy creation as the other factories, with SkewImage's own lock.
    /// </summary>
    public static SkewImageFactory Factory
    {
       get {
         var tmp = factoryInstance;
         if (null == tmp)
         {
           locker.EnterWriteLock();
           if (null == factoryInstance)
           {
             factoryInstance = new SkewImageFactory();
           }
           tmp = factoryInstance;
           locker.ExitWriteLock();
         }
         return tmp;
       }
    }

    private static SkewImageFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
}
