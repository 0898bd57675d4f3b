/*
 * Wraps a native route object held as a pointer and exposes its slope and incline limits, geometry
 * operations such as reset, inverted parametrization, transforms and discretization refinement,
 * the Achse it holds, and an indexed list of GradientePolyline objects. Methods that return
 * another wrapped object pass the native pointer through that type's Factory.Get, release the
 * surplus reference when found is reported, and return null for a zero pointer. GetObjectID and
 * GetGuid instead construct a new wrapper on every call. The nested factory creates, copies,
 * approximates or loads routes from a Guid plus an Achse, gradients, three points or a polyline,
 * and each of its methods returns null when native code yields no object.
 */
namespace BradaTo.SDK
{
    public class RoutePas
    {
        /// <summary>
        /// Both ref values are copied to locals, passed by reference, and overwritten from the
        /// locals once native code returns.
        /// </summary>
        public void GetValidSlope(ref double aimMinSlope, ref double aimMaxSlope)
        {
            System.Double __aimMinSlopeMarshal = aimMinSlope;
            System.Double __aimMaxSlopeMarshal = aimMaxSlope;
            Djinee.RoutePas_GetValidSlope_Float64_Float64(instance, ref __aimMinSlopeMarshal, ref __aimMaxSlopeMarshal);
            System.GC.KeepAlive(this);
            aimMinSlope = __aimMinSlopeMarshal;
            aimMaxSlope = __aimMaxSlopeMarshal;
        }

        /// <summary>
        /// The limits go to native code unchanged; their order is not checked here.
        /// </summary>
        public void SetValidSlope(double minSlope, double maxSlope)
        {
            Djinee.RoutePas_SetValidSlope_Float64_Float64(instance, minSlope, maxSlope);
            System.GC.KeepAlive(this);
        }

