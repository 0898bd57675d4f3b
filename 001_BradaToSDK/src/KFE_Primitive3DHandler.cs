/*
 * Wraps a native handler for building 3D primitives. SetMaterial, SetLayer and SetLineWidth set
 * state on the handle, and Begin takes a topology. AddPosition, AddPositions and AddPoint supply
 * geometry, and Finish closes the primitive. Every call forwards the stored handle and plain
 * values to one native entry point and then keeps this wrapper alive across it. The wrapper itself
 * checks no order between Begin, the Add calls and Finish.
 */
namespace BradaTo.SDK
{
    public class KFE_Primitive3DHandler
    {
        // The following methods were generated from KFE_Primitive3DHandler.h and function declarations in Primitive3DInterface.i
        
        #pragma warning disable 1591
        // void KFE_Primitive3DHandler_SetMaterial(KFE_Primitive3DHandler *, KFE_Material *)
        public void SetMaterial(
                BradaTo.SDK.KFE_Material material)
        {
            // A null material is sent as a zero handle rather than rejected.
            System.IntPtr material_ = (null != material ? material.instance : System.IntPtr.Zero);
            Djinee.KFE_Primitive3DHandler_SetMaterial_KFE_Material(instance, material_);
            System.GC.KeepAlive(this);
            // Only a non-null material has a wrapper to keep alive.
            if (null != material)
            {
                System.GC.KeepAlive(material);
            }
        }

        // void KFE_Primitive3DHandler_SetLayer(KFE_Primitive3DHandler *, Int32)
        public void SetLayer(
                int layer)
        {
            // layer is passed unchanged as an int.
            Djinee.KFE_Primitive3DHandler_SetLayer_Int32(instance, layer);
            System.GC.KeepAlive(this);
        }

        // void KFE_Primitive3DHandler_Begin(KFE_Primitive3DHandler *, KFE_Topology)
        public void Begin(
                BradaTo.SDK.KFE_Topology topology)
        {
            // The topology enum crosses as its int value.
            int topology_ = (int)topology;
            Djinee.KFE_Primitive3DHandler_Begin_KFE_Topology(instance, topology_);
            System.GC.KeepAlive(this);
        }

        // void KFE_Primitive3DHandler_AddPosition(KFE_Primitive3DHandler *, Float64, Float64, Float64)
        public void AddPosition(
                double x,
                double y,
                double z)
        {
            // Each call adds one position, given as three doubles.
            Djinee.KFE_Primitive3DHandler_AddPosition_Float64_Float64_Float64(instance, x, y, z);
            System.GC.KeepAlive(this);
        }

        // void KFE_Primitive3DHandler_AddPositions(KFE_Primitive3DHandler *, SizeT, KFE_TriangleIndex[]*, SizeT, KFE_Vertex[]*)
        public void AddPositions(
                int numIndices,
                System.IntPtr indices,
                int numVertices,
                System.IntPtr vertices)
        {
            // indices and vertices are raw pointers whose counts are passed as given, so
            // numIndices and numVertices must match the memory those pointers reference.
            Djinee.KFE_Primitive3DHandler_AddPositions_Int32_Int32_Int32_KFE_Vertex(instance, numIndices, indices, numVertices, vertices);
            System.GC.KeepAlive(this);
        }

        // void KFE_Primitive3DHandler_AddPoint(KFE_Primitive3DHandler *, Float64, Float64, Float64, Float64)
        public void AddPoint(
                double x,
                double y,
                double z,
                double diameter)
        {
            // diameter travels with the position as a fourth double.
            Djinee.KFE_Primitive3DHandler_AddPoint_Float64_Float64_Float64_Float64(instance, x, y, z, diameter);
            System.GC.KeepAlive(this);
        }

        // void KFE_Primitive3DHandler_Finish(KFE_Primitive3DHandler *)
        public void Finish()
        {
            // Finish takes no arguments beyond the handle.
            Djinee.KFE_Primitive3DHandler_Finish(instance);
            System.GC.KeepAlive(this);
        }

        // void KFE_Primitive3DHandler_SetLineWidth(KFE_Primitive3DHandler *, Float64)
        public void SetLineWidth(
                double lineWidth)
        {
            // lineWidth is passed unchanged as a double.
            Djinee.KFE_Primitive3DHandler_SetLineWidth_Float64(instance, lineWidth);
            System.GC.KeepAlive(this);
        }

        #pragma warning restore 1591

        /// <summary>
        /// Lazily creates the single factory for this class; after the first call, reads skip the
        /// lock.
        /// </summary>
        public static KFE_Primitive3DHandlerFactory Factory
        {
            get
            {
                KFE_Primitive3DHandlerFactory t = factoryInstance;

                // Only a null read takes the write lock, and the recheck inside it keeps two
                // racing threads from each storing a factory.
                if (t == null)
                {
                    locker.EnterWriteLock();

                    // double checked locking
                    if (factoryInstance == null)
                    {
                        factoryInstance = new KFE_Primitive3DHandlerFactory();
                    }

                    t = factoryInstance;


                    locker.ExitWriteLock();
                }

                return t;
            }
        }

        public class KFE_Primitive3DHandlerFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.KFE_Primitive3DHandler>
        {
            /// <summary>
            /// Builds a new handler wrapper that takes over a non-zero handle.
            /// </summary>
            internal override BradaTo.SDK.KFE_Primitive3DHandler CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native); 
                return new BradaTo.SDK.KFE_Primitive3DHandler(native);
            }
        }


        /// <summary>
        /// Handle owned by this wrapper; zero after release.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal KFE_Primitive3DHandler(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the native reference once and zeroes the handle, so a second pass does nothing.
        /// </summary>
        ~KFE_Primitive3DHandler()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.KFE_Primitive3DHandler_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static KFE_Primitive3DHandlerFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
