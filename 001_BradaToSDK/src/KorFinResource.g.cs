using BradaTo;
using System;
using System.Threading;

namespace BradaTo.SDK
{
	/// <summary>
	/// A resource of KorFin data.
	/// </summary>
	public class KorFinResource
	{
		public void AddElement(BradaTo.SDK.KorFinResourceElement element)
		{
			var element_native = element != null ? element.instance : IntPtr.Zero;
			Djinee.KorFinResource_AddElement_KorFinResourceElement(instance, element_native);
			GC.KeepAlive(this);
			if(element != null)
				GC.KeepAlive(element);
		}

		public void SetResourceType(BradaTo.SDK.KorFinResourceType resType)
		{
			var resType_native = (int)resType;
			Djinee.KorFinResource_SetResourceType_KorFinResourceType(instance, resType_native);
			GC.KeepAlive(this);
		}

		//--- Factory ---
		public static KorFinResourceFactory Factory
		{
			get
			{
				var instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new KorFinResourceFactory();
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
		internal KorFinResource(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		//--- Destructors ---
		~KorFinResource()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.KorFinResource_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		//--- Factory code ---
		static KorFinResourceFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class KorFinResourceFactory : DjineeFactory<BradaTo.SDK.KorFinResource>
		{
			/// <summary>
			/// Main factory to use.
			/// </summary>
			public BradaTo.SDK.KorFinResource Get(UString filename, UString info)
			{
				var filename_native = filename.instance;
				var info_native = info.instance;
				var __ret = Djinee.KorFinResource_Factory_Get_UString_UString(filename_native, info_native);
				bool found = false;
				var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.KorFinResource.Factory.Get(out found, __ret);
				if (found)
					Djinee.KorFinResource_Release(__ret);
				GC.KeepAlive(filename);
				GC.KeepAlive(info);
				return ____retb;
			}

			internal override BradaTo.SDK.KorFinResource CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new BradaTo.SDK.KorFinResource(native);
			}
		}
	}
} // namespace BradaTo.SDK
