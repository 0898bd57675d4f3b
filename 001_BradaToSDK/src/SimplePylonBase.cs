/*
 * Wraps a native object held by one pointer and forwards each method to the matching Djinee
 * function. Besides identifiers and component views, it returns geometry and a pylon type and
 * feeds itself into several exporters. Each AddTo method passes the exporter's pointer to the
 * native side and returns nothing; the OBJ, XYZ and Shape exports also pass an absolut flag. The
 * many IsType_/AsType_ pairs each ask about one type and map the returned pointer through that
 * type's factory, releasing it when found is set. GC.KeepAlive on this and on exporter arguments
 * holds every pointer until the native call returns, and the finalizer releases the held pointer.
 */
using System;
namespace BradaTo.SDK
{
    public class SimplePylonBase
    {
        /// <summary>
        /// A zero geometry pointer becomes null; otherwise a new Geometry3D is constructed directly
        /// around the pointer, with no factory lookup.
        /// </summary>
        public Geometry3D GetGeometry()
        {
            var result = Djinee.SimplePylonBase_GetGeometry((this).instance);
            Geometry3D __IND57 = (IntPtr.Zero != result) ? new Geometry3D(result) : null;
            GC.KeepAlive(this);
            return __IND57;
        }

        public PylonType GetPylonType()
        {
            var result = Djinee.SimplePylonBase_GetPylonType((this).instance);
            // The native value is cast straight to PylonType. C# enum casts do no range check, so
            // a value with no named member comes through unchanged.
            PylonType __IND58 = (PylonType)result;
            GC.KeepAlive(this);
            return __IND58;
        }

        public ObjectID GetObjectID()
        {
            var result = Djinee.SimplePylonBase_GetObjectID((this).instance);
            ObjectID __IND59 = (IntPtr.Zero != result) ? new ObjectID(result) : null;
            GC.KeepAlive(this);
            return __IND59;
        }

        public Guid GetGuid()
        {
            var result = Djinee.SimplePylonBase_GetGuid((this).instance);
            // Guid here is a nullable type that takes an IntPtr, not the System.Guid struct, and
            // zero maps to null.
            Guid __IND60 = (IntPtr.Zero != result) ? new Guid(result) : null;
            GC.KeepAlive(this);
            return __IND60;
        }

        public void AddToXYHTExport(ExportXYHT exporter)
        {
            // A null exporter is passed as a zero pointer instead of throwing; the same rule holds
            // for every AddTo method below.
            var __IND61 = (exporter == null) ? IntPtr.Zero : exporter.instance;
            Djinee.SimplePylonBase_AddToXYHTExport_ExportXYHT((this).instance, __IND61);
            GC.KeepAlive(this);
            if (exporter != null)
            {
                // Keeping exporter alive until here stops the GC from finalizing it while the
                // native call still uses its pointer.
                GC.KeepAlive(exporter);
            }
            ;
            return;
        }

        public void AddToBewuchsXMLExport(ExportBewuchsXML exporter)
        {
            var __IND62 = (exporter == null) ? IntPtr.Zero : exporter.instance;
            // The Bewuchs XML export takes no absolut flag, unlike the OBJ, XYZ and Shape calls
            // below; only the exporter pointer goes along with this pointer.
            Djinee.SimplePylonBase_AddToBewuchsXMLExport_ExportBewuchsXML((this).instance, __IND62);
            GC.KeepAlive(this);
            if (exporter != null)
            {
                GC.KeepAlive(exporter);
            }
            ;
            return;
        }

        public void AddToOBJExport(ExportOBJ exporter, bool absolut)
        {
            var __IND63 = (exporter == null) ? IntPtr.Zero : exporter.instance;
            // absolut is passed through unchanged. This wrapper gives it no meaning of its own,
            // and the native function decides how it affects the output.
            Djinee.SimplePylonBase_AddToOBJExport_ExportOBJ_bool((this).instance, __IND63, absolut);
            GC.KeepAlive(this);
            if (exporter != null)
            {
                GC.KeepAlive(exporter);
            }
            ;
            return;
        }

