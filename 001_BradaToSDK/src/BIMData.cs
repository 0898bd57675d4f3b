/// see BaseLib/bimData.h

using System;
using System.Threading;

namespace BradaTo.SDK
{
	/// <summary>
	/// Managed wrapper around one native BIM database handle. Every member passes `instance` to a
	/// native call and then keeps this wrapper alive, so the finalizer cannot release the handle
	/// while the call runs.
	/// </summary>
	public class BIMData
	{
		///<summary>
		///Tests, if an object with the given id is present.
		///</summary>
		public bool HasObjectByID(Guid id)
		{
			nint _id = id.instance;

			// Raw handles are taken out before the call. After that, `id` has no managed use left,
			// so the KeepAlive below keeps its finalizer from freeing the native Guid mid-call.
			bool res = Djinee.BIMData_HasObjectByID_Guid(instance, _id);
			GC.KeepAlive(this);
			GC.KeepAlive(id);
			return res;
		}

		///<summary>_Try to_ provide a handle to an existing object.
		///
		///Note: Presence of an object does _not_ generally imply that it is _current_
		///      see also BIMObject.IsUnreferenced
		///</summary>
		public BIMObject TryGetObjectByID(Guid id)
		{
			nint _id = id.instance;

			nint native = Djinee.BIMData_TryGetObjectByID_Guid(instance, _id);
			BIMObject res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				// The factory may hand back an existing wrapper for this native pointer. When
				// `_ownHandle` is set, the extra reference returned by the native call is released
				// here, so only one reference is held per wrapper.
				res_ = BIMObject.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.BIMObject_Release(native);
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(id);
			return res_;
		}

		///<summary>
		/// Create an empty object.
		///
		/// Note that both family and name are uninitialized strings (type None)
		/// Note that the date is invalid (year < 1970). *
		/// 
		///Note: The object is not added to the database.
		///</summary>
		public BIMObject CreateObject()
		{
			// A null native result becomes a null wrapper, not an exception. Callers must check
			// the result for null.
			nint native = Djinee.BIMData_CreateObject(instance);
			BIMObject res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				res_ = BIMObject.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.BIMObject_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}

		///<summary>
		/// find a family by ID
		///
		/// To create a new familiy, just instantiate a fresh BIMFamily.
		///</summary>
		public BIMFamily GetFamily(UString id)
		{
			nint _id = id.instance;

			nint native = Djinee.BIMData_GetFamily_UString(instance, _id);
			BIMFamily res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				res_ = BIMFamily.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.BIMFamily_Release(native);
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(id);
			return res_;
		}

		///<summary>
		/// Get an iterator for all currently registered families
		///</summary>
		public BIMIterator_BIMFamily GetAllFamilies()
		{
			nint native = Djinee.BIMData_GetAllFamilies(instance);
			BIMIterator_BIMFamily res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				res_ = BIMIterator_BIMFamily.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.BIMIterator_BIMFamily_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}

		///<summary>
		/// query a registered attribute
		/// 
		/// Consider use of query functions in BIMAttribute-
		///</summary>
		public BIMAttribute GetAttribute(UString id, BIMValueType valueType, BIMValueFormat valueFormat)
		{
			nint _id = id.instance;
			// The enums are passed as their int values, so the managed and native enum orders must
			// stay the same.
			int _valueType = (int) valueType;
			int _valueFormat = (int) valueFormat;

			nint native = Djinee.BIMData_GetAttribute_UString_BIMValueType_BIMValueFormat(instance, _id, _valueType, _valueFormat);
			BIMAttribute res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				res_ = BIMAttribute.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.BIMAttribute_Release(native);
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(id);
			return res_;
		}

		///<summary>
		/// remove given object from BIM database
		///
		/// Will remove the link from the object tree and emit BIMObjectsRemoved();
		/// TryRemoveObject with dangling pointers arguments (invalid references) will
		///   currently crash, because the function both checks or emits before and
		///   after removal. It also does not check whether the argument can now
		///   be attached to a default tree root - though it surely should.
		///
		///</summary>
		public void TryRemoveObject(BIMObject aobject)
		{
			// A null object is passed to the native side as a zero pointer. The native function
			// decides what that means; this wrapper does no check of its own.
			nint _object = aobject != null ? aobject.instance : IntPtr.Zero;

			Djinee.BIMData_TryRemoveObject_BIMObject(instance, _object);
			GC.KeepAlive(this);
			// KeepAlive is only reached for a non-null argument, because null has no finalizer to
			// hold off.
			if (aobject != null)
			{
				GC.KeepAlive(aobject);
			}
		}

