/*
 * Exposes a native geology module through a managed wrapper that converts data files to CSV and
 * builds longitudinal objects. TryGet asks Djinee for the module handle and maps it through a
 * lazily created factory, which may return an existing wrapper. Each wrapper owns one native
 * reference, which its finalizer releases. Every instance method reads the native handles of its
 * arguments, makes one Djinee call and keeps the wrapper and its arguments reachable until that
 * call returns.
 */
using System;
using System.Runtime.CompilerServices;

namespace BradaTo.SDK {

  public class GeologyModule {
    /// <summary>
    /// CreateManaged wraps a non-zero handle in a new GeologyModule, which then owns that
    /// reference.
    /// </summary>
    public class GeologyModuleFactory : DjineeFactory<GeologyModule> {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      internal override GeologyModule CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new GeologyModule(native);
      }
    }

    /// <summary>
    /// Created on first use of Factory; the lock guards only its creation.
    /// </summary>
    static GeologyModuleFactory factoryInstance = null;
    static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    public static GeologyModuleFactory Factory
    {
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      get
      {
        // Double-checked creation: the unlocked read is the fast path. The recheck under the write
        // lock makes a second thread that also saw null reuse the instance the first thread
        // stored.
        var cache_access = factoryInstance;
        if (cache_access == null) {
          locker.EnterWriteLock();
          if (factoryInstance == null)
            factoryInstance = new GeologyModuleFactory();
          cache_access = factoryInstance;
          locker.ExitWriteLock();
        }
        return cache_access;
      }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsRegistered()
    {
      // A static query that needs no module instance.
      var result = Djinee.GeologyModule_IsRegistered();
      return result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GeologyModule TryGet()
    {
      var result = Djinee.GeologyModule_TryGet();
      
      GeologyModule ret_val;
      // A zero handle means no module is available here, and TryGet yields null.
      if (System.IntPtr.Zero == result) 
        ret_val = null;
      else
      {
        bool found = false;
        // A reused existing wrapper holds its own reference, so the one from TryGet is released to
        // keep the count balanced; a new wrapper keeps it.
        ret_val = Factory.Get(out found, result);
        if (found)
          Djinee.GeologyModule_Release(result);
      }
      
      return ret_val;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool TryConvertGeODinToCSV(Location mdbFile, GeODinDBStyle geodinStyle)
    {
      // Arguments are dereferenced directly, so a null mdbFile throws NullReferenceException
      // before any native call.
      var instance_mdbFile = mdbFile.instance;
      // The enum crosses to native code as its underlying int value.
      var int_geodinStyle = (int)geodinStyle;
      bool ret_val = Djinee.GeologyModule_TryConvertGeODinToCSV_Location_GeODinDBStyle(instance, instance_mdbFile, int_geodinStyle);
      System.GC.KeepAlive(this);
      // Keeps the argument's wrapper reachable, so its handle is not released while the native
      // conversion uses it.
      System.GC.KeepAlive(mdbFile);
      return ret_val;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool TryConvertWinbohrToCSV(Array_Location csvFiles)
    {
      // A null csvFiles throws here, as in the GeODin conversion, and the bool from the native
      // call is returned unchanged.
      var instance_csvFiles = csvFiles.instance;
      bool ret_val = Djinee.GeologyModule_TryConvertWinbohrToCSV_Array_Location(instance, instance_csvFiles);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(csvFiles);
      return ret_val;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool TryConvertQUARARENXmlToCSV(Array_Location xmlFiles)
    {
      // The XML file list is passed as one array handle, and its wrapper stays reachable until the
      // call returns.
      var instance_xmlFiles = xmlFiles.instance;
      bool ret_val = Djinee.GeologyModule_TryConvertQUARARENXmlToCSV_Array_Location(instance, instance_xmlFiles);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(xmlFiles);
      return ret_val;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool CreateLongitudinalObject(Location objFile, Location achseFile, Location textureFile, double sMin, double sMax, double hMin, double hMax, double discretizationEps, uint tileSize, PointD3 origin)
    {
      // Each Location and origin must be non-null, since their handles are read here. The doubles
      // and tileSize go to native code unchanged.
      var instance_objFile = objFile.instance;
      var instance_achseFile = achseFile.instance;
      var instance_textureFile = textureFile.instance;
      var instance_origin = origin.instance;
      bool ret_val = Djinee.GeologyModule_CreateLongitudinalObject_Location_Location_Location_Float64_Float64_Float64_Float64_Float64_UInt32_PointD3(instance, instance_objFile, instance_achseFile, instance_textureFile, sMin, sMax, hMin, hMax, discretizationEps, tileSize, instance_origin);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(objFile);
      System.GC.KeepAlive(achseFile);
      System.GC.KeepAlive(textureFile);
      System.GC.KeepAlive(origin);
      return ret_val;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool CreateLongitudinalObjectCSV(Location objFile, Location csvFile, Location textureFile, double sMin, double sMax, double hMin, double hMax, double discretizationEps, uint tileSize, PointD3 origin)
    {
      // Differs from CreateLongitudinalObject only in passing csvFile where that method passes
      // achseFile.
      var instance_objFile = objFile.instance;
      var instance_csvFile = csvFile.instance;
      var instance_textureFile = textureFile.instance;
      var instance_origin = origin.instance;
      bool ret_val = Djinee.GeologyModule_CreateLongitudinalObjectCSV_Location_Location_Location_Float64_Float64_Float64_Float64_Float64_UInt32_PointD3(instance, instance_objFile, instance_csvFile, instance_textureFile, sMin, sMax, hMin, hMax, discretizationEps, tileSize, instance_origin);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(objFile);
      System.GC.KeepAlive(csvFile);
      System.GC.KeepAlive(textureFile);
      System.GC.KeepAlive(origin);
      return ret_val;
    }

    /// <summary>
    /// The native handle this wrapper owns; it is zero only after the finalizer releases it.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal GeologyModule(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
      
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    ~GeologyModule() {
      // Release happens once per wrapper, and zeroing the field stops a repeat.
      if (System.IntPtr.Zero != instance) {
        Djinee.GeologyModule_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }
  }
}
