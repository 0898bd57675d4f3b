using BradaTo;
using System;
using System.Threading;

namespace BradaTo.SDK
{
	/// <summary>
	/// A structure with a well-known KorFin definitions list.
	/// </summary>
	public class KorFinResourceDefinition
	{
		public void AddResource(BradaTo.SDK.KorFinResource kfresource)
		{
			var kfresource_native = kfresource != null ? kfresource.instance : IntPtr.Zero;
			Djinee.KorFinResourceDefinition_AddResource_KorFinResource(instance, kfresource_native);
			GC.KeepAlive(this);
			if(kfresource != null)
				GC.KeepAlive(kfresource);
		}

		//--- Factory ---
		public static KorFinResourceDefinitionFactory Factory
		{
			get
			{
				var instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new KorFinResourceDefinitionFactory();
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
		internal KorFinResourceDefinition(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		//--- Destructors ---
		~KorFinResourceDefinition()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.KorFinResourceDefinition_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		//--- Factory code ---
		static KorFinResourceDefinitionFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class KorFinResourceDefinitionFactory : DjineeFactory<BradaTo.SDK.KorFinResourceDefinition>
		{
			public BradaTo.SDK.KorFinResourceDefinition Get()
			{
				var __ret = Djinee.KorFinResourceDefinition_Factory_Get();
				bool found = false;
				var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.KorFinResourceDefinition.Factory.Get(out found, __ret);
				if (found)
					Djinee.KorFinResourceDefinition_Release(__ret);
				return ____retb;
			}

			internal override BradaTo.SDK.KorFinResourceDefinition CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new BradaTo.SDK.KorFinResourceDefinition(native);
			}
		}
	}
} // namespace BradaTo.SDK
