using BradaTo;
using System;
using System.Threading;

namespace BradaTo.SDK
{
	/// <summary>
	/// Project node.
	/// </summary>
	public class RSM_Element
	{
		public bool IsType_RSM_Element()
		{
			var __ret = Djinee.RSM_Element_IsType_RSM_Element(instance);
			GC.KeepAlive(this);
			return __ret;
		}

		public BradaTo.SDK.RSM_Element AsType_RSM_Element()
		{
			var __ret = Djinee.RSM_Element_AsType_RSM_Element(instance);
			bool found = false;
			var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.RSM_Element.Factory.Get(out found, __ret);
			if (found)
				Djinee.RSM_Element_Release(__ret);
			GC.KeepAlive(this);
			return ____retb;
		}

		public bool IsType_RSM_TextElement()
		{
			var __ret = Djinee.RSM_Element_IsType_RSM_TextElement(instance);
			GC.KeepAlive(this);
			return __ret;
		}

		public BradaTo.SDK.RSM_TextElement AsType_RSM_TextElement()
		{
			var __ret = Djinee.RSM_Element_AsType_RSM_TextElement(instance);
			bool found = false;
			var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.RSM_TextElement.Factory.Get(out found, __ret);
			if (found)
				Djinee.RSM_TextElement_Release(__ret);
			GC.KeepAlive(this);
			return ____retb;
		}

		//--- Factory ---
		public static RSM_ElementFactory Factory
		{
			get
			{
				var instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new RSM_ElementFactory();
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
		internal RSM_Element(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		//--- Destructors ---
		~RSM_Element()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.RSM_Element_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		//--- Factory code ---
		static RSM_ElementFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class RSM_ElementFactory : DjineeFactory<BradaTo.SDK.RSM_Element>
		{
			internal override BradaTo.SDK.RSM_Element CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new BradaTo.SDK.RSM_Element(native);
			}
		}
	}
} // namespace BradaTo.SDK
