/*
 * Wraps one native cross-section object whose only managed state is the pointer in instance. Each
 * method passes that pointer to a matching Djinee entry point, then keeps this wrapper and any
 * wrapper arguments alive until the call has returned. A returned pointer becomes null when it is
 * zero, a new ObjectID or Guid, or a wrapper from that type's Factory, which either reuses a
 * wrapper already holding the pointer or builds one through CreateManaged. The constructor is
 * internal, so callers outside the assembly get instances through the lazily created
 * CrossSectionFactory, and the finalizer releases the pointer.
 */
using System;

using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
	/// <summary>
	/// Stencil attached to another object. It produces a cross-section or two.
	/// </summary>
	public class CrossSection
	{
		#region External methods linking

		/// <summary>
		/// Gives its result through an out parameter instead of a return value; a zero pointer
		/// written by the native side comes back as null.
		/// </summary>
		public void Order_DelayedCloudProspect(out DelayedCloudProspect aimParticles)
		{
			IntPtr aimParticles_ = new IntPtr();
			Djinee.CrossSection_Order_DelayedCloudProspect_DelayedCloudProspect(instance, ref aimParticles_);
			// The pointer in instance was read before the call, so without this the wrapper could
			// become unreachable mid-call and its finalizer could release the native object while
			// native code still uses it.
			GC.KeepAlive(this);
			// As with the returned wrappers, the native reference is released only when the
			// factory has reused an existing wrapper.
			if (IntPtr.Zero == aimParticles_) aimParticles = null; else { aimParticles = DelayedCloudProspect.Factory.Get(out var found, aimParticles_); if (found) Djinee.DelayedCloudProspect_Release(aimParticles_); }
		}


		public bool Delphi_TryPositioningCrossSection(PointD3 support, VectorD2 direction)
		{
			// Reading .instance dereferences the arguments, so a null support or direction throws
			// NullReferenceException before any native call; only the parameters tested for null
			// elsewhere in this class are passed on as zero.
			var support__ = support.instance;
			var direction__ = direction.instance;
			var returnValue = Djinee.CrossSection_Delphi_TryPositioningCrossSection_PointD3_VectorD2(instance, support__, direction__);
			GC.KeepAlive(this);
			GC.KeepAlive(support);
			GC.KeepAlive(direction);
			return returnValue;
		}


		public UInt64 TryCreateVersioned_CrossProfile(out CloudParticles_InhomogeneousAffineCoordinates aimParticles)
		{
			IntPtr aimParticles_ = new IntPtr();
			var returnValue = Djinee.CrossSection_TryCreateVersioned_CrossProfile_CloudParticles_InhomogeneousAffineCoordinates(instance, ref aimParticles_);
			GC.KeepAlive(this);
			if (IntPtr.Zero == aimParticles_) aimParticles = null; else { aimParticles = CloudParticles_InhomogeneousAffineCoordinates.Factory.Get(out var found, aimParticles_); if (found) Djinee.CloudParticles_InhomogeneousAffineCoordinates_Release(aimParticles_); }
			return returnValue;
		}


		public ObjectID GetObjectID()
		{
			// ObjectID is built with new rather than through a factory, so every call yields a
			// separate wrapper and no release is made here.
			var native = Djinee.CrossSection_GetObjectID(this.instance);
			var returnValue = IntPtr.Zero == native ? null : new ObjectID(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public Guid GetGuid()
		{
			var native = Djinee.CrossSection_GetGuid(this.instance);
			// Guid here is the SDK's own reference type, not System.Guid: a type in the enclosing
			// namespace wins over the using directive, and only a reference type can take the null
			// chosen for a zero pointer.
			var returnValue = IntPtr.Zero == native ? null : new Guid(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool CanImport()
		{
			var returnValue = Djinee.CrossSection_CanImport(this.instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsUpToDate()
		{
			var returnValue = Djinee.CrossSection_IsUpToDate(this.instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool TryUpdate()
		{
			var returnValue = Djinee.CrossSection_TryUpdate(this.instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public void Invalidate()
		{
			Djinee.CrossSection_Invalidate(this.instance);
			GC.KeepAlive(this);
		}


		public bool IsType_CompProperties()
		{
			var returnValue = Djinee.CrossSection_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public CompProperties AsType_CompProperties()
		{
			var native = Djinee.CrossSection_AsType_CompProperties(instance);
			// Worked case: if pointer P is already wrapped by W, Get sets found and returns W, and
			// the duplicate reference to P is released. If P is new, CreateManaged wraps it, found
			// stays false and the new wrapper keeps that reference. A zero pointer skips Get
			// entirely, so nothing is released.
			bool found = false; var returnValue = IntPtr.Zero == native ? null : CompProperties.Factory.Get(out found, native); if (found) Djinee.CompProperties_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsType_DomainObject()
		{
			var returnValue = Djinee.CrossSection_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public DomainObject AsType_DomainObject()
		{
			var native = Djinee.CrossSection_AsType_DomainObject(instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : DomainObject.Factory.Get(out found, native); if (found) Djinee.DomainObject_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsType_PointSourceAspect()
		{
			var returnValue = Djinee.CrossSection_IsType_PointSourceAspect(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public PointSourceAspect AsType_PointSourceAspect()
		{
			var native = Djinee.CrossSection_AsType_PointSourceAspect(instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : PointSourceAspect.Factory.Get(out found, native); if (found) Djinee.PointSourceAspect_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}


		public bool IsType_CompUpdatable()
		{
			var returnValue = Djinee.CrossSection_IsType_CompUpdatable(instance);
			GC.KeepAlive(this);
			return returnValue;
		}


		public CompUpdatable AsType_CompUpdatable()
		{
			var native = Djinee.CrossSection_AsType_CompUpdatable(instance);
			bool found = false; var returnValue = IntPtr.Zero == native ? null : CompUpdatable.Factory.Get(out found, native); if (found) Djinee.CompUpdatable_Release(native);
			GC.KeepAlive(this);
			return returnValue;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// It does not make sense to new this class. Use Factory instead.
		/// </summary>
		internal CrossSection(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}


		~CrossSection()
		{
			// Zeroing after the release leaves nothing for this test to find, so this wrapper
			// releases its pointer at most once.
			if (IntPtr.Zero != instance)
			{
				Djinee.CrossSection_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		#endregion


		#region Members serving C++ side

		internal IntPtr instance = IntPtr.Zero;


		public class CrossSectionFactory : DjineeFactory<CrossSection>
		{
			public CrossSectionFactory()
			{;}


			public CrossSection ConvertFromOld(Guid id, SpatStencil original)
			{
				var id__ = id.instance;
				// A null original is passed on as a zero pointer rather than throwing, unlike id,
				// whose instance is read unconditionally.
				var original__ = original != null ? original.instance : IntPtr.Zero;
				var native = Djinee.CrossSection_Factory_ConvertFromOld_Guid_SpatStencil(id__, original__);
				// The lookup goes through the shared CrossSection.Factory, not through this
				// factory object, so even a separately constructed CrossSectionFactory resolves
				// wrappers against the single static instance.
				bool found = false; var returnValue = IntPtr.Zero == native ? null : CrossSection.Factory.Get(out found, native); if (found) Djinee.CrossSection_Release(native);
				GC.KeepAlive(id);
				if (original != null) GC.KeepAlive(original);
				return returnValue;
			}


			public CrossSection Delphi_GetCrossSection_WithSomePropertiesHidden(Guid id, PointD3 support, VectorD2 direction, Double front_width, Double back_width, Double left_lenght, Double right_lenght, Double height, Double deepness)
			{
				var id__ = id.instance;
				var support__ = support.instance;
				var direction__ = direction.instance;
				var native = Djinee.CrossSection_Factory_Delphi_GetCrossSection_WithSomePropertiesHidden_Guid_PointD3_VectorD2_Float64_Float64_Float64_Float64_Float64_Float64(id__, support__, direction__, front_width, back_width, left_lenght, right_lenght, height, deepness);
				bool found = false; var returnValue = IntPtr.Zero == native ? null : CrossSection.Factory.Get(out found, native); if (found) Djinee.CrossSection_Release(native);
				GC.KeepAlive(id);
				GC.KeepAlive(support);
				GC.KeepAlive(direction);
				return returnValue;
			}


			public CrossSection Copy(Guid id, CrossSection original)
			{
				var id__ = id.instance;
				var original__ = original != null ? original.instance : IntPtr.Zero;
				var native = Djinee.CrossSection_Factory_Copy_Guid_CrossSection(id__, original__);
				bool found = false; var returnValue = IntPtr.Zero == native ? null : CrossSection.Factory.Get(out found, native); if (found) Djinee.CrossSection_Release(native);
				GC.KeepAlive(id);
				if (original != null) GC.KeepAlive(original);
				return returnValue;
			}


			internal override CrossSection CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new CrossSection(native);
			}
		}

		private static CrossSectionFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		public static CrossSectionFactory Factory
		{
			get
			{
				// This is double-checked creation. The unlocked read serves every call after the
				// first. The second null test inside the write lock stops two threads that both
				// saw null from creating two factories: the later thread finds the first one's
				// instance and returns it.
				var returnValue = factoryInstance;
				if (null == returnValue)
				{
					locker.EnterWriteLock();
					if (null == factoryInstance) factoryInstance = new CrossSectionFactory();
					returnValue = factoryInstance;
					locker.ExitWriteLock();
				}
				return returnValue;
			}
		}

		#endregion
	} // class
} // namespace
