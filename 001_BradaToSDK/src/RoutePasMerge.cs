/*
 * Gathers RoutePas parts, each with a station range and an ID, in a native merge object and merges
 * them into one route. AppendPart registers parts; GetNumParts, GetPartID and
 * GetPartStationDefinition read back what was registered. SetSummarizeElements and SetOrigin
 * adjust the merge, TryMerge reports the outcome as a bool, and GetResult returns the merged
 * RoutePas, or null when native code yields none. Every call passes this wrapper's pointer to
 * Djinee and keeps the wrapper alive until native code returns.
 */
namespace BradaTo.SDK
{
    public class RoutePasMerge
    {
        /// <summary>
        /// The count of route items that were registered for merge.
        /// </summary>
        public System.Int32 GetNumParts()
        {
            System.Int32 __ret = Djinee.RoutePasMerge_GetNumParts(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// Returns the ID of a registered route item.
        /// </summary>
        /// <param name="index">Index of the corresponding RouteItem.</param>
        /// <return id="Guid">Guid id of the corresponding RouteItem.</return>
        public Guid GetPartID(System.Int32 index)
        {
            System.IntPtr __ret = Djinee.RoutePasMerge_GetPartID_IndexT(instance, index);
            // A new Guid wrapper is built on each call, with no factory lookup; a zero pointer
            // yields null.
            Guid __retRet = System.IntPtr.Zero != __ret ? new Guid(__ret) : null;
            System.GC.KeepAlive(this);
            return __retRet;
        }

        /// <summary>
        /// Reads the original and new start and end stations of part index. The four ref values are
        /// copied to locals, passed by reference, and overwritten after the call; the index is not
        /// checked here.
        /// </summary>
        public void GetPartStationDefinition(ref double aimStartStation, ref double aimEndStation, ref double aimNewStartStation, ref double aimNewEndStation, System.Int32 index)
        {
            System.Double __aimStartStationMarshal = aimStartStation;
            System.Double __aimEndStationMarshal = aimEndStation;
            System.Double __aimNewStartStationMarshal = aimNewStartStation;
            System.Double __aimNewEndStationMarshal = aimNewEndStation;
            Djinee.RoutePasMerge_GetPartStationDefinition_Float64_Float64_Float64_Float64_IndexT(instance, ref __aimStartStationMarshal, ref __aimEndStationMarshal, ref __aimNewStartStationMarshal, ref __aimNewEndStationMarshal, index);
            System.GC.KeepAlive(this);
            aimStartStation = __aimStartStationMarshal;
            aimEndStation = __aimEndStationMarshal;
            aimNewStartStation = __aimNewStartStationMarshal;
            aimNewEndStation = __aimNewEndStationMarshal;
        }

        /// <summary>
        /// Registers a valid <paramref name="routePas"/> for merge.
        /// </summary>
        /// <param name="routePas">RouteItem to merge.</param>
        /// <param name="id">ID to assign to the registered part.</param>
        public void AppendPart(RoutePas routePas, System.Double startStation, System.Double endStation, Guid id)
        {
            // A null routePas is sent as IntPtr.Zero, while id is read directly and must not be
            // null.
            System.IntPtr __routePasMarshal = routePas != null ? routePas.instance : System.IntPtr.Zero;
            System.IntPtr __idMarshal = id.instance;
            Djinee.RoutePasMerge_AppendPart_RoutePas_Float64_Float64_Guid(instance, __routePasMarshal, startStation, endStation, __idMarshal);
            System.GC.KeepAlive(this);
            if (routePas != null)
                System.GC.KeepAlive(routePas);
            System.GC.KeepAlive(id);
        }

        /// <summary>
        /// If <paramref name="summarize"/> is <c>true</c>, exact same objects are summarized instead of duplicated.
        /// </summary>
        /// <param name="summarize">Whether to summarize or to duplicate identic elements from different parts.</param>
        public void SetSummarizeElements(System.Boolean summarize)
        {
            Djinee.RoutePasMerge_SetSummarizeElements_bool(instance, summarize);
            System.GC.KeepAlive(this);
        }

        public void SetOrigin(PointD3 origin)
        {
            // origin is read without a null check and kept alive until the native call returns.
            System.IntPtr __originMarshal = origin.instance;
            Djinee.RoutePasMerge_SetOrigin_PointD3(instance, __originMarshal);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(origin);
        }

        public System.Boolean TryMerge()
        {
            // Only the bool outcome is returned here; the merged route is read separately through
            // GetResult.
            System.Boolean __ret = Djinee.RoutePasMerge_TryMerge(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public RoutePas GetResult()
        {
            System.IntPtr __ret = Djinee.RoutePasMerge_GetResult(instance);
            RoutePas __retRet = default(RoutePas);
            if (System.IntPtr.Zero != __ret)
            {
                System.Boolean found;
                // Maps the result through RoutePas.Factory.Get and releases the surplus reference
                // when found is reported.
                __retRet = RoutePas.Factory.Get(out found, __ret);
                if (found)
                    Djinee.RoutePas_Release(__ret);
            }
            System.GC.KeepAlive(this);
            return __retRet;
        }

        public static RoutePasMergeFactory Factory
        {
            get
            {
                // Double-checked lazy creation: read without the lock, then create under the write
                // lock only if factoryInstance is still null.
                RoutePasMergeFactory localRef = factoryInstance;
                if (localRef == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new RoutePasMergeFactory();
                    }

                    localRef = factoryInstance;
                    locker.ExitWriteLock();
                }

                return localRef;
            }
        }

        /// <summary>
        /// Native pointer owned by this wrapper; non-zero from construction until finalization.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal RoutePasMerge(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~RoutePasMerge()
        {
            // Releases the native merge object once and zeroes the pointer so the release cannot
            // repeat.
            if (System.IntPtr.Zero != instance)
            {
                Djinee.RoutePasMerge_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static RoutePasMergeFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class RoutePasMergeFactory : DjineeFactory<RoutePasMerge>
        {
            public RoutePasMerge Get()
            {
                // Takes no arguments; a zero pointer from native code makes Get return null.
                System.IntPtr __ret = Djinee.RoutePasMerge_Factory_Get();
                RoutePasMerge __retRet = default(RoutePasMerge);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.RoutePasMerge_Release(__ret);
                }
                return __retRet;
            }

            internal override RoutePasMerge CreateManaged(System.IntPtr native)
            {
                // Builds a new wrapper for a pointer supplied through the base factory; a zero
                // pointer fails the assert.
                ILog.Assert(System.IntPtr.Zero != native);
                return new RoutePasMerge(native);
            }
        }
    }
}