		///<summary>
		/// Short cut to get and remove object by ID
		///
		///</summary>
		public void TryRemoveObject(Guid objectID)
		{
			nint _objectID = objectID.instance;

			Djinee.BIMData_TryRemoveObject_Guid(instance, _objectID);
			GC.KeepAlive(this);
			GC.KeepAlive(objectID);
		}

		///<summary>
		/// remove given family from BIM Database
		///</summary>
		public void TryRemoveFamily(BIMFamily family)
		{
			nint _family = family != null ? family.instance : IntPtr.Zero;

			Djinee.BIMData_TryRemoveFamily_BIMFamily(instance, _family);
			GC.KeepAlive(this);
			if (family != null)
			{
				GC.KeepAlive(family);
			}
		}

		///<summary>
		/// Short cut to get and remove family by ID
		///
		///</summary>
		public void TryRemoveFamily(UString familyID)
		{
			nint _familyID = familyID.instance;

			Djinee.BIMData_TryRemoveFamily_UString(instance, _familyID);
			GC.KeepAlive(this);
			GC.KeepAlive(familyID);
		}

		///<summary>
		/// remove given attribute from BIM Database
		///</summary>
		public void TryRemoveAttribute(BIMAttribute attribute)
		{
			nint _attribute = attribute != null ? attribute.instance : IntPtr.Zero;

			Djinee.BIMData_TryRemoveAttribute_BIMAttribute(instance, _attribute);
			GC.KeepAlive(this);
			if (attribute != null)
			{
				GC.KeepAlive(attribute);
			}
		}

		///<summary>
		/// Short cut to get and remove attribute by ID
		///
		///</summary>
		public void TryRemoveAttribute(UString attributeID)
		{
			nint _attributeID = attributeID.instance;

			Djinee.BIMData_TryRemoveAttribute_UString(instance, _attributeID);
			GC.KeepAlive(this);
			GC.KeepAlive(attributeID);
		}

		///<summary>
		/// Get an iterator over all objects with the specified family (API use only).
		/// delivers an invalid iterator if there are no objects of that family
		///
		/// The function result indicates, if additional objects may be obtainable using HasHigherRevision and then GetCurrentRevision
		///</summary>
		public bool TryGetObjectsByFamily(out BIMIterator_BIMObject aimObject, BIM_FAMILY familyEnum)
		{
			// `_aimObject` starts at zero and is filled by reference. If it comes back zero,
			// `aimObject` is null even when the bool result is true, so the out value and the
			// return value must be checked separately.
			nint _aimObject = IntPtr.Zero;
			int _familyEnum = (int) familyEnum;

			bool res_ = Djinee.BIMData_TryGetObjectsByFamily_BIMIterator_BIMObject_BIM_FAMILY(instance, ref _aimObject, _familyEnum);
			// KeepAlive is placed before the out handle is wrapped. Wrapping does not touch
			// `instance`, so only the native call needs this wrapper alive.
			GC.KeepAlive(this);
			if (IntPtr.Zero == _aimObject)
			{
				aimObject = null;
			}
			else
			{
				bool _ownHandle;
				aimObject = BIMIterator_BIMObject.Factory.Get(out _ownHandle, _aimObject);
				if(_ownHandle)
				{
					Djinee.BIMIterator_BIMObject_Release(_aimObject);
				}
			}
			// The returned bool is the native flag described above. It is not a found/not-found
			// indicator for `aimObject`.
			return res_;
		}

		///<summary>
		/// convenience function: Get first object with given family and name. This function is slow (linear time)!!
		/// return NULL if not found
		///</summary>
		public BIMObject TryGetObjectByFamilyIDAndName(BIM_FAMILY familyEnum, UString name)
		{
			int _familyEnum = (int) familyEnum;
			nint _name = name.instance;

			nint native = Djinee.BIMData_TryGetObjectByFamilyIDAndName_BIM_FAMILY_UString(instance, _familyEnum, _name);
			BIMObject res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				res_ = BIMObject.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.BIMObject_Release(native);
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(name);
			return res_;
		}

		/// <summary>
		/// Same null handling as the remove methods: a null family is sent to the native side as a
		/// zero pointer.
		/// </summary>
		public bool IsBasisFamily(BIMFamily family)
		{
			nint _family = family != null ? family.instance : IntPtr.Zero;

			bool res_ = Djinee.BIMData_IsBasisFamily_BIMFamily(instance, _family);
			GC.KeepAlive(this);
			if (family != null)
			{
				GC.KeepAlive(family);
			}
			return res_;
		}

