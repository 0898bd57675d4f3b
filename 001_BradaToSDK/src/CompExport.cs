using System;

namespace BradaTo.SDK {
  /// <summary>
  /// @brief Exports the geometry and all attributes from a component to the destination file using the specified exporter object.
  /// </summary>
  public class CompExport
  {
    /// <summary>
    /// Adds the geometry and all attributes to an <see cref="ExportXYHT"/> exporter
    /// </summary>
    /// <param name="exporter">The instance of the exporter object</param>
    public void AddToXYHTExport(ExportXYHT exporter)
    {
      // A null exporter is not rejected; it reaches the engine as IntPtr.Zero.
      IntPtr exporterPtr = exporter != null ? exporter.instance : IntPtr.Zero;
      Djinee.CompExport_AddToXYHTExport_ExportXYHT(instance, exporterPtr);
      // Keeps this wrapper reachable until the native call returns. Once instance has been read,
      // the object could otherwise be finalized mid-call and its handle released while the engine
      // still uses it.
      GC.KeepAlive(this);
      // The exporter's handle was copied into exporterPtr, so the exporter needs the same
      // protection. A null exporter has nothing to keep alive.
      if (exporter != null) GC.KeepAlive(exporter);
    }

    /// <summary>
    /// Adds the geometry and all attributes to an <see cref="ExportBewuchsXML"/> exporter
    /// </summary>
    /// <param name="exporter">The instance of the exporter object</param>
    public void AddToBewuchsXMLExport(ExportBewuchsXML exporter)
    {
      // Same pattern as AddToXYHTExport: null becomes IntPtr.Zero, and both wrappers stay
      // reachable until the call returns.
      IntPtr exporterPtr = exporter != null ? exporter.instance : IntPtr.Zero;
      Djinee.CompExport_AddToBewuchsXMLExport_ExportBewuchsXML(instance, exporterPtr);
      GC.KeepAlive(this);
      if (exporter != null) GC.KeepAlive(exporter);
    }

    /// <summary>
    /// Adds the geometry and all attributes to an <see cref="ExportOBJ"/> exporter
    /// </summary>
    /// <param name="exporter">The instance of the exporter object</param>
    /// <param name="absolut">(using absolute coordinates</param>
    public void AddToOBJExport(ExportOBJ exporter, bool absolut)
    {
      // absolut is forwarded unchanged to the engine, and a null exporter is again passed as
      // IntPtr.Zero.
      IntPtr exporterPtr = exporter != null ? exporter.instance : IntPtr.Zero;
      Djinee.CompExport_AddToOBJExport_ExportOBJ_bool(instance, exporterPtr, absolut);
      GC.KeepAlive(this);
      if (exporter != null) GC.KeepAlive(exporter);
    }

    /// <summary>
    /// Adds the geometry and all attributes to an <see cref="ExportXYZ"/> exporter
    /// </summary>
    /// <param name="exporter">The instance of the exporter object</param>
    /// <param name="absolut">(using absolute coordinates</param>
    public void AddToXYZExport(ExportXYZ exporter, bool absolut)
    {
      // Same null handling and KeepAlive order as AddToOBJExport.
      IntPtr exporterPtr = exporter != null ? exporter.instance : IntPtr.Zero;
      Djinee.CompExport_AddToXYZExport_ExportXYZ_bool(instance, exporterPtr, absolut);
      GC.KeepAlive(this);
      if (exporter != null) GC.KeepAlive(exporter);
    }

    /// <summary>
    /// Adds the geometry and all attributes to an <see cref="ExportShape"/> exporter
    /// </summary>
    /// <param name="exporter">The instance of the exporter object</param>
    /// <param name="absolut">(using absolute coordinates</param>
    public void AddToShapeExport(ExportShape exporter, bool absolut)
    {
      // Same null handling and KeepAlive order as AddToOBJExport.
      IntPtr exporterPtr = exporter != null ? exporter.instance : IntPtr.Zero;
      Djinee.CompExport_AddToShapeExport_ExportShape_bool(instance, exporterPtr, absolut);
      GC.KeepAlive(this);
      if (exporter != null) GC.KeepAlive(exporter);
    }

