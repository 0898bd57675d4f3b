using BradaTo;
using System;
using System.Threading;

namespace BradaTo.SDK
{
	/// <summary>
	/// Class for writing a set of KorFin objects into binary file and reading them from it.
	/// </summary>
	public class RSBHandler
	{
		public static bool TryWrite(BradaTo.SDK.KorFinResourceDefinition definition, BradaTo.SDK.Location file)
		{
			var definition_native = definition != null ? definition.instance : IntPtr.Zero;
			var file_native = file.instance;
			var __ret = Djinee.RSBHandler_TryWrite_KorFinResourceDefinition_Location(definition_native, file_native);
			if(definition != null)
				GC.KeepAlive(definition);
			GC.KeepAlive(file);
			return __ret;
		}

		public static BradaTo.SDK.KorFinResourceDefinition TryRead(BradaTo.SDK.Location file)
		{
			var file_native = file.instance;
			var __ret = Djinee.RSBHandler_TryRead_Location(file_native);
			bool found = false;
			var ____ret = IntPtr.Zero == __ret ? null : BradaTo.SDK.KorFinResourceDefinition.Factory.Get(out found, __ret);
			if (found)
				Djinee.KorFinResourceDefinition_Release(__ret);
			GC.KeepAlive(file);
			return ____ret;
		}

			//--- Factory ---
		public static RSBHandlerFactory Factory
		{
			get
			{
				var instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new RSBHandlerFactory();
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
		internal RSBHandler(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		//--- Destructors ---
		~RSBHandler()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.RSBHandler_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		//--- Factory code ---
		static RSBHandlerFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class RSBHandlerFactory : DjineeFactory<BradaTo.SDK.RSBHandler>
		{
			internal override BradaTo.SDK.RSBHandler CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new BradaTo.SDK.RSBHandler(native);
			}
		}
	}
} // namespace BradaTo.SDK