		///<summary>
		/// Add an object to the BIM database. This means, the object (and all of its
		/// references) must be draw and accounted by this function.
		///
		/// This method is usually not accessible from API functionality.
		///
		/// Object gets deleted if not added to the Data BEFORE return to C#.
		/// Note that there will be an error message "already has a parent" if the passes has been added before.
		///</summary>
		public void AddObject(BIMObject newObject)
		{
			nint _newObject = newObject != null ? newObject.instance : IntPtr.Zero;

			// After this call the native side owns the object in the tree. The managed wrapper
			// still holds its own reference until it is finalized.
			Djinee.BIMData_AddObject_BIMObject(instance, _newObject);
			GC.KeepAlive(this);
			if (newObject != null)
			{
				GC.KeepAlive(newObject);
			}
		}

		///<summary>
		/// Create a new object with the given family. This includes adding the object to the database.
		///
		/// name "None" is allowed and means empty name
		/// If the object's family allows only one instance (\see BIMFamily.AllowsMultiple )
		/// it is tried to reuse an existing and unreferenced object . If no adequate object is found
		/// it is attempted to create an object of that name if there is none. If the matching object exists but is
		/// referenced nothing is created and a warning message is generated.
		/// The function always emits BIMObject.Emit(Update)
		///</summary>
		public BIMObject CreateObject(BIM_FAMILY family, UString name)
		{
			int _family = (int) family;
			nint _name = name.instance;

			// Both the family enum and the name handle go to native code unchanged. Reuse of an
			// existing object for single-instance families happens on the native side.
			nint native = Djinee.BIMData_CreateObject_BIM_FAMILY_UString(instance, _family, _name);
			BIMObject res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				res_ = BIMObject.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.BIMObject_Release(native);
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(name);
			return res_;
		}

		///<summary>
		/// return handle to Core (entry root) object if changeSet is "" - else a Changeset (child of Core root)
		///</summary>
		public BIMObject TryGetOrCreateBIMObject_ApplicationSpecific(UString name, UString changeset)
		{
			nint _name = name.instance;
			nint _changeset = changeset.instance;

			nint native = Djinee.BIMData_TryGetOrCreateBIMObject_ApplicationSpecific_UString_UString(instance, _name, _changeset);
			BIMObject res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				res_ = BIMObject.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.BIMObject_Release(native);
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(name);
			GC.KeepAlive(changeset);
			return res_;
		}

		///<summary>
		/// convenience function: Get first object with given project range and return new object if does not exist
		///</summary>
		public BIMObject TryGetOrCreateFirstBIMObject_ProjectRange(double stationFrom, double stationTo)
		{

			// The station values are passed through as doubles with no range or order check here.
			// For example, `stationFrom` 10.0 and `stationTo` 5.0 reach native code as they are.
			nint native = Djinee.BIMData_TryGetOrCreateFirstBIMObject_ProjectRange_Float64_Float64(instance, stationFrom, stationTo);
			BIMObject res_;
			if (IntPtr.Zero == native)
			{
				res_ = null;
			}
			else
			{
				bool _ownHandle;
				res_ = BIMObject.Factory.Get(out _ownHandle, native);
				if(_ownHandle)
				{
					Djinee.BIMObject_Release(native);
				}
			}
			GC.KeepAlive(this);
			return res_;
		}

		/// <summary>
		/// Managed instances for the BIMData class should be obtained over this public interface.
		/// The factory shouldn't have to be used by hand, and only be used internally by the type.
		/// see also BIMData::Factory
		/// </summary>
		private static BIMDataFactory factoryInstance = null;
		/// <summary>
		/// One lock per wrapper type guards lazy creation of the factory singleton.
		/// </summary>
		private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public class BIMDataFactory : DjineeFactory<BIMData>
		{
			internal override BIMData CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new BIMData(native);
			}
		}

		public static BIMDataFactory Factory
		{
			get
			{
				// Double-checked creation: the lock-free read serves the common path, and the
				// second check under the write lock stops two threads from each creating a
				// factory.
				var result = factoryInstance;
				if (result == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance==null)
					{
						factoryInstance = new BIMDataFactory();
					}
					result = factoryInstance;
					// If the constructor throws, this release is skipped and the lock stays held,
					// because there is no try/finally.
					locker.ExitWriteLock();
				}
				return result;
			}
		}

		internal IntPtr instance = IntPtr.Zero;
		internal BIMData(IntPtr native)
		{
			// Wrappers are only built from non-zero handles. The methods above return null instead
			// of building one from zero.
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		~BIMData()
		{
			// Releases the native reference exactly once. Zeroing afterwards stops a second
			// release if the finalizer somehow runs again.
			if (IntPtr.Zero != instance)
			{
				Djinee.BIMData_Release(instance);
				instance = IntPtr.Zero;
			}
		}
	}
}
