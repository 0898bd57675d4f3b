/*
 * Wraps a native rulebook container: it reports its count, hands out rulebooks by index, appends
 * new ones, and saves or loads the whole container through a Stream. Each call passes the stored
 * handle to a Djinee entry point and keeps the wrappers involved alive until it returns. The
 * nested factory creates containers, and the finalizer releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class RulebookContainer
	{
		#region Static Members
		/// <summary>
		/// Static, so it needs no instance; a zero handle from native code gives null, otherwise a
		/// new String wrapper.
		/// </summary>
		public static BradaTo.SDK.String GetTaskType()
		{
			var stringResult = Djinee.RulebookContainer_GetTaskType();
			return (IntPtr.Zero != stringResult) ? new BradaTo.SDK.String(stringResult) : null;
		}
		#endregion


		#region Instance Members
		public int GetNumRulebooks()
		{
			var outputRetVal = Djinee.RulebookContainer_GetNumRulebooks(instance);

			int retVal = outputRetVal;
			System.GC.KeepAlive(this);
			return retVal;
		}
		/// <summary>
		/// The index is passed to native code unchecked, and a zero handle comes back as null.
		/// Otherwise the wrapper comes from the shared RulebookWrapper factory rather than from a
		/// fresh constructor.
		/// </summary>
		public RulebookWrapper GetRulebookAt(int index)
		{
			var outputRetVal = Djinee.RulebookContainer_GetRulebookAt_IndexT(instance, index);

			RulebookWrapper retVal;
			if (IntPtr.Zero == outputRetVal)
			{
				retVal = null;
			}
			else
			{
				var found = false;
				// If the factory hands back a wrapper it already holds, found is true and the
				// surplus native reference is released.
				retVal = RulebookWrapper.Factory.Get(out found, outputRetVal);
				if (found) Djinee.RulebookWrapper_Release(outputRetVal);
			}
			System.GC.KeepAlive(this);
			return retVal;
		}
		public void Append(RulebookWrapper newRulebook)
		{
			// A null rulebook is sent as IntPtr.Zero rather than throwing; only a non-null one
			// needs keeping alive.
			var n_newRulebook = ((null != newRulebook) ? newRulebook.instance : IntPtr.Zero);
			Djinee.RulebookContainer_Append_RulebookWrapper(instance, n_newRulebook);
			System.GC.KeepAlive(this);
			if (null != newRulebook) System.GC.KeepAlive(newRulebook);
		}
		/// <summary>
		/// A null stream is allowed and sent as IntPtr.Zero; the native bool result is returned
		/// unchanged, and LoadFromStream follows the same rules.
		/// </summary>
		public bool SaveToStream(BradaTo.SDK.Stream stream)
		{
			var n_stream = ((null != stream) ? stream.instance : IntPtr.Zero);
			var outputRetVal = Djinee.RulebookContainer_SaveToStream_Stream(instance, n_stream);

			bool retVal = outputRetVal;
			System.GC.KeepAlive(this);
			if (null != stream) System.GC.KeepAlive(stream);
			return retVal;
		}
		public bool LoadFromStream(BradaTo.SDK.Stream stream)
		{
			var n_stream = ((null != stream) ? stream.instance : IntPtr.Zero);
			var outputRetVal = Djinee.RulebookContainer_LoadFromStream_Stream(instance, n_stream);

			bool retVal = outputRetVal;
			System.GC.KeepAlive(this);
			if (null != stream) System.GC.KeepAlive(stream);
			return retVal;
		}
		#endregion

		#region Native Handle
		internal System.IntPtr instance = System.IntPtr.Zero;

		internal RulebookContainer(System.IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Releases the container's handle once if set, then zeroes the field.
		/// </summary>
		~RulebookContainer()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.RulebookContainer_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		#endregion

		#region Factory
		public static RulebookContainerFactory Factory
		{
			get
			{
				if (null == factoryInstance)
				{
					locker.EnterWriteLock();
					// Second check under the write lock, so two racing threads do not create two
					// factories.
					if (null == factoryInstance) factoryInstance = new RulebookContainerFactory();
					locker.ExitWriteLock();
				}

				return factoryInstance;
			}
		}

		static RulebookContainerFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public class RulebookContainerFactory : DjineeFactory<RulebookContainer>
		{
			public RulebookContainer Get()
			{
				var storeResult = Djinee.RulebookContainer_Factory_Get();

				RulebookContainer @result;
				if (IntPtr.Zero == storeResult)
				{
					@result = null;
				}
				else
				{
					var reuse = false;

					@result = RulebookContainer.Factory.Get(out reuse, storeResult);

					if (reuse) Djinee.RulebookContainer_Release(storeResult);
				}
				return @result;
			}

			internal override RulebookContainer CreateManaged(System.IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new RulebookContainer(native);
			}
		}
		#endregion
	}
}
