/*
 * Wraps three native objects as managed classes: a cone penetration test, a borehole and a
 * borehole layer. Each class holds one native handle in `instance`, and each public instance
 * method forwards that handle to a static Djinee entry point. After the call, GC.KeepAlive holds
 * the wrapper, and any wrapper argument, until the native code has finished. Returned handles are
 * turned into wrappers in two ways: plain values are wrapped with `new`, and shared objects go
 * through their type's Factory, which reports whether the handle must be released here. Each class
 * builds its own Factory lazily under its own lock, and its finalizer releases the handle exactly
 * once.
 */
using System;

namespace BradaTo.SDK
{
	/// <summary>
	/// Managed view of one native cone penetration test handle. Instances come only from the
	/// internal constructor, which the nested factory's CreateManaged calls with a non-zero handle.
	/// </summary>
	public class ConePenetrationTest
	{
		public double GetDepth()
		{
			// The stored handle is passed by value, so the native side sees the same object for
			// every call on this wrapper.
			double __v = Djinee.ConePenetrationTest_GetDepth(instance);
			// Keeps the wrapper reachable until the native call returns. Without it, the GC could
			// finalize the object once `instance` has been read, and the finalizer would release a
			// handle the native code is still using.
			System.GC.KeepAlive(this);
			return __v;
		}
		public void SetDepth(double newDepth)
		{
			// The depth is handed over unchanged; nothing on the managed side checks its range.
			Djinee.ConePenetrationTest_SetDepth_Float64(instance, newDepth);
			System.GC.KeepAlive(this);
		}
		/// <summary>
		/// A Zero handle from the native side comes back as null, and any other handle is wrapped
		/// with `new`. So two calls return two distinct PointD3 objects, even if they wrap the same
		/// handle.
		/// </summary>
		public BradaTo.SDK.PointD3 GetPosition()
		{
			System.IntPtr __v = Djinee.ConePenetrationTest_GetPosition(instance);
			BradaTo.SDK.PointD3 cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.PointD3(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public void SetPosition(BradaTo.SDK.PointD3 newPosition)
		{
			// No null check here: a null newPosition throws NullReferenceException before the
			// native call. This differs from the BIM methods, which turn null into Zero.
			System.IntPtr native_newPosition = newPosition.instance;
			Djinee.ConePenetrationTest_SetPosition_PointD3(instance, native_newPosition);
			System.GC.KeepAlive(this);
			// The argument is kept alive as well, because only its raw handle crossed into native
			// code and its finalizer could otherwise run during the call.
			System.GC.KeepAlive(newPosition);
		}
		public BradaTo.SDK.VectorD3 GetDirection()
		{
			System.IntPtr __v = Djinee.ConePenetrationTest_GetDirection(instance);
			// Same null-or-wrap mapping as GetPosition; a Zero direction handle yields null.
			BradaTo.SDK.VectorD3 cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.VectorD3(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public double GetDiameter()
		{
			double __v = Djinee.ConePenetrationTest_GetDiameter(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CalendarTime GetDate()
		{
			System.IntPtr __v = Djinee.ConePenetrationTest_GetDate(instance);
			// The date handle is wrapped directly with `new`; a Zero handle yields null.
			BradaTo.SDK.CalendarTime cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.CalendarTime(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool HasDate()
		{
			bool __v = Djinee.ConePenetrationTest_HasDate(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.ObjectID GetObjectID()
		{
			System.IntPtr __v = Djinee.ConePenetrationTest_GetObjectID(instance);
			BradaTo.SDK.ObjectID cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.ObjectID(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public BradaTo.SDK.Guid GetGuid()
		{
			System.IntPtr __v = Djinee.ConePenetrationTest_GetGuid(instance);
			BradaTo.SDK.Guid cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.Guid(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool CanImport()
		{
			bool __v = Djinee.ConePenetrationTest_CanImport(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public bool IsUpToDate()
		{
			bool __v = Djinee.ConePenetrationTest_IsUpToDate(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public bool TryUpdate()
		{
			bool __v = Djinee.ConePenetrationTest_TryUpdate(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public void Invalidate()
		{
			Djinee.ConePenetrationTest_Invalidate(instance);
			System.GC.KeepAlive(this);
		}
		/// <summary>
		/// A null manager is passed to the native side as a Zero handle rather than rejected. The
		/// result is null when the native call returns Zero.
		/// </summary>
		public BradaTo.SDK.BIMObject TryGetBIMObject(BradaTo.SDK.BIMStorageManager manager)
		{
			System.IntPtr native_manager = ((null != manager) ? (manager.instance) : (System.IntPtr.Zero));
			System.IntPtr __v = Djinee.ConePenetrationTest_TryGetBIMObject_BIMStorageManager(instance, native_manager);
			BradaTo.SDK.BIMObject cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				// The factory decides which wrapper to return and reports through `borrowed`
				// whether it kept the handle it was given. When it did not, the handle returned by
				// the native call is released straight away so that reference is not leaked.
				cs__t___v = BradaTo.SDK.BIMObject.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.BIMObject_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			// The manager is kept alive only when one was given, since only then was its handle
			// read out for the native call.
			if(null != manager) { System.GC.KeepAlive(manager); }
			return cs__t___v;
		}
		/// <summary>
		/// Marshals exactly like TryGetBIMObject and differs only in the native entry point called.
		/// A Zero result still maps to null instead of throwing.
		/// </summary>
		public BradaTo.SDK.BIMObject GetOrCreateBIMObject(BradaTo.SDK.BIMStorageManager manager)
		{
			System.IntPtr native_manager = ((null != manager) ? (manager.instance) : (System.IntPtr.Zero));
			System.IntPtr __v = Djinee.ConePenetrationTest_GetOrCreateBIMObject_BIMStorageManager(instance, native_manager);
			BradaTo.SDK.BIMObject cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.BIMObject.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.BIMObject_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			if(null != manager) { System.GC.KeepAlive(manager); }
			return cs__t___v;
		}
		public void WriteBIMObject(BradaTo.SDK.BIMObject bimObject)
		{
			// A null bimObject is sent as a Zero handle, with no managed-side check.
			System.IntPtr native_bimObject = ((null != bimObject) ? (bimObject.instance) : (System.IntPtr.Zero));
			Djinee.ConePenetrationTest_WriteBIMObject_BIMObject(instance, native_bimObject);
			System.GC.KeepAlive(this);
			if(null != bimObject) { System.GC.KeepAlive(bimObject); }
		}
		/// <summary>
		/// The IsType_ and AsType_ pairs below query and convert this object to other native
		/// interfaces; each AsType_ result goes through that type's Factory rather than `new`.
		/// </summary>
		public bool IsType_CompProperties()
		{
			bool __v = Djinee.ConePenetrationTest_IsType_CompProperties(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CompProperties AsType_CompProperties()
		{
			// A Zero handle maps to null; otherwise the same borrowed-release rule as
			// TryGetBIMObject applies, using the CompProperties release call.
			System.IntPtr __v = Djinee.ConePenetrationTest_AsType_CompProperties(instance);
			BradaTo.SDK.CompProperties cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.CompProperties.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.CompProperties_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_DomainObject()
		{
			bool __v = Djinee.ConePenetrationTest_IsType_DomainObject(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.DomainObject AsType_DomainObject()
		{
			// Same conversion pattern, using the DomainObject factory and release call.
			System.IntPtr __v = Djinee.ConePenetrationTest_AsType_DomainObject(instance);
			BradaTo.SDK.DomainObject cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.DomainObject.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.DomainObject_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_CompUpdatable()
		{
			bool __v = Djinee.ConePenetrationTest_IsType_CompUpdatable(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CompUpdatable AsType_CompUpdatable()
		{
			// Same conversion pattern, using the CompUpdatable factory and release call.
			System.IntPtr __v = Djinee.ConePenetrationTest_AsType_CompUpdatable(instance);
			BradaTo.SDK.CompUpdatable cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.CompUpdatable.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.CompUpdatable_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_CompBIM()
		{
			bool __v = Djinee.ConePenetrationTest_IsType_CompBIM(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CompBIM AsType_CompBIM()
		{
			// Same conversion pattern, using the CompBIM factory and release call.
			System.IntPtr __v = Djinee.ConePenetrationTest_AsType_CompBIM(instance);
			BradaTo.SDK.CompBIM cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.CompBIM.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.CompBIM_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_AbstractBorehole()
		{
			bool __v = Djinee.ConePenetrationTest_IsType_AbstractBorehole(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.AbstractBorehole AsType_AbstractBorehole()
		{
			// Same conversion pattern, using the AbstractBorehole factory and release call.
			System.IntPtr __v = Djinee.ConePenetrationTest_AsType_AbstractBorehole(instance);
			BradaTo.SDK.AbstractBorehole cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.AbstractBorehole.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.AbstractBorehole_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}

		#region Factory

		/// <summary>
		/// Lazily creates one factory per class. Later reads take the lock-free path, so the lock
		/// is paid only while factoryInstance is still null.
		/// </summary>
		public static ConePenetrationTestFactory Factory
		{
			get
			{
				// The field is copied into a local first, so a non-null value seen here is the one
				// returned, even if other threads are running.
				ConePenetrationTestFactory __x = factoryInstance;
				if(null == __x)
				{
					locker.EnterWriteLock();
					// Checked again under the write lock: two threads that both saw null cannot
					// each create a factory, because the second finds the first one's instance.
					if(null == factoryInstance)
					{
						factoryInstance = new ConePenetrationTestFactory();
					}
					__x = factoryInstance;
					locker.ExitWriteLock();
				}
				return __x;
			}
		}

		/// <summary>
		/// Creates wrappers of this class from native handles on behalf of the shared DjineeFactory
		/// base.
		/// </summary>
		public class ConePenetrationTestFactory : DjineeFactory<ConePenetrationTest>
		{
			internal override ConePenetrationTest CreateManaged(System.IntPtr native)
			{
				// Asserts that a Zero handle never reaches the constructor; Zero results are
				// mapped to null before any factory call in this file.
				ILog.Assert(System.IntPtr.Zero != native);
				return new ConePenetrationTest(native);
			}
		}

		#endregion

		#region Internal

		/// <summary>
		/// Zero until the constructor stores a native handle, and set back to Zero by the finalizer
		/// after release.
		/// </summary>
		internal System.IntPtr instance = System.IntPtr.Zero;

		internal ConePenetrationTest(System.IntPtr native)
		{
			// The same non-zero rule as CreateManaged is asserted again, because the constructor
			// is also reachable from inside the assembly.
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Releases the native handle when the wrapper is collected. The Zero check and reset mean
		/// a handle already released is not released again.
		/// </summary>
		~ConePenetrationTest() 
		{
			if(System.IntPtr.Zero != instance)
			{
				Djinee.ConePenetrationTest_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// Static per class, so ConePenetrationTest, Borehole and BoreholeLayer each keep a
		/// separate factory and lock.
		/// </summary>
		private static ConePenetrationTestFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		#endregion
	}

	/// <summary>
	/// Managed view of one native borehole handle. It has the same members as ConePenetrationTest,
	/// except that the depth getter and setter are replaced by GetOverallDepth and
	/// Djinee_GetSortedLayers.
	/// </summary>
	public class Borehole
	{
		public void Djinee_GetSortedLayers(out BradaTo.SDK.Array_BoreholeLayer aimSortedLayers)
		{
			// The array wrapper is obtained from its factory before the call, so the out parameter
			// is always non-null when the method returns.
			aimSortedLayers = BradaTo.SDK.Array_BoreholeLayer.Factory.Get();
			System.IntPtr native_aimSortedLayers = aimSortedLayers.instance;
			// The array's handle is passed by reference, letting the native side write a handle
			// back into the local variable.
			Djinee.Borehole_Djinee_GetSortedLayers_Array_BoreholeLayer(instance, ref native_aimSortedLayers);
			System.GC.KeepAlive(this);
			// The array is kept alive because only its raw handle reached native code.
			System.GC.KeepAlive(aimSortedLayers);
		}
		public double GetOverallDepth()
		{
			// Returns the native value unchanged, with no conversion or checks on the managed
			// side.
			double __v = Djinee.Borehole_GetOverallDepth(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.PointD3 GetPosition()
		{
			System.IntPtr __v = Djinee.Borehole_GetPosition(instance);
			// A Zero handle yields null; otherwise a new PointD3 wrapper is made on each call.
			BradaTo.SDK.PointD3 cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.PointD3(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public void SetPosition(BradaTo.SDK.PointD3 newPosition)
		{
			// A null newPosition throws NullReferenceException here, before the native setter is
			// reached.
			System.IntPtr native_newPosition = newPosition.instance;
			Djinee.Borehole_SetPosition_PointD3(instance, native_newPosition);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newPosition);
		}
		public BradaTo.SDK.VectorD3 GetDirection()
		{
			System.IntPtr __v = Djinee.Borehole_GetDirection(instance);
			BradaTo.SDK.VectorD3 cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.VectorD3(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public double GetDiameter()
		{
			double __v = Djinee.Borehole_GetDiameter(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CalendarTime GetDate()
		{
			System.IntPtr __v = Djinee.Borehole_GetDate(instance);
			BradaTo.SDK.CalendarTime cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.CalendarTime(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool HasDate()
		{
			bool __v = Djinee.Borehole_HasDate(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.ObjectID GetObjectID()
		{
			System.IntPtr __v = Djinee.Borehole_GetObjectID(instance);
			BradaTo.SDK.ObjectID cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.ObjectID(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public BradaTo.SDK.Guid GetGuid()
		{
			System.IntPtr __v = Djinee.Borehole_GetGuid(instance);
			// A new Guid wrapper is made on each call rather than reused; a Zero handle gives
			// null.
			BradaTo.SDK.Guid cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.Guid(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool CanImport()
		{
			bool __v = Djinee.Borehole_CanImport(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public bool IsUpToDate()
		{
			bool __v = Djinee.Borehole_IsUpToDate(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public bool TryUpdate()
		{
			bool __v = Djinee.Borehole_TryUpdate(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public void Invalidate()
		{
			Djinee.Borehole_Invalidate(instance);
			System.GC.KeepAlive(this);
		}
		public BradaTo.SDK.BIMObject TryGetBIMObject(BradaTo.SDK.BIMStorageManager manager)
		{
			System.IntPtr native_manager = ((null != manager) ? (manager.instance) : (System.IntPtr.Zero));
			// A null manager becomes a Zero handle for the native lookup.
			System.IntPtr __v = Djinee.Borehole_TryGetBIMObject_BIMStorageManager(instance, native_manager);
			BradaTo.SDK.BIMObject cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				// A handle the factory did not keep is released at once via BIMObject_Release.
				cs__t___v = BradaTo.SDK.BIMObject.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.BIMObject_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			if(null != manager) { System.GC.KeepAlive(manager); }
			return cs__t___v;
		}
		public BradaTo.SDK.BIMObject GetOrCreateBIMObject(BradaTo.SDK.BIMStorageManager manager)
		{
			System.IntPtr native_manager = ((null != manager) ? (manager.instance) : (System.IntPtr.Zero));
			// The get-or-create entry point still returns null if the native side hands back Zero.
			System.IntPtr __v = Djinee.Borehole_GetOrCreateBIMObject_BIMStorageManager(instance, native_manager);
			BradaTo.SDK.BIMObject cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.BIMObject.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.BIMObject_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			if(null != manager) { System.GC.KeepAlive(manager); }
			return cs__t___v;
		}
		public void WriteBIMObject(BradaTo.SDK.BIMObject bimObject)
		{
			System.IntPtr native_bimObject = ((null != bimObject) ? (bimObject.instance) : (System.IntPtr.Zero));
			// Null is accepted and sent as Zero.
			Djinee.Borehole_WriteBIMObject_BIMObject(instance, native_bimObject);
			System.GC.KeepAlive(this);
			if(null != bimObject) { System.GC.KeepAlive(bimObject); }
		}
		public bool IsType_CompProperties()
		{
			bool __v = Djinee.Borehole_IsType_CompProperties(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CompProperties AsType_CompProperties()
		{
			System.IntPtr __v = Djinee.Borehole_AsType_CompProperties(instance);
			BradaTo.SDK.CompProperties cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				// Same Factory.Get and borrowed-release rule as the ConePenetrationTest
				// conversions.
				cs__t___v = BradaTo.SDK.CompProperties.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.CompProperties_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_DomainObject()
		{
			bool __v = Djinee.Borehole_IsType_DomainObject(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.DomainObject AsType_DomainObject()
		{
			System.IntPtr __v = Djinee.Borehole_AsType_DomainObject(instance);
			BradaTo.SDK.DomainObject cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.DomainObject.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.DomainObject_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_CompUpdatable()
		{
			bool __v = Djinee.Borehole_IsType_CompUpdatable(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CompUpdatable AsType_CompUpdatable()
		{
			System.IntPtr __v = Djinee.Borehole_AsType_CompUpdatable(instance);
			BradaTo.SDK.CompUpdatable cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.CompUpdatable.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.CompUpdatable_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_CompBIM()
		{
			bool __v = Djinee.Borehole_IsType_CompBIM(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CompBIM AsType_CompBIM()
		{
			System.IntPtr __v = Djinee.Borehole_AsType_CompBIM(instance);
			BradaTo.SDK.CompBIM cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.CompBIM.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.CompBIM_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_AbstractBorehole()
		{
			bool __v = Djinee.Borehole_IsType_AbstractBorehole(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.AbstractBorehole AsType_AbstractBorehole()
		{
			System.IntPtr __v = Djinee.Borehole_AsType_AbstractBorehole(instance);
			BradaTo.SDK.AbstractBorehole cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.AbstractBorehole.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.AbstractBorehole_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}

		#region Factory

		public static BoreholeFactory Factory
		{
			get
			{
				// Same double-checked lazy creation as ConePenetrationTest.Factory, using this
				// class's own fields.
				BoreholeFactory __x = factoryInstance;
				if(null == __x)
				{
					locker.EnterWriteLock();
					if(null == factoryInstance)
					{
						factoryInstance = new BoreholeFactory();
					}
					__x = factoryInstance;
					locker.ExitWriteLock();
				}
				return __x;
			}
		}

		public class BoreholeFactory : DjineeFactory<Borehole>
		{
			internal override Borehole CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				// Wraps a non-zero handle in a new Borehole.
				return new Borehole(native);
			}
		}

		#endregion

		#region Internal

		internal System.IntPtr instance = System.IntPtr.Zero;

		internal Borehole(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Releases the borehole handle once and then clears it.
		/// </summary>
		~Borehole() 
		{
			if(System.IntPtr.Zero != instance)
			{
				Djinee.Borehole_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}

		private static BoreholeFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		#endregion
	}

	/// <summary>
	/// Managed view of one native borehole layer handle. Compared with Borehole, it has no
	/// position, direction, diameter or date members. It adds GetDepthTo, geometry creation and a
	/// CompMaterial view, and it drops the AbstractBorehole view.
	/// </summary>
	public class BoreholeLayer
	{
		public double GetDepthTo()
		{
			double __v = Djinee.BoreholeLayer_GetDepthTo(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		/// <summary>
		/// The color wrapper is created before the call and always returned; the mesh is returned
		/// only if the native side supplies a non-Zero handle.
		/// </summary>
		public bool TryCreateGeometry(out BradaTo.SDK.Color4 aimColor, out BradaTo.SDK.Mesh aimMesh)
		{
			aimColor = BradaTo.SDK.Color4.Factory.Get();
			System.IntPtr native_aimColor = aimColor.instance;
			// The mesh starts as Zero, so an unchanged value after the call means no mesh was
			// produced.
			System.IntPtr native_aimMesh = System.IntPtr.Zero;
			// Both handles are passed by reference, so the native call can replace either one.
			bool __v = Djinee.BoreholeLayer_TryCreateGeometry_Color4_Mesh(instance, ref native_aimColor, ref native_aimMesh);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(aimColor);
			// The mesh is mapped to null or a wrapper whatever the returned bool is. Callers
			// should check both the bool and aimMesh.
			if(System.IntPtr.Zero == native_aimMesh)
			{
				aimMesh = null;
			}
			else
			{
				bool borrowed_aimMesh = false;
				// A mesh handle the factory did not keep is released with Mesh_Release, following
				// the same borrowed rule as the other factory lookups.
				aimMesh = BradaTo.SDK.Mesh.Factory.Get(out borrowed_aimMesh, native_aimMesh);
				if(borrowed_aimMesh)
				{
					Djinee.Mesh_Release(native_aimMesh);
				}
			}
			return __v;
		}
		public BradaTo.SDK.ObjectID GetObjectID()
		{
			System.IntPtr __v = Djinee.BoreholeLayer_GetObjectID(instance);
			// A Zero ObjectID handle gives null; otherwise a new wrapper is made on each call.
			BradaTo.SDK.ObjectID cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.ObjectID(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public BradaTo.SDK.Guid GetGuid()
		{
			System.IntPtr __v = Djinee.BoreholeLayer_GetGuid(instance);
			BradaTo.SDK.Guid cs__t___v = ((System.IntPtr.Zero != __v) ? (new BradaTo.SDK.Guid(__v)) : (null));
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool CanImport()
		{
			bool __v = Djinee.BoreholeLayer_CanImport(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public bool IsUpToDate()
		{
			bool __v = Djinee.BoreholeLayer_IsUpToDate(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public bool TryUpdate()
		{
			bool __v = Djinee.BoreholeLayer_TryUpdate(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public void Invalidate()
		{
			Djinee.BoreholeLayer_Invalidate(instance);
			System.GC.KeepAlive(this);
		}
		public BradaTo.SDK.BIMObject TryGetBIMObject(BradaTo.SDK.BIMStorageManager manager)
		{
			System.IntPtr native_manager = ((null != manager) ? (manager.instance) : (System.IntPtr.Zero));
			// A null manager is forwarded as Zero; a Zero result becomes null.
			System.IntPtr __v = Djinee.BoreholeLayer_TryGetBIMObject_BIMStorageManager(instance, native_manager);
			BradaTo.SDK.BIMObject cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.BIMObject.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.BIMObject_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			if(null != manager) { System.GC.KeepAlive(manager); }
			return cs__t___v;
		}
		public BradaTo.SDK.BIMObject GetOrCreateBIMObject(BradaTo.SDK.BIMStorageManager manager)
		{
			System.IntPtr native_manager = ((null != manager) ? (manager.instance) : (System.IntPtr.Zero));
			// A Zero result from get-or-create becomes null, so callers still need a null check.
			System.IntPtr __v = Djinee.BoreholeLayer_GetOrCreateBIMObject_BIMStorageManager(instance, native_manager);
			BradaTo.SDK.BIMObject cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.BIMObject.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.BIMObject_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			if(null != manager) { System.GC.KeepAlive(manager); }
			return cs__t___v;
		}
		public void WriteBIMObject(BradaTo.SDK.BIMObject bimObject)
		{
			// A null bimObject reaches the native side as Zero.
			System.IntPtr native_bimObject = ((null != bimObject) ? (bimObject.instance) : (System.IntPtr.Zero));
			Djinee.BoreholeLayer_WriteBIMObject_BIMObject(instance, native_bimObject);
			System.GC.KeepAlive(this);
			if(null != bimObject) { System.GC.KeepAlive(bimObject); }
		}
		public bool IsType_CompProperties()
		{
			bool __v = Djinee.BoreholeLayer_IsType_CompProperties(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CompProperties AsType_CompProperties()
		{
			System.IntPtr __v = Djinee.BoreholeLayer_AsType_CompProperties(instance);
			BradaTo.SDK.CompProperties cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.CompProperties.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.CompProperties_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_DomainObject()
		{
			bool __v = Djinee.BoreholeLayer_IsType_DomainObject(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.DomainObject AsType_DomainObject()
		{
			System.IntPtr __v = Djinee.BoreholeLayer_AsType_DomainObject(instance);
			BradaTo.SDK.DomainObject cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.DomainObject.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.DomainObject_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_CompUpdatable()
		{
			bool __v = Djinee.BoreholeLayer_IsType_CompUpdatable(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CompUpdatable AsType_CompUpdatable()
		{
			System.IntPtr __v = Djinee.BoreholeLayer_AsType_CompUpdatable(instance);
			BradaTo.SDK.CompUpdatable cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.CompUpdatable.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.CompUpdatable_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_CompBIM()
		{
			bool __v = Djinee.BoreholeLayer_IsType_CompBIM(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CompBIM AsType_CompBIM()
		{
			System.IntPtr __v = Djinee.BoreholeLayer_AsType_CompBIM(instance);
			BradaTo.SDK.CompBIM cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.CompBIM.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.CompBIM_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}
		public bool IsType_CompMaterial()
		{
			bool __v = Djinee.BoreholeLayer_IsType_CompMaterial(instance);
			System.GC.KeepAlive(this);
			return __v;
		}
		public BradaTo.SDK.CompMaterial AsType_CompMaterial()
		{
			// Specific to BoreholeLayer: converts through the CompMaterial factory, releasing the
			// handle with CompMaterial_Release when the factory did not keep it.
			System.IntPtr __v = Djinee.BoreholeLayer_AsType_CompMaterial(instance);
			BradaTo.SDK.CompMaterial cs__t___v;
			if(System.IntPtr.Zero == __v)
			{
				cs__t___v = null;
			}
			else
			{
				bool borrowed___v = false;
				cs__t___v = BradaTo.SDK.CompMaterial.Factory.Get(out borrowed___v, __v);
				if(borrowed___v)
				{
					Djinee.CompMaterial_Release(__v);
				}
			}
			System.GC.KeepAlive(this);
			return cs__t___v;
		}

		#region Factory

		/// <summary>
		/// Lazily builds this class's factory under its own write lock, re-checking the field after
		/// the lock is taken.
		/// </summary>
		public static BoreholeLayerFactory Factory
		{
			get
			{
				BoreholeLayerFactory __x = factoryInstance;
				if(null == __x)
				{
					locker.EnterWriteLock();
					if(null == factoryInstance)
					{
						factoryInstance = new BoreholeLayerFactory();
					}
					__x = factoryInstance;
					locker.ExitWriteLock();
				}
				return __x;
			}
		}

		public class BoreholeLayerFactory : DjineeFactory<BoreholeLayer>
		{
			internal override BoreholeLayer CreateManaged(System.IntPtr native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				// Wraps a non-zero handle in a new BoreholeLayer.
				return new BoreholeLayer(native);
			}
		}

		#endregion

		#region Internal

		internal System.IntPtr instance = System.IntPtr.Zero;

		internal BoreholeLayer(System.IntPtr native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Releases the layer handle at most once, guarded by the Zero check.
		/// </summary>
		~BoreholeLayer() 
		{
			if(System.IntPtr.Zero != instance)
			{
				Djinee.BoreholeLayer_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// This factory and lock belong to BoreholeLayer only and are shared by all threads that
		/// use this class.
		/// </summary>
		private static BoreholeLayerFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		#endregion
	}
}
