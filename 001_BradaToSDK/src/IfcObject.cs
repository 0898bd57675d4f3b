/*
 * Wraps a native object node and exposes it through native calls. The node has a GUID and type
 * strings, an ordered list of representations, child objects and property sets, an optional
 * material, transforms, and links to BIM data. Each indexed collection is read as a count getter
 * plus an At(index) getter, and it grows through the matching Add method. Returned handles go
 * through the target type's singleton factory, and each target type uses its own Release function
 * when a wrapper already exists. Plain value results such as UString, Guid and BBox3D are wrapped
 * fresh on every call. Every method keeps its arguments and this wrapper alive until the native
 * call returns.
 */
namespace BradaTo.SDK
{

	public class IfcObject
	{
		/// <summary>
		/// Handle owned by this wrapper. It is set once by the constructor and cleared only by the
		/// finalizer.
		/// </summary>
		internal nint instance = System.IntPtr.Zero;
		internal IfcObject (nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		~IfcObject ()
		{
			if (System.IntPtr.Zero != this.instance)
			{
				// Zeroing the handle after the release means a repeated finalizer run does
				// nothing.
				Djinee.IfcObject_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		public void SetGuid (Guid id)
		{
				// id must not be null, because its instance is read without a check. The same
				// holds for the UString setters below.
				var id_native = id.instance;
			Djinee.IfcObject_SetGuid_Guid(this.instance, id_native);
			// Keeps both wrappers reachable so that neither finalizer releases a handle during the
			// native call.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(id);
		}
		public UString GetObjectType ()
		{
			var return_native = Djinee.IfcObject_GetObjectType(this.instance);
			// A new UString wrapper is made on each call, and a zero handle yields null instead of
			// an empty string object.
			var returnGen = System.IntPtr.Zero != return_native ? new UString(return_native) : null;
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public void SetObjectType (UString newObjectType)
		{
				var newObjectType_native = newObjectType.instance;
			Djinee.IfcObject_SetObjectType_UString(this.instance, newObjectType_native);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newObjectType);
		}
		public void SetUserObjectType (UString newUserObjectType)
		{
				var newUserObjectType_native = newUserObjectType.instance;
			Djinee.IfcObject_SetUserObjectType_UString(this.instance, newUserObjectType_native);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newUserObjectType);
		}
		public Guid GetIFCId ()
		{
			var return_native = Djinee.IfcObject_GetIFCId(this.instance);
			var returnGen = System.IntPtr.Zero != return_native ? new Guid(return_native) : null;
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public BBox3D CreateBBox ()
		{
			var return_native = Djinee.IfcObject_CreateBBox(this.instance);
			// The bounding box is returned as a new BBox3D wrapper for each call. A zero handle
			// from the native side gives null.
			var returnGen = System.IntPtr.Zero != return_native ? new BBox3D(return_native) : null;
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public int GetNumRepresentations ()
		{
			var returnGen = Djinee.IfcObject_GetNumRepresentations(this.instance);
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public IfcRepresentation GetRepresentationAt (int index)
		{
			// index is passed to the native side unchecked. Use GetNumRepresentations for the
			// count; a zero handle comes back as null.
			var return_native = Djinee.IfcObject_GetRepresentationAt_IndexT(this.instance, index);
			IfcRepresentation returnGen = null;
			if (System.IntPtr.Zero != return_native)
			{
				// The factory may hand back an existing wrapper for this handle; found is then true
				// and the extra native reference from this call is released so the count stays
				// balanced.
				returnGen = IfcRepresentation.Factory.Get(out var found, return_native);
				if (found)
					Djinee.IfcRepresentation_Release(return_native);
			}
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public void AddRepresentation (IfcRepresentation geometry)
		{
				// A null representation is sent as a zero handle, and only a non-null argument
				// needs to be kept alive afterwards.
				var geometry_native = geometry != null ? geometry.instance : (nint)System.IntPtr.Zero;
			Djinee.IfcObject_AddRepresentation_IfcRepresentation(this.instance, geometry_native);
			System.GC.KeepAlive(this);
			if (geometry != null)
				System.GC.KeepAlive(geometry);
		}
		public IfcMaterial TryGetObjectMaterial ()
		{
			var return_native = Djinee.IfcObject_TryGetObjectMaterial(this.instance);
			IfcMaterial returnGen = null;
			if (System.IntPtr.Zero != return_native)
			{
				// The same found-then-release step as for representations, done with the material
				// factory and IfcMaterial_Release.
				returnGen = IfcMaterial.Factory.Get(out var found, return_native);
				if (found)
					Djinee.IfcMaterial_Release(return_native);
			}
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public void SetObjectMaterial (IfcMaterial objectMaterial)
		{
				var objectMaterial_native = objectMaterial != null ? objectMaterial.instance : (nint)System.IntPtr.Zero;
			Djinee.IfcObject_SetObjectMaterial_IfcMaterial(this.instance, objectMaterial_native);
			System.GC.KeepAlive(this);
			if (objectMaterial != null)
				System.GC.KeepAlive(objectMaterial);
		}
		public void OverwriteMaterialByDefault (bool submitToChilds)
		{
				Djinee.IfcObject_OverwriteMaterialByDefault_bool(this.instance, submitToChilds);
			System.GC.KeepAlive(this);
		}
		public int GetNumChilds ()
		{
			var returnGen = Djinee.IfcObject_GetNumChilds(this.instance);
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public IfcObject GetChildAt (int index)
		{
			var return_native = Djinee.IfcObject_GetChildAt_IndexT(this.instance, index);
			IfcObject returnGen = null;
			if (System.IntPtr.Zero != return_native)
			{
				// Children are IfcObject too, so this class's own Factory wraps them, and
				// IfcObject_Release balances a wrapper that already existed.
				returnGen = Factory.Get(out var found, return_native);
				if (found)
					Djinee.IfcObject_Release(return_native);
			}
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public void AddChild (IfcObject child)
		{
				var child_native = child != null ? child.instance : (nint)System.IntPtr.Zero;
			Djinee.IfcObject_AddChild_IfcObject(this.instance, child_native);
			System.GC.KeepAlive(this);
			if (child != null)
				System.GC.KeepAlive(child);
		}
		public int GetNumPropertySets ()
		{
			var returnGen = Djinee.IfcObject_GetNumPropertySets(this.instance);
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public IfcPropertySet GetPropertySetAt (int index)
		{
			var return_native = Djinee.IfcObject_GetPropertySetAt_IndexT(this.instance, index);
			IfcPropertySet returnGen = null;
			if (System.IntPtr.Zero != return_native)
			{
				// Property sets follow the same count-plus-index pattern; GetNumPropertySets gives
				// the count.
				returnGen = IfcPropertySet.Factory.Get(out var found, return_native);
				if (found)
					Djinee.IfcPropertySet_Release(return_native);
			}
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public void AddPropertySet (IfcPropertySet set)
		{
				var set_native = set != null ? set.instance : (nint)System.IntPtr.Zero;
			Djinee.IfcObject_AddPropertySet_IfcPropertySet(this.instance, set_native);
			System.GC.KeepAlive(this);
			if (set != null)
				System.GC.KeepAlive(set);
		}
		public void FillPropertiesFromBIM (BIMObject bimObject, int resolveReferenceCounter)
		{
				// bimObject may be null, in which case a zero handle is passed.
				// resolveReferenceCounter is passed through unchanged.
				var bimObject_native = bimObject != null ? bimObject.instance : System.IntPtr.Zero;
			Djinee.IfcObject_FillPropertiesFromBIM_BIMObject_SizeT(this.instance, bimObject_native, resolveReferenceCounter);
			System.GC.KeepAlive(this);
			if (bimObject != null)
				System.GC.KeepAlive(bimObject);
		}
		public Array_IfcPresentationLayer GetReferencedPresentationLayers ()
		{
			var return_native = Djinee.IfcObject_GetReferencedPresentationLayers(this.instance);
			// Each call builds a new array wrapper around the returned handle, or returns null for
			// a zero handle.
			var returnGen = System.IntPtr.Zero != return_native ? new Array_IfcPresentationLayer(return_native) : null;
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public void Transform (Transformer transformer, bool modifyOrAdjust)
		{
				var transformer_native = transformer != null ? transformer.instance : System.IntPtr.Zero;
			// Transform affects this object only, while TransformRecursive calls a separate native
			// entry point. Both pass modifyOrAdjust through unchanged.
			Djinee.IfcObject_Transform_Transformer_bool(this.instance, transformer_native, modifyOrAdjust);
			System.GC.KeepAlive(this);
			if (transformer != null)
				System.GC.KeepAlive(transformer);
		}
		public void TransformRecursive (Transformer transformer, bool modifyOrAdjust)
		{
				var transformer_native = transformer != null ? transformer.instance : System.IntPtr.Zero;
			Djinee.IfcObject_TransformRecursive_Transformer_bool(this.instance, transformer_native, modifyOrAdjust);
			System.GC.KeepAlive(this);
			if (transformer != null)
				System.GC.KeepAlive(transformer);
		}
		public ObjectID GetObjectID ()
		{
			var return_native = Djinee.IfcObject_GetObjectID(this.instance);
			var returnGen = System.IntPtr.Zero != return_native ? new ObjectID(return_native) : null;
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public Guid GetGuid ()
		{
			var return_native = Djinee.IfcObject_GetGuid(this.instance);
			var returnGen = System.IntPtr.Zero != return_native ? new Guid(return_native) : null;
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public BIMObject TryGetBIMObject (BIMStorageManager manager)
		{
				var manager_native = manager != null ? manager.instance : System.IntPtr.Zero;
			// TryGetBIMObject and GetOrCreateBIMObject wrap their results the same way. Either
			// returns null when the native side gives a zero handle.
			var return_native = Djinee.IfcObject_TryGetBIMObject_BIMStorageManager(this.instance, manager_native);
			BIMObject returnGen = null;
			if (System.IntPtr.Zero != return_native)
			{
				returnGen = BIMObject.Factory.Get(out var found, return_native);
				if (found)
					Djinee.BIMObject_Release(return_native);
			}
			System.GC.KeepAlive(this);
			if (manager != null)
				System.GC.KeepAlive(manager);
			return returnGen;
		}
		public BIMObject GetOrCreateBIMObject (BIMStorageManager manager)
		{
				var manager_native = manager != null ? manager.instance : System.IntPtr.Zero;
			var return_native = Djinee.IfcObject_GetOrCreateBIMObject_BIMStorageManager(this.instance, manager_native);
			BIMObject returnGen = null;
			if (System.IntPtr.Zero != return_native)
			{
				returnGen = BIMObject.Factory.Get(out var found, return_native);
				if (found)
					Djinee.BIMObject_Release(return_native);
			}
			System.GC.KeepAlive(this);
			if (manager != null)
				System.GC.KeepAlive(manager);
			return returnGen;
		}
		public void WriteBIMObject (BIMObject bimObject)
		{
				var bimObject_native = bimObject != null ? bimObject.instance : System.IntPtr.Zero;
			Djinee.IfcObject_WriteBIMObject_BIMObject(this.instance, bimObject_native);
			System.GC.KeepAlive(this);
			if (bimObject != null)
				System.GC.KeepAlive(bimObject);
		}
		public bool IsType_CompProperties ()
		{
			// The type test and the cast are separate native calls. AsType_CompProperties returns
			// null on its own when the native side gives no handle.
			var returnGen = Djinee.IfcObject_IsType_CompProperties(this.instance);
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public CompProperties AsType_CompProperties ()
		{
			var return_native = Djinee.IfcObject_AsType_CompProperties(this.instance);
			CompProperties returnGen = null;
			if (System.IntPtr.Zero != return_native)
			{
				// Each AsType method wraps the handle with the target type's factory and releases
				// it with that type's Release function, never IfcObject_Release.
				returnGen = CompProperties.Factory.Get(out var found, return_native);
				if (found)
					Djinee.CompProperties_Release(return_native);
			}
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public bool IsType_DomainObject ()
		{
			var returnGen = Djinee.IfcObject_IsType_DomainObject(this.instance);
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public DomainObject AsType_DomainObject ()
		{
			var return_native = Djinee.IfcObject_AsType_DomainObject(this.instance);
			DomainObject returnGen = null;
			if (System.IntPtr.Zero != return_native)
			{
				returnGen = DomainObject.Factory.Get(out var found, return_native);
				if (found)
					Djinee.DomainObject_Release(return_native);
			}
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public bool IsType_CompBIM ()
		{
			var returnGen = Djinee.IfcObject_IsType_CompBIM(this.instance);
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public CompBIM AsType_CompBIM ()
		{
			var return_native = Djinee.IfcObject_AsType_CompBIM(this.instance);
			CompBIM returnGen = null;
			if (System.IntPtr.Zero != return_native)
			{
				returnGen = CompBIM.Factory.Get(out var found, return_native);
				if (found)
					Djinee.CompBIM_Release(return_native);
			}
			System.GC.KeepAlive(this);
			return returnGen;
		}
		static IfcObjectFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Single shared factory, created lazily. The recheck under the write lock keeps concurrent
		/// first calls from creating two.
		/// </summary>
		public static IfcObjectFactory Factory {get { var cached = factoryInstance; if (null != cached) return cached; locker.EnterWriteLock(); if (null == factoryInstance) factoryInstance = new IfcObjectFactory(); cached = factoryInstance; locker.ExitWriteLock(); return cached; }}
		public class IfcObjectFactory : DjineeFactory<IfcObject>
		{
			/// <summary>
			/// This overload builds a new native object from an id, a name and a user type. All
			/// three arguments must be non-null, since their instances are read unchecked.
			/// </summary>
			public IfcObject Get (Guid id, UString name, UString objectUserType)
			{
					var id_native = id.instance;
					var name_native = name.instance;
					var objectUserType_native = objectUserType.instance;
				var return_native = Djinee.IfcObject_Factory_Get_Guid_UString_UString(id_native, name_native, objectUserType_native);
				IfcObject returnGen = null;
				if (System.IntPtr.Zero != return_native)
				{
					// Calls the inherited Get(out found, handle) on the same singleton, which is a
					// different overload from the three-argument Get.
					returnGen = IfcObject.Factory.Get(out var found, return_native);
					if (found)
						Djinee.IfcObject_Release(return_native);
				}
				System.GC.KeepAlive(id);
				System.GC.KeepAlive(name);
				System.GC.KeepAlive(objectUserType);
				return returnGen;
			}
			/// <summary>
			/// Called with a handle already checked to be nonzero; the assert restates that
			/// precondition.
			/// </summary>
			internal override IfcObject CreateManaged (nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new IfcObject(native);
			}
		}
	}
}