        public double GetMaxIncline()
        {
            System.Double __ret = Djinee.RoutePas_GetMaxIncline(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public void SetMaxIncline(double maxIncline)
        {
            Djinee.RoutePas_SetMaxIncline_Float64(instance, maxIncline);
            System.GC.KeepAlive(this);
        }

        public void ResetGeometry()
        {
            Djinee.RoutePas_ResetGeometry(instance);
            System.GC.KeepAlive(this);
        }

        public void InvertParametrization()
        {
            Djinee.RoutePas_InvertParametrization(instance);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// A null transformer reaches native code as IntPtr.Zero and then needs no keep-alive;
        /// transformStationData is forwarded unchanged.
        /// </summary>
        public void Transform(Transformer transformer, bool transformStationData)
        {
            System.IntPtr __transformerMarshal = transformer != null ? transformer.instance : System.IntPtr.Zero;
            Djinee.RoutePas_Transform_Transformer_bool(instance, __transformerMarshal, transformStationData);
            System.GC.KeepAlive(this);
            if (transformer != null)
                System.GC.KeepAlive(transformer);
        }

        public void TransformGradients(GradienteTransformer gradienteTransformer)
        {
            System.IntPtr __gradienteTransformerMarshal = gradienteTransformer != null ? gradienteTransformer.instance : System.IntPtr.Zero;
            Djinee.RoutePas_TransformGradients_GradienteTransformer(instance, __gradienteTransformerMarshal);
            System.GC.KeepAlive(this);
            if (gradienteTransformer != null)
                System.GC.KeepAlive(gradienteTransformer);
        }

        /// <summary>
        /// Returns null when native code reports no scope.
        /// </summary>
        public ElementScope GetInvalidScope()
        {
            System.IntPtr __ret = Djinee.RoutePas_GetInvalidScope(instance);
            ElementScope __retRet = default(ElementScope);
            if (System.IntPtr.Zero != __ret)
            {
                System.Boolean found;
                __retRet = ElementScope.Factory.Get(out found, __ret);
                // When a wrapper was reused, the extra native reference returned by this call is
                // released, so each pointer keeps one reference however often it is fetched.
                if (found)
                    Djinee.ElementScope_Release(__ret);
            }
            System.GC.KeepAlive(this);
            return __retRet;
        }

        public void ResetInvalidScope()
        {
            Djinee.RoutePas_ResetInvalidScope(instance);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// A null discretization is sent as IntPtr.Zero; epsilon2D and epsilon1D are forwarded
        /// unchanged.
        /// </summary>
        public void RefineDiscretization(Discretization discretization, double epsilon2D, double epsilon1D)
        {
            System.IntPtr __discretizationMarshal = discretization != null ? discretization.instance : System.IntPtr.Zero;
            Djinee.RoutePas_RefineDiscretization_Discretization_Float64_Float64(instance, __discretizationMarshal, epsilon2D, epsilon1D);
            System.GC.KeepAlive(this);
            if (discretization != null)
                System.GC.KeepAlive(discretization);
        }

        /// <summary>
        /// Copies settings from rhs into this route; a null rhs reaches native code as IntPtr.Zero.
        /// </summary>
        public void CopySettings(RoutePas rhs)
        {
            System.IntPtr __rhsMarshal = rhs != null ? rhs.instance : System.IntPtr.Zero;
            Djinee.RoutePas_CopySettings_RoutePas(instance, __rhsMarshal);
            System.GC.KeepAlive(this);
            if (rhs != null)
                System.GC.KeepAlive(rhs);
        }

        public Achse GetAchse()
        {
            // Maps the returned pointer to an Achse wrapper and releases the extra reference when
            // Achse.Factory.Get reports found; a zero pointer yields null.
            System.IntPtr __ret = Djinee.RoutePas_GetAchse(instance);
            Achse __retRet = default(Achse);
            if (System.IntPtr.Zero != __ret)
            {
                System.Boolean found;
                __retRet = Achse.Factory.Get(out found, __ret);
                if (found)
                    Djinee.Achse_Release(__ret);
            }
            System.GC.KeepAlive(this);
            return __retRet;
        }

        /// <summary>
        /// This count bounds the index for GetGradienteAt and RemoveGradienteAt, but neither method
        /// checks the index against it on the managed side.
        /// </summary>
        public System.Int32 GetNumGradients()
        {
            System.Int32 __ret = Djinee.RoutePas_GetNumGradients(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// The index goes to native code unchecked; a zero pointer yields null rather than an
        /// exception here.
        /// </summary>
        public GradientePolyline GetGradienteAt(System.Int32 index)
        {
            System.IntPtr __ret = Djinee.RoutePas_GetGradienteAt_IndexT(instance, index);
            GradientePolyline __retRet = default(GradientePolyline);
            if (System.IntPtr.Zero != __ret)
            {
                System.Boolean found;
                __retRet = GradientePolyline.Factory.Get(out found, __ret);
                if (found)
                    Djinee.GradientePolyline_Release(__ret);
            }
            System.GC.KeepAlive(this);
            return __retRet;
        }

        /// <summary>
        /// A null newGradiente is sent as IntPtr.Zero; a non-null one is kept alive only until the
        /// native call returns.
        /// </summary>
        public void AddGradiente(GradientePolyline newGradiente)
        {
            System.IntPtr __newGradienteMarshal = newGradiente != null ? newGradiente.instance : System.IntPtr.Zero;
            Djinee.RoutePas_AddGradiente_GradientePolyline(instance, __newGradienteMarshal);
            System.GC.KeepAlive(this);
            if (newGradiente != null)
                System.GC.KeepAlive(newGradiente);
        }

        public void RemoveGradienteAt(System.Int32 index)
        {
            Djinee.RoutePas_RemoveGradienteAt_IndexT(instance, index);
            System.GC.KeepAlive(this);
        }

        public ObjectID GetObjectID()
        {
            System.IntPtr __ret = Djinee.RoutePas_GetObjectID(instance);
            // ObjectID is built directly from the pointer, not through a factory, so repeated
            // calls return distinct wrapper objects.
            ObjectID __retRet = System.IntPtr.Zero != __ret ? new ObjectID(__ret) : null;
            System.GC.KeepAlive(this);
            return __retRet;
        }

        public Guid GetGuid()
        {
            System.IntPtr __ret = Djinee.RoutePas_GetGuid(instance);
            // Guid here is a wrapper with a native pointer, built directly like ObjectID, so each
            // call returns a new object, or null for a zero pointer.
            Guid __retRet = System.IntPtr.Zero != __ret ? new Guid(__ret) : null;
            System.GC.KeepAlive(this);
            return __retRet;
        }

        /// <summary>
        /// Each IsType_ check and its AsType_ conversion are separate native calls; AsType_ returns
        /// null when native code yields a zero pointer.
        /// </summary>
        public System.Boolean IsType_CompProperties()
        {
            System.Boolean __ret = Djinee.RoutePas_IsType_CompProperties(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public CompProperties AsType_CompProperties()
        {
            System.IntPtr __ret = Djinee.RoutePas_AsType_CompProperties(instance);
            CompProperties __retRet = default(CompProperties);
            if (System.IntPtr.Zero != __ret)
            {
                System.Boolean found;
                __retRet = CompProperties.Factory.Get(out found, __ret);
                if (found)
                    Djinee.CompProperties_Release(__ret);
            }
            System.GC.KeepAlive(this);
            return __retRet;
        }

        public System.Boolean IsType_DomainObject()
        {
            System.Boolean __ret = Djinee.RoutePas_IsType_DomainObject(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public DomainObject AsType_DomainObject()
        {
            System.IntPtr __ret = Djinee.RoutePas_AsType_DomainObject(instance);
            DomainObject __retRet = default(DomainObject);
            if (System.IntPtr.Zero != __ret)
            {
                System.Boolean found;
                __retRet = DomainObject.Factory.Get(out found, __ret);
                if (found)
                    Djinee.DomainObject_Release(__ret);
            }
            System.GC.KeepAlive(this);
            return __retRet;
        }

        public static RoutePasFactory Factory
        {
            get
            {
                // Double-checked lazy creation: read without the lock, then create under the write
                // lock only if factoryInstance is still null.
                RoutePasFactory localRef = factoryInstance;
                if (localRef == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new RoutePasFactory();
                    }

                    localRef = factoryInstance;
                    locker.ExitWriteLock();
                }

                return localRef;
            }
        }

        /// <summary>
        /// Native pointer owned by this wrapper; it is non-zero from construction until the
        /// finalizer releases it.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal RoutePas(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~RoutePas()
        {
            // Releases the native route once and zeroes the pointer to block a repeated release.
            if (System.IntPtr.Zero != instance)
            {
                Djinee.RoutePas_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static RoutePasFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class RoutePasFactory : DjineeFactory<RoutePas>
        {
            public RoutePas Get(Guid id)
            {
                // id is read without a null check, so a null Guid throws NullReferenceException
                // before the native call; the same holds in every factory method here.
                System.IntPtr __idMarshal = id.instance;
                System.IntPtr __ret = Djinee.RoutePas_Factory_Get_Guid(__idMarshal);
                RoutePas __retRet = default(RoutePas);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.RoutePas_Release(__ret);
                }
                System.GC.KeepAlive(id);
                return __retRet;
            }

            public RoutePas Get(Guid id, PointD3 p0, PointD3 p1, PointD3 p2)
            {
                System.IntPtr __idMarshal = id.instance;
                // All three points are read without null checks and kept alive until the native
                // call has returned.
                System.IntPtr __p0Marshal = p0.instance;
                System.IntPtr __p1Marshal = p1.instance;
                System.IntPtr __p2Marshal = p2.instance;
                System.IntPtr __ret = Djinee.RoutePas_Factory_Get_Guid_PointD3_PointD3_PointD3(__idMarshal, __p0Marshal, __p1Marshal, __p2Marshal);
                RoutePas __retRet = default(RoutePas);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.RoutePas_Release(__ret);
                }
                System.GC.KeepAlive(id);
                System.GC.KeepAlive(p0);
                System.GC.KeepAlive(p1);
                System.GC.KeepAlive(p2);
                return __retRet;
            }

            public RoutePas Get(Guid id, Achse achse)
            {
                System.IntPtr __idMarshal = id.instance;
                // Unlike id, a null achse is allowed and reaches native code as IntPtr.Zero.
                System.IntPtr __achseMarshal = achse != null ? achse.instance : System.IntPtr.Zero;
                System.IntPtr __ret = Djinee.RoutePas_Factory_Get_Guid_Achse(__idMarshal, __achseMarshal);
                RoutePas __retRet = default(RoutePas);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.RoutePas_Release(__ret);
                }
                System.GC.KeepAlive(id);
                if (achse != null)
                    System.GC.KeepAlive(achse);
                return __retRet;
            }

            public RoutePas Get(Guid id, Achse achse, GradientePolyline gradiente)
            {
                System.IntPtr __idMarshal = id.instance;
                System.IntPtr __achseMarshal = achse != null ? achse.instance : System.IntPtr.Zero;
                // Either achse or gradiente may be null and is then sent as IntPtr.Zero and not
                // kept alive.
                System.IntPtr __gradienteMarshal = gradiente != null ? gradiente.instance : System.IntPtr.Zero;
                System.IntPtr __ret = Djinee.RoutePas_Factory_Get_Guid_Achse_GradientePolyline(__idMarshal, __achseMarshal, __gradienteMarshal);
                RoutePas __retRet = default(RoutePas);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.RoutePas_Release(__ret);
                }
                System.GC.KeepAlive(id);
                if (achse != null)
                    System.GC.KeepAlive(achse);
                if (gradiente != null)
                    System.GC.KeepAlive(gradiente);
                return __retRet;
            }

            public RoutePas Get(Guid id, Achse achse, Array_GradientePolyline gradients)
            {
                System.IntPtr __idMarshal = id.instance;
                System.IntPtr __achseMarshal = achse != null ? achse.instance : System.IntPtr.Zero;
                // gradients, unlike achse, must not be null because its instance is read directly.
                System.IntPtr __gradientsMarshal = gradients.instance;
                System.IntPtr __ret = Djinee.RoutePas_Factory_Get_Guid_Achse_Array_GradientePolyline(__idMarshal, __achseMarshal, __gradientsMarshal);
                RoutePas __retRet = default(RoutePas);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.RoutePas_Release(__ret);
                }
                System.GC.KeepAlive(id);
                if (achse != null)
                    System.GC.KeepAlive(achse);
                System.GC.KeepAlive(gradients);
                return __retRet;
            }

            public RoutePas Get(Guid id, Polyline3D polyline, System.Double radiusLP, System.Double radiusHP)
            {
                System.IntPtr __idMarshal = id.instance;
                // polyline must not be null; radiusLP and radiusHP are forwarded unchanged.
                System.IntPtr __polylineMarshal = polyline.instance;
                System.IntPtr __ret = Djinee.RoutePas_Factory_Get_Guid_Polyline3D_Float64_Float64(__idMarshal, __polylineMarshal, radiusLP, radiusHP);
                RoutePas __retRet = default(RoutePas);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.RoutePas_Release(__ret);
                }
                System.GC.KeepAlive(id);
                System.GC.KeepAlive(polyline);
                return __retRet;
            }

            public RoutePas TryGet(Guid id, RouteItem item)
            {
                System.IntPtr __idMarshal = id.instance;
                // A null item is sent as IntPtr.Zero; a zero pointer back becomes null, as in
                // every factory method here.
                System.IntPtr __itemMarshal = item != null ? item.instance : System.IntPtr.Zero;
                System.IntPtr __ret = Djinee.RoutePas_Factory_TryGet_Guid_RouteItem(__idMarshal, __itemMarshal);
                RoutePas __retRet = default(RoutePas);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.RoutePas_Release(__ret);
                }
                System.GC.KeepAlive(id);
                if (item != null)
                    System.GC.KeepAlive(item);
                return __retRet;
            }

            public RoutePas TryApproximateByPolyline(Guid id, Polyline3D polyline, System.Double achseMinRadius, System.Double achseMaxRadius, System.Int32 achseNumIterations, System.Double gradienteTolerance, System.Double gradienteMinhalbmesser)
            {
                System.IntPtr __idMarshal = id.instance;
                System.IntPtr __polylineMarshal = polyline.instance;
                // The five numeric parameters, including achseNumIterations, go to native code
                // unchanged; polyline must not be null.
                System.IntPtr __ret = Djinee.RoutePas_Factory_TryApproximateByPolyline_Guid_Polyline3D_Float64_Float64_Int32_Float64_Float64(__idMarshal, __polylineMarshal, achseMinRadius, achseMaxRadius, achseNumIterations, gradienteTolerance, gradienteMinhalbmesser);
                RoutePas __retRet = default(RoutePas);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.RoutePas_Release(__ret);
                }
                System.GC.KeepAlive(id);
                System.GC.KeepAlive(polyline);
                return __retRet;
            }

            public RoutePas Copy(Guid id, RoutePas proxy)
            {
                System.IntPtr __idMarshal = id.instance;
                // Copies proxy into a new route under id; a null proxy reaches native code as
                // IntPtr.Zero.
                System.IntPtr __proxyMarshal = proxy != null ? proxy.instance : System.IntPtr.Zero;
                System.IntPtr __ret = Djinee.RoutePas_Factory_Copy_Guid_RoutePas(__idMarshal, __proxyMarshal);
                RoutePas __retRet = default(RoutePas);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.RoutePas_Release(__ret);
                }
                System.GC.KeepAlive(id);
                if (proxy != null)
                    System.GC.KeepAlive(proxy);
                return __retRet;
            }

            public RoutePas DEPRECATED_TryLoadFromString(Guid id, String contentBase16)
            {
                System.IntPtr __idMarshal = id.instance;
                // contentBase16 is a wrapper with a native pointer rather than System.String, and
                // it must not be null.
                System.IntPtr __contentBase16Marshal = contentBase16.instance;
                System.IntPtr __ret = Djinee.RoutePas_Factory_DEPRECATED_TryLoadFromString_Guid_String(__idMarshal, __contentBase16Marshal);
                RoutePas __retRet = default(RoutePas);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.RoutePas_Release(__ret);
                }
                System.GC.KeepAlive(id);
                System.GC.KeepAlive(contentBase16);
                return __retRet;
            }

            internal override RoutePas CreateManaged(System.IntPtr native)
            {
                // Builds a new wrapper for a pointer supplied through the base factory; a zero
                // pointer fails the assert.
                ILog.Assert(System.IntPtr.Zero != native);
                return new RoutePas(native);
            }
        }
    }
}
