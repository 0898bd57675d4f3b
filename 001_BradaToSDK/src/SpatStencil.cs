/*
 * Wraps a native spat-stencil object. SpatStencilFactory gets instances by Guid, by a cloud
 * connection with a corner point and three vectors (in two variants), or by copying. Each result
 * passes through the shared Factory lookup, so a pointer that already has a wrapper is returned as
 * that wrapper. Instance methods call Djinee with the stored pointer, turn zero results into null
 * and keep every wrapper involved alive until the native call returns. The finalizer hands the
 * pointer back with SpatStencil_Release.
 */
using System;

using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
	/// <summary>
	/// Stencil attached to another object. It produces a Spat.
	/// </summary>
	public class SpatStencil
	{
		#region External methods linking

		public DelayedCloudProspect ExtractDelayedProspect()
		{
			var native = Djinee.SpatStencil_ExtractDelayedProspect(this.instance);
			// Both branches of the factory result return a wrapper, but only a reused one
			// triggers the release. Keep the release tied to found rather than to the wrapper's
			// existence.
			bool found = false; var returnValue = IntPtr.Zero == native ? null : DelayedCloudProspect.Factory.Get(out found, native); if (found) Djinee.DelayedCloudProspect_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public BBox3D CreateBBox3D()
		{
			// Unlike the factory-backed results, the BBox3D is constructed directly, so no found
			// check or release follows.
			var native = Djinee.SpatStencil_CreateBBox3D(this.instance);
			var returnValue = IntPtr.Zero == native ? null : new BBox3D(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public CloudParticles TryCreateParticles()
		{
			var native = Djinee.SpatStencil_TryCreateParticles(this.instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : CloudParticles.Factory.Get(out found, native); if (found) Djinee.CloudParticles_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool Delphi_TrySetAquarium(double height_Ground, double height_Lid, PointD2 cornerDownLeftFront_withoutZ, PointD2 cornerDownRightFront_withoutZ, PointD2 cornerDownLeftBack_withoutZ)
		{
			// The heights are plain doubles and need no unwrapping; the three PointD2 arguments
			// are unwrapped to pointers here, and a null one throws at this point.
			var cornerDownLeftFront_withoutZ__ = cornerDownLeftFront_withoutZ.instance;
			var cornerDownRightFront_withoutZ__ = cornerDownRightFront_withoutZ.instance;
			var cornerDownLeftBack_withoutZ__ = cornerDownLeftBack_withoutZ.instance;
			var returnValue = Djinee.SpatStencil_Delphi_TrySetAquarium_Float64_Float64_PointD2_PointD2_PointD2(instance, height_Ground, height_Lid, cornerDownLeftFront_withoutZ__, cornerDownRightFront_withoutZ__, cornerDownLeftBack_withoutZ__);
			// Keeping this and the points alive until after the call stops their finalizers from
			// freeing pointers that the native side is still reading.
			GC.KeepAlive(this);
			GC.KeepAlive(cornerDownLeftFront_withoutZ);
			GC.KeepAlive(cornerDownRightFront_withoutZ);
			GC.KeepAlive(cornerDownLeftBack_withoutZ);
			return returnValue;
		}


		public ObjectID GetObjectID()
		{
			var native = Djinee.SpatStencil_GetObjectID(this.instance);
			var returnValue = IntPtr.Zero == native ? null : new ObjectID(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public Guid GetGuid()
		{
			var native = Djinee.SpatStencil_GetGuid(this.instance);
			// A zero pointer yields null, which the SDK Guid class can hold; no release follows
			// here.
			var returnValue = IntPtr.Zero == native ? null : new Guid(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool CanImport()
		{
			var returnValue = Djinee.SpatStencil_CanImport(this.instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsUpToDate()
		{
			var returnValue = Djinee.SpatStencil_IsUpToDate(this.instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool TryUpdate()
		{
			// The native boolean is returned as is; this wrapper keeps no cached state, so the
			// answer rests wholly on native code.
			var returnValue = Djinee.SpatStencil_TryUpdate(this.instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public void Invalidate()
		{
			Djinee.SpatStencil_Invalidate(this.instance);
			GC.KeepAlive(this);
		}


		public bool IsType_CompProperties()
		{
			var returnValue = Djinee.SpatStencil_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public CompProperties AsType_CompProperties()
		{
			var native = Djinee.SpatStencil_AsType_CompProperties(instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : CompProperties.Factory.Get(out found, native); if (found) Djinee.CompProperties_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsType_DomainObject()
		{
			var returnValue = Djinee.SpatStencil_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public DomainObject AsType_DomainObject()
		{
			var native = Djinee.SpatStencil_AsType_DomainObject(instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : DomainObject.Factory.Get(out found, native); if (found) Djinee.DomainObject_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsType_PointSourceAspect()
		{
			var returnValue = Djinee.SpatStencil_IsType_PointSourceAspect(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public PointSourceAspect AsType_PointSourceAspect()
		{
			var native = Djinee.SpatStencil_AsType_PointSourceAspect(instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : PointSourceAspect.Factory.Get(out found, native); if (found) Djinee.PointSourceAspect_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsType_CompUpdatable()
		{
			var returnValue = Djinee.SpatStencil_IsType_CompUpdatable(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public CompUpdatable AsType_CompUpdatable()
		{
			var native = Djinee.SpatStencil_AsType_CompUpdatable(instance);
			// A zero answer skips the factory, leaves found false and returns null, so no release
			// is attempted on a zero pointer.
			bool found = false; var returnValue = IntPtr.Zero == native ? null : CompUpdatable.Factory.Get(out found, native); if (found) Djinee.CompUpdatable_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// It does not make sense to new this class. Use Factory instead.
		/// </summary>
		internal SpatStencil(IntPtr native)
		{
			// A zero pointer is rejected here, so after construction the finalizer's zero test
			// skips a wrapper only once its pointer has been released.
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}


		~SpatStencil()
		{
			// The zero test and the reset together limit this wrapper to one release.
			if (IntPtr.Zero != instance)
			{
				Djinee.SpatStencil_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		#endregion


		#region Members serving C++ side

		internal IntPtr instance = IntPtr.Zero;


		public class SpatStencilFactory : DjineeFactory<SpatStencil>
		{
			public SpatStencilFactory()
			{;}

			public SpatStencil Get(Guid id)
			{
				var id__ = id.instance;
				var native = Djinee.SpatStencil_Factory_Get_Guid(id__);
				bool found = false; var returnValue = IntPtr.Zero == native ? null : SpatStencil.Factory.Get(out found, native); if (found) Djinee.SpatStencil_Release(native);
				GC.KeepAlive(id);
				return returnValue;
			}


			public SpatStencil Get_Spat(CloudSupplyConnection cloud, PointD3 cornerDownLeftFront, VectorD3 from_cornerDownLeftFront_to_cornerDownRightFront, VectorD3 from_cornerDownLeftFront_to_cornerDownLeftBack, VectorD3 from_cornerDownLeftFront_to_cornerUpLeftFront)
			{
				// cloud is the one optional argument: null becomes a zero pointer, whereas the
				// corner point and the three vectors are dereferenced and throw on null.
				var cloud__ = cloud != null ? cloud.instance : IntPtr.Zero;
				var cornerDownLeftFront__ = cornerDownLeftFront.instance;
				var from_cornerDownLeftFront_to_cornerDownRightFront__ = from_cornerDownLeftFront_to_cornerDownRightFront.instance;
				var from_cornerDownLeftFront_to_cornerDownLeftBack__ = from_cornerDownLeftFront_to_cornerDownLeftBack.instance;
				var from_cornerDownLeftFront_to_cornerUpLeftFront__ = from_cornerDownLeftFront_to_cornerUpLeftFront.instance;
				// All five values are forwarded unchanged; nothing here checks how the three
				// vectors relate to one another.
				var native = Djinee.SpatStencil_Factory_Get_Spat_CloudSupplyConnection_PointD3_VectorD3_VectorD3_VectorD3(cloud__, cornerDownLeftFront__, from_cornerDownLeftFront_to_cornerDownRightFront__, from_cornerDownLeftFront_to_cornerDownLeftBack__, from_cornerDownLeftFront_to_cornerUpLeftFront__);
				bool found = false; var returnValue = IntPtr.Zero == native ? null : SpatStencil.Factory.Get(out found, native); if (found) Djinee.SpatStencil_Release(native);
				// KeepAlive is conditional only because a null cloud has no wrapper; the point and
				// vector wrappers are always kept alive after the call.
				if (cloud != null) GC.KeepAlive(cloud);
				GC.KeepAlive(cornerDownLeftFront);
				GC.KeepAlive(from_cornerDownLeftFront_to_cornerDownRightFront);
				GC.KeepAlive(from_cornerDownLeftFront_to_cornerDownLeftBack);
				GC.KeepAlive(from_cornerDownLeftFront_to_cornerUpLeftFront);
				return returnValue;
			}


			public SpatStencil Delphi_GetSpat_WithSomePropertiesHidden(CloudSupplyConnection cloud, PointD3 cornerDownLeftFront, VectorD3 from_cornerDownLeftFront_to_cornerDownRightFront, VectorD3 from_cornerDownLeftFront_to_cornerDownLeftBack, VectorD3 from_cornerDownLeftFront_to_cornerUpLeftFront)
			{
				var cloud__ = cloud != null ? cloud.instance : IntPtr.Zero;
				var cornerDownLeftFront__ = cornerDownLeftFront.instance;
				var from_cornerDownLeftFront_to_cornerDownRightFront__ = from_cornerDownLeftFront_to_cornerDownRightFront.instance;
				var from_cornerDownLeftFront_to_cornerDownLeftBack__ = from_cornerDownLeftFront_to_cornerDownLeftBack.instance;
				var from_cornerDownLeftFront_to_cornerUpLeftFront__ = from_cornerDownLeftFront_to_cornerUpLeftFront.instance;
				// Takes the same arguments and unwrapping as Get_Spat but calls a different native
				// entry point; the result follows the same found-based release.
				var native = Djinee.SpatStencil_Factory_Delphi_GetSpat_WithSomePropertiesHidden_CloudSupplyConnection_PointD3_VectorD3_VectorD3_VectorD3(cloud__, cornerDownLeftFront__, from_cornerDownLeftFront_to_cornerDownRightFront__, from_cornerDownLeftFront_to_cornerDownLeftBack__, from_cornerDownLeftFront_to_cornerUpLeftFront__);
				bool found = false; var returnValue = IntPtr.Zero == native ? null : SpatStencil.Factory.Get(out found, native); if (found) Djinee.SpatStencil_Release(native);
				if (cloud != null) GC.KeepAlive(cloud);
				GC.KeepAlive(cornerDownLeftFront);
				GC.KeepAlive(from_cornerDownLeftFront_to_cornerDownRightFront);
				GC.KeepAlive(from_cornerDownLeftFront_to_cornerDownLeftBack);
				GC.KeepAlive(from_cornerDownLeftFront_to_cornerUpLeftFront);
				return returnValue;
			}


			public SpatStencil Copy(Guid id, SpatStencil original)
			{
				var id__ = id.instance;
				// A null original is passed as zero, so whether a copy results rests with the
				// native call; a zero result is returned as null.
				var original__ = original != null ? original.instance : IntPtr.Zero;
				var native = Djinee.SpatStencil_Factory_Copy_Guid_SpatStencil(id__, original__);
				// If the copy's pointer already has a wrapper, that wrapper is returned and the
				// duplicate reference is released; otherwise CreateManaged makes a new SpatStencil
				// that keeps the pointer.
				bool found = false; var returnValue = IntPtr.Zero == native ? null : SpatStencil.Factory.Get(out found, native); if (found) Djinee.SpatStencil_Release(native);
				GC.KeepAlive(id);
				if (original != null) GC.KeepAlive(original);
				return returnValue;
			}


			/// <summary>
			/// Repeats the constructor's zero check before creating the wrapper that will own the
			/// native pointer.
			/// </summary>
			internal override SpatStencil CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new SpatStencil(native);
			}
		}

		/// <summary>
		/// It is static per class and set once; every factory method above reaches it through the
		/// Factory property.
		/// </summary>
		private static SpatStencilFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		public static SpatStencilFactory Factory
		{
			get
			{
				// Example: two threads both read null here. The first to take the write lock
				// creates the factory. The second then sees it set inside the lock and returns the
				// same object.
				var returnValue = factoryInstance;
				if (null == returnValue)
				{
					locker.EnterWriteLock();
					if (null == factoryInstance) factoryInstance = new SpatStencilFactory();
					returnValue = factoryInstance;
					locker.ExitWriteLock();
				}
				return returnValue;
			}
		}

		#endregion
	} // class
} // namespace
