/// see BaseLib/BimAspect.h

using System;
using System.Threading;

namespace BradaTo.SDK
{
	/// <summary>
	/// Managed wrapper around one native BimAspect pointer kept in instance. Each public instance
	/// method forwards to a matching Djinee entry point and hands any returned pointer to the
	/// factory of the result type. Every such method then calls GC.KeepAlive(this), so the wrapper
	/// cannot be finalized while native code still uses its pointer. The IsType_ and AsType_ pairs
	/// let callers test for, and convert to, the more specific aspect kinds.
	/// </summary>
	public class BimAspect
	{
		///<summary>
		/// Try to get a handle to the enclosing bim object (e.g. required for getAttribute).
		///
		/// handle return null if failing.
		///</summary>
		public BIMObject TryGetBimObject()
		{

			// Only this wrapper's raw pointer crosses into native code. The result is a new native
			// pointer, or zero, and is never this aspect's own pointer.
			nint native = Djinee.BimAspect_TryGetBimObject(instance);
			BIMObject res_;
			// Zero is turned into null here and never handed to the factory, so callers must
			// null-check the result before using it, for example before reading attributes.
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// The factory returns the managed BIMObject for the pointer and reports through
				// _ownHandle whether this method still holds a native reference it has to give
				// back.
				res_ = BIMObject.Factory.Get(out _ownHandle, native);
				// When _ownHandle is true, the handle obtained from the native call is released at
				// once through BIMObject_Release. The managed result in res_ is still returned.
				if(_ownHandle)
				{
					Djinee.BIMObject_Release(native);
				}
			}
			// KeepAlive comes after the native call and the factory step. Without it the collector
			// could treat this as unreachable once instance was read, run the finalizer and
			// release the pointer while native code still works with it.
			GC.KeepAlive(this);
			return res_;
		}

