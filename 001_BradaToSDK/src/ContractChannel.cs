/*
 * Wraps a native channel through which contracts are handed to managed code. A channel is obtained
 * for a client type from the factory. Open, OnFrame, Close and AppExitRequested are forwarded
 * straight to native code. HasPendingContract and TakeNextContract deliver each contract as a
 * Contract wrapper, and the finalizer releases the channel handle.
 */
using System;

namespace BradaTo.SDK
{
	public class ContractChannel
	{
		public bool Open()
		{
			// The bool comes straight from native code; no state is kept on the managed side.
			bool result = BradaTo.SDK.Djinee. ContractChannel_Open(instance);
			GC.KeepAlive(this);
			return result;
		}
		public void OnFrame()
		{
			BradaTo.SDK.Djinee. ContractChannel_OnFrame(instance);
			GC.KeepAlive(this);
		}
		public void Close()
		{
			BradaTo.SDK.Djinee. ContractChannel_Close(instance);
			GC.KeepAlive(this);
		}
		public bool AppExitRequested()
		{
			bool result = BradaTo.SDK.Djinee. ContractChannel_AppExitRequested(instance);
			GC.KeepAlive(this);
			return result;
		}
		public bool HasPendingContract()
		{
			bool result = BradaTo.SDK.Djinee. ContractChannel_HasPendingContract(instance);
			GC.KeepAlive(this);
			return result;
		}

        ///<summary>
        ///Wait until new contract is available.
        /// 
        ///<note type = "note"><list type="bullet"><item><description>The returned object has to be released by the plugin.</description></item></list></note>
        ///</summary>
		public Contract TakeNextContract()
		{
			// A zero pointer means no contract was taken and gives null.
			IntPtr result = BradaTo.SDK.Djinee. ContractChannel_TakeNextContract(instance);
			if (IntPtr.Zero == result)
				return null;
			bool found;
			Contract managedResult = Contract.Factory.Get(out found, result);
			// The extra native reference is dropped only when an existing wrapper already owns the handle.
			if (found)
				BradaTo.SDK.Djinee.Contract_Release(result);
			GC.KeepAlive(this);
			return managedResult;
		}

		/// <summary>
		/// Native handle owned by this wrapper; the constructor asserts it is non-zero.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		internal ContractChannel(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		~ContractChannel()
		{
			if (IntPtr.Zero != instance)
			{
				BradaTo.SDK.Djinee. ContractChannel_Release(instance);
				instance = IntPtr.Zero;
			}
		}

		private static ContractChannelFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static ContractChannelFactory Factory
		{
			get
			{
				var result = factoryInstance;
				if (null == result)
				{
					locker.EnterWriteLock();
					if (null == factoryInstance)
					{
						factoryInstance = new ContractChannelFactory();
					}
					result = factoryInstance;
					locker.ExitWriteLock();
				}
				return result;
			}
		}
		public class ContractChannelFactory : DjineeFactory<ContractChannel>
		{
			/// <summary>
			/// clientType is dereferenced for its handle directly, so null throws. A zero pointer
			/// from native code gives null instead of a channel.
			/// </summary>
			public ContractChannel Get(String clientType)
			{
				IntPtr ptrclientType = ((clientType).instance);
				IntPtr result = BradaTo.SDK.Djinee. ContractChannel_Factory_Get_String(ptrclientType);
				if (IntPtr.Zero == result)
					return null;
				bool found;
				ContractChannel managedResult = ContractChannel.Factory.Get(out found, result);
				// When found is true, the returned handle duplicates one an existing wrapper
				// already holds, so this extra reference is released.
				if (found)
					BradaTo.SDK.Djinee.ContractChannel_Release(result);
				GC.KeepAlive(clientType);
				return managedResult;
			}


	        internal override ContractChannel CreateManaged(IntPtr native)
	        {
				ILog.Assert(IntPtr.Zero != native);
		        return new ContractChannel(native);
	        }
		}
	}
}
