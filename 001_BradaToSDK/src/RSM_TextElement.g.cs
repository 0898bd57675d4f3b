using BradaTo;
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class RSM_TextElement
	{
		public BradaTo.SDK.PointD3 GetPosition()
		{
			var __ret = Djinee.RSM_TextElement_GetPosition(instance);
			var ____retb = IntPtr.Zero != __ret ? new BradaTo.SDK.PointD3(__ret) : null;
			GC.KeepAlive(this);
			return ____retb;
		}

		public BradaTo.SDK.UString GetText()
		{
			var __ret = Djinee.RSM_TextElement_GetText(instance);
			var ____retb = IntPtr.Zero != __ret ? new BradaTo.SDK.UString(__ret) : null;
			GC.KeepAlive(this);
			return ____retb;
		}

		public double GetSize()
		{
			var __ret = Djinee.RSM_TextElement_GetSize(instance);
			GC.KeepAlive(this);
			return __ret;
		}

		public bool IsType_RSM_Element()
		{
			var __ret = Djinee.RSM_TextElement_IsType_RSM_Element(instance);
			GC.KeepAlive(this);
			return __ret;
		}

		public BradaTo.SDK.RSM_Element AsType_RSM_Element()
		{
			var __ret = Djinee.RSM_TextElement_AsType_RSM_Element(instance);
			bool found = false;
			var ____retb = IntPtr.Zero == __ret ? null : BradaTo.SDK.RSM_Element.Factory.Get(out found, __ret);
			if (found)
				Djinee.RSM_Element_Release(__ret);
			GC.KeepAlive(this);
			return ____retb;
		}

			//--- Factory ---
		public static RSM_TextElementFactory Factory
		{
			get
			{
				var instance = factoryInstance;
				if (instance == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
						factoryInstance = new RSM_TextElementFactory();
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
		internal RSM_TextElement(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}
		//--- Destructors ---
		~RSM_TextElement()
		{
			if(IntPtr.Zero != instance)
			{
				Djinee.RSM_TextElement_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		//--- Factory code ---
		static RSM_TextElementFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

		public class RSM_TextElementFactory : DjineeFactory<BradaTo.SDK.RSM_TextElement>
		{
			internal override BradaTo.SDK.RSM_TextElement CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new BradaTo.SDK.RSM_TextElement(native);
			}
		}
	}
} // namespace BradaTo.SDK
