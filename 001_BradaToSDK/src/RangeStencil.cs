/*
 * Wraps a native range-stencil object: one native pointer per managed object, with every call
 * passed to a Djinee entry point. A returned pointer is wrapped either with new or through a
 * type's Factory. Factory-returned objects go through a found check that decides whether the extra
 * native reference is released, while BBox3D, ObjectID and Guid results are wrapped directly.
 * RangeStencilFactory adds Get by Guid, Copy, and ConvertFromOld, which takes a SpatStencil. Each
 * of these returns null when native code yields a zero pointer.
 */
using System;

using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
	/// <summary>
	/// Stencil attached to another object. It produces a Range.
	/// </summary>
	public class RangeStencil
	{
		#region External methods linking

		/// <summary>
		/// Returns null when native code yields no prospect. The native reference is released only
		/// when the factory has reused an existing wrapper, as in every factory-backed return here.
		/// </summary>
		public DelayedCloudProspect ExtractDelayedProspect()
		{
			var native = Djinee.RangeStencil_ExtractDelayedProspect(this.instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : DelayedCloudProspect.Factory.Get(out found, native); if (found) Djinee.DelayedCloudProspect_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public BBox3D CreateBBox3D()
		{
			var native = Djinee.RangeStencil_CreateBBox3D(this.instance);
			// Each call wraps the returned pointer in a new BBox3D, so two calls give two distinct
			// wrappers, and no release is made here.
			var returnValue = IntPtr.Zero == native ? null : new BBox3D(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public CloudParticles TryCreateParticles()
		{
			var native = Djinee.RangeStencil_TryCreateParticles(this.instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : CloudParticles.Factory.Get(out found, native); if (found) Djinee.CloudParticles_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool Delphi_TrySetAquarium(double height_Ground, double height_Lid, PointD2 cornerDownLeftFront_withoutZ, PointD2 cornerDownRightFront_withoutZ, PointD2 cornerDownLeftBack_withoutZ)
		{
			// All three corner points are dereferenced without a null check, so a null one throws
			// before the native call; the two heights are passed unchanged.
			var cornerDownLeftFront_withoutZ__ = cornerDownLeftFront_withoutZ.instance;
			var cornerDownRightFront_withoutZ__ = cornerDownRightFront_withoutZ.instance;
			var cornerDownLeftBack_withoutZ__ = cornerDownLeftBack_withoutZ.instance;
			var returnValue = Djinee.RangeStencil_Delphi_TrySetAquarium_Float64_Float64_PointD2_PointD2_PointD2(instance, height_Ground, height_Lid, cornerDownLeftFront_withoutZ__, cornerDownRightFront_withoutZ__, cornerDownLeftBack_withoutZ__);
			GC.KeepAlive(this);
			// Each point wrapper is kept alive past the call so that its finalizer cannot release
			// the pointer the native side has just received.
			GC.KeepAlive(cornerDownLeftFront_withoutZ);
			GC.KeepAlive(cornerDownRightFront_withoutZ);
			GC.KeepAlive(cornerDownLeftBack_withoutZ);
			return returnValue;
		}


		public ObjectID GetObjectID()
		{
			var native = Djinee.RangeStencil_GetObjectID(this.instance);
			var returnValue = IntPtr.Zero == native ? null : new ObjectID(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public Guid GetGuid()
		{
			var native = Djinee.RangeStencil_GetGuid(this.instance);
			var returnValue = IntPtr.Zero == native ? null : new Guid(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool CanImport()
		{
			var returnValue = Djinee.RangeStencil_CanImport(this.instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsUpToDate()
		{
			var returnValue = Djinee.RangeStencil_IsUpToDate(this.instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool TryUpdate()
		{
			var returnValue = Djinee.RangeStencil_TryUpdate(this.instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public void Invalidate()
		{
			Djinee.RangeStencil_Invalidate(this.instance);
			GC.KeepAlive(this);
		}


		public bool IsType_CompProperties()
		{
			var returnValue = Djinee.RangeStencil_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public CompProperties AsType_CompProperties()
		{
			var native = Djinee.RangeStencil_AsType_CompProperties(instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : CompProperties.Factory.Get(out found, native); if (found) Djinee.CompProperties_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsType_DomainObject()
		{
			var returnValue = Djinee.RangeStencil_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public DomainObject AsType_DomainObject()
		{
			var native = Djinee.RangeStencil_AsType_DomainObject(instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : DomainObject.Factory.Get(out found, native); if (found) Djinee.DomainObject_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsType_PointSourceAspect()
		{
			var returnValue = Djinee.RangeStencil_IsType_PointSourceAspect(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public PointSourceAspect AsType_PointSourceAspect()
		{
			var native = Djinee.RangeStencil_AsType_PointSourceAspect(instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : PointSourceAspect.Factory.Get(out found, native); if (found) Djinee.PointSourceAspect_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsType_CompUpdatable()
		{
			var returnValue = Djinee.RangeStencil_IsType_CompUpdatable(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public CompUpdatable AsType_CompUpdatable()
		{
			// As in the other AsType methods, a zero answer becomes null without calling Get, so
			// found stays false and nothing is released.
			var native = Djinee.RangeStencil_AsType_CompUpdatable(instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : CompUpdatable.Factory.Get(out found, native); if (found) Djinee.CompUpdatable_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// It does not make sense to new this class. Use Factory instead.
		/// </summary>
		internal RangeStencil(IntPtr native)
		{
			// Only a non-zero pointer is accepted; the finalizer below is the sole place where
			// this wrapper releases it.
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}


		~RangeStencil()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.RangeStencil_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		#endregion


		#region Members serving C++ side

		/// <summary>
		/// Holds one native reference owned by this wrapper; it is internal so that factory methods
		/// and other wrappers can pass it to native calls.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;


		public class RangeStencilFactory : DjineeFactory<RangeStencil>
		{
			public RangeStencilFactory()
			{;}

			public RangeStencil Get(Guid id)
			{
				var id__ = id.instance;
				// The id wrapper is dereferenced unconditionally, so a null id throws; a zero
				// pointer from native code becomes a null result.
				var native = Djinee.RangeStencil_Factory_Get_Guid(id__);
				bool found = false; var returnValue = IntPtr.Zero == native ? null : RangeStencil.Factory.Get(out found, native); if (found) Djinee.RangeStencil_Release(native);
				GC.KeepAlive(id);
				return returnValue;
			}


			public RangeStencil Copy(Guid id, RangeStencil original)
			{
				var id__ = id.instance;
				// Copy accepts a null original and forwards it as a zero pointer, leaving it to
				// the native call whether anything comes back.
				var original__ = original != null ? original.instance : IntPtr.Zero;
				var native = Djinee.RangeStencil_Factory_Copy_Guid_RangeStencil(id__, original__);
				bool found = false; var returnValue = IntPtr.Zero == native ? null : RangeStencil.Factory.Get(out found, native); if (found) Djinee.RangeStencil_Release(native);
				GC.KeepAlive(id);
				// KeepAlive is skipped for a null original because there is then no wrapper to
				// protect.
				if (original != null) GC.KeepAlive(original);
				return returnValue;
			}


			public RangeStencil ConvertFromOld(Guid id, SpatStencil original)
			{
				var id__ = id.instance;
				var original__ = original != null ? original.instance : IntPtr.Zero;
				var native = Djinee.RangeStencil_Factory_ConvertFromOld_Guid_SpatStencil(id__, original__);
				// The release happens only when an existing wrapper is reused, keeping the same ownership
				// rule as the other factory calls.
				bool found = false; var returnValue = IntPtr.Zero == native ? null : RangeStencil.Factory.Get(out found, native); if (found) Djinee.RangeStencil_Release(native);
				GC.KeepAlive(id);
				if (original != null) GC.KeepAlive(original);
				return returnValue;
			}


			/// <summary>
			/// Overrides the base factory's hook for turning a native pointer into a new wrapper;
			/// the RangeStencil made here keeps that pointer, and its finalizer later releases it.
			/// </summary>
			internal override RangeStencil CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new RangeStencil(native);
			}
		}

		private static RangeStencilFactory factoryInstance = null;
		/// <summary>
		/// Each wrapper class has its own static lock and factory field, so creating
		/// RangeStencil.Factory never contends with the factories of other classes.
		/// </summary>
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		public static RangeStencilFactory Factory
		{
			get
			{
				// Once the first creation has stored the factory, this field is non-null and the
				// lock is never taken again.
				var returnValue = factoryInstance;
				if (null == returnValue)
				{
					locker.EnterWriteLock();
					if (null == factoryInstance) factoryInstance = new RangeStencilFactory();
					returnValue = factoryInstance;
					locker.ExitWriteLock();
				}
				return returnValue;
			}
		}

		#endregion
	} // class
} // namespace
