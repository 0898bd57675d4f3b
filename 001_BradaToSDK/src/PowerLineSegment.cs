/*
 * Exposes a native power line segment to managed code as seven keyed collections: pylon
 * definitions, poles, isolator definitions, conductor definitions, conductors, conductor types and
 * isolators. Each collection has an Add that takes a Guid key and an element, a count, a lookup by
 * position and a lookup by Guid, all passed to Djinee entry points together with the stored
 * handle. Lookups turn a zero handle into null and give nonzero handles to the element type's
 * factory. A segment comes from the nested factory, either directly or by loading a GH263 file
 * with an optional transformer. The finalizer releases its handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;

namespace BradaTo.SDK
{
    public class PowerLineSegment
    {
        /// <summary>
        /// Registers pylonDefinition under the key id. id is dereferenced directly, so it must not
        /// be null. A null pylonDefinition is not rejected here; it reaches the native side as a
        /// zero handle.
        /// </summary>
        public void AddPylonDefinition(Guid id, PylonDefinitionGeneric pylonDefinition)
        {
            IntPtr id_native = id.instance;
            IntPtr pylonDefinition_native = null != pylonDefinition ? pylonDefinition.instance : IntPtr.Zero;
            Djinee.PowerLineSegment_AddPylonDefinition_Guid_PylonDefinitionGeneric(instance, id_native, pylonDefinition_native);
            // The segment and every argument stay reachable until the native call has returned, so
            // no finalizer can release a handle that native code is still reading.
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            if (null != pylonDefinition)
            {
                GC.KeepAlive(pylonDefinition);
            }
        }

        /// <summary>
        /// The count comes straight from the native collection. Together with GetPylonDefinitionAt
        /// it lets callers walk every registered definition.
        /// </summary>
        public Int32 GetNumPylonDefinitions()
        {
            Int32 result = Djinee.PowerLineSegment_GetNumPylonDefinitions(instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// index is passed through without a bounds check, so range handling is left to the native
        /// call. Any zero handle it returns becomes null.
        /// </summary>
        public PylonDefinitionGeneric GetPylonDefinitionAt(Int32 index)
        {
            IntPtr native = Djinee.PowerLineSegment_GetPylonDefinitionAt_IndexT(instance, index);
            PylonDefinitionGeneric result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                // The factory gives back the wrapper for this handle. When it sets
                // doReleaseNativeReference, the reference just returned is released at once.
                // Otherwise it stays with the returned wrapper.
                result = PylonDefinitionGeneric.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.PylonDefinitionGeneric_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Looks up a definition by the Guid key used in AddPylonDefinition. Whenever the native
        /// lookup returns a zero handle, the result is null.
        /// </summary>
        public PylonDefinitionGeneric GetPylonDefinitionByID(Guid id)
        {
            IntPtr id_native = id.instance;
            IntPtr native = Djinee.PowerLineSegment_GetPylonDefinitionByID_Guid(instance, id_native);
            PylonDefinitionGeneric result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = PylonDefinitionGeneric.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.PylonDefinitionGeneric_Release(native);
                }
            }
            GC.KeepAlive(this);
            // id is also kept alive, because only its raw handle was passed into the lookup.
            GC.KeepAlive(id);
            return result;
        }

        /// <summary>
        /// Adds pole under the key id. id must not be null because its handle is read directly. A
        /// null pole is passed on as a zero handle.
        /// </summary>
        public void AddPole(Guid id, Pole pole)
        {
            IntPtr id_native = id.instance;
            IntPtr pole_native = null != pole ? pole.instance : IntPtr.Zero;
            Djinee.PowerLineSegment_AddPole_Guid_Pole(instance, id_native, pole_native);
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            if (null != pole)
            {
                GC.KeepAlive(pole);
            }
        }

        /// <summary>
        /// Pole count as reported by the native segment. Use it to bound the index given to
        /// GetPoleAt.
        /// </summary>
        public Int32 GetNumPoles()
        {
            Int32 result = Djinee.PowerLineSegment_GetNumPoles(instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Positional pole lookup. The index is not validated in managed code, and a zero native
        /// result maps to null.
        /// </summary>
        public Pole GetPoleAt(Int32 index)
        {
            IntPtr native = Djinee.PowerLineSegment_GetPoleAt_IndexT(instance, index);
            Pole result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                // The Pole factory supplies the wrapper. The flag tells whether this extra native
                // reference must be released here instead of staying with the wrapper.
                result = Pole.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.Pole_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Finds the pole registered under id. Callers must check for null, which is returned
        /// whenever the native side hands back a zero handle.
        /// </summary>
        public Pole GetPoleByID(Guid id)
        {
            IntPtr id_native = id.instance;
            IntPtr native = Djinee.PowerLineSegment_GetPoleByID_Guid(instance, id_native);
            Pole result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = Pole.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.Pole_Release(native);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            return result;
        }

        /// <summary>
        /// Registers an isolator definition under id. The same null rules apply as for the other
        /// Add methods: id is required, and the element may be null and is then sent as zero.
        /// </summary>
        public void AddIsolatorDefinition(Guid id, IsolatorDefinition isolatorDefinition)
        {
            IntPtr id_native = id.instance;
            IntPtr isolatorDefinition_native = null != isolatorDefinition ? isolatorDefinition.instance : IntPtr.Zero;
            Djinee.PowerLineSegment_AddIsolatorDefinition_Guid_IsolatorDefinition(instance, id_native, isolatorDefinition_native);
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            if (null != isolatorDefinition)
            {
                GC.KeepAlive(isolatorDefinition);
            }
        }

        /// <summary>
        /// Number of isolator definitions held natively. This is separate from GetNumIsolators,
        /// which counts isolators.
        /// </summary>
        public Int32 GetNumIsolatorDefinitions()
        {
            Int32 result = Djinee.PowerLineSegment_GetNumIsolatorDefinitions(instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Reads the isolator definition at index. A zero handle returns null instead of a wrapper.
        /// </summary>
        public IsolatorDefinition GetIsolatorDefinitionAt(Int32 index)
        {
            IntPtr native = Djinee.PowerLineSegment_GetIsolatorDefinitionAt_IndexT(instance, index);
            IsolatorDefinition result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = IsolatorDefinition.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.IsolatorDefinition_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Lookup by Guid key. The key's handle is passed to the native side, and the key is kept
        /// alive until the call returns.
        /// </summary>
        public IsolatorDefinition GetIsolatorDefinitionByID(Guid id)
        {
            IntPtr id_native = id.instance;
            IntPtr native = Djinee.PowerLineSegment_GetIsolatorDefinitionByID_Guid(instance, id_native);
            IsolatorDefinition result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = IsolatorDefinition.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.IsolatorDefinition_Release(native);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            return result;
        }

        /// <summary>
        /// Stores conductorDefinition under id. The definition may be null and is then passed as a
        /// zero handle, but id is dereferenced and must be set.
        /// </summary>
        public void AddConductorDefinition(Guid id, ConductorDefinition conductorDefinition)
        {
            IntPtr id_native = id.instance;
            IntPtr conductorDefinition_native = null != conductorDefinition ? conductorDefinition.instance : IntPtr.Zero;
            Djinee.PowerLineSegment_AddConductorDefinition_Guid_ConductorDefinition(instance, id_native, conductorDefinition_native);
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            if (null != conductorDefinition)
            {
                GC.KeepAlive(conductorDefinition);
            }
        }

        /// <summary>
        /// Conductor definition count. This collection is kept apart from conductors and conductor
        /// types.
        /// </summary>
        public Int32 GetNumConductorDefinitions()
        {
            Int32 result = Djinee.PowerLineSegment_GetNumConductorDefinitions(instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Index-based access to conductor definitions. Out-of-range handling happens natively, and
        /// only a zero result is turned into null here.
        /// </summary>
        public ConductorDefinition GetConductorDefinitionAt(Int32 index)
        {
            IntPtr native = Djinee.PowerLineSegment_GetConductorDefinitionAt_IndexT(instance, index);
            ConductorDefinition result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = ConductorDefinition.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.ConductorDefinition_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        public ConductorDefinition GetConductorDefinitionByID(Guid id)
        {
            IntPtr id_native = id.instance;
            IntPtr native = Djinee.PowerLineSegment_GetConductorDefinitionByID_Guid(instance, id_native);
            ConductorDefinition result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                // The ConductorDefinition factory decides whether the fresh reference must be
                // released here, and the flag it sets reports that decision.
                result = ConductorDefinition.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.ConductorDefinition_Release(native);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            return result;
        }

        /// <summary>
        /// Adds a conductor keyed by id. A null conductor becomes a zero handle, and the conductor
        /// is kept alive only when it is not null.
        /// </summary>
        public void AddConductor(Guid id, Conductor conductor)
        {
            IntPtr id_native = id.instance;
            IntPtr conductor_native = null != conductor ? conductor.instance : IntPtr.Zero;
            Djinee.PowerLineSegment_AddConductor_Guid_Conductor(instance, id_native, conductor_native);
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            if (null != conductor)
            {
                GC.KeepAlive(conductor);
            }
        }

        /// <summary>
        /// Native count of conductors in this segment.
        /// </summary>
        public Int32 GetNumConductors()
        {
            Int32 result = Djinee.PowerLineSegment_GetNumConductors(instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Returns the conductor at index, or null when the native side returns a zero handle.
        /// </summary>
        public Conductor GetConductorAt(Int32 index)
        {
            IntPtr native = Djinee.PowerLineSegment_GetConductorAt_IndexT(instance, index);
            Conductor result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = Conductor.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.Conductor_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Finds a conductor by Guid. The result is null if the native lookup yields zero.
        /// </summary>
        public Conductor GetConductorByID(Guid id)
        {
            IntPtr id_native = id.instance;
            IntPtr native = Djinee.PowerLineSegment_GetConductorByID_Guid(instance, id_native);
            Conductor result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = Conductor.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.Conductor_Release(native);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            return result;
        }

        /// <summary>
        /// Registers a conductor type under id. The null handling matches the other Add methods.
        /// </summary>
        public void AddConductorType(Guid id, ConductorType conductorType)
        {
            IntPtr id_native = id.instance;
            IntPtr conductorType_native = null != conductorType ? conductorType.instance : IntPtr.Zero;
            Djinee.PowerLineSegment_AddConductorType_Guid_ConductorType(instance, id_native, conductorType_native);
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            if (null != conductorType)
            {
                GC.KeepAlive(conductorType);
            }
        }

        /// <summary>
        /// Number of conductor types held by the native segment.
        /// </summary>
        public Int32 GetNumConductorTypes()
        {
            Int32 result = Djinee.PowerLineSegment_GetNumConductorTypes(instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Positional access to conductor types. A zero handle maps to null.
        /// </summary>
        public ConductorType GetConductorTypeAt(Int32 index)
        {
            IntPtr native = Djinee.PowerLineSegment_GetConductorTypeAt_IndexT(instance, index);
            ConductorType result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = ConductorType.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.ConductorType_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Conductor type lookup by Guid key. Both the segment and id stay reachable until the call
        /// returns.
        /// </summary>
        public ConductorType GetConductorTypeByID(Guid id)
        {
            IntPtr id_native = id.instance;
            IntPtr native = Djinee.PowerLineSegment_GetConductorTypeByID_Guid(instance, id_native);
            ConductorType result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = ConductorType.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.ConductorType_Release(native);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            return result;
        }

        /// <summary>
        /// Adds an isolator under id. A null isolator is forwarded as a zero handle and is not kept
        /// alive.
        /// </summary>
        public void AddIsolator(Guid id, Isolator isolator)
        {
            IntPtr id_native = id.instance;
            IntPtr isolator_native = null != isolator ? isolator.instance : IntPtr.Zero;
            Djinee.PowerLineSegment_AddIsolator_Guid_Isolator(instance, id_native, isolator_native);
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            if (null != isolator)
            {
                GC.KeepAlive(isolator);
            }
        }

        /// <summary>
        /// Native isolator count. Unlike GetNumIsolatorDefinitions, this counts isolator instances.
        /// </summary>
        public Int32 GetNumIsolators()
        {
            Int32 result = Djinee.PowerLineSegment_GetNumIsolators(instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Returns the isolator at index. Any zero native handle becomes null.
        /// </summary>
        public Isolator GetIsolatorAt(Int32 index)
        {
            IntPtr native = Djinee.PowerLineSegment_GetIsolatorAt_IndexT(instance, index);
            Isolator result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = Isolator.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.Isolator_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Isolator lookup by Guid. The result is null whenever the native side returns zero.
        /// </summary>
        public Isolator GetIsolatorByID(Guid id)
        {
            IntPtr id_native = id.instance;
            IntPtr native = Djinee.PowerLineSegment_GetIsolatorByID_Guid(instance, id_native);
            Isolator result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = Isolator.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.Isolator_Release(native);
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            return result;
        }

        /// <summary>
        /// The name comes back as a UString wrapper around the native handle. A zero handle gives
        /// null, not an empty string.
        /// </summary>
        public UString GetPowerLineName()
        {
            IntPtr native = Djinee.PowerLineSegment_GetPowerLineName(instance);
            UString result = IntPtr.Zero != native ? new UString(native) : null;
            GC.KeepAlive(this);
            return result;
        }

        public UString GetPowerLineOwner()
        {
            IntPtr native = Djinee.PowerLineSegment_GetPowerLineOwner(instance);
            UString result = IntPtr.Zero != native ? new UString(native) : null;
            GC.KeepAlive(this);
            return result;
        }

        public UString GetPowerLineNumber()
        {
            IntPtr native = Djinee.PowerLineSegment_GetPowerLineNumber(instance);
            UString result = IntPtr.Zero != native ? new UString(native) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// A plain Int32 result, so no wrapper or reference handling is needed.
        /// </summary>
        public Int32 GetSegmentNumber()
        {
            Int32 result = Djinee.PowerLineSegment_GetSegmentNumber(instance);
            GC.KeepAlive(this);
            return result;
        }

        public ObjectID GetObjectID()
        {
            IntPtr native = Djinee.PowerLineSegment_GetObjectID(instance);
            ObjectID result = IntPtr.Zero != native ? new ObjectID(native) : null;
            GC.KeepAlive(this);
            return result;
        }

        public Guid GetGuid()
        {
            IntPtr native = Djinee.PowerLineSegment_GetGuid(instance);
            // The SDK Guid wrapper is built directly from the handle, with null for a zero handle.
            Guid result = IntPtr.Zero != native ? new Guid(native) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Checks whether the segment can be viewed as CompProperties. AsType_CompProperties still
        /// returns null if the native conversion yields zero.
        /// </summary>
        public bool IsType_CompProperties()
        {
            bool result = Djinee.PowerLineSegment_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompProperties AsType_CompProperties()
        {
            IntPtr native = Djinee.PowerLineSegment_AsType_CompProperties(instance);
            CompProperties result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = CompProperties.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.CompProperties_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        public bool IsType_DomainObject()
        {
            bool result = Djinee.PowerLineSegment_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Returns the domain object view of this segment through the DomainObject factory, or null
        /// when the native conversion gives a zero handle.
        /// </summary>
        public DomainObject AsType_DomainObject()
        {
            IntPtr native = Djinee.PowerLineSegment_AsType_DomainObject(instance);
            DomainObject result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = DomainObject.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.DomainObject_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Native handle owned by this wrapper. The internal constructor asserts that it is
        /// nonzero, and the finalizer resets it to zero.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal PowerLineSegment(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~PowerLineSegment()
        {
            if (IntPtr.Zero != instance)
            {
                // The handle is released once, then cleared so a second pass finds zero and does
                // nothing.
                Djinee.PowerLineSegment_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public static PowerLineSegmentFactory Factory
        {
            get
            {
                // The cached factory is read without a lock. Only the first callers enter the
                // write lock, where the null check is repeated so a single factory instance is
                // stored.
                PowerLineSegmentFactory a_factory = factoryInstance;
                if (a_factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new PowerLineSegmentFactory();
                    }
                    a_factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return a_factory;
            }
        }

        public class PowerLineSegmentFactory : DjineeFactory<PowerLineSegment>
        {
            /// <summary>
            /// Asks the native side for a segment with no arguments. A zero handle yields null, and
            /// a nonzero handle is wrapped through the shared factory.
            /// </summary>
            public PowerLineSegment Get()
            {
                IntPtr native = Djinee.PowerLineSegment_Factory_Get();
                PowerLineSegment result;
                if (IntPtr.Zero == native)
                {
                    result = null;
                }
                else
                {
                    bool doReleaseNativeReference = false;
                    // Factory here is the outer class's static property, so the wrapper comes from
                    // the same singleton whose CreateManaged builds PowerLineSegment objects.
                    result = Factory.Get(out doReleaseNativeReference, native);
                    if (doReleaseNativeReference)
                    {
                        Djinee.PowerLineSegment_Release(native);
                    }
                }
                return result;
            }

            /// <summary>
            /// file is dereferenced directly and must not be null. optTransformer may be null and
            /// is then sent as a zero handle. A zero result from the loader becomes null, so
            /// callers must check the return value.
            /// </summary>
            public PowerLineSegment TryLoadGH263(Location file, Transformer optTransformer)
            {
                IntPtr file_native = file.instance;
                IntPtr optTransformer_native = null != optTransformer ? optTransformer.instance : IntPtr.Zero;
                IntPtr native = Djinee.PowerLineSegment_Factory_TryLoadGH263_Location_Transformer(file_native, optTransformer_native);
                PowerLineSegment result;
                if (IntPtr.Zero == native)
                {
                    result = null;
                }
                else
                {
                    bool doReleaseNativeReference = false;
                    result = Factory.Get(out doReleaseNativeReference, native);
                    if (doReleaseNativeReference)
                    {
                        Djinee.PowerLineSegment_Release(native);
                    }
                }
                // file and optTransformer are kept alive until the loader has returned, because
                // only their raw handles were passed. Neither argument has a this to keep alive in
                // this static-like factory call.
                GC.KeepAlive(file);
                if (null != optTransformer)
                {
                    GC.KeepAlive(optTransformer);
                }
                return result;
            }

            /// <summary>
            /// Wraps a nonzero handle in a new PowerLineSegment, which then owns it and releases it
            /// in its finalizer.
            /// </summary>
            internal override PowerLineSegment CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new PowerLineSegment(native);
            }
        }
        private static PowerLineSegmentFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
    }
}
