/*
 * Wraps a native representation, which holds an ordered list of geometry segments that each have a
 * local-to-global matrix. Segments are added with or without a matrix and read back by index into
 * out parameters. TryGetGeometry fills a Geometry3D that the caller receives. Segment handles are
 * mapped to IfcGeometry3D wrappers through that type's singleton factory. The finalizer releases
 * the representation handle, and each method keeps its wrappers alive across the native call.
 */
namespace BradaTo.SDK
{

	public class IfcRepresentation
	{
		internal nint instance = System.IntPtr.Zero;
		internal IfcRepresentation (nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		~IfcRepresentation ()
		{
			if (System.IntPtr.Zero != this.instance)
			{
				// Zeroing after the release keeps the handle from being released a second time.
				Djinee.IfcRepresentation_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		public BBox3D GetBBox ()
		{
			var return_native = Djinee.IfcRepresentation_GetBBox(this.instance);
			// The bounding box comes back as a new wrapper on each call, or null for a zero
			// handle.
			var returnGen = System.IntPtr.Zero != return_native ? new BBox3D(return_native) : null;
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public int GetNumSegments ()
		{
			var returnGen = Djinee.IfcRepresentation_GetNumSegments(this.instance);
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public void GetSegmentAt (out MatrixD44 aimLocalToGlobal, out IfcGeometry3D aimSegment, int index)
		{
			// The matrix is created before the call, so the native side has an existing object to
			// fill. aimLocalToGlobal is therefore never null.
			aimLocalToGlobal = MatrixD44.Factory.Get();
			var aimLocalToGlobal_native = aimLocalToGlobal.instance;
			// The segment handle starts at zero. If the native call leaves it at zero, aimSegment
			// is returned as null.
			var aimSegment_native = System.IntPtr.Zero;
			Djinee.IfcRepresentation_GetSegmentAt_MatrixD44_IfcGeometry3D_IndexT(this.instance, ref aimLocalToGlobal_native, ref aimSegment_native, index);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimLocalToGlobal);
			aimSegment = null;
			if (System.IntPtr.Zero != aimSegment_native)
			{
				aimSegment = IfcGeometry3D.Factory.Get(out var found, aimSegment_native);
				// A segment that is already wrapped returns the existing IfcGeometry3D, and the
				// duplicate native reference is released.
				if (found)
					Djinee.IfcGeometry3D_Release(aimSegment_native);
			}
		}
		public void AddSegment (IfcGeometry3D segment)
		{
				var segment_native = segment != null ? segment.instance : (nint)System.IntPtr.Zero;
			Djinee.IfcRepresentation_AddSegment_IfcGeometry3D(this.instance, segment_native);
			System.GC.KeepAlive(this);
			if (segment != null)
				System.GC.KeepAlive(segment);
		}
		public void AddSegment (MatrixD44 localToGlobal, IfcGeometry3D segment)
		{
				var localToGlobal_native = localToGlobal.instance;
					// localToGlobal must be non-null because its instance is read unchecked, while
					// segment may be null and is then sent as a zero handle.
					var segment_native = segment != null ? segment.instance : (nint)System.IntPtr.Zero;
			Djinee.IfcRepresentation_AddSegment_MatrixD44_IfcGeometry3D(this.instance, localToGlobal_native, segment_native);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(localToGlobal);
			if (segment != null)
				System.GC.KeepAlive(segment);
		}
		public bool TryGetGeometry (out Geometry3D aimGeometry)
		{
			// The Geometry3D target is allocated first and passed by reference for the native side
			// to fill. The bool result reports success, and aimGeometry is non-null even when the
			// result is false.
			aimGeometry = Geometry3D.Factory.Get();
			var aimGeometry_native = aimGeometry.instance;
			var returnGen = Djinee.IfcRepresentation_TryGetGeometry_Geometry3D(this.instance, ref aimGeometry_native);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimGeometry);
			return returnGen;
		}
		static IfcRepresentationFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static IfcRepresentationFactory Factory {get { var cached = factoryInstance; if (null != cached) return cached; locker.EnterWriteLock(); if (null == factoryInstance) factoryInstance = new IfcRepresentationFactory(); cached = factoryInstance; locker.ExitWriteLock(); return cached; }}
		public class IfcRepresentationFactory : DjineeFactory<IfcRepresentation>
		{
			public IfcRepresentation Get ()
			{
				// Creates an empty representation natively. A zero handle gives null; otherwise
				// the handle is wrapped through the inherited Get(out found, handle).
				var return_native = Djinee.IfcRepresentation_Factory_Get();
				IfcRepresentation returnGen = null;
				if (System.IntPtr.Zero != return_native)
				{
					returnGen = IfcRepresentation.Factory.Get(out var found, return_native);
					if (found)
						Djinee.IfcRepresentation_Release(return_native);
				}
				return returnGen;
			}
			internal override IfcRepresentation CreateManaged (nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new IfcRepresentation(native);
			}
		}
	}
}
