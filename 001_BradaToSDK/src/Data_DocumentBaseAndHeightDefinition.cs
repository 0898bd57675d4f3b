/*
 * Wraps native document, database, object and height-definition handles as managed classes that
 * forward each call to the Djinee native functions. Every wrapper stores one native pointer in its
 * instance field, asserts that it is non-zero when constructed, and releases it in the finalizer
 * before clearing it. Results whose type has a factory come back through that factory's Get(out
 * found, handle), and the returned handle is released when found is true; other results such as
 * Location, Guid, UString or CalendarTime are wrapped directly with new. Each method calls
 * GC.KeepAlive on the wrapper and its argument wrappers after the native call, so no finalizer can
 * release a handle that native code is still using.
 */
namespace BradaTo.SDK
{
	/// <summary>
	/// Managed handle for one native document, built through Factory.Get from a location,
	/// optionally with a creation time.
	/// </summary>
	public class Data_Document
	{
		public Location GetPath()
		{
			// The raw pointer is copied out of instance here, and after this the wrapper is not
			// otherwise used; GC.KeepAlive below keeps it reachable until native returns, so the
			// finalizer cannot release the handle during the call.
			global::System.IntPtr nativeResult = Djinee.Data_Document_GetPath(instance);
			// A zero pointer from native becomes null instead of a wrapper around zero, which the
			// wrapper constructors assert against.
			global::BradaTo.SDK.Location returnValue = global::System.IntPtr.Zero != nativeResult ? new Location(nativeResult) : null;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		/// <summary>
		/// The result may be null when native returns zero, so callers must check it before using
		/// the time.
		/// </summary>
		public CalendarTime TryGetCreateDateTime()
		{
			global::System.IntPtr nativeResult = Djinee.Data_Document_TryGetCreateDateTime(instance);
			global::BradaTo.SDK.CalendarTime returnValue = global::System.IntPtr.Zero != nativeResult ? new CalendarTime(nativeResult) : null;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public static Data_DocumentFactory Factory
		{
			get
			{
				// The field is read once without the lock, and once the factory exists every later
				// caller returns from this fast path.
				Data_DocumentFactory value = factoryInstance;
				if(value == null)
				{
					// This is double-checked creation. If two threads both see null, the first
					// builds the factory under the write lock, and the second finds it set when it
					// gets the lock and reuses it, so only one factory is built.
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new Data_DocumentFactory();
					}
					value = factoryInstance;
					locker.ExitWriteLock();
				}
				return value;
			}
		}
		/// <summary>
		/// Native handle owned by this wrapper; it is zero only after the finalizer has released
		/// it.
		/// </summary>
		internal System.IntPtr instance = global::System.IntPtr.Zero;
		internal Data_Document(System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// Releases the handle when the wrapper is collected, then zeroes the field so a second
		/// pass over this code does nothing.
		/// </summary>
		~Data_Document()
		{
			if (global::System.IntPtr.Zero != instance)
			{
				Djinee.Data_Document_Release(instance);
				instance = global::System.IntPtr.Zero;
			}
		}
		/// <summary>
		/// Set lazily by the Factory getter and shared by all threads.
		/// </summary>
		private static Data_DocumentFactory factoryInstance = null;
		/// <summary>
		/// Only the write lock is taken, and only while the factory is still unset.
		/// </summary>
		private static global::System.Threading.ReaderWriterLockSlim locker = new global::System.Threading.ReaderWriterLockSlim();
		public class Data_DocumentFactory : BradaTo.SDK.DjineeFactory<Data_Document>
		{
			/// <summary>
			/// Both arguments are dereferenced for their handles, so a null argument throws
			/// NullReferenceException before any native call.
			/// </summary>
			public Data_Document Get(BradaTo.SDK.Location location, BradaTo.SDK.CalendarTime createDateTime)
			{
				global::System.IntPtr nativeLocation = location.instance;
				global::System.IntPtr nativeCreateDateTime = createDateTime.instance;
				global::System.IntPtr nativeResult = Djinee.Data_Document_Factory_Get_Location_CalendarTime(nativeLocation, nativeCreateDateTime);
				global::BradaTo.SDK.Data_Document returnValue = null;
				// A zero result from native leaves this null, and null is returned.
				if (global::System.IntPtr.Zero != nativeResult)
				{
					bool found;
					// The handle from this native call is released only when the factory reports
					// found; otherwise it is not released here.
					returnValue = global::BradaTo.SDK.Data_Document.Factory.Get(out found, nativeResult);
					if(found)
					{
						Djinee.Data_Document_Release(nativeResult);
					}
				}
				// Keeps both argument wrappers alive until native has finished with their handles.
				global::System.GC.KeepAlive(location);
				global::System.GC.KeepAlive(createDateTime);
				return returnValue;
			}
			/// <summary>
			/// Follows the same path as the two-argument overload but calls a separate native
			/// function that takes no creation time.
			/// </summary>
			public Data_Document Get(BradaTo.SDK.Location location)
			{
				global::System.IntPtr nativeLocation = location.instance;
				global::System.IntPtr nativeResult = Djinee.Data_Document_Factory_Get_Location(nativeLocation);
				global::BradaTo.SDK.Data_Document returnValue = null;
				if (global::System.IntPtr.Zero != nativeResult)
				{
					bool found;
					returnValue = global::BradaTo.SDK.Data_Document.Factory.Get(out found, nativeResult);
					if(found)
					{
						Djinee.Data_Document_Release(nativeResult);
					}
				}
				global::System.GC.KeepAlive(location);
				return returnValue;
			}
			/// <summary>
			/// Override that the base factory uses to build a new wrapper from a non-zero native
			/// handle.
			/// </summary>
			internal override Data_Document CreateManaged(global::System.IntPtr native)
			{
				BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
				return new Data_Document(native);
			}
		}
	}
	/// <summary>
	/// Managed handle for a native database that holds documents and has an ID, a name, info text,
	/// a path and a creation time.
	/// </summary>
	public class Data_Base
	{
		public bool TryAddDocument(BradaTo.SDK.Data_Document document)
		{
			// Unlike the factory methods, this accepts a null document and passes it to native as
			// a zero handle.
			global::System.IntPtr nativeDocument = null != document ? document.instance : global::System.IntPtr.Zero;
			bool nativeResult = Djinee.Data_Base_TryAddDocument_Data_Document(instance, nativeDocument);
			global::System.GC.KeepAlive(this);
			// KeepAlive applies only to a real document object, so it is skipped for null.
			if(null != document)
			{
				global::System.GC.KeepAlive(document);
			}
			return nativeResult;
		}
		/// <summary>
		/// The count comes straight from native. GetDocumentAt passes its index through without any
		/// range check in this class.
		/// </summary>
		public int GetNumDocuments()
		{
			int nativeResult = Djinee.Data_Base_GetNumDocuments(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		public BradaTo.SDK.Data_Document GetDocumentAt(int index)
		{
			// The index goes to native unchanged, and a zero result yields null.
			global::System.IntPtr nativeResult = Djinee.Data_Base_GetDocumentAt_IndexT(instance, index);
			global::BradaTo.SDK.Data_Document returnValue = null;
			if (global::System.IntPtr.Zero != nativeResult)
			{
				bool found;
				// As in the document factory, the handle just returned is released only when found
				// is true.
				returnValue = global::BradaTo.SDK.Data_Document.Factory.Get(out found, nativeResult);
				if(found)
				{
					Djinee.Data_Document_Release(nativeResult);
				}
			}
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		/// <summary>
		/// Guid, UString and CalendarTime results are built with new rather than through a factory,
		/// so each call returns a new wrapper object.
		/// </summary>
		public Guid GetID()
		{
			global::System.IntPtr nativeResult = Djinee.Data_Base_GetID(instance);
			global::BradaTo.SDK.Guid returnValue = global::System.IntPtr.Zero != nativeResult ? new Guid(nativeResult) : null;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public BradaTo.SDK.UString GetName()
		{
			global::System.IntPtr nativeResult = Djinee.Data_Base_GetName(instance);
			global::BradaTo.SDK.UString returnValue = global::System.IntPtr.Zero != nativeResult ? new UString(nativeResult) : null;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public BradaTo.SDK.UString GetInfo()
		{
			global::System.IntPtr nativeResult = Djinee.Data_Base_GetInfo(instance);
			global::BradaTo.SDK.UString returnValue = global::System.IntPtr.Zero != nativeResult ? new UString(nativeResult) : null;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		/// <summary>
		/// This returns a UString, while Data_Document.GetPath returns a Location.
		/// </summary>
		public BradaTo.SDK.UString GetPath()
		{
			global::System.IntPtr nativeResult = Djinee.Data_Base_GetPath(instance);
			global::BradaTo.SDK.UString returnValue = global::System.IntPtr.Zero != nativeResult ? new UString(nativeResult) : null;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public CalendarTime TryGetCreateDateTime()
		{
			global::System.IntPtr nativeResult = Djinee.Data_Base_TryGetCreateDateTime(instance);
			global::BradaTo.SDK.CalendarTime returnValue = global::System.IntPtr.Zero != nativeResult ? new CalendarTime(nativeResult) : null;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public static Data_BaseFactory Factory
		{
			get
			{
				// Uses the same lazy single-instance pattern as Data_Document.Factory, but with
				// this class's own lock and field.
				Data_BaseFactory value = factoryInstance;
				if(value == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new Data_BaseFactory();
					}
					value = factoryInstance;
					locker.ExitWriteLock();
				}
				return value;
			}
		}
		internal System.IntPtr instance = global::System.IntPtr.Zero;
		internal Data_Base(System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
			instance = native;
		}
		/// <summary>
		/// Uses Data_Base_Release, the release function that matches this class.
		/// </summary>
		~Data_Base()
		{
			if (global::System.IntPtr.Zero != instance)
			{
				Djinee.Data_Base_Release(instance);
				instance = global::System.IntPtr.Zero;
			}
		}
		private static Data_BaseFactory factoryInstance = null;
		private static global::System.Threading.ReaderWriterLockSlim locker = new global::System.Threading.ReaderWriterLockSlim();
		public class Data_BaseFactory : BradaTo.SDK.DjineeFactory<Data_Base>
		{
			/// <summary>
			/// All three arguments are dereferenced, so none of them may be null.
			/// </summary>
			public BradaTo.SDK.Data_Base Get(BradaTo.SDK.Guid id, BradaTo.SDK.UString name, BradaTo.SDK.UString info)
			{
				global::System.IntPtr nativeId = id.instance;
				global::System.IntPtr nativeName = name.instance;
				global::System.IntPtr nativeInfo = info.instance;
				global::System.IntPtr nativeResult = Djinee.Data_Base_Factory_Get_Guid_UString_UString(nativeId, nativeName, nativeInfo);
				global::BradaTo.SDK.Data_Base returnValue = null;
				if (global::System.IntPtr.Zero != nativeResult)
				{
					bool found;
					returnValue = global::BradaTo.SDK.Data_Base.Factory.Get(out found, nativeResult);
					if(found)
					{
						Djinee.Data_Base_Release(nativeResult);
					}
				}
				global::System.GC.KeepAlive(id);
				global::System.GC.KeepAlive(name);
				global::System.GC.KeepAlive(info);
				return returnValue;
			}
			/// <summary>
			/// Adds a path to the three-argument overload and calls a separate native function.
			/// </summary>
			public BradaTo.SDK.Data_Base Get(BradaTo.SDK.Guid id, BradaTo.SDK.UString name, BradaTo.SDK.UString info, BradaTo.SDK.UString path)
			{
				global::System.IntPtr nativeId = id.instance;
				global::System.IntPtr nativeName = name.instance;
				global::System.IntPtr nativeInfo = info.instance;
				global::System.IntPtr nativePath = path.instance;
				global::System.IntPtr nativeResult = Djinee.Data_Base_Factory_Get_Guid_UString_UString_UString(nativeId, nativeName, nativeInfo, nativePath);
				global::BradaTo.SDK.Data_Base returnValue = null;
				if (global::System.IntPtr.Zero != nativeResult)
				{
					bool found;
					returnValue = global::BradaTo.SDK.Data_Base.Factory.Get(out found, nativeResult);
					if(found)
					{
						Djinee.Data_Base_Release(nativeResult);
					}
				}
				// Each of the four argument wrappers stays alive until the native call returns.
				global::System.GC.KeepAlive(id);
				global::System.GC.KeepAlive(name);
				global::System.GC.KeepAlive(info);
				global::System.GC.KeepAlive(path);
				return returnValue;
			}
			internal override Data_Base CreateManaged(global::System.IntPtr native)
			{
				BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
				return new Data_Base(native);
			}
		}
	}
	/// <summary>
	/// Managed handle for a native object that records a 3D drawing layer.
	/// </summary>
	public class Data_Base_Object
	{
		public DrawingLayer GetDrawingLayer3D()
		{
			// Native returns the layer as an int. The cast accepts any int, including values that
			// have no named DrawingLayer member.
			int nativeResult = Djinee.Data_Base_Object_GetDrawingLayer3D(instance);
			BradaTo.SDK.DrawingLayer returnValue = (BradaTo.SDK.DrawingLayer)nativeResult;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public static Data_Base_ObjectFactory Factory
		{
			get
			{
				Data_Base_ObjectFactory value = factoryInstance;
				if(value == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new Data_Base_ObjectFactory();
					}
					value = factoryInstance;
					locker.ExitWriteLock();
				}
				return value;
			}
		}
		internal System.IntPtr instance = global::System.IntPtr.Zero;
		internal Data_Base_Object(System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
			instance = native;
		}
		~Data_Base_Object()
		{
			if (global::System.IntPtr.Zero != instance)
			{
				Djinee.Data_Base_Object_Release(instance);
				instance = global::System.IntPtr.Zero;
			}
		}
		private static Data_Base_ObjectFactory factoryInstance = null;
		private static global::System.Threading.ReaderWriterLockSlim locker = new global::System.Threading.ReaderWriterLockSlim();
		public class Data_Base_ObjectFactory : BradaTo.SDK.DjineeFactory<Data_Base_Object>
		{
			public BradaTo.SDK.Data_Base_Object Get(BradaTo.SDK.DrawingLayer drawingLayer3D)
			{
				// The enum is passed as its int value, so this method has no argument wrapper to
				// keep alive.
				int nativeDrawingLayer3D = (int)drawingLayer3D;
				global::System.IntPtr nativeResult = Djinee.Data_Base_Object_Factory_Get_DrawingLayer(nativeDrawingLayer3D);
				global::BradaTo.SDK.Data_Base_Object returnValue = null;
				if (global::System.IntPtr.Zero != nativeResult)
				{
					bool found;
					returnValue = global::BradaTo.SDK.Data_Base_Object.Factory.Get(out found, nativeResult);
					if(found)
					{
						Djinee.Data_Base_Object_Release(nativeResult);
					}
				}
				return returnValue;
			}
			internal override Data_Base_Object CreateManaged(global::System.IntPtr native)
			{
				BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
				return new Data_Base_Object(native);
			}
		}
	}
	/// <summary>
	/// Managed handle for a height definition. It can be tested for, and converted to, the more
	/// specific height-definition forms listed below.
	/// </summary>
	public class Data_HeightDefinition
	{
		/// <summary>
		/// Each IsType method asks native whether this object is of that form. The matching AsType
		/// method returns the converted wrapper, or null when native returns zero.
		/// </summary>
		public bool IsType_Data_HeightDefinition()
		{
			bool nativeResult = Djinee.Data_HeightDefinition_IsType_Data_HeightDefinition(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		public Data_HeightDefinition AsType_Data_HeightDefinition()
		{
			// Even the conversion to its own type goes through native and the factory; it does not
			// simply return this.
			global::System.IntPtr nativeResult = Djinee.Data_HeightDefinition_AsType_Data_HeightDefinition(instance);
			global::BradaTo.SDK.Data_HeightDefinition returnValue = null;
			if (global::System.IntPtr.Zero != nativeResult)
			{
				bool found;
				returnValue = global::BradaTo.SDK.Data_HeightDefinition.Factory.Get(out found, nativeResult);
				if(found)
				{
					Djinee.Data_HeightDefinition_Release(nativeResult);
				}
			}
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public bool IsType_Data_PO_HeightDefinition()
		{
			bool nativeResult = Djinee.Data_HeightDefinition_IsType_Data_PO_HeightDefinition(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		public Data_PO_HeightDefinition AsType_Data_PO_HeightDefinition()
		{
			// The result comes from the target type's factory. When found is true, the handle is
			// released with that type's Release function, not this class's.
			global::System.IntPtr nativeResult = Djinee.Data_HeightDefinition_AsType_Data_PO_HeightDefinition(instance);
			global::BradaTo.SDK.Data_PO_HeightDefinition returnValue = null;
			if (global::System.IntPtr.Zero != nativeResult)
			{
				bool found;
				returnValue = global::BradaTo.SDK.Data_PO_HeightDefinition.Factory.Get(out found, nativeResult);
				if(found)
				{
					Djinee.Data_PO_HeightDefinition_Release(nativeResult);
				}
			}
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public bool IsType_Data_PO_HeightDefinition_RelativePO()
		{
			bool nativeResult = Djinee.Data_HeightDefinition_IsType_Data_PO_HeightDefinition_RelativePO(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		public Data_PO_HeightDefinition_RelativePO AsType_Data_PO_HeightDefinition_RelativePO()
		{
			global::System.IntPtr nativeResult = Djinee.Data_HeightDefinition_AsType_Data_PO_HeightDefinition_RelativePO(instance);
			global::BradaTo.SDK.Data_PO_HeightDefinition_RelativePO returnValue = null;
			if (global::System.IntPtr.Zero != nativeResult)
			{
				bool found;
				returnValue = global::BradaTo.SDK.Data_PO_HeightDefinition_RelativePO.Factory.Get(out found, nativeResult);
				if(found)
				{
					Djinee.Data_PO_HeightDefinition_RelativePO_Release(nativeResult);
				}
			}
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public bool IsType_Data_PO_HeightDefinition_ObjectProjectionDown()
		{
			bool nativeResult = Djinee.Data_HeightDefinition_IsType_Data_PO_HeightDefinition_ObjectProjectionDown(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		public Data_PO_HeightDefinition_ObjectProjectionDown AsType_Data_PO_HeightDefinition_ObjectProjectionDown()
		{
			global::System.IntPtr nativeResult = Djinee.Data_HeightDefinition_AsType_Data_PO_HeightDefinition_ObjectProjectionDown(instance);
			global::BradaTo.SDK.Data_PO_HeightDefinition_ObjectProjectionDown returnValue = null;
			if (global::System.IntPtr.Zero != nativeResult)
			{
				bool found;
				returnValue = global::BradaTo.SDK.Data_PO_HeightDefinition_ObjectProjectionDown.Factory.Get(out found, nativeResult);
				if(found)
				{
					Djinee.Data_PO_HeightDefinition_ObjectProjectionDown_Release(nativeResult);
				}
			}
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public bool IsType_Data_PO_HeightDefinition_ObjectProjectionUp()
		{
			bool nativeResult = Djinee.Data_HeightDefinition_IsType_Data_PO_HeightDefinition_ObjectProjectionUp(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		public Data_PO_HeightDefinition_ObjectProjectionUp AsType_Data_PO_HeightDefinition_ObjectProjectionUp()
		{
			global::System.IntPtr nativeResult = Djinee.Data_HeightDefinition_AsType_Data_PO_HeightDefinition_ObjectProjectionUp(instance);
			global::BradaTo.SDK.Data_PO_HeightDefinition_ObjectProjectionUp returnValue = null;
			if (global::System.IntPtr.Zero != nativeResult)
			{
				bool found;
				returnValue = global::BradaTo.SDK.Data_PO_HeightDefinition_ObjectProjectionUp.Factory.Get(out found, nativeResult);
				if(found)
				{
					Djinee.Data_PO_HeightDefinition_ObjectProjectionUp_Release(nativeResult);
				}
			}
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public bool IsType_Data_LO_HeightDefinition()
		{
			bool nativeResult = Djinee.Data_HeightDefinition_IsType_Data_LO_HeightDefinition(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		public Data_LO_HeightDefinition AsType_Data_LO_HeightDefinition()
		{
			global::System.IntPtr nativeResult = Djinee.Data_HeightDefinition_AsType_Data_LO_HeightDefinition(instance);
			global::BradaTo.SDK.Data_LO_HeightDefinition returnValue = null;
			if (global::System.IntPtr.Zero != nativeResult)
			{
				bool found;
				returnValue = global::BradaTo.SDK.Data_LO_HeightDefinition.Factory.Get(out found, nativeResult);
				if(found)
				{
					Djinee.Data_LO_HeightDefinition_Release(nativeResult);
				}
			}
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public bool IsType_Data_LO_HeightDefinition_ObjectProjection()
		{
			bool nativeResult = Djinee.Data_HeightDefinition_IsType_Data_LO_HeightDefinition_ObjectProjection(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		public Data_LO_HeightDefinition_ObjectProjection AsType_Data_LO_HeightDefinition_ObjectProjection()
		{
			global::System.IntPtr nativeResult = Djinee.Data_HeightDefinition_AsType_Data_LO_HeightDefinition_ObjectProjection(instance);
			global::BradaTo.SDK.Data_LO_HeightDefinition_ObjectProjection returnValue = null;
			if (global::System.IntPtr.Zero != nativeResult)
			{
				bool found;
				returnValue = global::BradaTo.SDK.Data_LO_HeightDefinition_ObjectProjection.Factory.Get(out found, nativeResult);
				if(found)
				{
					Djinee.Data_LO_HeightDefinition_ObjectProjection_Release(nativeResult);
				}
			}
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public HeightDefinitionType GetHeightType()
		{
			// Native returns an int that is cast to HeightDefinitionType without a range check.
			int nativeHeightType = Djinee.Data_HeightDefinition_GetHeightType(instance);
			BradaTo.SDK.HeightDefinitionType returnValue = (BradaTo.SDK.HeightDefinitionType)nativeHeightType;
			global::System.GC.KeepAlive(this);
			return returnValue;
		}
		public double GetAdditionalHeight()
		{
			// Returns the double exactly as native gives it.
			double nativeResult = Djinee.Data_HeightDefinition_GetAdditionalHeight(instance);
			global::System.GC.KeepAlive(this);
			return nativeResult;
		}
		public static Data_HeightDefinitionFactory Factory
		{
			get
			{
				Data_HeightDefinitionFactory value = factoryInstance;
				if(value == null)
				{
					locker.EnterWriteLock();
					if(factoryInstance == null)
					{
						factoryInstance = new Data_HeightDefinitionFactory();
					}
					value = factoryInstance;
					locker.ExitWriteLock();
				}
				return value;
			}
		}
		internal System.IntPtr instance = global::System.IntPtr.Zero;
		internal Data_HeightDefinition(System.IntPtr native)
		{
			BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
			instance = native;
		}
		~Data_HeightDefinition()
		{
			if (global::System.IntPtr.Zero != instance)
			{
				Djinee.Data_HeightDefinition_Release(instance);
				instance = global::System.IntPtr.Zero;
			}
		}
		private static Data_HeightDefinitionFactory factoryInstance = null;
		private static global::System.Threading.ReaderWriterLockSlim locker = new global::System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Adds no creation method of its own. The AsType methods above reach it through the
		/// inherited Get(out found, handle).
		/// </summary>
		public class Data_HeightDefinitionFactory : BradaTo.SDK.DjineeFactory<Data_HeightDefinition>
		{
			internal override Data_HeightDefinition CreateManaged(global::System.IntPtr native)
			{
				BradaTo.SDK.ILog.Assert(global::System.IntPtr.Zero != native);
				return new Data_HeightDefinition(native);
			}
		}
	}
}
