/*
 * Wraps a native site-definition object in a managed class that holds one native pointer and
 * releases it when the wrapper is finalized. The IsType methods ask the native side what kind the
 * object is, and the AsType methods return it as a wrapper of that kind. The AsType methods and
 * the nested factory's creation methods follow one pattern. They call Djinee and turn a zero
 * pointer into null. Otherwise they get a wrapper from the target type's static Factory and
 * release the extra native reference when that wrapper already existed. The creation methods all
 * return the base type, which callers narrow with the AsType methods.
 */
using System;

namespace BradaTo.SDK
{
  public class Data_PO_SiteDefinition
  {
    /// <summary>
    /// Asks the native object whether it is of this kind. GC.KeepAlive(this) after the call keeps
    /// the wrapper reachable until the call returns, so its finalizer cannot release instance while
    /// Djinee is still reading it.
    /// </summary>
    public bool IsType_Data_PO_SiteDefinition() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_IsType_Data_PO_SiteDefinition(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Returns null, not a wrapper, when the native call gives a zero pointer. The factory is
    /// reached only with a non-zero pointer, which is what the assertion in CreateManaged relies
    /// on.
    /// </summary>
    public Data_PO_SiteDefinition AsType_Data_PO_SiteDefinition() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_AsType_Data_PO_SiteDefinition(instance);
      bool found = false;
      // Factory.Get may hand back an existing wrapper for the same native object instead of making
      // a new one; found tells the two cases apart.
      Data_PO_SiteDefinition managed_ret = System.IntPtr.Zero == native_ret ? null : Factory.Get(out found, native_ret);
      // When an existing wrapper was returned, the extra reference the native call returned is released
      // here, so the count stays at exactly one per wrapper. Skipping this leaks one native
      // reference per conversion.
      if (found) {
        Djinee.Data_PO_SiteDefinition_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_Position() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_IsType_Data_PO_SiteDefinition_Position(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Same steps as the conversion above, but both the factory and the release call belong to the
    /// Position type. The returned pointer is of that type, so the release must match it and not
    /// this class.
    /// </summary>
    public Data_PO_SiteDefinition_Position AsType_Data_PO_SiteDefinition_Position() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_AsType_Data_PO_SiteDefinition_Position(instance);
      bool found = false;
      Data_PO_SiteDefinition_Position managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_Position.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_Position_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    /// <summary>
    /// Checks for the Absolute kind. Call this before AsType_Data_PO_SiteDefinition_Absolute if a
    /// null result from that method is not wanted.
    /// </summary>
    public bool IsType_Data_PO_SiteDefinition_Absolute() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_IsType_Data_PO_SiteDefinition_Absolute(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    public Data_PO_SiteDefinition_Absolute AsType_Data_PO_SiteDefinition_Absolute() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_AsType_Data_PO_SiteDefinition_Absolute(instance);
      bool found = false;
      Data_PO_SiteDefinition_Absolute managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_Absolute.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_Absolute_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    /// <summary>
    /// Checks for the Geographic kind. Like the other IsType methods, it only reads the native
    /// object and hands back no references, so there is nothing to release.
    /// </summary>
    public bool IsType_Data_PO_SiteDefinition_Geographic() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_IsType_Data_PO_SiteDefinition_Geographic(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    public Data_PO_SiteDefinition_Geographic AsType_Data_PO_SiteDefinition_Geographic() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_AsType_Data_PO_SiteDefinition_Geographic(instance);
      bool found = false;
      Data_PO_SiteDefinition_Geographic managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_Geographic.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_Geographic_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_AbsoluteToNorth() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_IsType_Data_PO_SiteDefinition_AbsoluteToNorth(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Conversion to AbsoluteToNorth. When Get reports found, the native reference is released
    /// through AbsoluteToNorth's release function.
    /// </summary>
    public Data_PO_SiteDefinition_AbsoluteToNorth AsType_Data_PO_SiteDefinition_AbsoluteToNorth() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_AsType_Data_PO_SiteDefinition_AbsoluteToNorth(instance);
      bool found = false;
      Data_PO_SiteDefinition_AbsoluteToNorth managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_AbsoluteToNorth.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_AbsoluteToNorth_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_RelativePO() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_IsType_Data_PO_SiteDefinition_RelativePO(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Conversion to RelativePO. It uses the RelativePO factory and release function, following the
    /// same null and found rules as the other conversions.
    /// </summary>
    public Data_PO_SiteDefinition_RelativePO AsType_Data_PO_SiteDefinition_RelativePO() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_AsType_Data_PO_SiteDefinition_RelativePO(instance);
      bool found = false;
      Data_PO_SiteDefinition_RelativePO managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_RelativePO.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_RelativePO_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_RelativePORotated() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_IsType_Data_PO_SiteDefinition_RelativePORotated(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    public Data_PO_SiteDefinition_RelativePORotated AsType_Data_PO_SiteDefinition_RelativePORotated() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_AsType_Data_PO_SiteDefinition_RelativePORotated(instance);
      bool found = false;
      Data_PO_SiteDefinition_RelativePORotated managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_RelativePORotated.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_RelativePORotated_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_Relative_LO() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_IsType_Data_PO_SiteDefinition_Relative_LO(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Conversion to Relative_LO. This type and Relative_LO_North below are reachable from this
    /// base class, and a null result means the native call returned a zero pointer.
    /// </summary>
    public Data_PO_SiteDefinition_Relative_LO AsType_Data_PO_SiteDefinition_Relative_LO() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_AsType_Data_PO_SiteDefinition_Relative_LO(instance);
      bool found = false;
      Data_PO_SiteDefinition_Relative_LO managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_Relative_LO.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_Relative_LO_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_Relative_LO_North() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_IsType_Data_PO_SiteDefinition_Relative_LO_North(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    public Data_PO_SiteDefinition_Relative_LO_North AsType_Data_PO_SiteDefinition_Relative_LO_North() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_AsType_Data_PO_SiteDefinition_Relative_LO_North(instance);
      bool found = false;
      Data_PO_SiteDefinition_Relative_LO_North managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_Relative_LO_North.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_Relative_LO_North_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    
    /// <summary>
    /// Builds new site definitions on the native side from managed arguments. Each method reads its
    /// arguments' native pointers, calls Djinee, and wraps the result through the shared
    /// Data_PO_SiteDefinition.Factory, not through this instance. A null argument throws
    /// NullReferenceException when its instance field is read, before any native call is made.
    /// </summary>
    public class Data_PO_SiteDefinitionFactory : DjineeFactory<Data_PO_SiteDefinition> {
      /// <summary>
      /// Single-argument overload. It passes only the point's native pointer and takes no
      /// direction.
      /// </summary>
      public Data_PO_SiteDefinition GetAbsolute(PointD2 position) {
        System.IntPtr native_position = position.instance;
        System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Factory_GetAbsolute_PointD2(native_position);
        bool found = false;
        Data_PO_SiteDefinition managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition.Factory.Get(out found, native_ret);
        if (found) {
          Djinee.Data_PO_SiteDefinition_Release(native_ret);
        }
        // Keeps position reachable until Djinee has returned, so it cannot be collected while the
        // native side uses the pointer taken from it.
        GC.KeepAlive(position);
        return managed_ret;
      }
      /// <summary>
      /// Two-argument overload. Both the point and the vector pointers go to a different native
      /// entry point, and both arguments are kept alive to the end.
      /// </summary>
      public Data_PO_SiteDefinition GetAbsolute(PointD2 position, VectorD2 direction) {
        System.IntPtr native_position = position.instance;
        System.IntPtr native_direction = direction.instance;
        System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Factory_GetAbsolute_PointD2_VectorD2(native_position, native_direction);
        bool found = false;
        Data_PO_SiteDefinition managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition.Factory.Get(out found, native_ret);
        if (found) {
          Djinee.Data_PO_SiteDefinition_Release(native_ret);
        }
        GC.KeepAlive(position);
        GC.KeepAlive(direction);
        return managed_ret;
      }
      /// <summary>
      /// Takes the same arguments as the two-argument GetAbsolute but calls the AbsoluteToNorth
      /// native entry point. The result is still typed as the base class.
      /// </summary>
      public Data_PO_SiteDefinition GetAbsoluteToNorth(PointD2 position, VectorD2 direction) {
        System.IntPtr native_position = position.instance;
        System.IntPtr native_direction = direction.instance;
        System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Factory_GetAbsoluteToNorth_PointD2_VectorD2(native_position, native_direction);
        bool found = false;
        Data_PO_SiteDefinition managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition.Factory.Get(out found, native_ret);
        if (found) {
          Djinee.Data_PO_SiteDefinition_Release(native_ret);
        }
        GC.KeepAlive(position);
        GC.KeepAlive(direction);
        return managed_ret;
      }
      public Data_PO_SiteDefinition GetGeographic(PointD2 position, VectorD2 direction) {
        System.IntPtr native_position = position.instance;
        System.IntPtr native_direction = direction.instance;
        System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Factory_GetGeographic_PointD2_VectorD2(native_position, native_direction);
        bool found = false;
        Data_PO_SiteDefinition managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition.Factory.Get(out found, native_ret);
        if (found) {
          Djinee.Data_PO_SiteDefinition_Release(native_ret);
        }
        GC.KeepAlive(position);
        GC.KeepAlive(direction);
        return managed_ret;
      }
      /// <summary>
      /// Uses a UString reference in place of a direction vector. Both the point wrapper and the
      /// string wrapper are kept alive through the native call.
      /// </summary>
      public Data_PO_SiteDefinition GetRelativePO(PointD2 position, UString reference) {
        System.IntPtr native_position = position.instance;
        System.IntPtr native_reference = reference.instance;
        System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Factory_GetRelativePO_PointD2_UString(native_position, native_reference);
        bool found = false;
        Data_PO_SiteDefinition managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition.Factory.Get(out found, native_ret);
        if (found) {
          Djinee.Data_PO_SiteDefinition_Release(native_ret);
        }
        GC.KeepAlive(position);
        GC.KeepAlive(reference);
        return managed_ret;
      }
      public Data_PO_SiteDefinition GetRelativePORotated(PointD2 position, UString reference) {
        System.IntPtr native_position = position.instance;
        System.IntPtr native_reference = reference.instance;
        System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Factory_GetRelativePORotated_PointD2_UString(native_position, native_reference);
        bool found = false;
        Data_PO_SiteDefinition managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition.Factory.Get(out found, native_ret);
        if (found) {
          Djinee.Data_PO_SiteDefinition_Release(native_ret);
        }
        GC.KeepAlive(position);
        GC.KeepAlive(reference);
        return managed_ret;
      }
      /// <summary>
      /// distance is passed by value as a double, so only station has a native pointer that needs
      /// keeping alive.
      /// </summary>
      public Data_PO_SiteDefinition GetRelativeLO(UString station, double distance) {
        System.IntPtr native_station = station.instance;
        System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Factory_GetRelativeLO_UString_Float64(native_station, distance);
        bool found = false;
        Data_PO_SiteDefinition managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition.Factory.Get(out found, native_ret);
        if (found) {
          Djinee.Data_PO_SiteDefinition_Release(native_ret);
        }
        GC.KeepAlive(station);
        return managed_ret;
      }
      public Data_PO_SiteDefinition GetRelativeLONorth(UString station, double distance) {
        System.IntPtr native_station = station.instance;
        System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Factory_GetRelativeLONorth_UString_Float64(native_station, distance);
        bool found = false;
        Data_PO_SiteDefinition managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition.Factory.Get(out found, native_ret);
        if (found) {
          Djinee.Data_PO_SiteDefinition_Release(native_ret);
        }
        GC.KeepAlive(station);
        return managed_ret;
      }
      /// <summary>
      /// Supplies how this factory builds a new wrapper around a native pointer. The wrapper takes
      /// over the pointer, and the assertion rejects a zero pointer.
      /// </summary>
      internal override Data_PO_SiteDefinition CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new Data_PO_SiteDefinition(native);
      }
    }
    /// <summary>
    /// Singleton factory behind the Factory property. It stays null until the property is first
    /// read.
    /// </summary>
    private static Data_PO_SiteDefinitionFactory factoryInstance = null;
    public static Data_PO_SiteDefinitionFactory Factory {
      get {
        // The field is read once without the lock, so after the first creation every access
        // returns without locking.
        var instance = factoryInstance;
        // The second check inside the lock matters when two threads both saw null. The one that
        // enters later finds the field already set and reuses it, so only one factory is ever
        // stored.
        if (null == instance) {
          locker.EnterWriteLock();
          if (null == factoryInstance) {
            factoryInstance = new Data_PO_SiteDefinitionFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
    /// <summary>
    /// Used only in write mode, and only while the factory is first being created.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    
    
    /// <summary>
    /// Native pointer owned by this wrapper. It is non-zero from construction until the finalizer
    /// releases it.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;
    
    /// <summary>
    /// The constructor is internal, so only code in the assembly can create wrappers. It stores the
    /// pointer as given and does not add a reference, so the wrapper takes over the one the caller
    /// obtained.
    /// </summary>
    internal Data_PO_SiteDefinition(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }
    /// <summary>
    /// Releases the held reference once and then zeroes the pointer, so a second pass through this
    /// check does nothing.
    /// </summary>
    ~Data_PO_SiteDefinition() {
      if (System.IntPtr.Zero != instance) {
        Djinee.Data_PO_SiteDefinition_Release(instance);
    	  instance = System.IntPtr.Zero;
      }
    }
  }
}
