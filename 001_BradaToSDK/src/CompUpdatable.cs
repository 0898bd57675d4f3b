/*
 * Wraps one native object handle and forwards each operation to a matching Djinee function,
 * passing that handle as the first argument. The status calls return the native boolean unchanged.
 * Each AsType_ method asks the native side for a typed pointer and returns null when it gets
 * IntPtr.Zero. Otherwise it wraps the pointer through the target type's factory and releases the
 * pointer when that factory says so. The OnInvalidate event turns managed delegates into native
 * handler handles through ChangedMap; a lazily built, lock-guarded factory creates wrappers from
 * raw handles, and the finalizer releases the held handle.
 */
using System.Threading;
using System;



namespace BradaTo.SDK {

/// <summary>
/// The whole state of a wrapper is the native pointer in instance. The constructor is internal, so
/// code outside this assembly cannot create a wrapper directly, and the finalizer hands the pointer
/// back to the native side.
/// </summary>
public class CompUpdatable {
    /// <summary>
    /// Subscribing and unsubscribing pass native handler handles rather than the delegate itself:
    /// add builds one through ChangedMap.Create, and remove asks ChangedMap.TryGetHandler for the
    /// one that matches the same delegate.
    /// </summary>
    public event ChangedCallback OnInvalidate
    {
        // Removal later finds the handler through ChangedMap using the same delegate, so this
        // accessor stores no field of its own for value.
        add {

            // Create turns value into a native handler handle; the next line appends that same
            // handle to this object's native invalidate list, and the line after releases it, so
            // this accessor holds no handle afterwards.
            System.IntPtr natCallback = ChangedMap.Create(value);
            Djinee.CompUpdatable_OnInvalidate_Append_DjineeChangedHandler(instance, natCallback);
            // The release has to follow the append; releasing first would pass the native list a
            // handle that this code had already given up.
            Djinee.ChangedHandler_Release(natCallback);
        }
        // Unsubscribing a delegate for which ChangedMap has no handler does nothing and throws
        // nothing.
        remove {
            System.IntPtr natCallback = ChangedMap.TryGetHandler(value);
            // IntPtr.Zero is the "not found" result; only a non-zero handler reaches the native
            // remove call.
            if (System.IntPtr.Zero != natCallback) {
                Djinee.CompUpdatable_OnInvalidate_Remove_DjineeChangedHandler(instance, natCallback);
            }
        }
    }


    /// <summary>
    /// Reports the native answer unchanged, with no caching on the managed side, so two calls can
    /// differ if the native state changes between them.
    /// </summary>
    public bool CanImport() {
        bool returned_value = Djinee.CompUpdatable_CanImport(instance);
        // GC.KeepAlive keeps this reachable up to this point, so the finalizer, which releases
        // instance, cannot run while the native call is still using that pointer.
        GC.KeepAlive(this);
        return returned_value;
    }

    /// <summary>
    /// A direct query like CanImport; the result is whatever the native side computes for this
    /// handle at the time of the call.
    /// </summary>
    public bool IsUpToDate() {
        bool returned_value = Djinee.CompUpdatable_IsUpToDate(instance);
        GC.KeepAlive(this);
        return returned_value;
    }

    /// <summary>
    /// A false return is the only failure signal this wrapper passes on; it raises no exception of
    /// its own.
    /// </summary>
    public bool TryUpdate() {
        bool returned_value = Djinee.CompUpdatable_TryUpdate(instance);
        GC.KeepAlive(this);
        return returned_value;
    }

    /// <summary>
    /// Sends the call and gets no result back; the wrapper keeps no state besides instance, so
    /// nothing on the managed side changes.
    /// </summary>
    public void Invalidate() {
        Djinee.CompUpdatable_Invalidate(instance);
        GC.KeepAlive(this);
    }


