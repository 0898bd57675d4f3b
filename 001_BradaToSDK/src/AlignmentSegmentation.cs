/*
 * Wraps a native segmentation of an alignment, reached through an IntPtr handle, and passes every
 * call on to the Djinee native layer. The nested factory creates a segmentation either with no
 * alignment or bound to a given one, and the shared DjineeFactory base maps each returned handle
 * to a managed wrapper. Segment count, lookups by index or id, length limits, the bound alignment
 * and manual positions are all read or set on the native object. OnChanged registers managed
 * callbacks with that object through ChangedMap. The segment, length and alignment methods call
 * GC.KeepAlive after the native call, so the finalizer cannot release a handle that is still in
 * use.
 */
namespace BradaTo.SDK
{
    using System;
    using System.Threading;


    public class AlignmentSegmentation
    {
        private static AlignmentSegmentationFactory factoryInstance = null;

        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();


        public class AlignmentSegmentationFactory : DjineeFactory<AlignmentSegmentation>
        {
            public AlignmentSegmentation Get()
            {
                var native = Djinee.AlignmentSegmentation_Factory_Get();
                // A zero handle yields null; when the shared factory sets release, the handle just
                // returned is released here.
                bool release = false; var r = (IntPtr.Zero == native) ? null : Factory.Get(out release, native); if (release) Djinee.AlignmentSegmentation_Release(native);
                return r;
            }

            public AlignmentSegmentation Get(IAlignment alignment)
            {
                // A null alignment reaches native code as a zero handle.
                var native_alignment = alignment?.instance ?? IntPtr.Zero;
                var native = Djinee.AlignmentSegmentation_Factory_Get_IAlignment(native_alignment);
                bool release = false; var r = (IntPtr.Zero == native) ? null : Factory.Get(out release, native); if (release) Djinee.AlignmentSegmentation_Release(native);
                GC.KeepAlive(alignment);
                return r;
            }

            internal override AlignmentSegmentation CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new AlignmentSegmentation(native);
            }
        }


        public event ChangedCallback OnChanged
        {
            add
            {
                // ChangedMap.Create turns the delegate into a native handler handle. That handle
                // is appended to the native event list, and this accessor's own reference to it is
                // released right after.
                var value_mapped = ChangedMap.Create(value);
                Djinee.AlignmentSegmentation_OnChanged_Append_DjineeChangedHandler(instance, value_mapped);
                Djinee.ChangedHandler_Release(value_mapped);
            }
            remove
            {
                // Only delegates that ChangedMap can map are removed; for any other delegate
                // TryGetHandler gives a zero handle and nothing happens.
                var value_mapped = ChangedMap.TryGetHandler(value);
                if (IntPtr.Zero != value_mapped)
                    Djinee.AlignmentSegmentation_OnChanged_Remove_DjineeChangedHandler(instance, value_mapped);
            }
        }


        public static AlignmentSegmentationFactory Factory
        {
            get
            {
                var ret = factoryInstance;
                // Same double-checked creation as the other wrappers: the unlocked read serves the
                // common case, and the repeated null check under the write lock stops two racing
                // threads from creating two factories.
                if (null == ret)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new AlignmentSegmentationFactory();
                    }
                    ret = factoryInstance;
                    locker.ExitWriteLock();
                }
                return ret;
            }
        }


        /// <summary>
        /// Native handle owned by this wrapper; it is zero only after the finalizer has released
        /// it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;


        internal AlignmentSegmentation(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }


        ~AlignmentSegmentation()
        {
            // Releases the handle at most once, because instance is cleared right after the
            // release call.
            if (IntPtr.Zero != instance)
            {
                Djinee.AlignmentSegmentation_Release(instance);
                instance = IntPtr.Zero;
            }
        }


        public int GetNumSegments()
        {
            var r = Djinee.AlignmentSegmentation_GetNumSegments(instance);
            GC.KeepAlive(this);
            return r;
        }


        public AlignmentSegment GetSegmentAt(int index)
        {
            // index is passed to native code as given; a zero handle coming back becomes null.
            var native = Djinee.AlignmentSegmentation_GetSegmentAt_IndexT(instance, index);
            bool release = false; var r = (IntPtr.Zero == native) ? null : AlignmentSegment.Factory.Get(out release, native); if (release) Djinee.AlignmentSegment_Release(native);
            GC.KeepAlive(this);
            return r;
        }


        public AlignmentSegment TryGetSegment(Guid id)
        {
            // id is dereferenced directly and must not be null; the result is null when native
            // code finds no segment with that id.
            var native_id = id.instance;
            var native = Djinee.AlignmentSegmentation_TryGetSegment_Guid(instance, native_id);
            bool release = false; var r = (IntPtr.Zero == native) ? null : AlignmentSegment.Factory.Get(out release, native); if (release) Djinee.AlignmentSegment_Release(native);
            GC.KeepAlive(this);
            GC.KeepAlive(id);
            return r;
        }


        public double GetMinSegmentLength()
        {
            var r = Djinee.AlignmentSegmentation_GetMinSegmentLength(instance);
            GC.KeepAlive(this);
            return r;
        }


        public void SetMinSegmentLength(double newMinSegmentsLength)
        {
            // The new minimum is handed to native code unchanged; this wrapper keeps no copy, so
            // GetMinSegmentLength always asks native code.
            Djinee.AlignmentSegmentation_SetMinSegmentLength_Float64(instance, newMinSegmentsLength);
            GC.KeepAlive(this);
        }


        public double GetMaxSegmentLength()
        {
            var r = Djinee.AlignmentSegmentation_GetMaxSegmentLength(instance);
            GC.KeepAlive(this);
            return r;
        }


        public void SetMaxSegmentLength(double newMaxSegmentsLength)
        {
            Djinee.AlignmentSegmentation_SetMaxSegmentLength_Float64(instance, newMaxSegmentsLength);
            GC.KeepAlive(this);
        }


        public IAlignment TryGetAlignment()
        {
            var native = Djinee.AlignmentSegmentation_TryGetAlignment(instance);
            // Returns null when native code reports no alignment, that is, when it returns a zero
            // handle.
            bool release = false; var r = (IntPtr.Zero == native) ? null : IAlignment.Factory.Get(out release, native); if (release) Djinee.IAlignment_Release(native);
            GC.KeepAlive(this);
            return r;
        }


        public void SetAlignment(IAlignment newOptAlignment)
        {
            // A null argument is sent as a zero handle rather than being rejected here.
            var native_newOptAlignment = newOptAlignment?.instance ?? IntPtr.Zero;
            Djinee.AlignmentSegmentation_SetAlignment_IAlignment(instance, native_newOptAlignment);
            GC.KeepAlive(this);
            GC.KeepAlive(newOptAlignment);
        }


        public void ClearAndSetManuellPositions(Array_StationItem newManualPositions)
        {
            // Unlike SetAlignment, the argument is dereferenced without a null check, so null
            // throws NullReferenceException before the native call.
            var native_newManualPositions = newManualPositions.instance;
            Djinee.AlignmentSegmentation_ClearAndSetManuellPositions_Array_StationItem(instance, native_newManualPositions);
            GC.KeepAlive(this);
            GC.KeepAlive(newManualPositions);
        }


    }
}
