/*
 * Wraps a native borehole-view object held as an IntPtr handle and forwards each call to a
 * matching Djinee entry point. Each method turns managed arguments into handles, with null
 * becoming IntPtr.Zero, and wraps any returned handle through that type's factory, giving null for
 * a zero handle. GC.KeepAlive then keeps the wrappers reachable until native code has returned.
 * Layer edits return an UpdateContainer, and new views come from BoreholeViewFactory.Get. The
 * finalizer releases the handle when the wrapper is collected.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{

  public class BoreholeView
  {
    public AbstractBorehole TryGetBorehole()
    {
      System.IntPtr __impl_ret = Djinee.BoreholeView_TryGetBorehole(instance);
      bool found = false;
      AbstractBorehole __ret = (__impl_ret == System.IntPtr.Zero) ? null : (AbstractBorehole.Factory.Get(out found, __impl_ret));
      // Release is called only when the factory sets found. With found false, this method leaves
      // the returned handle unreleased.
      if (found) Djinee.AbstractBorehole_Release(__impl_ret);
      // Keeps this wrapper reachable until after the native call, so its finalizer cannot release
      // instance while native code is still using it.
      System.GC.KeepAlive(this);
      return __ret;
    }

    /// <summary>
    /// A fresh array is always created here, and its handle is passed to native by reference. The
    /// caller gets that array object back through the out parameter.
    /// </summary>
    public void Djinee_GetSortedLayers(out Array_GroundLayer2 aimSortedLayers)
    {
      aimSortedLayers = Array_GroundLayer2.Factory.Get();
      System.IntPtr __impl_aimSortedLayers = aimSortedLayers.instance;
      Djinee.BoreholeView_Djinee_GetSortedLayers_Array_GroundLayer2(instance, ref __impl_aimSortedLayers);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aimSortedLayers);
    }

    public UpdateContainer RemoveLayer(GroundLayer2 layer)
    {
      // A null layer is passed to native as IntPtr.Zero. No managed check is made.
      System.IntPtr __impl_layer = (layer != null ? (layer.instance) : (System.IntPtr.Zero));
      System.IntPtr __impl_ret = Djinee.BoreholeView_RemoveLayer_GroundLayer2(instance, __impl_layer);
      bool found = false;
      UpdateContainer __ret = (__impl_ret == System.IntPtr.Zero) ? null : (UpdateContainer.Factory.Get(out found, __impl_ret));
      if (found) Djinee.UpdateContainer_Release(__impl_ret);
      System.GC.KeepAlive(this);
      if (layer != null) System.GC.KeepAlive(layer);
      return __ret;
    }

    /// <summary>
    /// Uses the same marshalling and release rule as RemoveLayer, calling the native split-above
    /// entry point. It returns null when native gives a zero handle.
    /// </summary>
    public UpdateContainer SplittAndCreateLayerAbove(GroundLayer2 layer)
    {
      System.IntPtr __impl_layer = (layer != null ? (layer.instance) : (System.IntPtr.Zero));
      System.IntPtr __impl_ret = Djinee.BoreholeView_SplittAndCreateLayerAbove_GroundLayer2(instance, __impl_layer);
      bool found = false;
      UpdateContainer __ret = (__impl_ret == System.IntPtr.Zero) ? null : (UpdateContainer.Factory.Get(out found, __impl_ret));
      if (found) Djinee.UpdateContainer_Release(__impl_ret);
      System.GC.KeepAlive(this);
      if (layer != null) System.GC.KeepAlive(layer);
      return __ret;
    }

    public UpdateContainer SplittAndCreateLayerUnder(GroundLayer2 layer)
    {
      System.IntPtr __impl_layer = (layer != null ? (layer.instance) : (System.IntPtr.Zero));
      System.IntPtr __impl_ret = Djinee.BoreholeView_SplittAndCreateLayerUnder_GroundLayer2(instance, __impl_layer);
      bool found = false;
      UpdateContainer __ret = (__impl_ret == System.IntPtr.Zero) ? null : (UpdateContainer.Factory.Get(out found, __impl_ret));
      if (found) Djinee.UpdateContainer_Release(__impl_ret);
      System.GC.KeepAlive(this);
      if (layer != null) System.GC.KeepAlive(layer);
      return __ret;
    }

    public ObjectID GetObjectID()
    {
      System.IntPtr __impl_ret = Djinee.BoreholeView_GetObjectID(instance);
      // ObjectID is built directly with new instead of through a factory, so no found check or
      // Release call follows.
      ObjectID __ret = (__impl_ret == System.IntPtr.Zero) ? null : (new ObjectID(__impl_ret));
      System.GC.KeepAlive(this);
      return __ret;
    }

    public Guid GetGuid()
    {
      System.IntPtr __impl_ret = Djinee.BoreholeView_GetGuid(instance);
      // Guid here resolves to a wrapper class in this namespace, not System.Guid, since it can be
      // null and is constructed from an IntPtr.
      Guid __ret = (__impl_ret == System.IntPtr.Zero) ? null : (new Guid(__impl_ret));
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool IsType_CompProperties()
    {
      bool __impl_ret = Djinee.BoreholeView_IsType_CompProperties(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    /// <summary>
    /// A zero handle from native yields null, so the result can still be null and should be checked
    /// even after IsType_CompProperties.
    /// </summary>
    public CompProperties AsType_CompProperties()
    {
      System.IntPtr __impl_ret = Djinee.BoreholeView_AsType_CompProperties(instance);
      bool found = false;
      CompProperties __ret = (__impl_ret == System.IntPtr.Zero) ? null : (CompProperties.Factory.Get(out found, __impl_ret));
      if (found) Djinee.CompProperties_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public bool IsType_DomainObject()
    {
      bool __impl_ret = Djinee.BoreholeView_IsType_DomainObject(instance);
      System.GC.KeepAlive(this);
      return __impl_ret;
    }

    public DomainObject AsType_DomainObject()
    {
      System.IntPtr __impl_ret = Djinee.BoreholeView_AsType_DomainObject(instance);
      bool found = false;
      DomainObject __ret = (__impl_ret == System.IntPtr.Zero) ? null : (DomainObject.Factory.Get(out found, __impl_ret));
      if (found) Djinee.DomainObject_Release(__impl_ret);
      System.GC.KeepAlive(this);
      return __ret;
    }

    public class BoreholeViewFactory : DjineeFactory<BoreholeView>
    {
      public BoreholeView Get(Guid id, AbstractBorehole borehole, GroundModel2 groundModel)
      {
        // id is dereferenced without a null check, so a null id throws NullReferenceException.
        // borehole and groundModel may be null and cross as IntPtr.Zero.
        System.IntPtr __impl_id = id.instance;
        System.IntPtr __impl_borehole = (borehole != null ? (borehole.instance) : (System.IntPtr.Zero));
        System.IntPtr __impl_groundModel = (groundModel != null ? (groundModel.instance) : (System.IntPtr.Zero));
        System.IntPtr __impl_ret = Djinee.BoreholeView_Factory_Get_Guid_AbstractBorehole_GroundModel2(__impl_id, __impl_borehole, __impl_groundModel);
        bool found = false;
        BoreholeView __ret = (__impl_ret == System.IntPtr.Zero) ? null : (BoreholeView.Factory.Get(out found, __impl_ret));
        if (found) Djinee.BoreholeView_Release(__impl_ret);
        System.GC.KeepAlive(id);
        if (borehole != null) System.GC.KeepAlive(borehole);
        if (groundModel != null) System.GC.KeepAlive(groundModel);
        return __ret;
      }

      internal override BoreholeView CreateManaged(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        return new BoreholeView(native);
      }
    }

    /// <summary>
    /// Native handle owned by this wrapper. IntPtr.Zero means no handle, which the finalizer checks
    /// before releasing.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;

    internal BoreholeView(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }

    /// <summary>
    /// Runs when the wrapper is collected and releases its native reference. Clearing instance
    /// afterwards stops the same handle from being released again here.
    /// </summary>
    ~BoreholeView()
    {
      if (System.IntPtr.Zero != instance)
      {
        Djinee.BoreholeView_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }

    private static BoreholeViewFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static BoreholeViewFactory Factory
    {
      get
      {
        var instance = BoreholeView.factoryInstance;
        if (instance == null)
        {
          BoreholeView.locker.EnterWriteLock();
          // Checked again under the lock because another thread may have created the factory
          // between the unlocked read and EnterWriteLock. Without this check, two factories could
          // be made.
          if (BoreholeView.factoryInstance == null)
          {
            BoreholeView.factoryInstance = new BoreholeViewFactory();
          }
          instance = BoreholeView.factoryInstance;
          BoreholeView.locker.ExitWriteLock();
        }
        return instance;
      }
    }
  } // class BoreholeView
} // namespace BradaTo.SDK