    /// <summary>
    /// Checks if the typecast IsType_CompProperties() succeeds.
    /// </summary>
    public bool IsType_CompProperties()
    {
      // The answer comes from the engine on every call; nothing is cached on the managed side.
      bool retVal = Djinee.CompExport_IsType_CompProperties(instance);
      // Keeps the wrapper alive until the query has returned, for the same reason as in the Add
      // methods.
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="CompProperties"/> if possible.
    /// </summary>
    public CompProperties AsType_CompProperties()
    {
      // The engine signals a failed cast with a zero handle. That becomes null here, not an
      // exception.
      IntPtr retVal = Djinee.CompExport_AsType_CompProperties(instance);
      CompProperties _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          // found reports whether Factory.Get returned an existing wrapper around retVal.
          _retVal = CompProperties.Factory.Get(out found, retVal);
          // There is one release per reused wrapper. When a new wrapper was built, the
          // handle is left as it is.
          if (found) Djinee.CompProperties_Release(retVal);// release immediately, if we actually found the instance.
      }
      // Placed after the factory call, so this object cannot be finalized while the cast result is
      // being wrapped.
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_DomainObject() succeeds.
    /// </summary>
    public bool IsType_DomainObject()
    {
      bool retVal = Djinee.CompExport_IsType_DomainObject(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="DomainObject"/> if possible.
    /// </summary>
    public DomainObject AsType_DomainObject()
    {
      // Same as AsType_CompProperties: a zero handle gives null, and DomainObject.Factory decides
      // whether a new wrapper is built.
      IntPtr retVal = Djinee.CompExport_AsType_DomainObject(instance);
      DomainObject _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = DomainObject.Factory.Get(out found, retVal);
          if (found) Djinee.DomainObject_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_CompExport() succeeds.
    /// </summary>
    public bool IsType_CompExport()
    {
      bool retVal = Djinee.CompExport_IsType_CompExport(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="CompExport"/> if possible.
    /// </summary>
    public CompExport AsType_CompExport()
    {
      IntPtr retVal = Djinee.CompExport_AsType_CompExport(instance);
      CompExport _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          // The unqualified Factory resolves to CompExport.Factory, because the cast target is
          // this class itself.
          _retVal = Factory.Get(out found, retVal);
          if (found) Djinee.CompExport_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_Area() succeeds.
    /// </summary>
    public bool IsType_Area()
    {
      bool retVal = Djinee.CompExport_IsType_Area(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="Area"/> if possible.
    /// </summary>
    public Area AsType_Area()
    {
      // Returns null on a zero handle. Area_Release runs only if Area.Factory reused an existing wrapper.
      IntPtr retVal = Djinee.CompExport_AsType_Area(instance);
      Area _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = Area.Factory.Get(out found, retVal);
          if (found) Djinee.Area_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_SimplePylonBase() succeeds.
    /// </summary>
    public bool IsType_SimplePylonBase()
    {
      bool retVal = Djinee.CompExport_IsType_SimplePylonBase(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="SimplePylonBase"/> if possible.
    /// </summary>
    public SimplePylonBase AsType_SimplePylonBase()
    {
      IntPtr retVal = Djinee.CompExport_AsType_SimplePylonBase(instance);
      SimplePylonBase _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          // Each cast must pair a type's Factory with that same type's _Release call, here
          // SimplePylonBase.
          _retVal = SimplePylonBase.Factory.Get(out found, retVal);
          if (found) Djinee.SimplePylonBase_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_PylonBase() succeeds.
    /// </summary>
    public bool IsType_PylonBase()
    {
      bool retVal = Djinee.CompExport_IsType_PylonBase(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="PylonBase"/> if possible.
    /// </summary>
    public PylonBase AsType_PylonBase()
    {
      // Returns null when the engine reports that this component is not a PylonBase.
      IntPtr retVal = Djinee.CompExport_AsType_PylonBase(instance);
      PylonBase _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = PylonBase.Factory.Get(out found, retVal);
          if (found) Djinee.PylonBase_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_PylonVariantKorFin() succeeds.
    /// </summary>
    public bool IsType_PylonVariantKorFin()
    {
      bool retVal = Djinee.CompExport_IsType_PylonVariantKorFin(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="PylonVariantKorFin"/> if possible.
    /// </summary>
    public PylonVariantKorFin AsType_PylonVariantKorFin()
    {
      // Returns null when the engine reports that this component is not a PylonVariantKorFin.
      IntPtr retVal = Djinee.CompExport_AsType_PylonVariantKorFin(instance);
      PylonVariantKorFin _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = PylonVariantKorFin.Factory.Get(out found, retVal);
          if (found) Djinee.PylonVariantKorFin_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_PylonBaseGeneric() succeeds.
    /// </summary>
    public bool IsType_PylonBaseGeneric()
    {
      bool retVal = Djinee.CompExport_IsType_PylonBaseGeneric(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="PylonBaseGeneric"/> if possible.
    /// </summary>
    public PylonBaseGeneric AsType_PylonBaseGeneric()
    {
      // Returns null when the engine reports that this component is not a PylonBaseGeneric.
      IntPtr retVal = Djinee.CompExport_AsType_PylonBaseGeneric(instance);
      PylonBaseGeneric _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = PylonBaseGeneric.Factory.Get(out found, retVal);
          if (found) Djinee.PylonBaseGeneric_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_PylonVariantGeneric() succeeds.
    /// </summary>
    public bool IsType_PylonVariantGeneric()
    {
      bool retVal = Djinee.CompExport_IsType_PylonVariantGeneric(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="PylonVariantGeneric"/> if possible.
    /// </summary>
    public PylonVariantGeneric AsType_PylonVariantGeneric()
    {
      // Returns null when the engine reports that this component is not a PylonVariantGeneric.
      IntPtr retVal = Djinee.CompExport_AsType_PylonVariantGeneric(instance);
      PylonVariantGeneric _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = PylonVariantGeneric.Factory.Get(out found, retVal);
          if (found) Djinee.PylonVariantGeneric_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_SimplePylonBaseGeneric() succeeds.
    /// </summary>
    public bool IsType_SimplePylonBaseGeneric()
    {
      bool retVal = Djinee.CompExport_IsType_SimplePylonBaseGeneric(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="SimplePylonBaseGeneric"/> if possible.
    /// </summary>
    public SimplePylonBaseGeneric AsType_SimplePylonBaseGeneric()
    {
      // Returns null when the engine reports that this component is not a SimplePylonBaseGeneric.
      IntPtr retVal = Djinee.CompExport_AsType_SimplePylonBaseGeneric(instance);
      SimplePylonBaseGeneric _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = SimplePylonBaseGeneric.Factory.Get(out found, retVal);
          if (found) Djinee.SimplePylonBaseGeneric_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_PylonBasement() succeeds.
    /// </summary>
    public bool IsType_PylonBasement()
    {
      bool retVal = Djinee.CompExport_IsType_PylonBasement(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="PylonBasement"/> if possible.
    /// </summary>
    public PylonBasement AsType_PylonBasement()
    {
      // Returns null when the engine reports that this component is not a PylonBasement.
      IntPtr retVal = Djinee.CompExport_AsType_PylonBasement(instance);
      PylonBasement _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = PylonBasement.Factory.Get(out found, retVal);
          if (found) Djinee.PylonBasement_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_PylonFoot() succeeds.
    /// </summary>
    public bool IsType_PylonFoot()
    {
      bool retVal = Djinee.CompExport_IsType_PylonFoot(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="PylonFoot"/> if possible.
    /// </summary>
    public PylonFoot AsType_PylonFoot()
    {
      // Returns null when the engine reports that this component is not a PylonFoot.
      IntPtr retVal = Djinee.CompExport_AsType_PylonFoot(instance);
      PylonFoot _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = PylonFoot.Factory.Get(out found, retVal);
          if (found) Djinee.PylonFoot_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_PylonPoleSection() succeeds.
    /// </summary>
    public bool IsType_PylonPoleSection()
    {
      bool retVal = Djinee.CompExport_IsType_PylonPoleSection(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="PylonPoleSection"/> if possible.
    /// </summary>
    public PylonPoleSection AsType_PylonPoleSection()
    {
      // Returns null when the engine reports that this component is not a PylonPoleSection.
      IntPtr retVal = Djinee.CompExport_AsType_PylonPoleSection(instance);
      PylonPoleSection _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = PylonPoleSection.Factory.Get(out found, retVal);
          if (found) Djinee.PylonPoleSection_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_CompPropertyChanged() succeeds.
    /// </summary>
    public bool IsType_CompPropertyChanged()
    {
      bool retVal = Djinee.CompExport_IsType_CompPropertyChanged(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="CompPropertyChanged"/> if possible.
    /// </summary>
    public CompPropertyChanged AsType_CompPropertyChanged()
    {
      // Returns null when the engine reports that this component is not a CompPropertyChanged.
      IntPtr retVal = Djinee.CompExport_AsType_CompPropertyChanged(instance);
      CompPropertyChanged _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = CompPropertyChanged.Factory.Get(out found, retVal);
          if (found) Djinee.CompPropertyChanged_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_Hedge() succeeds.
    /// </summary>
    public bool IsType_Hedge()
    {
      bool retVal = Djinee.CompExport_IsType_Hedge(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="Hedge"/> if possible.
    /// </summary>
    public Hedge AsType_Hedge()
    {
      // Returns null when the engine reports that this component is not a Hedge.
      IntPtr retVal = Djinee.CompExport_AsType_Hedge(instance);
      Hedge _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = Hedge.Factory.Get(out found, retVal);
          if (found) Djinee.Hedge_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>
    /// Checks if the typecast IsType_Forest() succeeds.
    /// </summary>
    public bool IsType_Forest()
    {
      bool retVal = Djinee.CompExport_IsType_Forest(instance);
      GC.KeepAlive(this);
      return retVal;

    }

    /// <summary>
    /// Casts the current instance to the more concrete class <see cref="Forest"/> if possible.
    /// </summary>
    public Forest AsType_Forest()
    {
      // Returns null when the engine reports that this component is not a Forest.
      IntPtr retVal = Djinee.CompExport_AsType_Forest(instance);
      Forest _retVal;
      if (IntPtr.Zero == retVal) _retVal = null;
      else
      {
          bool found=false;//keeping track whether managed instance was found
          _retVal = Forest.Factory.Get(out found, retVal);
          if (found) Djinee.Forest_Release(retVal);// release immediately, if we actually found the instance.
      }
      GC.KeepAlive(this);
      return _retVal;
    }


    /// <summary>Handle to the disposable Factory object.</summary>
    public static CompExportFactory Factory
    {
        get
        {
           // Fast path: after the first creation, callers read factoryInstance without taking the
           // lock.
           var retVal = factoryInstance;
           if (retVal == null)
           {
              // A write lock is taken because the factory may be assigned while it is held. No
              // path here uses the read lock.
              locker.EnterWriteLock();
              // Checked again under the lock, because another thread may have created the factory
              // between the first read and EnterWriteLock. Without this test that factory would be
              // replaced by a second instance.
              if (factoryInstance==null)
              {
                   factoryInstance = new CompExportFactory();
              }
              // Reread inside the lock, so a thread that lost the race returns the factory the
              // winner created.
              retVal = factoryInstance;
              locker.ExitWriteLock();
           }
           return retVal;
        }
    }

    /// <summary>
    /// Handle for member function access.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    /// <summary>Internal constructor which is called by the disposable Factory object.</summary>
    /// <param name="native">Existing handle on unmanaged instance.</param>
    internal CompExport(IntPtr native)
    {
      // A wrapper must hold a non-zero handle, since the finalizer treats zero as nothing to
      // release.
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>Finalizer.</summary>
    ~CompExport()
    {
      // Zero means there is no handle to release. Resetting the field after release keeps a second
      // run of this code from releasing the same handle twice.
      if (IntPtr.Zero != instance)
      {
        Djinee.CompExport_Release(instance);
        instance = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Stays null until the Factory getter first runs.
    /// </summary>
    private static CompExportFactory factoryInstance=null;

    /// <summary>
    /// Lock for instantiating disposable Factory object.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    /// <summary>
    /// Type for managing static function calls and handling the lifespan of class CompExport.
    /// </summary>
    public class CompExportFactory : DjineeFactory<CompExport>
    {
      /// <summary>
      /// Factory function, constructing a managed instance from an existing unmanaged instance
      /// </summary>
      /// <param name="native">An existing handle on unmanaged instance</param>
      /// <returns>Newly constructed managed instance</returns>
      internal override CompExport CreateManaged(IntPtr native)
      {
        // Builds a new wrapper on every call, and the handle must be non-zero.
        ILog.Assert(IntPtr.Zero != native);
        return new CompExport(native);
      }
    }
  }
}
