using BradaTo;
using System;
using System.Threading;

namespace BradaTo.SDK
{
	/// <summary>
	/// An element of korfin resources.
	/// Should be filled according to structure info.
	/// <p>Used in KorFin::Resource, which can be built as a subtree</p>
	/// KorFinResource ... element
	///																		resource
	/// KorFinResource ...element -----------
	/// 												  |-------resource
	/// </summary>
	public class KorFinResourceElement
	{
		public void SetAlias(UString value)
		{
			var value_native = value.instance;
			Djinee.KorFinResourceElement_SetAlias_UString(instance, value_native);
			GC.KeepAlive(this);
			GC.KeepAlive(value);
		}

		public void SetResourceType(BradaTo.SDK.KorFinResourceType resType)
		{
			var resType_native = (int)resType;
			Djinee.KorFinResourceElement_SetResourceType_KorFinResourceType(instance, resType_native);
			GC.KeepAlive(this);
		}

		//--- Factory ---
		public static KorFinResourceElementFactory Factory
		{
			get
			{
				var instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new KorFinResourceElementFactory();
					}

					instance = factoryInstance;
					locker.ExitWriteLock();
				}
				return instance;
			}
		}
		//--- Fields ---
		internal IntPtr instance = IntPtr.Zero;
		//--- Constructors ---
		internal KorFinResourceElement(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		//--- Destructors ---
		~KorFinResourceElement()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.KorFinResourceElement_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		//--- Factory code ---
		static KorFinResourceElementFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class KorFinResourceElementFactory : DjineeFactory<BradaTo.SDK.KorFinResourceElement>
		{
			/// <summary>
			/// Context factory.
			/// </summary>
			public BradaTo.SDK.KorFinResourceElement GetSceneNode(UString id, Location file, UString path)
			{
				var id_native = id.instance;
				var file_native = file.instance;
				var path_native = path.instance;
				var __ret = Djinee.KorFinResourceElement_Factory_GetSceneNode_UString_Location_UString(id_native, file_native, path_native);
				bool found = false;
				var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.KorFinResourceElement.Factory.Get(out found, __ret);
				if (found)
					Djinee.KorFinResourceElement_Release(__ret);
				GC.KeepAlive(id);
				GC.KeepAlive(file);
				GC.KeepAlive(path);
				return ____retb;
			}

			/// <summary>
			/// Description factory.
			/// </summary>
			public BradaTo.SDK.KorFinResourceElement GetObject(UString id, Location file, UString path)
			{
				var id_native = id.instance;
				var file_native = file.instance;
				var path_native = path.instance;
				var __ret = Djinee.KorFinResourceElement_Factory_GetObject_UString_Location_UString(id_native, file_native, path_native);
				bool found = false;
				var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.KorFinResourceElement.Factory.Get(out found, __ret);
				if (found)
					Djinee.KorFinResourceElement_Release(__ret);
				GC.KeepAlive(id);
				GC.KeepAlive(file);
				GC.KeepAlive(path);
				return ____retb;
			}

			internal override BradaTo.SDK.KorFinResourceElement CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new BradaTo.SDK.KorFinResourceElement(native);
			}
		}
	}
} // namespace BradaTo.SDK