        public void AddToXYZExport(ExportXYZ exporter, bool absolut)
        {
            var __IND64 = (exporter == null) ? IntPtr.Zero : exporter.instance;
            // Same pattern as AddToOBJExport with the XYZ exporter: null becomes zero, the flag
            // goes through unchanged, and both wrappers are kept alive afterwards.
            Djinee.SimplePylonBase_AddToXYZExport_ExportXYZ_bool((this).instance, __IND64, absolut);
            GC.KeepAlive(this);
            if (exporter != null)
            {
                GC.KeepAlive(exporter);
            }
            ;
            return;
        }

        public void AddToShapeExport(ExportShape exporter, bool absolut)
        {
            var __IND65 = (exporter == null) ? IntPtr.Zero : exporter.instance;
            // The Shape export follows the same rule: the flag passes through, a null exporter
            // becomes zero, and nothing returns for the caller to check.
            Djinee.SimplePylonBase_AddToShapeExport_ExportShape_bool((this).instance, __IND65, absolut);
            GC.KeepAlive(this);
            if (exporter != null)
            {
                GC.KeepAlive(exporter);
            }
            ;
            return;
        }

        public bool IsType_CompProperties()
        {
            // Each IsType_ method returns the native bool unchanged and does not call the matching
            // AsType_ method.
            var result = Djinee.SimplePylonBase_IsType_CompProperties((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompProperties AsType_CompProperties()
        {
            // The cast result is converted only if non-zero, and a zero pointer gives null.
            // Calling AsType_ and testing for null therefore answers the same question without a
            // separate IsType_ call.
            var result = Djinee.SimplePylonBase_AsType_CompProperties((this).instance);
            CompProperties __IND66;
            if (IntPtr.Zero == result)
            {
                __IND66 = null;
            }
            else
            {
                bool found = false;
                // When found is set, the reference from this call is released with
                // CompProperties_Release; otherwise this method releases nothing and returns what
                // Get gave.
                var _tmp_mget_ret16 = BradaTo.SDK.CompProperties.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.CompProperties_Release(result);
                }
                __IND66 = _tmp_mget_ret16;
            }
            GC.KeepAlive(this);
            return __IND66;
        }

        public bool IsType_DomainObject()
        {
            var result = Djinee.SimplePylonBase_IsType_DomainObject((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public DomainObject AsType_DomainObject()
        {
            var result = Djinee.SimplePylonBase_AsType_DomainObject((this).instance);
            DomainObject __IND68;
            if (IntPtr.Zero == result)
            {
                __IND68 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret17 = BradaTo.SDK.DomainObject.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.DomainObject_Release(result);
                }
                __IND68 = _tmp_mget_ret17;
            }
            GC.KeepAlive(this);
            return __IND68;
        }

        public bool IsType_CompExport()
        {
            var result = Djinee.SimplePylonBase_IsType_CompExport((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompExport AsType_CompExport()
        {
            var result = Djinee.SimplePylonBase_AsType_CompExport((this).instance);
            CompExport __IND70;
            if (IntPtr.Zero == result)
            {
                __IND70 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret18 = BradaTo.SDK.CompExport.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.CompExport_Release(result);
                }
                __IND70 = _tmp_mget_ret18;
            }
            GC.KeepAlive(this);
            return __IND70;
        }

        public bool IsType_SimplePylonBase()
        {
            // Asks the native side whether the object is of this class's own type; the answer does
            // not come from the managed class of this wrapper.
            var result = Djinee.SimplePylonBase_IsType_SimplePylonBase((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public SimplePylonBase AsType_SimplePylonBase()
        {
            // Even a cast to this class's own type calls the native side and maps the result
            // through the factory. The returned object is whatever Get gives, which may or may not
            // be this.
            var result = Djinee.SimplePylonBase_AsType_SimplePylonBase((this).instance);
            SimplePylonBase __IND72;
            if (IntPtr.Zero == result)
            {
                __IND72 = null;
            }
            else
            {
                bool found = false;
                // Unqualified Factory here is SimplePylonBase.Factory, so lazy factory creation
                // can happen inside this call; a found result is released with
                // SimplePylonBase_Release.
                var _tmp_mget_ret19 = Factory.Get(out found, result);
                if (found)
                {
                    Djinee.SimplePylonBase_Release(result);
                }
                __IND72 = _tmp_mget_ret19;
            }
            GC.KeepAlive(this);
            return __IND72;
        }

        public bool IsType_PylonBase()
        {
            var result = Djinee.SimplePylonBase_IsType_PylonBase((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public PylonBase AsType_PylonBase()
        {
            // PylonBase uses its own factory and PylonBase_Release. If the target type changes,
            // the return type, factory and release function must change together.
            var result = Djinee.SimplePylonBase_AsType_PylonBase((this).instance);
            PylonBase __IND74;
            if (IntPtr.Zero == result)
            {
                __IND74 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret20 = BradaTo.SDK.PylonBase.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.PylonBase_Release(result);
                }
                __IND74 = _tmp_mget_ret20;
            }
            GC.KeepAlive(this);
            return __IND74;
        }

        public bool IsType_PylonVariantKorFin()
        {
            var result = Djinee.SimplePylonBase_IsType_PylonVariantKorFin((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public PylonVariantKorFin AsType_PylonVariantKorFin()
        {
            var result = Djinee.SimplePylonBase_AsType_PylonVariantKorFin((this).instance);
            PylonVariantKorFin __IND76;
            if (IntPtr.Zero == result)
            {
                __IND76 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret21 = BradaTo.SDK.PylonVariantKorFin.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.PylonVariantKorFin_Release(result);
                }
                __IND76 = _tmp_mget_ret21;
            }
            // KeepAlive(this) runs after the conversion, so the pointer stays valid through both
            // the native cast and the factory lookup.
            GC.KeepAlive(this);
            return __IND76;
        }

        public bool IsType_PylonBaseGeneric()
        {
            var result = Djinee.SimplePylonBase_IsType_PylonBaseGeneric((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public PylonBaseGeneric AsType_PylonBaseGeneric()
        {
            var result = Djinee.SimplePylonBase_AsType_PylonBaseGeneric((this).instance);
            PylonBaseGeneric __IND78;
            if (IntPtr.Zero == result)
            {
                __IND78 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret22 = BradaTo.SDK.PylonBaseGeneric.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.PylonBaseGeneric_Release(result);
                }
                __IND78 = _tmp_mget_ret22;
            }
            GC.KeepAlive(this);
            return __IND78;
        }

        public bool IsType_PylonVariantGeneric()
        {
            var result = Djinee.SimplePylonBase_IsType_PylonVariantGeneric((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public PylonVariantGeneric AsType_PylonVariantGeneric()
        {
            // The same conversion holds for every AsType_ method from here down: zero becomes
            // null; otherwise the named type's factory is used, with that type's release when
            // found is set.
            var result = Djinee.SimplePylonBase_AsType_PylonVariantGeneric((this).instance);
            PylonVariantGeneric __IND80;
            if (IntPtr.Zero == result)
            {
                __IND80 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret23 = BradaTo.SDK.PylonVariantGeneric.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.PylonVariantGeneric_Release(result);
                }
                __IND80 = _tmp_mget_ret23;
            }
            GC.KeepAlive(this);
            return __IND80;
        }

        public bool IsType_SimplePylonBaseGeneric()
        {
            var result = Djinee.SimplePylonBase_IsType_SimplePylonBaseGeneric((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public SimplePylonBaseGeneric AsType_SimplePylonBaseGeneric()
        {
            var result = Djinee.SimplePylonBase_AsType_SimplePylonBaseGeneric((this).instance);
            SimplePylonBaseGeneric __IND82;
            if (IntPtr.Zero == result)
            {
                __IND82 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret24 = BradaTo.SDK.SimplePylonBaseGeneric.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.SimplePylonBaseGeneric_Release(result);
                }
                __IND82 = _tmp_mget_ret24;
            }
            GC.KeepAlive(this);
            return __IND82;
        }

        public bool IsType_PylonBasement()
        {
            var result = Djinee.SimplePylonBase_IsType_PylonBasement((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public PylonBasement AsType_PylonBasement()
        {
            var result = Djinee.SimplePylonBase_AsType_PylonBasement((this).instance);
            PylonBasement __IND84;
            if (IntPtr.Zero == result)
            {
                __IND84 = null;
            }
            else
            {
                bool found = false;
                // PylonBasement has its own factory. When found is set, the pointer is released
                // with PylonBasement_Release, matching the type just looked up.
                var _tmp_mget_ret25 = BradaTo.SDK.PylonBasement.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.PylonBasement_Release(result);
                }
                __IND84 = _tmp_mget_ret25;
            }
            GC.KeepAlive(this);
            return __IND84;
        }

        public bool IsType_PylonFoot()
        {
            var result = Djinee.SimplePylonBase_IsType_PylonFoot((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public PylonFoot AsType_PylonFoot()
        {
            var result = Djinee.SimplePylonBase_AsType_PylonFoot((this).instance);
            PylonFoot __IND86;
            if (IntPtr.Zero == result)
            {
                __IND86 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret26 = BradaTo.SDK.PylonFoot.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.PylonFoot_Release(result);
                }
                __IND86 = _tmp_mget_ret26;
            }
            GC.KeepAlive(this);
            return __IND86;
        }

        public bool IsType_PylonPoleSection()
        {
            var result = Djinee.SimplePylonBase_IsType_PylonPoleSection((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public PylonPoleSection AsType_PylonPoleSection()
        {
            var result = Djinee.SimplePylonBase_AsType_PylonPoleSection((this).instance);
            PylonPoleSection __IND88;
            if (IntPtr.Zero == result)
            {
                __IND88 = null;
            }
            else
            {
                bool found = false;
                // This is the last of the views. A mismatched release function here would free the
                // pointer through the wrong type's function, so the factory and the release must
                // name the same type.
                var _tmp_mget_ret27 = BradaTo.SDK.PylonPoleSection.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.PylonPoleSection_Release(result);
                }
                __IND88 = _tmp_mget_ret27;
            }
            GC.KeepAlive(this);
            return __IND88;
        }

        /// <summary>
        /// The local copy lets later calls skip the lock, and the retest under the write lock makes
        /// racing first callers end with one SimplePylonBaseFactory.
        /// </summary>
        public static BradaTo.SDK.SimplePylonBase.SimplePylonBaseFactory Factory { get { var __factoryInstance = factoryInstance; if (null == __factoryInstance) {
            locker.EnterWriteLock(); if (null == factoryInstance)
            {
            factoryInstance = new BradaTo.SDK.SimplePylonBase.SimplePylonBaseFactory();
            }
        __factoryInstance = factoryInstance; locker.ExitWriteLock(); } return __factoryInstance; } }

        /// <summary>
        /// The pointer is stored exactly as given, and this object becomes the one that releases
        /// it; ILog.Assert receives the non-zero check first.
        /// </summary>
        internal SimplePylonBase(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~SimplePylonBase()
        {
            // Release runs only for a non-zero pointer, and the field is zeroed afterwards, so a
            // repeated run of this body does not release twice.
            if (IntPtr.Zero != instance)
            {
                Djinee.SimplePylonBase_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Every public method reads this field. It is internal so factories and other wrappers in
        /// the assembly can hand it to native functions.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        private static BradaTo.SDK.SimplePylonBase.SimplePylonBaseFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class SimplePylonBaseFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.SimplePylonBase>
        {
            /// <summary>
            /// This is the factory's only override: it wraps a non-zero pointer in a new
            /// SimplePylonBase without any lookup, so the new object's finalizer will release it.
            /// </summary>
            internal override BradaTo.SDK.SimplePylonBase CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BradaTo.SDK.SimplePylonBase(native);
            }
        }
    }
}
