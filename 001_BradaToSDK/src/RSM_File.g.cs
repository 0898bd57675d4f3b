using BradaTo;
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class RSM_File
	{
		public BradaTo.SDK.RSM_Project GetProject()
		{
			var __ret = Djinee.RSM_File_GetProject(instance);
			bool found = false;
			var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.RSM_Project.Factory.Get(out found, __ret);
			if (found)
				Djinee.RSM_Project_Release(__ret);
			GC.KeepAlive(this);
			return ____retb;
		}

			//--- Factory ---
		public static RSM_FileFactory Factory
		{
			get
			{
				var instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new RSM_FileFactory();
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
		internal RSM_File(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		//--- Destructors ---
		~RSM_File()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.RSM_File_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		//--- Factory code ---
		static RSM_FileFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class RSM_FileFactory : DjineeFactory<BradaTo.SDK.RSM_File>
		{
			/// <summary>
			/// Create an instance with the given location. 
			/// </summary>
			/// <param name="rsmFile">A location to operate upon.</param>
			/// <returns>Instance with data or null if cannot be read.</returns>
			public BradaTo.SDK.RSM_File TryLoad(BradaTo.SDK.Location rsmFile)
			{
				var rsmFile_native = rsmFile.instance;
				var __ret = Djinee.RSM_File_Factory_TryLoad_Location(rsmFile_native);
				bool found = false;
				var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.RSM_File.Factory.Get(out found, __ret);
				if (found)
					Djinee.RSM_File_Release(__ret);
				GC.KeepAlive(rsmFile);
				return ____retb;
			}

			internal override BradaTo.SDK.RSM_File CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new BradaTo.SDK.RSM_File(native);
			}
		}
	}
} // namespace BradaTo.SDK