		///<summary>
		/// Try get a BimObject that will first and only join the ongoing changeset
		/// of this (= bim) object.
		///
		/// Function is safe if BimObject is missing or not a basis (e.g. changeSet).
		///
		/// Application must later call TouchAndPersist(). C# level garbage collection
		/// of the changeset's handle will lead to a C# level debug warning.
		/// Subsequent calls return null (because the previous handle still is alive).
		///</summary>
		public BIMObject TryStartEntireBimUpdate()
		{
			// The pointer is converted exactly as in TryGetBimObject. A null result has more than
			// one cause here, so callers can't take null as proof that the aspect has no enclosing
			// object.
			nint native = Djinee.BimAspect_TryStartEntireBimUpdate(instance);
			BIMObject res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				res_ = BIMObject.Factory.Get(out _ownHandle, native);
				// The release is tied only to the factory's _ownHandle flag, not to whether the
				// update later succeeds. Keeping the returned wrapper referenced is up to the
				// caller.
				if(_ownHandle)
				{
					Djinee.BIMObject_Release(native);
				}
			}
			// Reached on both the null and the non-null path, so the aspect stays alive until the
			// whole update request has finished.
			GC.KeepAlive(this);
			return res_;
		}

		///<summary>Conversion</summary>
		public bool IsType_CompProperties()
		{
			// The type test is answered entirely by the native side. Nothing is cached in the
			// wrapper, so each call crosses into native code again.
			bool res_ = Djinee.BimAspect_IsType_CompProperties(instance);
			GC.KeepAlive(this);
			return res_;
		}
		/// <summary>
		/// The code does not require IsType_CompProperties to be called first. The native side is
		/// asked directly, and the result has to be null-checked instead.
		/// </summary>
		public CompProperties AsType_CompProperties()
		{
			nint native = Djinee.BimAspect_AsType_CompProperties(instance);
			CompProperties res_;
			// A zero pointer from the conversion becomes null without touching the factory. This
			// is the same zero handling used by every AsType_ method below.
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// Each conversion must use the factory of its own target type, here
				// CompProperties.Factory, so the managed wrapper created matches the native type
				// of the pointer.
				res_ = CompProperties.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					// The release goes through the target type's own entry point, not
					// BimAspect_Release. When adding a conversion, keep the factory and the
					// release function paired with the same type.
					Djinee.CompProperties_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_DomainObject()
		{
			bool res_ = Djinee.BimAspect_IsType_DomainObject(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public DomainObject AsType_DomainObject()
		{
			nint native = Djinee.BimAspect_AsType_DomainObject(instance);
			DomainObject res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// The DomainObject factory and DomainObject_Release form the matching pair for
				// this target type.
				res_ = DomainObject.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.DomainObject_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_BimAspect()
		{
			bool res_ = Djinee.BimAspect_IsType_BimAspect(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public BimAspect AsType_BimAspect()
		{
			nint native = Djinee.BimAspect_AsType_BimAspect(instance);
			BimAspect res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// Factory here resolves to BimAspect's own factory because the target is this
				// class. The pointer still goes through the factory and the ownership check like
				// any other conversion.
				res_ = Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					// Because the target type is BimAspect, the release entry point is the same
					// one the finalizer uses, but here it is applied to the pointer returned by
					// the conversion.
					Djinee.BimAspect_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_IfcObject()
		{
			bool res_ = Djinee.BimAspect_IsType_IfcObject(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public IfcObject AsType_IfcObject()
		{
			nint native = Djinee.BimAspect_AsType_IfcObject(instance);
			IfcObject res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// The IfcObject factory and IfcObject_Release must stay paired here, following the
				// rule for every conversion.
				res_ = IfcObject.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.IfcObject_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_CompUpdatable()
		{
			bool res_ = Djinee.BimAspect_IsType_CompUpdatable(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public CompUpdatable AsType_CompUpdatable()
		{
			nint native = Djinee.BimAspect_AsType_CompUpdatable(instance);
			CompUpdatable res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// For CompUpdatable the same rule applies: the wrapper comes from that type's
				// factory and the surplus handle goes back through CompUpdatable_Release.
				res_ = CompUpdatable.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.CompUpdatable_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_GroundType2()
		{
			bool res_ = Djinee.BimAspect_IsType_GroundType2(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public GroundType2 AsType_GroundType2()
		{
			nint native = Djinee.BimAspect_AsType_GroundType2(instance);
			GroundType2 res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// The GroundType2 conversion uses GroundType2.Factory together with
				// GroundType2_Release.
				res_ = GroundType2.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.GroundType2_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_GroundLayer2()
		{
			bool res_ = Djinee.BimAspect_IsType_GroundLayer2(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public GroundLayer2 AsType_GroundLayer2()
		{
			nint native = Djinee.BimAspect_AsType_GroundLayer2(instance);
			GroundLayer2 res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				res_ = GroundLayer2.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.GroundLayer2_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_GroundModel2()
		{
			bool res_ = Djinee.BimAspect_IsType_GroundModel2(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public GroundModel2 AsType_GroundModel2()
		{
			nint native = Djinee.BimAspect_AsType_GroundModel2(instance);
			GroundModel2 res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// The GroundModel2 wrapper is obtained from its own factory. A zero pointer has
				// already been mapped to null above, so this factory never sees zero.
				res_ = GroundModel2.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.GroundModel2_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_MaterialAspect()
		{
			bool res_ = Djinee.BimAspect_IsType_MaterialAspect(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public MaterialAspect AsType_MaterialAspect()
		{
			nint native = Djinee.BimAspect_AsType_MaterialAspect(instance);
			MaterialAspect res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// MaterialAspect keeps the same factory and release pairing as the conversions
				// above it.
				res_ = MaterialAspect.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.MaterialAspect_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_VolumeAspect()
		{
			bool res_ = Djinee.BimAspect_IsType_VolumeAspect(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public VolumeAspect AsType_VolumeAspect()
		{
			nint native = Djinee.BimAspect_AsType_VolumeAspect(instance);
			VolumeAspect res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// VolumeAspect uses its own factory here and VolumeAspect_Release below; mixing
				// types between the two would release through the wrong function.
				res_ = VolumeAspect.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.VolumeAspect_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_GroundVolume2()
		{
			bool res_ = Djinee.BimAspect_IsType_GroundVolume2(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public GroundVolume2 AsType_GroundVolume2()
		{
			nint native = Djinee.BimAspect_AsType_GroundVolume2(instance);
			GroundVolume2 res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// GroundVolume2 keeps the same factory and release pairing.
				res_ = GroundVolume2.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.GroundVolume2_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_SurfaceAspect()
		{
			bool res_ = Djinee.BimAspect_IsType_SurfaceAspect(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public SurfaceAspect AsType_SurfaceAspect()
		{
			nint native = Djinee.BimAspect_AsType_SurfaceAspect(instance);
			SurfaceAspect res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// SurfaceAspect keeps the same factory and release pairing.
				res_ = SurfaceAspect.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.SurfaceAspect_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_GroundSurface2()
		{
			bool res_ = Djinee.BimAspect_IsType_GroundSurface2(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public GroundSurface2 AsType_GroundSurface2()
		{
			nint native = Djinee.BimAspect_AsType_GroundSurface2(instance);
			GroundSurface2 res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// GroundSurface2 keeps the same factory and release pairing.
				res_ = GroundSurface2.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.GroundSurface2_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_AbstractBorehole()
		{
			bool res_ = Djinee.BimAspect_IsType_AbstractBorehole(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public AbstractBorehole AsType_AbstractBorehole()
		{
			nint native = Djinee.BimAspect_AsType_AbstractBorehole(instance);
			AbstractBorehole res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// AbstractBorehole and VirtualBorehole each have their own conversion and release
				// functions, so each must be requested explicitly rather than through the other.
				res_ = AbstractBorehole.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.AbstractBorehole_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_VirtualBorehole()
		{
			bool res_ = Djinee.BimAspect_IsType_VirtualBorehole(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public VirtualBorehole AsType_VirtualBorehole()
		{
			nint native = Djinee.BimAspect_AsType_VirtualBorehole(instance);
			VirtualBorehole res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// VirtualBorehole keeps the same factory and release pairing.
				res_ = VirtualBorehole.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.VirtualBorehole_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_ConePenetrationTest()
		{
			bool res_ = Djinee.BimAspect_IsType_ConePenetrationTest(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public ConePenetrationTest AsType_ConePenetrationTest()
		{
			nint native = Djinee.BimAspect_AsType_ConePenetrationTest(instance);
			ConePenetrationTest res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// ConePenetrationTest keeps the same factory and release pairing.
				res_ = ConePenetrationTest.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.ConePenetrationTest_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_Borehole()
		{
			bool res_ = Djinee.BimAspect_IsType_Borehole(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public Borehole AsType_Borehole()
		{
			nint native = Djinee.BimAspect_AsType_Borehole(instance);
			Borehole res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// Borehole is converted through its own factory, separate from AbstractBorehole
				// above.
				res_ = Borehole.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.Borehole_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_BoreholeLayer()
		{
			bool res_ = Djinee.BimAspect_IsType_BoreholeLayer(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public BoreholeLayer AsType_BoreholeLayer()
		{
			nint native = Djinee.BimAspect_AsType_BoreholeLayer(instance);
			BoreholeLayer res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// BoreholeLayer keeps the same factory and release pairing.
				res_ = BoreholeLayer.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.BoreholeLayer_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_GroundSection()
		{
			bool res_ = Djinee.BimAspect_IsType_GroundSection(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public GroundSection AsType_GroundSection()
		{
			nint native = Djinee.BimAspect_AsType_GroundSection(instance);
			GroundSection res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// GroundSection keeps the same factory and release pairing.
				res_ = GroundSection.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.GroundSection_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_GroundWaterSurface()
		{
			bool res_ = Djinee.BimAspect_IsType_GroundWaterSurface(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public GroundWaterSurface AsType_GroundWaterSurface()
		{
			nint native = Djinee.BimAspect_AsType_GroundWaterSurface(instance);
			GroundWaterSurface res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// GroundWaterSurface, GroundWaterLevel and GroundWaterType are separate target
				// types, each with its own factory and release function.
				res_ = GroundWaterSurface.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.GroundWaterSurface_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_GroundWaterLevel()
		{
			bool res_ = Djinee.BimAspect_IsType_GroundWaterLevel(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public GroundWaterLevel AsType_GroundWaterLevel()
		{
			nint native = Djinee.BimAspect_AsType_GroundWaterLevel(instance);
			GroundWaterLevel res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// GroundWaterLevel keeps the same factory and release pairing.
				res_ = GroundWaterLevel.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.GroundWaterLevel_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_GroundWaterType()
		{
			bool res_ = Djinee.BimAspect_IsType_GroundWaterType(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public GroundWaterType AsType_GroundWaterType()
		{
			nint native = Djinee.BimAspect_AsType_GroundWaterType(instance);
			GroundWaterType res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// GroundWaterType keeps the same factory and release pairing.
				res_ = GroundWaterType.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.GroundWaterType_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_LVPosition()
		{
			bool res_ = Djinee.BimAspect_IsType_LVPosition(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public LVPosition AsType_LVPosition()
		{
			nint native = Djinee.BimAspect_AsType_LVPosition(instance);
			LVPosition res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// LVPosition keeps the same factory and release pairing.
				res_ = LVPosition.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.LVPosition_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_MeshGeometry3DAspect()
		{
			bool res_ = Djinee.BimAspect_IsType_MeshGeometry3DAspect(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public MeshGeometry3DAspect AsType_MeshGeometry3DAspect()
		{
			nint native = Djinee.BimAspect_AsType_MeshGeometry3DAspect(instance);
			MeshGeometry3DAspect res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// MeshGeometry3DAspect keeps the same factory and release pairing.
				res_ = MeshGeometry3DAspect.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.MeshGeometry3DAspect_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_ConductorEncasing()
		{
			bool res_ = Djinee.BimAspect_IsType_ConductorEncasing(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public ConductorEncasing AsType_ConductorEncasing()
		{
			nint native = Djinee.BimAspect_AsType_ConductorEncasing(instance);
			ConductorEncasing res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// ConductorEncasing keeps the same factory and release pairing.
				res_ = ConductorEncasing.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.ConductorEncasing_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_CompPropertyChanged()
		{
			bool res_ = Djinee.BimAspect_IsType_CompPropertyChanged(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public CompPropertyChanged AsType_CompPropertyChanged()
		{
			nint native = Djinee.BimAspect_AsType_CompPropertyChanged(instance);
			CompPropertyChanged res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// CompPropertyChanged is a separate conversion from CompProperties and uses its
				// own factory and release function.
				res_ = CompPropertyChanged.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.CompPropertyChanged_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_Conductor()
		{
			bool res_ = Djinee.BimAspect_IsType_Conductor(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public Conductor AsType_Conductor()
		{
			nint native = Djinee.BimAspect_AsType_Conductor(instance);
			Conductor res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// Conductor, ConductorDefinition and ConductorType are distinct targets, so each
				// conversion names its own factory.
				res_ = Conductor.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.Conductor_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_Isolator()
		{
			bool res_ = Djinee.BimAspect_IsType_Isolator(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public Isolator AsType_Isolator()
		{
			nint native = Djinee.BimAspect_AsType_Isolator(instance);
			Isolator res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// Isolator keeps the same factory and release pairing.
				res_ = Isolator.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.Isolator_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_ConductorDefinition()
		{
			bool res_ = Djinee.BimAspect_IsType_ConductorDefinition(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public ConductorDefinition AsType_ConductorDefinition()
		{
			nint native = Djinee.BimAspect_AsType_ConductorDefinition(instance);
			ConductorDefinition res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// ConductorDefinition keeps the same factory and release pairing.
				res_ = ConductorDefinition.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.ConductorDefinition_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}
		///<summary>Conversion</summary>
		public bool IsType_ConductorType()
		{
			bool res_ = Djinee.BimAspect_IsType_ConductorType(instance);
			GC.KeepAlive(this);
			return res_;
		}
		public ConductorType AsType_ConductorType()
		{
			nint native = Djinee.BimAspect_AsType_ConductorType(instance);
			ConductorType res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// ConductorType keeps the same factory and release pairing.
				res_ = ConductorType.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.ConductorType_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}

		/// <summary>
		/// Managed instances for the BimAspect class should be obtained over this public interface.
		/// The factory shouldn't have to be used by hand, and only be used internally by the type.
		/// see also BimAspect::Factory
		/// </summary>
		private static BimAspectFactory factoryInstance = null;
		/// <summary>
		/// Static lock shared by all BimAspect instances. It is taken only in write mode in the
		/// Factory getter, so it acts as a plain mutual-exclusion lock around creating the factory
		/// once.
		/// </summary>
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		/// <summary>
		/// The nested factory defines only CreateManaged. Get, and the _ownHandle decision used by
		/// the methods above, are inherited from DjineeFactory&lt;BimAspect&gt;.
		/// </summary>
		public class BimAspectFactory : DjineeFactory<BimAspect>
		{
			/// <summary>
			/// Builds a new wrapper around the given pointer without adding a native reference. The
			/// new object takes over that reference, and its finalizer releases it.
			/// </summary>
			internal override BimAspect CreateManaged(IntPtr native)
			{
				// Zero is rejected here and again in the constructor. Every method of this class
				// filters zero out before calling Factory.Get.
				ILog.Assert(IntPtr.Zero != native);
				return new BimAspect(native);
			}
		}

		public static BimAspectFactory Factory
		{
			get
			{
				// The first read is done without the lock. Once the factory exists, later accesses
				// return it without locking.
				var result = factoryInstance;
				if (result == null)
				{
					locker.EnterWriteLock();
					// This is re-checked under the lock because two threads can both see null at
					// the first read. Without the second test each thread would create its own
					// factory, and callers could end up with different instances.
					if (factoryInstance==null)
					{
						factoryInstance = new BimAspectFactory();
					}
					// The result is read again inside the lock, so a thread that lost the race
					// returns the factory that was stored first, not a new one.
					result = factoryInstance;
					locker.ExitWriteLock();
				}
				return result;
			}
		}

		/// <summary>
		/// Raw native pointer owned by this wrapper. The constructor refuses zero, so it is zero
		/// only after the finalizer has released it.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal, so code outside the assembly gets instances only through the factory. The
		/// pointer passed in becomes owned by this wrapper.
		/// </summary>
		internal BimAspect(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// The finalizer releases the wrapper's native reference. The KeepAlive calls in the
		/// methods above keep it from running in the middle of a native call.
		/// </summary>
		~BimAspect()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.BimAspect_Release(instance);
				// Cleared after release, so the zero test above skips a second release of the same
				// pointer.
				instance = IntPtr.Zero;
			}
		}
	}
}
