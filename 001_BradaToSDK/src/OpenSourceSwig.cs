/*
 * Wraps native objects for shape-conversion field data, protected areas, modelling settings,
 * vegetation trees, tree groups and hedges as managed classes, each holding one native handle.
 * Every class follows one pattern. A lazily created, cached factory calls a Djinee entry point. It
 * turns a non-zero returned handle into a wrapper through the DjineeFactory base, and releases
 * that handle itself when the base reports managedRef. Wrappers store their handle in the internal
 * instance field and give it back through the matching Djinee release function in their finalizer.
 * Every method keeps its managed arguments and this reachable with GC.KeepAlive until the native
 * call has returned, and maps a zero handle to null.
 */
namespace BradaTo.SDK {
  /// <summary>
  /// Managed wrapper around one native field-data object carrying a name, a fixed flag and a
  /// MediumCategory value. It is built only through its nested factory, since the constructor is
  /// internal and requires a non-zero handle.
  /// </summary>
  public class ShapeConvertFieldDataMediumCategory {
    /// <summary>
    /// Returns the one factory for this class, creating it on first access. The unlocked read
    /// serves every later call cheaply. The write lock is taken only while the cached field is
    /// still null.
    /// </summary>
    public static ShapeConvertFieldDataMediumCategory.ShapeConvertFieldDataMediumCategoryFactory Factory {
      get {
        ShapeConvertFieldDataMediumCategory.ShapeConvertFieldDataMediumCategoryFactory instance = ShapeConvertFieldDataMediumCategory.factoryInstance;
        if (instance == null) {
          ShapeConvertFieldDataMediumCategory.locker.EnterWriteLock();
          // Second null test under the lock. Two threads can both see null before either locks,
          // and without this test the second would replace the factory the first had already
          // returned.
          if (ShapeConvertFieldDataMediumCategory.factoryInstance == null)
            ShapeConvertFieldDataMediumCategory.factoryInstance = new ShapeConvertFieldDataMediumCategory.ShapeConvertFieldDataMediumCategoryFactory();
          instance = ShapeConvertFieldDataMediumCategory.factoryInstance;
          // The local already holds the cached factory, so the lock can be released before
          // returning. The returned reference stays valid because the field is never reset.
          ShapeConvertFieldDataMediumCategory.locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /** internal */
    internal System.IntPtr instance = System.IntPtr.Zero;
    /// <summary>
    /// Cache for the lazily built factory. It starts null and is written only inside the
    /// write-locked block of the Factory getter.
    /// </summary>
    private static ShapeConvertFieldDataMediumCategory.ShapeConvertFieldDataMediumCategoryFactory factoryInstance = (ShapeConvertFieldDataMediumCategory.ShapeConvertFieldDataMediumCategoryFactory) null;
    /** internal */
    internal ShapeConvertFieldDataMediumCategory(System.IntPtr native) {
      // A zero handle is never valid here. The factory Get methods already turn a zero result into
      // null before any wrapper is built.
      ILog.Assert(System.IntPtr.Zero != native);
      this.instance = native;
    }
    /// <summary>
    /// Hands the native handle back when the garbage collector finalizes the wrapper. Zero means
    /// nothing is owned, so nothing is released.
    /// </summary>
    ~ShapeConvertFieldDataMediumCategory() {
      if (System.IntPtr.Zero != this.instance) {
        Djinee.ShapeConvertFieldDataMediumCategory_Release(this.instance);
        // Clearing the field after release keeps a second pass over this code from releasing the
        // same handle twice.
        this.instance = System.IntPtr.Zero;
      }
    }
    /// <summary>
    /// One lock per wrapper class, used only by the Factory getter. It is never shared across the
    /// classes in this file.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class ShapeConvertFieldDataMediumCategoryFactory : DjineeFactory<ShapeConvertFieldDataMediumCategory> {
      /// <summary>
      /// Asks the native side for an object built from the three arguments. name must not be null,
      /// because its handle is read directly and a null name throws NullReferenceException before
      /// any native call.
      /// </summary>
      public ShapeConvertFieldDataMediumCategory Get(UString name, bool isFixed, MediumCategory value) {
        System.IntPtr num1 = name.instance;
        // The enum crosses the boundary as its underlying integer value, so the native entry point
        // receives a plain int.
        int num2 = (int) value;
        System.IntPtr native1 = Djinee.ShapeConvertFieldDataMediumCategory_Factory_Get_UString_bool_MediumCategory(num1, isFixed, num2);
        ShapeConvertFieldDataMediumCategory convertFieldDataMediumCategory;
        // A zero handle from the native factory is reported to the caller as null rather than as
        // an exception.
        if (System.IntPtr.Zero == native1) {
          convertFieldDataMediumCategory = (ShapeConvertFieldDataMediumCategory) null;
        } else {
          bool managedRef = false;
          // The DjineeFactory base decides how this raw handle becomes a managed wrapper and
          // reports the outcome in managedRef. When managedRef is false, nothing is released here
          // and the handle stays with the returned wrapper, whose finalizer releases it.
          convertFieldDataMediumCategory = ShapeConvertFieldDataMediumCategory.Factory.Get(out managedRef, native1);
          // When the base reports managedRef true, this call gives the handle it received back to
          // the native side itself, so native1 must not be used after this point.
          if (managedRef)
            Djinee.ShapeConvertFieldDataMediumCategory_Release(native1);
        }
        // Keeps name reachable until after the native call. Otherwise its finalizer could release
        // the string handle while the native code still reads it.
        System.GC.KeepAlive((object) name);
        return convertFieldDataMediumCategory;
      }

      /** internal */
      internal override ShapeConvertFieldDataMediumCategory CreateManaged(System.IntPtr native) {
        // CreateManaged is the hook the DjineeFactory base uses to wrap a fresh handle. It
        // enforces the same non-zero rule as the constructor it calls.
        ILog.Assert(System.IntPtr.Zero != native);
        return new ShapeConvertFieldDataMediumCategory(native);
      }
    }
  }

  /// <summary>
  /// Same wrapper pattern as the MediumCategory variant, but its value argument is a
  /// MediumHolderType.
  /// </summary>
  public class ShapeConvertFieldDataMediumHolder {
    public static ShapeConvertFieldDataMediumHolder.ShapeConvertFieldDataMediumHolderFactory Factory {
      get {
        ShapeConvertFieldDataMediumHolder.ShapeConvertFieldDataMediumHolderFactory instance = ShapeConvertFieldDataMediumHolder.factoryInstance;
        if (instance == null) {
          ShapeConvertFieldDataMediumHolder.locker.EnterWriteLock();
          if (ShapeConvertFieldDataMediumHolder.factoryInstance == null)
            ShapeConvertFieldDataMediumHolder.factoryInstance = new ShapeConvertFieldDataMediumHolder.ShapeConvertFieldDataMediumHolderFactory();
          instance = ShapeConvertFieldDataMediumHolder.factoryInstance;
          ShapeConvertFieldDataMediumHolder.locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /** internal */
    internal System.IntPtr instance = System.IntPtr.Zero;
    private static ShapeConvertFieldDataMediumHolder.ShapeConvertFieldDataMediumHolderFactory factoryInstance = (ShapeConvertFieldDataMediumHolder.ShapeConvertFieldDataMediumHolderFactory) null;
    /** internal */
    internal ShapeConvertFieldDataMediumHolder(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      this.instance = native;
    }
    ~ShapeConvertFieldDataMediumHolder() {
      if (System.IntPtr.Zero != this.instance) {
        Djinee.ShapeConvertFieldDataMediumHolder_Release(this.instance);
        this.instance = System.IntPtr.Zero;
      }
    }
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class ShapeConvertFieldDataMediumHolderFactory : DjineeFactory<ShapeConvertFieldDataMediumHolder> {
      /// <summary>
      /// name is required and dereferenced directly. value is passed by its integer value, as in
      /// the category variant.
      /// </summary>
      public ShapeConvertFieldDataMediumHolder Get(UString name, bool isFixed, MediumHolderType value) {
        System.IntPtr num1 = name.instance;
        int num2 = (int) value;
        // Entry point chosen by the argument types in its name. A zero result becomes null below,
        // and a non-zero one goes through the base factory.
        System.IntPtr native1 = Djinee.ShapeConvertFieldDataMediumHolder_Factory_Get_UString_bool_MediumHolderType(num1, isFixed, num2);
        ShapeConvertFieldDataMediumHolder convertFieldDataMediumHolder;
        if (System.IntPtr.Zero == native1) {
          convertFieldDataMediumHolder = (ShapeConvertFieldDataMediumHolder) null;
        } else {
          bool managedRef = false;
          convertFieldDataMediumHolder = ShapeConvertFieldDataMediumHolder.Factory.Get(out managedRef, native1);
          if (managedRef)
            Djinee.ShapeConvertFieldDataMediumHolder_Release(native1);
        }
        System.GC.KeepAlive((object) name);
        return convertFieldDataMediumHolder;
      }

      /** internal */
      internal override ShapeConvertFieldDataMediumHolder CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new ShapeConvertFieldDataMediumHolder(native);
      }
    }
  }

  /// <summary>
  /// Field-data wrapper whose factory also takes two optional Float64 field-data wrappers, width
  /// and height, in addition to name, fixed flag and MediumProfile.
  /// </summary>
  public class ShapeConvertFieldDataMediumProfile {
    public static ShapeConvertFieldDataMediumProfile.ShapeConvertFieldDataMediumProfileFactory Factory {
      get {
        ShapeConvertFieldDataMediumProfile.ShapeConvertFieldDataMediumProfileFactory instance = ShapeConvertFieldDataMediumProfile.factoryInstance;
        if (instance == null) {
          ShapeConvertFieldDataMediumProfile.locker.EnterWriteLock();
          if (ShapeConvertFieldDataMediumProfile.factoryInstance == null)
            ShapeConvertFieldDataMediumProfile.factoryInstance = new ShapeConvertFieldDataMediumProfile.ShapeConvertFieldDataMediumProfileFactory();
          instance = ShapeConvertFieldDataMediumProfile.factoryInstance;
          ShapeConvertFieldDataMediumProfile.locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /** internal */
    internal System.IntPtr instance = System.IntPtr.Zero;
    private static ShapeConvertFieldDataMediumProfile.ShapeConvertFieldDataMediumProfileFactory factoryInstance = (ShapeConvertFieldDataMediumProfile.ShapeConvertFieldDataMediumProfileFactory) null;
    /** internal */
    internal ShapeConvertFieldDataMediumProfile(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      this.instance = native;
    }
    ~ShapeConvertFieldDataMediumProfile() {
      if (System.IntPtr.Zero != this.instance) {
        Djinee.ShapeConvertFieldDataMediumProfile_Release(this.instance);
        this.instance = System.IntPtr.Zero;
      }
    }
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class ShapeConvertFieldDataMediumProfileFactory : DjineeFactory<ShapeConvertFieldDataMediumProfile> {
      /// <summary>
      /// name is required, while width and height may be null. For example, with width null and
      /// height set, the native call receives IntPtr.Zero for width and height's own handle for
      /// height.
      /// </summary>
      public ShapeConvertFieldDataMediumProfile Get(UString name, bool isFixed, MediumProfile value, ShapeConvertFieldDataFloat64 width, ShapeConvertFieldDataFloat64 height) {
        System.IntPtr num1 = name.instance;
        int num2 = (int) value;
        // Null optional wrappers are sent as IntPtr.Zero instead of throwing. A cast to object is
        // used so the test does not depend on any equality operator.
        System.IntPtr num3 = (object) width != null ? width.instance : System.IntPtr.Zero;
        System.IntPtr num4 = (object) height != null ? height.instance : System.IntPtr.Zero;
        // All five values go to the native factory in this order. A zero result yields null and no
        // wrapper.
        System.IntPtr native1 = Djinee.ShapeConvertFieldDataMediumProfile_Factory_Get_UString_bool_MediumProfile_ShapeConvertFieldDataFloat64_ShapeConvertFieldDataFloat64(num1, isFixed, num2, num3, num4);
        ShapeConvertFieldDataMediumProfile convertFieldDataMediumProfile;
        if (System.IntPtr.Zero == native1) {
          convertFieldDataMediumProfile = (ShapeConvertFieldDataMediumProfile) null;
        } else {
          bool managedRef = false;
          convertFieldDataMediumProfile = ShapeConvertFieldDataMediumProfile.Factory.Get(out managedRef, native1);
          if (managedRef)
            Djinee.ShapeConvertFieldDataMediumProfile_Release(native1);
        }
        // Each argument whose handle was passed is kept alive past the native call. The null
        // checks skip arguments that were never dereferenced.
        System.GC.KeepAlive((object) name);
        if ((object) width != null)
          System.GC.KeepAlive((object) width);
        if ((object) height != null)
          System.GC.KeepAlive((object) height);
        return convertFieldDataMediumProfile;
      }

      /** internal */
      internal override ShapeConvertFieldDataMediumProfile CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new ShapeConvertFieldDataMediumProfile(native);
      }
    }
  }

  /// <summary>
  /// Field-data wrapper built from a name, a fixed flag and a MediumType enum value, following the
  /// same factory and finalizer pattern.
  /// </summary>
  public class ShapeConvertFieldDataMediumType {
    public static ShapeConvertFieldDataMediumType.ShapeConvertFieldDataMediumTypeFactory Factory {
      get {
        ShapeConvertFieldDataMediumType.ShapeConvertFieldDataMediumTypeFactory instance = ShapeConvertFieldDataMediumType.factoryInstance;
        if (instance == null) {
          ShapeConvertFieldDataMediumType.locker.EnterWriteLock();
          if (ShapeConvertFieldDataMediumType.factoryInstance == null)
            ShapeConvertFieldDataMediumType.factoryInstance = new ShapeConvertFieldDataMediumType.ShapeConvertFieldDataMediumTypeFactory();
          instance = ShapeConvertFieldDataMediumType.factoryInstance;
          ShapeConvertFieldDataMediumType.locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /** internal */
    internal System.IntPtr instance = System.IntPtr.Zero;
    private static ShapeConvertFieldDataMediumType.ShapeConvertFieldDataMediumTypeFactory factoryInstance = (ShapeConvertFieldDataMediumType.ShapeConvertFieldDataMediumTypeFactory) null;
    /** internal */
    internal ShapeConvertFieldDataMediumType(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      this.instance = native;
    }
    ~ShapeConvertFieldDataMediumType() {
      if (System.IntPtr.Zero != this.instance) {
        Djinee.ShapeConvertFieldDataMediumType_Release(this.instance);
        this.instance = System.IntPtr.Zero;
      }
    }
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class ShapeConvertFieldDataMediumTypeFactory : DjineeFactory<ShapeConvertFieldDataMediumType> {
      /// <summary>
      /// name cannot be null. The MediumType value is passed as its integer value to the native
      /// entry point below.
      /// </summary>
      public ShapeConvertFieldDataMediumType Get(UString name, bool isFixed, MediumType value) {
        System.IntPtr num1 = name.instance;
        int num2 = (int) value;
        System.IntPtr native1 = Djinee.ShapeConvertFieldDataMediumType_Factory_Get_UString_bool_MediumType(num1, isFixed, num2);
        ShapeConvertFieldDataMediumType convertFieldDataMediumType;
        if (System.IntPtr.Zero == native1) {
          convertFieldDataMediumType = (ShapeConvertFieldDataMediumType) null;
        } else {
          bool managedRef = false;
          convertFieldDataMediumType = ShapeConvertFieldDataMediumType.Factory.Get(out managedRef, native1);
          if (managedRef)
            Djinee.ShapeConvertFieldDataMediumType_Release(native1);
        }
        System.GC.KeepAlive((object) name);
        return convertFieldDataMediumType;
      }

      /** internal */
      internal override ShapeConvertFieldDataMediumType CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new ShapeConvertFieldDataMediumType(native);
      }
    }
  }

  /// <summary>
  /// Field-data wrapper whose value is itself a UString, so both arguments of the factory are
  /// native string handles.
  /// </summary>
  public class ShapeConvertFieldDataUString {
    public static ShapeConvertFieldDataUString.ShapeConvertFieldDataUStringFactory Factory {
      get {
        ShapeConvertFieldDataUString.ShapeConvertFieldDataUStringFactory instance = ShapeConvertFieldDataUString.factoryInstance;
        if (instance == null) {
          ShapeConvertFieldDataUString.locker.EnterWriteLock();
          if (ShapeConvertFieldDataUString.factoryInstance == null)
            ShapeConvertFieldDataUString.factoryInstance = new ShapeConvertFieldDataUString.ShapeConvertFieldDataUStringFactory();
          instance = ShapeConvertFieldDataUString.factoryInstance;
          ShapeConvertFieldDataUString.locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /** internal */
    internal System.IntPtr instance = System.IntPtr.Zero;
    private static ShapeConvertFieldDataUString.ShapeConvertFieldDataUStringFactory factoryInstance = (ShapeConvertFieldDataUString.ShapeConvertFieldDataUStringFactory) null;
    /** internal */
    internal ShapeConvertFieldDataUString(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      this.instance = native;
    }
    ~ShapeConvertFieldDataUString() {
      if (System.IntPtr.Zero != this.instance) {
        Djinee.ShapeConvertFieldDataUString_Release(this.instance);
        this.instance = System.IntPtr.Zero;
      }
    }
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class ShapeConvertFieldDataUStringFactory : DjineeFactory<ShapeConvertFieldDataUString> {
      /// <summary>
      /// Both name and value are required here. Unlike the enum variants, value is a wrapper whose
      /// handle is read directly, so a null value throws NullReferenceException.
      /// </summary>
      public ShapeConvertFieldDataUString Get(UString name, bool isFixed, UString value) {
        System.IntPtr num1 = name.instance;
        // Handle of the value string. It is passed alongside the name handle, and the isFixed flag
        // sits between them.
        System.IntPtr value1 = value.instance;
        System.IntPtr native1 = Djinee.ShapeConvertFieldDataUString_Factory_Get_UString_bool_UString(num1, isFixed, value1);
        ShapeConvertFieldDataUString convertFieldDataUstring;
        if (System.IntPtr.Zero == native1) {
          convertFieldDataUstring = (ShapeConvertFieldDataUString) null;
        } else {
          bool managedRef = false;
          convertFieldDataUstring = ShapeConvertFieldDataUString.Factory.Get(out managedRef, native1);
          if (managedRef)
            Djinee.ShapeConvertFieldDataUString_Release(native1);
        }
        System.GC.KeepAlive((object) name);
        // value is kept alive as well as name, because the native call read both handles.
        System.GC.KeepAlive((object) value);
        return convertFieldDataUstring;
      }

      /** internal */
      internal override ShapeConvertFieldDataUString CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new ShapeConvertFieldDataUString(native);
      }
    }
  }

  /// <summary>
  /// Wrapper for protected-area data built from an optional MediumProfile field-data object and an
  /// optional UString field-data object.
  /// </summary>
  public class ShapeConvertProtectedAreaData {
    public static ShapeConvertProtectedAreaData.ShapeConvertProtectedAreaDataFactory Factory {
      get {
        ShapeConvertProtectedAreaData.ShapeConvertProtectedAreaDataFactory instance = ShapeConvertProtectedAreaData.factoryInstance;
        if (instance == null) {
          ShapeConvertProtectedAreaData.locker.EnterWriteLock();
          if (ShapeConvertProtectedAreaData.factoryInstance == null)
            ShapeConvertProtectedAreaData.factoryInstance = new ShapeConvertProtectedAreaData.ShapeConvertProtectedAreaDataFactory();
          instance = ShapeConvertProtectedAreaData.factoryInstance;
          ShapeConvertProtectedAreaData.locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /** internal */
    internal System.IntPtr instance = System.IntPtr.Zero;
    private static ShapeConvertProtectedAreaData.ShapeConvertProtectedAreaDataFactory factoryInstance = (ShapeConvertProtectedAreaData.ShapeConvertProtectedAreaDataFactory) null;
    /** internal */
    internal ShapeConvertProtectedAreaData(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      this.instance = native;
    }
    ~ShapeConvertProtectedAreaData() {
      if (System.IntPtr.Zero != this.instance) {
        Djinee.ShapeConvertProtectedAreaData_Release(this.instance);
        this.instance = System.IntPtr.Zero;
      }
    }
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class ShapeConvertProtectedAreaDataFactory : DjineeFactory<ShapeConvertProtectedAreaData> {
      /// <summary>
      /// profile and color may each be null. The create flag is passed through unchanged and is the
      /// last argument of the native call.
      /// </summary>
      public ShapeConvertProtectedAreaData Get(ShapeConvertFieldDataMediumProfile profile, ShapeConvertFieldDataUString color, bool create) {
        // A null profile is sent as IntPtr.Zero. For example, calling Get(null, color, true)
        // passes zero, then color's handle, then true.
        System.IntPtr num1 = (object) profile != null ? profile.instance : System.IntPtr.Zero;
        System.IntPtr num2 = (object) color != null ? color.instance : System.IntPtr.Zero;
        // The native factory receives the two field-data handles and the flag. Its zero result
        // maps to null below.
        System.IntPtr native1 = Djinee.ShapeConvertProtectedAreaData_Factory_Get_ShapeConvertFieldDataMediumProfile_ShapeConvertFieldDataUString_bool(num1, num2, create);
        ShapeConvertProtectedAreaData areaDataUstring;
        if (System.IntPtr.Zero == native1) {
          areaDataUstring = (ShapeConvertProtectedAreaData) null;
        } else {
          bool managedRef = false;
          areaDataUstring = ShapeConvertProtectedAreaData.Factory.Get(out managedRef, native1);
          if (managedRef)
            Djinee.ShapeConvertProtectedAreaData_Release(native1);
        }
        // Only non-null arguments are kept alive, because only their handles were handed to the
        // native side.
        if ((object) profile != null)
          System.GC.KeepAlive((object) profile);
        if ((object) color != null)
          System.GC.KeepAlive((object) color);
        return areaDataUstring;
      }

      /** internal */
      internal override ShapeConvertProtectedAreaData CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new ShapeConvertProtectedAreaData(native);
      }
    }
  }

  /// <summary>
  /// Wrapper for modelling settings: point interval, profile offset, Z values and clipping against
  /// a shape location.
  /// </summary>
  public class ShapeConvertMediumModellingData {
    public static ShapeConvertMediumModellingData.ShapeConvertMediumModellingDataFactory Factory {
      get {
        ShapeConvertMediumModellingData.ShapeConvertMediumModellingDataFactory instance = ShapeConvertMediumModellingData.factoryInstance;
        if (instance == null) {
          ShapeConvertMediumModellingData.locker.EnterWriteLock();
          if (ShapeConvertMediumModellingData.factoryInstance == null)
            ShapeConvertMediumModellingData.factoryInstance = new ShapeConvertMediumModellingData.ShapeConvertMediumModellingDataFactory();
          instance = ShapeConvertMediumModellingData.factoryInstance;
          ShapeConvertMediumModellingData.locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /** internal */
    internal System.IntPtr instance = System.IntPtr.Zero;
    private static ShapeConvertMediumModellingData.ShapeConvertMediumModellingDataFactory factoryInstance = (ShapeConvertMediumModellingData.ShapeConvertMediumModellingDataFactory) null;
    /** internal */
    internal ShapeConvertMediumModellingData(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      this.instance = native;
    }
    ~ShapeConvertMediumModellingData() {
      if (System.IntPtr.Zero != this.instance) {
        Djinee.ShapeConvertMediumModellingData_Release(this.instance);
        this.instance = System.IntPtr.Zero;
      }
    }
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class ShapeConvertMediumModellingDataFactory : DjineeFactory<ShapeConvertMediumModellingData> {
      /// <summary>
      /// All the flags and the double are passed by value. _clipShapeLocation is the one reference
      /// argument, and it must not be null because its handle is read directly.
      /// </summary>
      public ShapeConvertMediumModellingData Get(bool _usePointIntervall, double _pointIntervall, bool _useProfileOffset, bool _useZValues, bool _useClip, Location _clipShapeLocation, bool _keepInside) {
        // Handle of the clip location. It is read even when _useClip is false, so a location
        // object is needed in every call.
        System.IntPtr num = _clipShapeLocation.instance;
        // The double crosses as a 64-bit float, in the argument order shown in the entry point's
        // name.
        System.IntPtr native1 = Djinee.ShapeConvertMediumModellingData_Factory_Get_bool_Float64_bool_bool_bool_Location_bool(_usePointIntervall, _pointIntervall, _useProfileOffset, _useZValues, _useClip, num, _keepInside);
        ShapeConvertMediumModellingData modellingData;
        if (System.IntPtr.Zero == native1) {
          modellingData = (ShapeConvertMediumModellingData) null;
        } else {
          bool managedRef = false;
          modellingData = ShapeConvertMediumModellingData.Factory.Get(out managedRef, native1);
          if (managedRef)
            Djinee.ShapeConvertMediumModellingData_Release(native1);
        }
        // Keeps the location wrapper alive until the native side has finished reading its handle.
        System.GC.KeepAlive((object) _clipShapeLocation);
        return modellingData;
      }

      /** internal */
      internal override ShapeConvertMediumModellingData CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new ShapeConvertMediumModellingData(native);
      }
    }
  }

  /// <summary>
  /// Wrapper for a native vegetation tree, with identity lookups and checked conversions to the
  /// CompProperties and DomainObject views of the same native object.
  /// </summary>
  public class VegetationTree {
    /** <summary> Tells the object id of this object. Subclasses need to be overriden in order to have object id.</summary> */
    public ObjectID GetObjectID() {
      // Reads the object id from the native tree. Unlike the factory paths, a non-zero result is
      // wrapped directly with the ObjectID constructor, not through a factory and managedRef.
      System.IntPtr num = Djinee.VegetationTree_GetObjectID(this.instance);
      // A zero handle means the native object has no id, and the method then returns null.
      ObjectID objectId = System.IntPtr.Zero != num ? new ObjectID(num) : (ObjectID) null;
      System.GC.KeepAlive((object) this);
      return objectId;
    }

    /** <summary> Tells the global unique identifier (= Guid) of this object. Subclasses need to be overriden in order to have that.</summary> */
    public Guid GetGuid() {
      // Fetches the Guid handle from the native side. A zero handle gives null, and any other
      // handle is wrapped in a new Guid wrapper.
      System.IntPtr num = Djinee.VegetationTree_GetGuid(this.instance);
      Guid guid = System.IntPtr.Zero != num ? new Guid(num) : (Guid) null;
      System.GC.KeepAlive((object) this);
      return guid;
    }

    /// <summary>
    /// Asks the native side whether this tree can be viewed as CompProperties. Calling it first
    /// tells whether AsType_CompProperties will give a usable object.
    /// </summary>
    public bool IsType_CompProperties() {
      bool flag = Djinee.VegetationTree_IsType_CompProperties(this.instance);
      System.GC.KeepAlive((object) this);
      return flag;
    }

    /// <summary>
    /// Returns this tree seen as CompProperties. The result comes through CompProperties' own
    /// factory, so the handle is released with CompProperties_Release, not VegetationTree_Release.
    /// </summary>
    public CompProperties AsType_CompProperties() {
      System.IntPtr native1 = Djinee.VegetationTree_AsType_CompProperties(this.instance);
      CompProperties compProperties;
      // A zero handle from the native conversion gives null, for example when the tree is not of
      // that type.
      if (System.IntPtr.Zero == native1) {
        compProperties = (CompProperties) null;
      } else {
        bool managedRef = false;
        // Same managedRef contract as the factory Get methods, but applied through the target
        // type's factory.
        compProperties = CompProperties.Factory.Get(out managedRef, native1);
        if (managedRef)
          Djinee.CompProperties_Release(native1);
      }
      System.GC.KeepAlive((object) this);
      return compProperties;
    }

    /// <summary>
    /// Native type test for the DomainObject view of this tree.
    /// </summary>
    public bool IsType_DomainObject() {
      bool flag = Djinee.VegetationTree_IsType_DomainObject(this.instance);
      System.GC.KeepAlive((object) this);
      return flag;
    }

    /// <summary>
    /// DomainObject view of the tree. Null is returned when the native conversion yields zero, and
    /// the handle goes through DomainObject's factory and release function.
    /// </summary>
    public DomainObject AsType_DomainObject() {
      System.IntPtr native1 = Djinee.VegetationTree_AsType_DomainObject(this.instance);
      DomainObject domainObject;
      if (System.IntPtr.Zero == native1) {
        domainObject = (DomainObject) null;
      } else {
        bool managedRef = false;
        domainObject = DomainObject.Factory.Get(out managedRef, native1);
        if (managedRef)
          Djinee.DomainObject_Release(native1);
      }
      System.GC.KeepAlive((object) this);
      return domainObject;
    }
    /// <summary>
    /// Lazily built, double-checked factory for trees, guarded by this class's own lock.
    /// </summary>
    public static VegetationTree.VegetationTreeFactory Factory {
      get {
        VegetationTree.VegetationTreeFactory instance = VegetationTree.factoryInstance;
        if (instance == null) {
          VegetationTree.locker.EnterWriteLock();
          if (VegetationTree.factoryInstance == null)
            VegetationTree.factoryInstance = new VegetationTree.VegetationTreeFactory();
          instance = VegetationTree.factoryInstance;
          VegetationTree.locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /** internal */
    internal System.IntPtr instance = System.IntPtr.Zero;
    private static VegetationTree.VegetationTreeFactory factoryInstance = (VegetationTree.VegetationTreeFactory) null;
    /** internal */
    internal VegetationTree(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      this.instance = native;
    }
    /// <summary>
    /// Releases the tree handle once and zeroes it, so a repeated finalizer pass does nothing.
    /// </summary>
    ~VegetationTree() {
      if (System.IntPtr.Zero != this.instance) {
        Djinee.VegetationTree_Release(this.instance);
        this.instance = System.IntPtr.Zero;
      }
    }
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Factory that creates trees from a name and a 3D position.
    /// </summary>
    public class VegetationTreeFactory : DjineeFactory<VegetationTree> {
      /// <summary>
      /// Both name and position are required, because their handles are read without null checks.
      /// </summary>
      public VegetationTree Get(UString name, PointD3 position) {
        System.IntPtr num1 = name.instance;
        System.IntPtr num2 = position.instance;
        System.IntPtr native1 = Djinee.VegetationTree_Factory_Get_UString_PointD3(num1, num2);
        VegetationTree vegetationTree;
        if (System.IntPtr.Zero == native1) {
          vegetationTree = (VegetationTree) null;
        } else {
          bool managedRef = false;
          vegetationTree = VegetationTree.Factory.Get(out managedRef, native1);
          if (managedRef)
            Djinee.VegetationTree_Release(native1);
        }
        // Both inputs stay reachable until the native call returned, so their finalizers cannot
        // release handles still in use.
        System.GC.KeepAlive((object) name);
        System.GC.KeepAlive((object) position);
        return vegetationTree;
      }

      /** internal */
      internal override VegetationTree CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new VegetationTree(native);
      }
    }
  }

  /// <summary>
  /// Wrapper for a native tree group. It exposes the same identity and type-view members as
  /// VegetationTree, and its factory takes only a name.
  /// </summary>
  public class TreeGroup {
    /** <summary> Tells the object id of this object. Subclasses need to be overriden in order to have object id.</summary> */
    public ObjectID GetObjectID() {
      System.IntPtr num = Djinee.TreeGroup_GetObjectID(this.instance);
      // Zero maps to null, and a non-zero handle is wrapped directly, as in the other GetObjectID
      // methods.
      ObjectID objectId = System.IntPtr.Zero != num ? new ObjectID(num) : (ObjectID) null;
      System.GC.KeepAlive((object) this);
      return objectId;
    }

    /** <summary> Tells the global unique identifier (= Guid) of this object. Subclasses need to be overriden in order to have that.</summary> */
    public Guid GetGuid() {
      System.IntPtr num = Djinee.TreeGroup_GetGuid(this.instance);
      Guid guid = System.IntPtr.Zero != num ? new Guid(num) : (Guid) null;
      System.GC.KeepAlive((object) this);
      return guid;
    }

    /// <summary>
    /// Tells whether the native group supports the CompProperties view.
    /// </summary>
    public bool IsType_CompProperties() {
      bool flag = Djinee.TreeGroup_IsType_CompProperties(this.instance);
      System.GC.KeepAlive((object) this);
      return flag;
    }

    /// <summary>
    /// CompProperties view of the group. It is null when the native conversion returns zero, and
    /// the handle's release goes through CompProperties_Release when managedRef is set.
    /// </summary>
    public CompProperties AsType_CompProperties() {
      System.IntPtr native1 = Djinee.TreeGroup_AsType_CompProperties(this.instance);
      CompProperties compProperties;
      if (System.IntPtr.Zero == native1) {
        compProperties = (CompProperties) null;
      } else {
        bool managedRef = false;
        compProperties = CompProperties.Factory.Get(out managedRef, native1);
        if (managedRef)
          Djinee.CompProperties_Release(native1);
      }
      System.GC.KeepAlive((object) this);
      return compProperties;
    }

    /// <summary>
    /// Native test for whether the group is a DomainObject.
    /// </summary>
    public bool IsType_DomainObject() {
      bool flag = Djinee.TreeGroup_IsType_DomainObject(this.instance);
      System.GC.KeepAlive((object) this);
      return flag;
    }

    /// <summary>
    /// DomainObject view of the group, resolved through DomainObject's factory, with null for a
    /// zero handle.
    /// </summary>
    public DomainObject AsType_DomainObject() {
      System.IntPtr native1 = Djinee.TreeGroup_AsType_DomainObject(this.instance);
      DomainObject domainObject;
      if (System.IntPtr.Zero == native1) {
        domainObject = (DomainObject) null;
      } else {
        bool managedRef = false;
        domainObject = DomainObject.Factory.Get(out managedRef, native1);
        if (managedRef)
          Djinee.DomainObject_Release(native1);
      }
      System.GC.KeepAlive((object) this);
      return domainObject;
    }
    /// <summary>
    /// Same lazy, write-locked factory cache as the other classes, with a separate lock and field
    /// for TreeGroup.
    /// </summary>
    public static TreeGroup.TreeGroupFactory Factory {
      get {
        TreeGroup.TreeGroupFactory instance = TreeGroup.factoryInstance;
        if (instance == null) {
          TreeGroup.locker.EnterWriteLock();
          if (TreeGroup.factoryInstance == null)
            TreeGroup.factoryInstance = new TreeGroup.TreeGroupFactory();
          instance = TreeGroup.factoryInstance;
          TreeGroup.locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /** internal */
    internal System.IntPtr instance = System.IntPtr.Zero;
    private static TreeGroup.TreeGroupFactory factoryInstance = (TreeGroup.TreeGroupFactory) null;
    /** internal */
    internal TreeGroup(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      this.instance = native;
    }
    /// <summary>
    /// Gives the group handle back to the native side at finalization and clears it against a
    /// double release.
    /// </summary>
    ~TreeGroup() {
      if (System.IntPtr.Zero != this.instance) {
        Djinee.TreeGroup_Release(this.instance);
        this.instance = System.IntPtr.Zero;
      }
    }
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class TreeGroupFactory : DjineeFactory<TreeGroup> {
      /// <summary>
      /// The one required input is the group name. A null name throws before the native call, and a
      /// zero native result returns null.
      /// </summary>
      public TreeGroup Get(UString name) {
        System.IntPtr num = name.instance;
        System.IntPtr native1 = Djinee.TreeGroup_Factory_Get_UString(num);
        TreeGroup treeGroup;
        if (System.IntPtr.Zero == native1) {
          treeGroup = (TreeGroup) null;
        } else {
          bool managedRef = false;
          treeGroup = TreeGroup.Factory.Get(out managedRef, native1);
          if (managedRef)
            Djinee.TreeGroup_Release(native1);
        }
        System.GC.KeepAlive((object) name);
        return treeGroup;
      }

      /** internal */
      internal override TreeGroup CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new TreeGroup(native);
      }
    }
  }

  /// <summary>
  /// Wrapper for a native hedge defined by a 2D polyline. It adds export hooks and more type views
  /// (CompExport, CompPropertyChanged) to the identity members.
  /// </summary>
  public class Hedge {
    /** <summary> Tells the object id of this object. Subclasses need to be overriden in order to have object id.</summary> */
    public ObjectID GetObjectID() {
      System.IntPtr num = Djinee.Hedge_GetObjectID(this.instance);
      ObjectID objectId = System.IntPtr.Zero != num ? new ObjectID(num) : (ObjectID) null;
      System.GC.KeepAlive((object) this);
      return objectId;
    }

    /** <summary> Tells the global unique identifier (= Guid) of this object. Subclasses need to be overriden in order to have that.</summary> */
    public Guid GetGuid() {
      System.IntPtr num = Djinee.Hedge_GetGuid(this.instance);
      Guid guid = System.IntPtr.Zero != num ? new Guid(num) : (Guid) null;
      System.GC.KeepAlive((object) this);
      return guid;
    }

    /** <summary> Add to XYHT Export Object. Default: Create XYHT points integrated on stem.</summary> */
    public void AddToXYHTExport(ExportXYHT exporter) {
      // The exporter is optional here: null is sent as IntPtr.Zero, and the native side decides
      // what to do with it.
      System.IntPtr num = (object) exporter != null ? exporter.instance : System.IntPtr.Zero;
      // Forwards this hedge and the exporter handle to the native XYHT export routine.
      Djinee.Hedge_AddToXYHTExport_ExportXYHT(this.instance, num);
      System.GC.KeepAlive((object) this);
      // this is always kept alive, and the exporter only when it was non-null and its handle was
      // actually passed.
      if ((object) exporter != null)
        System.GC.KeepAlive((object) exporter);
    }

    /** <summary> Add to Bewuchs Export Object XML. Default: Not used for Export here.</summary> */
    public void AddToBewuchsXMLExport(ExportBewuchsXML exporter) {
      System.IntPtr num = (object) exporter != null ? exporter.instance : System.IntPtr.Zero;
      Djinee.Hedge_AddToBewuchsXMLExport_ExportBewuchsXML(this.instance, num);
      System.GC.KeepAlive((object) this);
      if ((object) exporter != null)
        System.GC.KeepAlive((object) exporter);
    }

    /** internal */
    public void AddToOBJExport(ExportOBJ exporter, bool absolut) {
      // absolut is passed unchanged to the native OBJ export. A null exporter becomes a zero
      // handle, as in the other export methods.
      System.IntPtr num = (object) exporter != null ? exporter.instance : System.IntPtr.Zero;
      Djinee.Hedge_AddToOBJExport_ExportOBJ_bool(this.instance, num, absolut);
      System.GC.KeepAlive((object) this);
      if ((object) exporter != null)
        System.GC.KeepAlive((object) exporter);
    }

    /** internal */
    public void AddToXYZExport(ExportXYZ exporter, bool absolut) {
      // Same call shape as the OBJ export, sending the hedge, an optional exporter handle and the
      // absolut flag to the XYZ routine.
      System.IntPtr num = (object) exporter != null ? exporter.instance : System.IntPtr.Zero;
      Djinee.Hedge_AddToXYZExport_ExportXYZ_bool(this.instance, num, absolut);
      System.GC.KeepAlive((object) this);
      if ((object) exporter != null)
        System.GC.KeepAlive((object) exporter);
    }

    /** internal */
    public void AddToShapeExport(ExportShape exporter, bool absolut) {
      // Shape export through the native routine, with the same null-to-zero rule and KeepAlive
      // handling as the other exports.
      System.IntPtr num = (object) exporter != null ? exporter.instance : System.IntPtr.Zero;
      Djinee.Hedge_AddToShapeExport_ExportShape_bool(this.instance, num, absolut);
      System.GC.KeepAlive((object) this);
      if ((object) exporter != null)
        System.GC.KeepAlive((object) exporter);
    }

    /// <summary>
    /// Native test for the CompProperties view of the hedge.
    /// </summary>
    public bool IsType_CompProperties() {
      bool flag = Djinee.Hedge_IsType_CompProperties(this.instance);
      System.GC.KeepAlive((object) this);
      return flag;
    }

    /// <summary>
    /// CompProperties view of the hedge, built through CompProperties' factory. It is null when the
    /// native conversion returns zero.
    /// </summary>
    public CompProperties AsType_CompProperties() {
      System.IntPtr native1 = Djinee.Hedge_AsType_CompProperties(this.instance);
      CompProperties compProperties;
      if (System.IntPtr.Zero == native1) {
        compProperties = (CompProperties) null;
      } else {
        bool managedRef = false;
        compProperties = CompProperties.Factory.Get(out managedRef, native1);
        if (managedRef)
          Djinee.CompProperties_Release(native1);
      }
      System.GC.KeepAlive((object) this);
      return compProperties;
    }

    public bool IsType_DomainObject() {
      bool flag = Djinee.Hedge_IsType_DomainObject(this.instance);
      System.GC.KeepAlive((object) this);
      return flag;
    }

    public DomainObject AsType_DomainObject() {
      System.IntPtr native1 = Djinee.Hedge_AsType_DomainObject(this.instance);
      DomainObject domainObject;
      if (System.IntPtr.Zero == native1) {
        domainObject = (DomainObject) null;
      } else {
        bool managedRef = false;
        domainObject = DomainObject.Factory.Get(out managedRef, native1);
        if (managedRef)
          Djinee.DomainObject_Release(native1);
      }
      System.GC.KeepAlive((object) this);
      return domainObject;
    }

    /// <summary>
    /// Tells whether the hedge can be used through the CompExport view.
    /// </summary>
    public bool IsType_CompExport() {
      bool flag = Djinee.Hedge_IsType_CompExport(this.instance);
      System.GC.KeepAlive((object) this);
      return flag;
    }

    /// <summary>
    /// CompExport view. A released handle goes through CompExport_Release, because the wrapper
    /// belongs to that type's factory.
    /// </summary>
    public CompExport AsType_CompExport() {
      System.IntPtr native1 = Djinee.Hedge_AsType_CompExport(this.instance);
      CompExport compExport;
      if (System.IntPtr.Zero == native1) {
        compExport = (CompExport) null;
      } else {
        bool managedRef = false;
        compExport = CompExport.Factory.Get(out managedRef, native1);
        if (managedRef)
          Djinee.CompExport_Release(native1);
      }
      System.GC.KeepAlive((object) this);
      return compExport;
    }

    /// <summary>
    /// Native test for the CompPropertyChanged view.
    /// </summary>
    public bool IsType_CompPropertyChanged() {
      bool flag = Djinee.Hedge_IsType_CompPropertyChanged(this.instance);
      System.GC.KeepAlive((object) this);
      return flag;
    }

    /// <summary>
    /// CompPropertyChanged view, resolved and released through that type's own factory and release
    /// function, with null for a zero handle.
    /// </summary>
    public CompPropertyChanged AsType_CompPropertyChanged() {
      System.IntPtr native1 = Djinee.Hedge_AsType_CompPropertyChanged(this.instance);
      CompPropertyChanged compPropertyChanged;
      if (System.IntPtr.Zero == native1) {
        compPropertyChanged = (CompPropertyChanged) null;
      } else {
        bool managedRef = false;
        compPropertyChanged = CompPropertyChanged.Factory.Get(out managedRef, native1);
        if (managedRef)
          Djinee.CompPropertyChanged_Release(native1);
      }
      System.GC.KeepAlive((object) this);
      return compPropertyChanged;
    }
    /// <summary>
    /// Lazily created and cached hedge factory. Only the first callers that see null take the write
    /// lock.
    /// </summary>
    public static Hedge.HedgeFactory Factory {
      get {
        Hedge.HedgeFactory instance = Hedge.factoryInstance;
        if (instance == null) {
          Hedge.locker.EnterWriteLock();
          if (Hedge.factoryInstance == null)
            Hedge.factoryInstance = new Hedge.HedgeFactory();
          instance = Hedge.factoryInstance;
          Hedge.locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /** internal */
    internal System.IntPtr instance = System.IntPtr.Zero;
    private static Hedge.HedgeFactory factoryInstance = (Hedge.HedgeFactory) null;
    /** internal */
    internal Hedge(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      this.instance = native;
    }
    /// <summary>
    /// Releases the hedge handle once, then zeroes it so it is never released again from here.
    /// </summary>
    ~Hedge() {
      if (System.IntPtr.Zero != this.instance) {
        Djinee.Hedge_Release(this.instance);
        this.instance = System.IntPtr.Zero;
      }
    }
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class HedgeFactory : DjineeFactory<Hedge> {
      /// <summary>
      /// Builds a hedge from a name and a 2D polyline. Neither argument may be null, because both
      /// handles are read directly.
      /// </summary>
      public Hedge Get(UString name, Polyline2D polyline) {
        System.IntPtr num1 = name.instance;
        // The polyline handle is passed as-is, and the native side receives the geometry by
        // reference, not as a managed copy.
        System.IntPtr num2 = polyline.instance;
        System.IntPtr native1 = Djinee.Hedge_Factory_Get_UString_Polyline2D(num1, num2);
        Hedge hedge;
        if (System.IntPtr.Zero == native1) {
          hedge = (Hedge) null;
        } else {
          bool managedRef = false;
          hedge = Hedge.Factory.Get(out managedRef, native1);
          if (managedRef)
            Djinee.Hedge_Release(native1);
        }
        // Both name and polyline stay reachable until the native factory has returned.
        System.GC.KeepAlive((object) name);
        System.GC.KeepAlive((object) polyline);
        return hedge;
      }

      /** internal */
      internal override Hedge CreateManaged(System.IntPtr native) {
        // Wraps a fresh hedge handle for the DjineeFactory base. A zero handle breaks the
        // wrapper's non-zero rule.
        ILog.Assert(System.IntPtr.Zero != native);
        return new Hedge(native);
      }
    }
  }
}
