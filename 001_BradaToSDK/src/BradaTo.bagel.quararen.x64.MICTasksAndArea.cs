/*
 * Wraps native MIC task objects and areas in managed classes: each method passes the wrapped
 * IntPtr handle to a Djinee native function and converts the result back. Native handles become
 * managed objects in one of two ways. Task, mesh, CompProperties, DomainObject and CompExport
 * handles go through the owning type's Factory.Get, which reports whether a wrapper already
 * existed; if so, the extra native reference is released. ObjectID, Guid, BBox3D and Color4
 * handles are wrapped with a plain constructor. Most methods call GC.KeepAlive on the wrapper and
 * its wrapper arguments, so no finalizer can release a handle while a native call is still using
 * it. Each class holds its handle from its internal constructor until its finalizer releases it,
 * and lazily creates one shared factory under a write lock.
 */
#define from_djinee
using System;
using System.Runtime.InteropServices;
namespace BradaTo.SDK
{
    /// <summary>
    /// Managed wrapper over one native MIC task handle; the only managed state is the handle, so
    /// every getter queries the native object anew and nothing is cached between calls.
    /// </summary>
    public /* interface */  class MICTask
    {
        // PUBLIC METHODS
        public MICTaskState GetState()
        {
            // The native value arrives as a plain integer, and the cast below converts it to
            // MICTaskState without a range check, so a value with no named member still passes
            // through unchanged.
            var result = Djinee.MICTask_GetState(this.instance);
            var result_translated = (MICTaskState)result;
            // Keeping this wrapper reachable until after the native call stops its finalizer from
            // running MICTask_Release on a handle that is still in use; the same rule holds in
            // every instance method below.
            GC.KeepAlive(this);
            return result_translated;
        }
        public int FindIndex(MICMesh mesh)
        {
            // A null mesh is not rejected here but forwarded as IntPtr.Zero, so the native side
            // alone decides which index comes back for a missing mesh.
            var mesh_translated = mesh != null ? mesh.instance : IntPtr.Zero;
            var result = Djinee.MICTask_FindIndex_MICMesh(this.instance, mesh_translated);
            GC.KeepAlive(this);
            // The null test only skips a KeepAlive that would have nothing to hold; a real mesh
            // must outlive the native call for the same finalizer reason as this wrapper.
            if(mesh != null)
            {
                GC.KeepAlive(mesh);
            }
            return result;
        }
        public int GetNumResults()
        {
            var result = Djinee.MICTask_GetNumResults(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public MICMesh GetResultAt(int index)
        {
            // The index is forwarded without a check against GetNumResults, so any bounds handling
            // is native; a zero handle coming back is turned into null.
            var result = Djinee.MICTask_GetResultAt_IndexT(this.instance, index);
            MICMesh result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                var found = false;
                // The factory maps the handle to a MICMesh wrapper. If it reports found, an
                // existing wrapper is returned and the reference handed out by this call is not
                // needed, so it is released below. If not found, nothing is released here and the
                // handle is left to the returned wrapper.
                result_translated = MICMesh.Factory.Get(out found, result);
                if(found)
                {
                    Djinee.MICMesh_Release(result);
                }
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public void AppendInformation(out Array_MICMeshInfo aimInfos, int resultIndex)
        {
            // A fresh array is created before the native call so the call has a target to append
            // into; the caller receives this array through the out parameter whether or not
            // anything is appended.
            aimInfos = Array_MICMeshInfo.Factory.Get();
            var aimInfos_raw = aimInfos.instance;            
            // Only the raw handle of the new array reaches native code; resultIndex is forwarded
            // unchecked, like the index in GetResultAt.
            Djinee.MICTask_AppendInformation_Array_MICMeshInfo_IndexT(this.instance, ref aimInfos_raw, resultIndex);
            GC.KeepAlive(this);
            // The array wrapper must stay reachable until the native call returns, because only
            // its raw handle was passed.
            GC.KeepAlive(aimInfos);
        }
        public double GetResultArea()
        {
            // The area value is read from the native task each time; there is no stored copy to go
            // stale after Reset or Calculate.
            var result = Djinee.MICTask_GetResultArea(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public BBox3D GetBBox()
        {
            // BBox3D is built straight from the handle rather than through a factory lookup, so no
            // release follows; each call gives a new BBox3D object, or null for a zero handle.
            var result = Djinee.MICTask_GetBBox(this.instance);
            BBox3D result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                result_translated = new BBox3D(result);
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public void Reset()
        {
            // Returns nothing and touches no managed field; the wrapper holds no state besides the
            // handle, so nothing local has to be cleared along with it.
            Djinee.MICTask_Reset(this.instance);
            GC.KeepAlive(this);
        }
        public void Calculate()
        {
            // Returns nothing; callers read any outcome afterwards through the getters above, each
            // of which asks the native task again.
            Djinee.MICTask_Calculate(this.instance);
            GC.KeepAlive(this);
        }
        
        // PUBLIC METHODS FROM IDJID

        public ObjectID GetObjectID()
        {
            // ObjectID, like Guid and Color4 below, is wrapped with a plain constructor rather
            // than a factory, so repeated calls give distinct wrapper objects.
            var result = Djinee.MICTask_GetObjectID(this.instance);
            ObjectID result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                result_translated = new ObjectID(result);
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public Guid GetGuid()
        {
            var result = Djinee.MICTask_GetGuid(this.instance);
            Guid result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                result_translated = new Guid(result);
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public bool IsType_CompProperties()
        {
            // Pairs with AsType_CompProperties below; both are answered by the native side, and
            // the cast yields null whenever native returns a zero handle.
            var result = Djinee.MICTask_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompProperties AsType_CompProperties()
        {
            var result = Djinee.MICTask_AsType_CompProperties(this.instance);
            CompProperties result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                var found = false;
                // Same found/release rule as in GetResultAt, except that the surplus reference is
                // released with CompProperties_Release because the handle refers to a
                // CompProperties object.
                result_translated = CompProperties.Factory.Get(out found, result);
                if(found)
                {
                    Djinee.CompProperties_Release(result);
                }
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public bool IsType_DomainObject()
        {
            var result = Djinee.MICTask_IsType_DomainObject(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public DomainObject AsType_DomainObject()
        {
            var result = Djinee.MICTask_AsType_DomainObject(this.instance);
            DomainObject result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                var found = false;
                // DomainObject handles follow the same rule and are released with
                // DomainObject_Release when an existing wrapper is found.
                result_translated = DomainObject.Factory.Get(out found, result);
                if(found)
                {
                    Djinee.DomainObject_Release(result);
                }
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public Color4 GetColor()
        {
            var result = Djinee.MICTask_GetColor(this.instance);
            Color4 result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                result_translated = new Color4(result);
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public void SetColor(Color4 newColor)
        {
            // newColor is dereferenced without a null check, so passing null throws
            // NullReferenceException before any native call is made, unlike the null-tolerant
            // object parameters elsewhere.
            var newColor_raw = newColor.instance;
            Djinee.MICTask_SetColor_Color4(this.instance, newColor_raw);
            GC.KeepAlive(this);
            // The color wrapper is kept reachable through the call, since only its raw handle was
            // handed to native code.
            GC.KeepAlive(newColor);
        }
        
        // PUBLIC METHODS FROM OTHER CLASSES
        public static MICTaskFactory Factory
        {
            get
            {
                // Fast path: the static field is read without the lock. The only assignment to it
                // is in this getter, and only while it is null, so once it is set, later calls
                // never lock.
                MICTaskFactory factory = factoryInstance;
                if(factory == null)
                {
                    // On first use the write lock is taken and the field is checked again, so when
                    // several threads see null together, only the first to enter creates the
                    // factory and the others pick up that instance.
                    locker.EnterWriteLock();
                    if(factoryInstance == null)
                    {
                        factoryInstance = new MICTaskFactory();
                    }
                    factory = factoryInstance;
                    // The lock is released before returning, and the local copy is returned, so
                    // the field isn't read again outside the lock.
                    locker.ExitWriteLock();
                }
                
                return factory;
            }
        }
        
        // DJINN INTERNALS
        internal IntPtr instance = IntPtr.Zero;
        
        /// <summary>
        /// CreateManaged in the nested factory calls this constructor; the handle must be non-zero,
        /// and from here on the wrapper owns the reference that its finalizer releases.
        /// </summary>
        internal MICTask(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~MICTask()
        {
            // The handle is released once and then zeroed, so running this body again finds
            // IntPtr.Zero and releases nothing more.
            if (IntPtr.Zero != this.instance)
            {
                Djinee.MICTask_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// One lazily created factory per class, guarded by the lock below; both are static, so all
        /// MICTask wrappers share them.
        /// </summary>
        private static MICTaskFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        /// <summary>
        /// Each Get method here calls a native creation function, maps a non-zero result through
        /// MICTask.Factory.Get, releases the surplus reference when a wrapper already exists, and
        /// returns null for a zero result.
        /// </summary>
        public class MICTaskFactory : DjineeFactory<MICTask>
        {
            // PUBLIC METHODS
            public MICTask GetTrivial(MICMesh mesh)
            {
                // A null mesh is forwarded as a zero handle; whether native then returns a task or
                // zero decides between a wrapper and null.
                var mesh_translated = mesh != null ? mesh.instance : IntPtr.Zero;
                IntPtr result = Djinee.MICTask_Factory_GetTrivial_MICMesh(mesh_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    // The lookup goes through the shared MICTask.Factory property, even when this
                    // method is called on some other MICTaskFactory object.
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                if(mesh != null)
                {
                    GC.KeepAlive(mesh);
                }
                return result_translated;
            }
            public MICTask GetContainer(Array_MICMesh meshes)
            {
                // meshes is dereferenced without a null check, unlike the single-object
                // parameters, so a null array throws NullReferenceException before the native
                // call.
                var meshes_translated = meshes.instance;
                IntPtr result = Djinee.MICTask_Factory_GetContainer_Array_MICMesh(meshes_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                GC.KeepAlive(meshes);
                return result_translated;
            }
            public MICTask GetOffset(MICTask source, double offset)
            {
                var source_translated = source != null ? source.instance : IntPtr.Zero;
                // offset is forwarded as a 64-bit float exactly as given; no sign or range check
                // is made on the managed side.
                IntPtr result = Djinee.MICTask_Factory_GetOffset_MICTask_Float64(source_translated, offset);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                if(source != null)
                {
                    GC.KeepAlive(source);
                }
                return result_translated;
            }
            public MICTask GetUnaryFusion(MICTask source)
            {
                // A null source is forwarded as a zero handle, the same way as in GetOffset.
                var source_translated = source != null ? source.instance : IntPtr.Zero;
                IntPtr result = Djinee.MICTask_Factory_GetUnaryFusion_MICTask(source_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                if(source != null)
                {
                    GC.KeepAlive(source);
                }
                return result_translated;
            }
            public MICTask GetUnaryIntersection(MICTask source)
            {
                var source_translated = source != null ? source.instance : IntPtr.Zero;
                IntPtr result = Djinee.MICTask_Factory_GetUnaryIntersection_MICTask(source_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                if(source != null)
                {
                    GC.KeepAlive(source);
                }
                return result_translated;
            }
            public MICTask GetBinarySummarize(MICTask left, MICTask right)
            {
                // Either operand may be null and is then passed as a zero handle; native code
                // decides the result when an operand is missing.
                var left_translated = left != null ? left.instance : IntPtr.Zero;
                var right_translated = right != null ? right.instance : IntPtr.Zero;
                IntPtr result = Djinee.MICTask_Factory_GetBinarySummarize_MICTask_MICTask(left_translated, right_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                // Each non-null operand is kept alive separately, so neither finalizer can release
                // its handle during the native combination.
                if(left != null)
                {
                    GC.KeepAlive(left);
                }
                if(right != null)
                {
                    GC.KeepAlive(right);
                }
                return result_translated;
            }
            public MICTask GetBinaryUnion(MICTask left, MICTask right)
            {
                var left_translated = left != null ? left.instance : IntPtr.Zero;
                var right_translated = right != null ? right.instance : IntPtr.Zero;
                // The marshalling is the same as in GetBinarySummarize; left and right keep their
                // positions, so swapping the arguments swaps what native code receives as first
                // and second operand.
                IntPtr result = Djinee.MICTask_Factory_GetBinaryUnion_MICTask_MICTask(left_translated, right_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                if(left != null)
                {
                    GC.KeepAlive(left);
                }
                if(right != null)
                {
                    GC.KeepAlive(right);
                }
                return result_translated;
            }
            public MICTask GetBinaryOverlay(MICTask left, MICTask right)
            {
                var left_translated = left != null ? left.instance : IntPtr.Zero;
                var right_translated = right != null ? right.instance : IntPtr.Zero;
                IntPtr result = Djinee.MICTask_Factory_GetBinaryOverlay_MICTask_MICTask(left_translated, right_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                if(left != null)
                {
                    GC.KeepAlive(left);
                }
                if(right != null)
                {
                    GC.KeepAlive(right);
                }
                return result_translated;
            }
            public MICTask GetBinaryUnderlay(MICTask left, MICTask right)
            {
                var left_translated = left != null ? left.instance : IntPtr.Zero;
                var right_translated = right != null ? right.instance : IntPtr.Zero;
                IntPtr result = Djinee.MICTask_Factory_GetBinaryUnderlay_MICTask_MICTask(left_translated, right_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                if(left != null)
                {
                    GC.KeepAlive(left);
                }
                if(right != null)
                {
                    GC.KeepAlive(right);
                }
                return result_translated;
            }
            public MICTask GetBinaryIntersection(MICTask left, MICTask right)
            {
                var left_translated = left != null ? left.instance : IntPtr.Zero;
                var right_translated = right != null ? right.instance : IntPtr.Zero;
                IntPtr result = Djinee.MICTask_Factory_GetBinaryIntersection_MICTask_MICTask(left_translated, right_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                if(left != null)
                {
                    GC.KeepAlive(left);
                }
                if(right != null)
                {
                    GC.KeepAlive(right);
                }
                return result_translated;
            }
            public MICTask GetBinaryDifference(MICTask left, MICTask right)
            {
                var left_translated = left != null ? left.instance : IntPtr.Zero;
                var right_translated = right != null ? right.instance : IntPtr.Zero;
                // The minuend-like left operand is passed first and right second, in the same
                // order as in every other binary method here.
                IntPtr result = Djinee.MICTask_Factory_GetBinaryDifference_MICTask_MICTask(left_translated, right_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                if(left != null)
                {
                    GC.KeepAlive(left);
                }
                if(right != null)
                {
                    GC.KeepAlive(right);
                }
                return result_translated;
            }
            public MICTask GetMultiUnion(Array_MICTask terms)
            {
                // terms is read without a null check; only the array's own handle is passed, and
                // only the array wrapper is kept alive below.
                var terms_translated = terms.instance;
                IntPtr result = Djinee.MICTask_Factory_GetMultiUnion_Array_MICTask(terms_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                GC.KeepAlive(terms);
                return result_translated;
            }
            public MICTask GetMultiSummarize(Array_MICTask terms)
            {
                var terms_translated = terms.instance;
                IntPtr result = Djinee.MICTask_Factory_GetMultiSummarize_Array_MICTask(terms_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                GC.KeepAlive(terms);
                return result_translated;
            }
            public MICTask GetMultiDifference(MICTask minuend, Array_MICTask subtrahends)
            {
                // The minuend may be null and is passed as zero, but subtrahends may not, since
                // its instance field is read directly.
                var minuend_translated = minuend != null ? minuend.instance : IntPtr.Zero;
                var subtrahends_translated = subtrahends.instance;
                IntPtr result = Djinee.MICTask_Factory_GetMultiDifference_MICTask_Array_MICTask(minuend_translated, subtrahends_translated);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                if(minuend != null)
                {
                    GC.KeepAlive(minuend);
                }
                GC.KeepAlive(subtrahends);
                return result_translated;
            }
            public MICTask GetMultiOffset(Array_MICTask source, double offset)
            {
                // In this overload source is an array, read without a null check, unlike the
                // single-task parameter of GetOffset.
                var source_translated = source.instance;
                IntPtr result = Djinee.MICTask_Factory_GetMultiOffset_Array_MICTask_Float64(source_translated, offset);
                MICTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICTask_Release(result);
                    }
                }
                GC.KeepAlive(source);
                return result_translated;
            }
            
            /// <summary>
            /// Overrides the DjineeFactory&lt;MICTask&gt; hook that builds a wrapper from a handle;
            /// the assertion rejects a zero handle before construction.
            /// </summary>
            internal override MICTask CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new MICTask(native);
            }
        }
    } /* MICTask */
    /// <summary>
    /// Wrapper for a native union task whose terms are read by index and added with AppendTerm;
    /// AsType_MICTask returns the same native object as a MICTask wrapper.
    /// </summary>
    public /* interface */  class MICMultiUnionTask
    {
        // PUBLIC METHODS
        public int GetNumTerms()
        {
            var result = Djinee.MICMultiUnionTask_GetNumTerms(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public MICTask GetTermAt(int index)
        {
            // The index is forwarded unchecked; a zero handle from native, such as for a position
            // with no term, becomes null.
            var result = Djinee.MICMultiUnionTask_GetTermAt_IndexT(this.instance, index);
            MICTask result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                var found = false;
                result_translated = MICTask.Factory.Get(out found, result);
                if(found)
                {
                    // Released with MICTask_Release, because the term arrives as a MICTask handle,
                    // not a union-task handle.
                    Djinee.MICTask_Release(result);
                }
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public void AppendTerm(MICTask task)
        {
            // A null task is appended as a zero handle instead of being rejected here.
            var task_translated = task != null ? task.instance : IntPtr.Zero;
            Djinee.MICMultiUnionTask_AppendTerm_MICTask(this.instance, task_translated);
            GC.KeepAlive(this);
            if(task != null)
            {
                GC.KeepAlive(task);
            }
        }
        public MICTask AsType_MICTask()
        {
            // The result is mapped through MICTask.Factory, so the caller gets a MICTask wrapper,
            // separate from this one, with its own finalizer and handle reference.
            var result = Djinee.MICMultiUnionTask_AsType_MICTask(this.instance);
            MICTask result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                var found = false;
                result_translated = MICTask.Factory.Get(out found, result);
                if(found)
                {
                    Djinee.MICTask_Release(result);
                }
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        
        // PUBLIC METHODS FROM OTHER CLASSES
        public static MICMultiUnionTaskFactory Factory
        {
            get
            {
                // Lazily created in the same way as MICTask.Factory: an unlocked read first, then
                // a locked re-check and creation on first use.
                MICMultiUnionTaskFactory factory = factoryInstance;
                if(factory == null)
                {
                    locker.EnterWriteLock();
                    if(factoryInstance == null)
                    {
                        factoryInstance = new MICMultiUnionTaskFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                
                return factory;
            }
        }
        
        // DJINN INTERNALS
        internal IntPtr instance = IntPtr.Zero;
        
        internal MICMultiUnionTask(IntPtr native)
        {
            // Only CreateManaged of the nested factory calls this; the handle must be non-zero.
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~MICMultiUnionTask()
        {
            // Releases through MICMultiUnionTask_Release and zeroes the field, so the handle is
            // released at most once by this body.
            if (IntPtr.Zero != this.instance)
            {
                Djinee.MICMultiUnionTask_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        
        private static MICMultiUnionTaskFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class MICMultiUnionTaskFactory : DjineeFactory<MICMultiUnionTask>
        {
            // PUBLIC METHODS
            public MICMultiUnionTask Get()
            {
                // Takes no managed arguments, so no KeepAlive is needed; a zero handle from native
                // yields null.
                IntPtr result = Djinee.MICMultiUnionTask_Factory_Get();
                MICMultiUnionTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    // If found, the surplus reference is released with MICMultiUnionTask_Release,
                    // matching this handle's type.
                    result_translated = MICMultiUnionTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICMultiUnionTask_Release(result);
                    }
                }
                return result_translated;
            }
            
            internal override MICMultiUnionTask CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new MICMultiUnionTask(native);
            }
        }
    } /* MICMultiUnionTask */
    /// <summary>
    /// Wrapper for a native difference task holding a settable minuend, whose presence HasMinuend
    /// reports, and a list of subtrahends read by index.
    /// </summary>
    public /* interface */  class MICMultiDifferenceTask
    {
        // PUBLIC METHODS
        public bool HasMinuend()
        {
            // Lets callers test for a minuend without a wrapper lookup; GetMinuend below likewise
            // returns null whenever native gives a zero handle.
            var result = Djinee.MICMultiDifferenceTask_HasMinuend(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public int GetNumSubtrahends()
        {
            var result = Djinee.MICMultiDifferenceTask_GetNumSubtrahends(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public MICTask GetSubtrahendAt(int index)
        {
            // The index is forwarded unchecked, with GetNumSubtrahends as the count; a zero handle
            // becomes null.
            var result = Djinee.MICMultiDifferenceTask_GetSubtrahendAt_IndexT(this.instance, index);
            MICTask result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                var found = false;
                result_translated = MICTask.Factory.Get(out found, result);
                if(found)
                {
                    Djinee.MICTask_Release(result);
                }
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public void AppendSubtrahend(MICTask task)
        {
            var task_translated = task != null ? task.instance : IntPtr.Zero;
            // A null task is appended as a zero handle rather than rejected.
            Djinee.MICMultiDifferenceTask_AppendSubtrahend_MICTask(this.instance, task_translated);
            GC.KeepAlive(this);
            if(task != null)
            {
                GC.KeepAlive(task);
            }
        }
        public MICTask AsType_MICTask()
        {
            // Like the union task's cast, this returns a MICTask wrapper distinct from this
            // object.
            var result = Djinee.MICMultiDifferenceTask_AsType_MICTask(this.instance);
            MICTask result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                var found = false;
                result_translated = MICTask.Factory.Get(out found, result);
                if(found)
                {
                    Djinee.MICTask_Release(result);
                }
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public MICTask GetMinuend()
        {
            var result = Djinee.MICMultiDifferenceTask_GetMinuend(this.instance);
            MICTask result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                var found = false;
                result_translated = MICTask.Factory.Get(out found, result);
                if(found)
                {
                    Djinee.MICTask_Release(result);
                }
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public void SetMinuend(MICTask newMinuend)
        {
            var newMinuend_translated = newMinuend != null ? newMinuend.instance : IntPtr.Zero;
            // A null newMinuend is forwarded as a zero handle; what that does to the stored
            // minuend is decided natively.
            Djinee.MICMultiDifferenceTask_SetMinuend_MICTask(this.instance, newMinuend_translated);
            GC.KeepAlive(this);
            if(newMinuend != null)
            {
                GC.KeepAlive(newMinuend);
            }
        }
        
        // PUBLIC METHODS FROM OTHER CLASSES
        public static MICMultiDifferenceTaskFactory Factory
        {
            get
            {
                // Same lazy creation as the other task factories, with a separate lock and field
                // for this class.
                MICMultiDifferenceTaskFactory factory = factoryInstance;
                if(factory == null)
                {
                    locker.EnterWriteLock();
                    if(factoryInstance == null)
                    {
                        factoryInstance = new MICMultiDifferenceTaskFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                
                return factory;
            }
        }
        
        // DJINN INTERNALS
        internal IntPtr instance = IntPtr.Zero;
        
        internal MICMultiDifferenceTask(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~MICMultiDifferenceTask()
        {
            // Releases through MICMultiDifferenceTask_Release once, then zeroes the handle.
            if (IntPtr.Zero != this.instance)
            {
                Djinee.MICMultiDifferenceTask_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        
        private static MICMultiDifferenceTaskFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class MICMultiDifferenceTaskFactory : DjineeFactory<MICMultiDifferenceTask>
        {
            // PUBLIC METHODS
            public MICMultiDifferenceTask Get()
            {
                // No managed arguments; a non-zero handle is mapped through the shared factory,
                // and a zero handle becomes null.
                IntPtr result = Djinee.MICMultiDifferenceTask_Factory_Get();
                MICMultiDifferenceTask result_translated;
                if (IntPtr.Zero == result)
                {
                    result_translated = null;
                }
                else
                {
                    var found = false;
                    result_translated = MICMultiDifferenceTask.Factory.Get(out found, result);
                    if(found)
                    {
                        Djinee.MICMultiDifferenceTask_Release(result);
                    }
                }
                return result_translated;
            }
            
            /// <summary>
            /// Hook that constructs a MICMultiDifferenceTask from a non-zero handle.
            /// </summary>
            internal override MICMultiDifferenceTask CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new MICMultiDifferenceTask(native);
            }
        }
    } /* MICMultiDifferenceTask */
    /// <summary>
    /// Wrapper for a native area offering a property-change event, area queries, splitting, hole
    /// removal, export to several exporter types and type casts.
    /// </summary>
    public /* interface */  class Area
    {
        // EVENTS
        public event PropertyChangedCallback OnPropertyChanged
        {
            add {
                // The delegate becomes a native handler through PropertyChangedMap; after
                // appending it, this accessor releases its own handler reference.
                var value_handler = PropertyChangedMap.Create(value);
                Djinee.Area_OnPropertyChanged_Append_DjineePropertyChangedHandler(this.instance, value_handler);
                Djinee.PropertyChangedHandler_Release(value_handler);
            }
            remove {
                // Removal looks the delegate up in the map; a delegate that was never added gives
                // a zero handle and is ignored.
                var value_handler = PropertyChangedMap.TryGetHandler(value);
                if (IntPtr.Zero != value_handler)
                {
                    Djinee.Area_OnPropertyChanged_Remove_DjineePropertyChangedHandler(this.instance, value_handler);
                }
            }
        }
        // PUBLIC METHODS
        public double GetArea()
        {
            // Read from the native area on each call; nothing is cached on the wrapper.
            var result = Djinee.Area_GetArea(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public void Separate(out Array_Area aimAreas)
        {
            // An empty Array_Area is created first and only its raw handle is passed for the
            // native call to fill; the caller always receives this array.
            aimAreas = Array_Area.Factory.Get();
            var aimAreas_raw = aimAreas.instance;            
            Djinee.Area_Separate_Array_Area(this.instance, ref aimAreas_raw);
            GC.KeepAlive(this);
            GC.KeepAlive(aimAreas);
        }
        public void RemoveHoles()
        {
            // Returns nothing, and there is no managed state to update alongside the native call.
            Djinee.Area_RemoveHoles(this.instance);
            GC.KeepAlive(this);
        }
        
        // PUBLIC METHODS FROM IDJID

        public ObjectID GetObjectID()
        {
            var result = Djinee.Area_GetObjectID(this.instance);
            ObjectID result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                result_translated = new ObjectID(result);
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public Guid GetGuid()
        {
            var result = Djinee.Area_GetGuid(this.instance);
            Guid result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                result_translated = new Guid(result);
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        
        // PUBLIC METHODS FROM IDJRENDERABLE

        public void AddToXYHTExport(ExportXYHT exporter)
        {
            // All export methods share one shape: a null exporter is forwarded as a zero handle,
            // and a real exporter is kept alive through the call.
            var exporter_translated = exporter != null ? exporter.instance : IntPtr.Zero;
            Djinee.Area_AddToXYHTExport_ExportXYHT(this.instance, exporter_translated);
            GC.KeepAlive(this);
            if(exporter != null)
            {
                GC.KeepAlive(exporter);
            }
        }
        public void AddToBewuchsXMLExport(ExportBewuchsXML exporter)
        {
            var exporter_translated = exporter != null ? exporter.instance : IntPtr.Zero;
            Djinee.Area_AddToBewuchsXMLExport_ExportBewuchsXML(this.instance, exporter_translated);
            GC.KeepAlive(this);
            if(exporter != null)
            {
                GC.KeepAlive(exporter);
            }
        }
        public void AddToOBJExport(ExportOBJ exporter, bool absolut)
        {
            var exporter_translated = exporter != null ? exporter.instance : IntPtr.Zero;
            // absolut is passed to native as given; the XYHT and Bewuchs XML exports take no such
            // flag.
            Djinee.Area_AddToOBJExport_ExportOBJ_bool(this.instance, exporter_translated, absolut);
            GC.KeepAlive(this);
            if(exporter != null)
            {
                GC.KeepAlive(exporter);
            }
        }
        public void AddToXYZExport(ExportXYZ exporter, bool absolut)
        {
            var exporter_translated = exporter != null ? exporter.instance : IntPtr.Zero;
            Djinee.Area_AddToXYZExport_ExportXYZ_bool(this.instance, exporter_translated, absolut);
            GC.KeepAlive(this);
            if(exporter != null)
            {
                GC.KeepAlive(exporter);
            }
        }
        public void AddToShapeExport(ExportShape exporter, bool absolut)
        {
            var exporter_translated = exporter != null ? exporter.instance : IntPtr.Zero;
            Djinee.Area_AddToShapeExport_ExportShape_bool(this.instance, exporter_translated, absolut);
            GC.KeepAlive(this);
            if(exporter != null)
            {
                GC.KeepAlive(exporter);
            }
        }
        public bool IsType_CompProperties()
        {
            // Paired with AsType_CompProperties; the cast yields null when native returns a zero
            // handle.
            var result = Djinee.Area_IsType_CompProperties(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompProperties AsType_CompProperties()
        {
            var result = Djinee.Area_AsType_CompProperties(this.instance);
            CompProperties result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                var found = false;
                result_translated = CompProperties.Factory.Get(out found, result);
                if(found)
                {
                    Djinee.CompProperties_Release(result);
                }
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public bool IsType_DomainObject()
        {
            var result = Djinee.Area_IsType_DomainObject(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public DomainObject AsType_DomainObject()
        {
            // The found/release rule applies here too, releasing the surplus reference with
            // DomainObject_Release.
            var result = Djinee.Area_AsType_DomainObject(this.instance);
            DomainObject result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                var found = false;
                result_translated = DomainObject.Factory.Get(out found, result);
                if(found)
                {
                    Djinee.DomainObject_Release(result);
                }
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public bool IsType_CompExport()
        {
            var result = Djinee.Area_IsType_CompExport(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public CompExport AsType_CompExport()
        {
            // CompExport handles are mapped through CompExport.Factory and, when found, released
            // with CompExport_Release.
            var result = Djinee.Area_AsType_CompExport(this.instance);
            CompExport result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                var found = false;
                result_translated = CompExport.Factory.Get(out found, result);
                if(found)
                {
                    Djinee.CompExport_Release(result);
                }
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public bool IsEditable()
        {
            // The editable flag lives only on the native area; IsEditable and SetIsEditable
            // round-trip it without storing a copy.
            var result = Djinee.Area_IsEditable(this.instance);
            GC.KeepAlive(this);
            return result;
        }
        public void SetIsEditable(bool newIsEditable)
        {
            Djinee.Area_SetIsEditable_bool(this.instance, newIsEditable);
            GC.KeepAlive(this);
        }
        public Color4 GetColor()
        {
            var result = Djinee.Area_GetColor(this.instance);
            Color4 result_translated;
            if (IntPtr.Zero == result)
            {
                result_translated = null;
            }
            else
            {
                result_translated = new Color4(result);
            }
            GC.KeepAlive(this);
            return result_translated;
        }
        public void SetColor(Color4 newColor)
        {
            // As in MICTask.SetColor, a null newColor throws NullReferenceException here before
            // the native call.
            var newColor_raw = newColor.instance;
            Djinee.Area_SetColor_Color4(this.instance, newColor_raw);
            GC.KeepAlive(this);
            GC.KeepAlive(newColor);
        }
        
        // PUBLIC METHODS FROM OTHER CLASSES
        public static AreaFactory Factory
        {
            get
            {
                // Same unlocked read, then locked re-check and creation, as the task factories.
                AreaFactory factory = factoryInstance;
                if(factory == null)
                {
                    locker.EnterWriteLock();
                    if(factoryInstance == null)
                    {
                        factoryInstance = new AreaFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                
                return factory;
            }
        }
        
        // DJINN INTERNALS
        internal IntPtr instance = IntPtr.Zero;
        
        /// <summary>
        /// Only AreaFactory.CreateManaged calls this; the handle must be non-zero.
        /// </summary>
        internal Area(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Area()
        {
            // Releases through Area_Release once and then zeroes the handle.
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Area_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
        
        private static AreaFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        /// <summary>
        /// AreaFactory declares no creation methods of its own, only the hook that wraps an
        /// existing non-zero handle.
        /// </summary>
        public class AreaFactory : DjineeFactory<Area>
        {
            // PUBLIC METHODS
            internal override Area CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Area(native);
            }
        }
    } /* Area */
}