    /// <summary>
    /// Each IsType_ method below is a native boolean test for one target type. The AsType_ method
    /// after it returns null on a zero pointer, so calling AsType_ alone can test and convert in a
    /// single native call.
    /// </summary>
    public bool IsType_CompProperties() {
        bool result = Djinee.CompUpdatable_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// The steps are: native cast, null on IntPtr.Zero, wrap through CompProperties.Factory.Get,
    /// optional release, KeepAlive. For example, a zero pointer returns null with no factory call
    /// and no release. A non-zero pointer for which Get sets release to true is passed to
    /// CompProperties_Release before the wrapper is returned.
    /// </summary>
    public CompProperties AsType_CompProperties() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_CompProperties(instance);
        // IntPtr.Zero from the cast becomes null rather than an exception, so callers must check
        // the result for null.
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        // Get reports through release whether this method must release the pointer it just
        // received. The initial false is always overwritten, because the language requires an out
        // parameter to be assigned by the callee.
        CompProperties candidate = CompProperties.Factory.Get(out release, result);
        // The pointer is released here only when release is true, and it goes to the release
        // function of the same type that the factory built.
        if (release) {
            Djinee.CompProperties_Release(result);
        }
        // Placed after the factory call so that this object stays reachable through the whole
        // conversion, not only through the native cast.
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_DomainObject() {
        bool result = Djinee.CompUpdatable_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Same sequence as AsType_CompProperties. When this block is copied for another type, the
    /// native cast, the factory and the release function must all name the same type.
    /// </summary>
    public DomainObject AsType_DomainObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_DomainObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        DomainObject candidate = DomainObject.Factory.Get(out release, result);
        if (release) {
            Djinee.DomainObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_CompUpdatable() {
        bool result = Djinee.CompUpdatable_IsType_CompUpdatable(instance);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Goes through this class's own Factory, so the result is a CompUpdatable that Get supplies
    /// for the returned pointer, not necessarily this object.
    /// </summary>
    public CompUpdatable AsType_CompUpdatable() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_CompUpdatable(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        // The unqualified Factory is the static property defined below; a conversion here may be
        // the first access, and so the call that creates the factory.
        CompUpdatable candidate = Factory.Get(out release, result);
        if (release) {
            Djinee.CompUpdatable_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_BridgePrototyp() {
        bool result = Djinee.CompUpdatable_IsType_BridgePrototyp(instance);
        GC.KeepAlive(this);
        return result;
    }

    public BridgePrototyp AsType_BridgePrototyp() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_BridgePrototyp(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        BridgePrototyp candidate = BridgePrototyp.Factory.Get(out release, result);
        if (release) {
            Djinee.BridgePrototyp_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_BridgeSetting() {
        bool result = Djinee.CompUpdatable_IsType_BridgeSetting(instance);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Trace: a non-zero pointer from the cast goes to BridgeSetting.Factory.Get. If Get sets
    /// release to true, BridgeSetting_Release receives that same pointer, and the wrapper is
    /// returned in both cases.
    /// </summary>
    public BridgeSetting AsType_BridgeSetting() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_BridgeSetting(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        BridgeSetting candidate = BridgeSetting.Factory.Get(out release, result);
        if (release) {
            Djinee.BridgeSetting_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_BridgePierSetting() {
        bool result = Djinee.CompUpdatable_IsType_BridgePierSetting(instance);
        GC.KeepAlive(this);
        return result;
    }

    public BridgePierSetting AsType_BridgePierSetting() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_BridgePierSetting(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        BridgePierSetting candidate = BridgePierSetting.Factory.Get(out release, result);
        if (release) {
            Djinee.BridgePierSetting_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_CompPointSourceObject() {
        bool result = Djinee.CompUpdatable_IsType_CompPointSourceObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// A null result carries no reason; this method has only the zero pointer to go on and passes
    /// nothing else to the caller.
    /// </summary>
    public CompPointSourceObject AsType_CompPointSourceObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_CompPointSourceObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        CompPointSourceObject candidate = CompPointSourceObject.Factory.Get(out release, result);
        if (release) {
            Djinee.CompPointSourceObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_ImportPointsObject() {
        bool result = Djinee.CompUpdatable_IsType_ImportPointsObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public ImportPointsObject AsType_ImportPointsObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_ImportPointsObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        ImportPointsObject candidate = ImportPointsObject.Factory.Get(out release, result);
        if (release) {
            Djinee.ImportPointsObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_CompMeshObject() {
        bool result = Djinee.CompUpdatable_IsType_CompMeshObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public CompMeshObject AsType_CompMeshObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_CompMeshObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        CompMeshObject candidate = CompMeshObject.Factory.Get(out release, result);
        if (release) {
            Djinee.CompMeshObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_DelaunaySurfaceObject() {
        bool result = Djinee.CompUpdatable_IsType_DelaunaySurfaceObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public DelaunaySurfaceObject AsType_DelaunaySurfaceObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_DelaunaySurfaceObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        DelaunaySurfaceObject candidate = DelaunaySurfaceObject.Factory.Get(out release, result);
        if (release) {
            Djinee.DelaunaySurfaceObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_ImportSurfaceObject() {
        bool result = Djinee.CompUpdatable_IsType_ImportSurfaceObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public ImportSurfaceObject AsType_ImportSurfaceObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_ImportSurfaceObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        ImportSurfaceObject candidate = ImportSurfaceObject.Factory.Get(out release, result);
        if (release) {
            Djinee.ImportSurfaceObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_InterpolatedSurfaceObject() {
        bool result = Djinee.CompUpdatable_IsType_InterpolatedSurfaceObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public InterpolatedSurfaceObject AsType_InterpolatedSurfaceObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_InterpolatedSurfaceObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        InterpolatedSurfaceObject candidate = InterpolatedSurfaceObject.Factory.Get(out release, result);
        if (release) {
            Djinee.InterpolatedSurfaceObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_CompShapeObject() {
        bool result = Djinee.CompUpdatable_IsType_CompShapeObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public CompShapeObject AsType_CompShapeObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_CompShapeObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        CompShapeObject candidate = CompShapeObject.Factory.Get(out release, result);
        if (release) {
            Djinee.CompShapeObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_IsoGeneratorObject() {
        bool result = Djinee.CompUpdatable_IsType_IsoGeneratorObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public IsoGeneratorObject AsType_IsoGeneratorObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_IsoGeneratorObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        IsoGeneratorObject candidate = IsoGeneratorObject.Factory.Get(out release, result);
        if (release) {
            Djinee.IsoGeneratorObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_CompAreaObject() {
        bool result = Djinee.CompUpdatable_IsType_CompAreaObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public CompAreaObject AsType_CompAreaObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_CompAreaObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        CompAreaObject candidate = CompAreaObject.Factory.Get(out release, result);
        if (release) {
            Djinee.CompAreaObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_RequestDomainObject() {
        bool result = Djinee.CompUpdatable_IsType_RequestDomainObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public RequestDomainObject AsType_RequestDomainObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_RequestDomainObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        RequestDomainObject candidate = RequestDomainObject.Factory.Get(out release, result);
        if (release) {
            Djinee.RequestDomainObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_CompDataProvider() {
        bool result = Djinee.CompUpdatable_IsType_CompDataProvider(instance);
        GC.KeepAlive(this);
        return result;
    }

    public CompDataProvider AsType_CompDataProvider() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_CompDataProvider(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        CompDataProvider candidate = CompDataProvider.Factory.Get(out release, result);
        if (release) {
            Djinee.CompDataProvider_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_EnergyImportObject() {
        bool result = Djinee.CompUpdatable_IsType_EnergyImportObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public EnergyImportObject AsType_EnergyImportObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_EnergyImportObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        EnergyImportObject candidate = EnergyImportObject.Factory.Get(out release, result);
        if (release) {
            Djinee.EnergyImportObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_CompDataProviderObject() {
        bool result = Djinee.CompUpdatable_IsType_CompDataProviderObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public CompDataProviderObject AsType_CompDataProviderObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_CompDataProviderObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        CompDataProviderObject candidate = CompDataProviderObject.Factory.Get(out release, result);
        if (release) {
            Djinee.CompDataProviderObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_ConductorCalculationState() {
        bool result = Djinee.CompUpdatable_IsType_ConductorCalculationState(instance);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// No try block surrounds these steps, so an exception thrown by Factory.Get reaches the caller
    /// unchanged and the lines after it do not run.
    /// </summary>
    public ConductorCalculationState AsType_ConductorCalculationState() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_ConductorCalculationState(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        ConductorCalculationState candidate = ConductorCalculationState.Factory.Get(out release, result);
        if (release) {
            Djinee.ConductorCalculationState_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_Conductor2() {
        bool result = Djinee.CompUpdatable_IsType_Conductor2(instance);
        GC.KeepAlive(this);
        return result;
    }

    public Conductor2 AsType_Conductor2() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_Conductor2(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        Conductor2 candidate = Conductor2.Factory.Get(out release, result);
        if (release) {
            Djinee.Conductor2_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_ConductorDefinition2() {
        bool result = Djinee.CompUpdatable_IsType_ConductorDefinition2(instance);
        GC.KeepAlive(this);
        return result;
    }

    public ConductorDefinition2 AsType_ConductorDefinition2() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_ConductorDefinition2(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        ConductorDefinition2 candidate = ConductorDefinition2.Factory.Get(out release, result);
        if (release) {
            Djinee.ConductorDefinition2_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_ConductorCatenary() {
        bool result = Djinee.CompUpdatable_IsType_ConductorCatenary(instance);
        GC.KeepAlive(this);
        return result;
    }

    public ConductorCatenary AsType_ConductorCatenary() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_ConductorCatenary(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        ConductorCatenary candidate = ConductorCatenary.Factory.Get(out release, result);
        if (release) {
            Djinee.ConductorCatenary_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_CompGeometry3DObject() {
        bool result = Djinee.CompUpdatable_IsType_CompGeometry3DObject(instance);
        GC.KeepAlive(this);
        return result;
    }

    public CompGeometry3DObject AsType_CompGeometry3DObject() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_CompGeometry3DObject(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        CompGeometry3DObject candidate = CompGeometry3DObject.Factory.Get(out release, result);
        if (release) {
            Djinee.CompGeometry3DObject_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_ConductorFieldCatenary() {
        bool result = Djinee.CompUpdatable_IsType_ConductorFieldCatenary(instance);
        GC.KeepAlive(this);
        return result;
    }

    public ConductorFieldCatenary AsType_ConductorFieldCatenary() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_ConductorFieldCatenary(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        ConductorFieldCatenary candidate = ConductorFieldCatenary.Factory.Get(out release, result);
        if (release) {
            Djinee.ConductorFieldCatenary_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_Pole2() {
        bool result = Djinee.CompUpdatable_IsType_Pole2(instance);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// The only input is the held handle, so the result depends only on what the native object
    /// currently reports for this cast.
    /// </summary>
    public Pole2 AsType_Pole2() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_Pole2(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        Pole2 candidate = Pole2.Factory.Get(out release, result);
        if (release) {
            Djinee.Pole2_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_DAProjekt() {
        bool result = Djinee.CompUpdatable_IsType_DAProjekt(instance);
        GC.KeepAlive(this);
        return result;
    }

    public DAProjekt AsType_DAProjekt() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_DAProjekt(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        DAProjekt candidate = DAProjekt.Factory.Get(out release, result);
        if (release) {
            Djinee.DAProjekt_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_CompBIM() {
        bool result = Djinee.CompUpdatable_IsType_CompBIM(instance);
        GC.KeepAlive(this);
        return result;
    }

    public CompBIM AsType_CompBIM() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_CompBIM(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        CompBIM candidate = CompBIM.Factory.Get(out release, result);
        if (release) {
            Djinee.CompBIM_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_GroundType2() {
        bool result = Djinee.CompUpdatable_IsType_GroundType2(instance);
        GC.KeepAlive(this);
        return result;
    }

    public GroundType2 AsType_GroundType2() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_GroundType2(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        GroundType2 candidate = GroundType2.Factory.Get(out release, result);
        if (release) {
            Djinee.GroundType2_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_GroundLayer2() {
        bool result = Djinee.CompUpdatable_IsType_GroundLayer2(instance);
        GC.KeepAlive(this);
        return result;
    }

    public GroundLayer2 AsType_GroundLayer2() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_GroundLayer2(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        GroundLayer2 candidate = GroundLayer2.Factory.Get(out release, result);
        if (release) {
            Djinee.GroundLayer2_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_GroundModel2() {
        bool result = Djinee.CompUpdatable_IsType_GroundModel2(instance);
        GC.KeepAlive(this);
        return result;
    }

    public GroundModel2 AsType_GroundModel2() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_GroundModel2(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        GroundModel2 candidate = GroundModel2.Factory.Get(out release, result);
        if (release) {
            Djinee.GroundModel2_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_GroundVolume2() {
        bool result = Djinee.CompUpdatable_IsType_GroundVolume2(instance);
        GC.KeepAlive(this);
        return result;
    }

    public GroundVolume2 AsType_GroundVolume2() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_GroundVolume2(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        GroundVolume2 candidate = GroundVolume2.Factory.Get(out release, result);
        if (release) {
            Djinee.GroundVolume2_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_AbstractBorehole() {
        bool result = Djinee.CompUpdatable_IsType_AbstractBorehole(instance);
        GC.KeepAlive(this);
        return result;
    }

    public AbstractBorehole AsType_AbstractBorehole() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_AbstractBorehole(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        AbstractBorehole candidate = AbstractBorehole.Factory.Get(out release, result);
        if (release) {
            Djinee.AbstractBorehole_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_VirtualBorehole() {
        bool result = Djinee.CompUpdatable_IsType_VirtualBorehole(instance);
        GC.KeepAlive(this);
        return result;
    }

    public VirtualBorehole AsType_VirtualBorehole() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_VirtualBorehole(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        VirtualBorehole candidate = VirtualBorehole.Factory.Get(out release, result);
        if (release) {
            Djinee.VirtualBorehole_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_ConePenetrationTest() {
        bool result = Djinee.CompUpdatable_IsType_ConePenetrationTest(instance);
        GC.KeepAlive(this);
        return result;
    }

    public ConePenetrationTest AsType_ConePenetrationTest() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_ConePenetrationTest(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        ConePenetrationTest candidate = ConePenetrationTest.Factory.Get(out release, result);
        if (release) {
            Djinee.ConePenetrationTest_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_Borehole() {
        bool result = Djinee.CompUpdatable_IsType_Borehole(instance);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// The release flag is local to each call; two calls that receive the same pointer each get
    /// their own answer from Get.
    /// </summary>
    public Borehole AsType_Borehole() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_Borehole(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        Borehole candidate = Borehole.Factory.Get(out release, result);
        if (release) {
            Djinee.Borehole_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_CompMaterial() {
        bool result = Djinee.CompUpdatable_IsType_CompMaterial(instance);
        GC.KeepAlive(this);
        return result;
    }

    public CompMaterial AsType_CompMaterial() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_CompMaterial(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        CompMaterial candidate = CompMaterial.Factory.Get(out release, result);
        if (release) {
            Djinee.CompMaterial_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_BoreholeLayer() {
        bool result = Djinee.CompUpdatable_IsType_BoreholeLayer(instance);
        GC.KeepAlive(this);
        return result;
    }

    public BoreholeLayer AsType_BoreholeLayer() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_BoreholeLayer(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        BoreholeLayer candidate = BoreholeLayer.Factory.Get(out release, result);
        if (release) {
            Djinee.BoreholeLayer_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_GroundWaterSurface() {
        bool result = Djinee.CompUpdatable_IsType_GroundWaterSurface(instance);
        GC.KeepAlive(this);
        return result;
    }

    public GroundWaterSurface AsType_GroundWaterSurface() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_GroundWaterSurface(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        GroundWaterSurface candidate = GroundWaterSurface.Factory.Get(out release, result);
        if (release) {
            Djinee.GroundWaterSurface_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_GroundWaterType() {
        bool result = Djinee.CompUpdatable_IsType_GroundWaterType(instance);
        GC.KeepAlive(this);
        return result;
    }

    public GroundWaterType AsType_GroundWaterType() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_GroundWaterType(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        GroundWaterType candidate = GroundWaterType.Factory.Get(out release, result);
        if (release) {
            Djinee.GroundWaterType_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_LVProjekt() {
        bool result = Djinee.CompUpdatable_IsType_LVProjekt(instance);
        GC.KeepAlive(this);
        return result;
    }

    public LVProjekt AsType_LVProjekt() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_LVProjekt(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        LVProjekt candidate = LVProjekt.Factory.Get(out release, result);
        if (release) {
            Djinee.LVProjekt_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_DelayedCloudProspect() {
        bool result = Djinee.CompUpdatable_IsType_DelayedCloudProspect(instance);
        GC.KeepAlive(this);
        return result;
    }

    public DelayedCloudProspect AsType_DelayedCloudProspect() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_DelayedCloudProspect(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        DelayedCloudProspect candidate = DelayedCloudProspect.Factory.Get(out release, result);
        if (release) {
            Djinee.DelayedCloudProspect_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_Cloud() {
        bool result = Djinee.CompUpdatable_IsType_Cloud(instance);
        GC.KeepAlive(this);
        return result;
    }

    public Cloud AsType_Cloud() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_Cloud(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        Cloud candidate = Cloud.Factory.Get(out release, result);
        if (release) {
            Djinee.Cloud_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_SpatSencil() {
        bool result = Djinee.CompUpdatable_IsType_SpatSencil(instance);
        GC.KeepAlive(this);
        return result;
    }

    public SpatSencil AsType_SpatSencil() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_SpatSencil(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        SpatSencil candidate = SpatSencil.Factory.Get(out release, result);
        if (release) {
            Djinee.SpatSencil_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_BallStencil() {
        bool result = Djinee.CompUpdatable_IsType_BallStencil(instance);
        GC.KeepAlive(this);
        return result;
    }

    public BallStencil AsType_BallStencil() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_BallStencil(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        BallStencil candidate = BallStencil.Factory.Get(out release, result);
        if (release) {
            Djinee.BallStencil_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_LongitudinalSection() {
        bool result = Djinee.CompUpdatable_IsType_LongitudinalSection(instance);
        GC.KeepAlive(this);
        return result;
    }

    public LongitudinalSection AsType_LongitudinalSection() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_LongitudinalSection(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        LongitudinalSection candidate = LongitudinalSection.Factory.Get(out release, result);
        if (release) {
            Djinee.LongitudinalSection_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }

    public bool IsType_ConductorEncasing() {
        bool result = Djinee.CompUpdatable_IsType_ConductorEncasing(instance);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// This is the last conversion pair. Adding a target type means adding another IsType_/AsType_
    /// pair in this same pattern, using that type's Djinee entry points, factory and release
    /// function.
    /// </summary>
    public ConductorEncasing AsType_ConductorEncasing() {
        System.IntPtr result = Djinee.CompUpdatable_AsType_ConductorEncasing(instance);
        if (System.IntPtr.Zero == result) {
            return null;
        }
        bool release = false;
        ConductorEncasing candidate = ConductorEncasing.Factory.Get(out release, result);
        if (release) {
            Djinee.ConductorEncasing_Release(result);
        }
        GC.KeepAlive(this);
        return candidate;
    }


    /// <summary>
    /// Lazily creates the one CompUpdatableFactory. The first read is done without the lock, and
    /// only a caller that sees null takes the write lock and checks again. For example, if two
    /// threads both read null, both queue on the lock; the first creates and stores the factory,
    /// and the second re-reads a non-null field inside the lock and takes it, so only one factory
    /// is built.
    /// </summary>
    public static CompUpdatableFactory Factory {
        get {
            // The field is copied into a local, and every return path hands back that local.
            CompUpdatableFactory instance = CompUpdatable.factoryInstance;
            if (null == instance) {
                // The write lock serialises creation, so no two threads can run the construction
                // below at the same time.
                CompUpdatable.locker.EnterWriteLock();
                // The second null check is needed because another thread may have stored a factory
                // between the unlocked read and the moment this thread acquired the lock.
                if (null == CompUpdatable.factoryInstance) {
                    CompUpdatable.factoryInstance = new CompUpdatableFactory();
                }
                // Re-read inside the lock, so a thread that lost the race returns the factory the
                // winning thread stored.
                instance = CompUpdatable.factoryInstance;
                // Released before returning. Once the field is set, later callers skip this block
                // and take no lock at all.
                CompUpdatable.locker.ExitWriteLock();
            }
            return instance;
        }
    }

    /// <summary>
    /// Shared by every CompUpdatable; it stays null until the first access to Factory.
    /// </summary>
    private static CompUpdatableFactory factoryInstance = null;
    /// <summary>
    /// Guards only the creation of the factory. Factory uses only the write mode, so the lock acts
    /// as a plain exclusive lock.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    /// <summary>
    /// Binds the generic DjineeFactory to CompUpdatable by supplying how a raw pointer becomes a
    /// wrapper.
    /// </summary>
    public class CompUpdatableFactory : DjineeFactory<CompUpdatable> {
        /// <summary>
        /// Asserts that the pointer is non-zero and then calls the internal constructor, which
        /// checks the same condition again.
        /// </summary>
        internal override CompUpdatable CreateManaged(System.IntPtr native) {
            ILog.Assert(System.IntPtr.Zero != native);
            return new CompUpdatable(native);
        }
    }

    /// <summary>
    /// Non-zero while the wrapper holds its native reference; the finalizer resets it to
    /// IntPtr.Zero after releasing it.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;

    /// <summary>
    /// Stores the pointer as given, with no native call here. From then on the pointer belongs to
    /// this wrapper, and its finalizer releases it.
    /// </summary>
    internal CompUpdatable(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        instance = native;
    }

    /// <summary>
    /// Releases only when instance is non-zero, so a zero pointer never reaches
    /// CompUpdatable_Release.
    /// </summary>
    ~CompUpdatable() {
        if (System.IntPtr.Zero != instance) {
            Djinee.CompUpdatable_Release(instance);
            // Zeroing the field after the release means that if this body runs again it finds
            // IntPtr.Zero and skips the release.
            instance = System.IntPtr.Zero;
        }
    }
}
}
