/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class CalendarTime
	{
        #region Static Methods
		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native handle; IntPtr.Zero after release or when nothing is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal constructor; callers use Factory.Get or CreateFromData.
		/// </summary>
		internal CalendarTime(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// Releases the native time object on finalization, then zeroes the handle.
		/// </summary>
		~CalendarTime()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.CalendarTime_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		#endregion // class init and release

		#region Methods with return types
		/// <summary>
		/// aimData is passed through unchanged and is neither checked nor allocated here. Only time
		/// is kept alive, since aimData is just a raw pointer.
		/// </summary>
		static public void CopyToData(System.IntPtr aimData, BradaTo.SDK.CalendarTime time)
		{
			System.IntPtr cs_time = time.instance;
			BradaTo.SDK.Djinee.CalendarTime_CopyToData_void_CalendarTime(aimData, cs_time);
			System.GC.KeepAlive(time);
		}

		/// <summary>
		/// Static: wraps the native result, and a zero pointer becomes null.
		/// </summary>
		static public BradaTo.SDK.CalendarTime CreateFromData(System.IntPtr data)
		{
			System.IntPtr native = BradaTo.SDK.Djinee.CalendarTime_CreateFromData_void(data);
			return (System.IntPtr.Zero == native ? null : new BradaTo.SDK.CalendarTime(native));
		}

		/// <summary>
		/// includeTime is forwarded to the native formatter. The UString is null if the native call
		/// gives a zero pointer.
		/// </summary>
		public BradaTo.SDK.UString Get_FormattUString(bool includeTime)
		{
			System.IntPtr native = BradaTo.SDK.Djinee.CalendarTime_Get_FormattUString_bool(this.instance, includeTime);
			BradaTo.SDK.UString cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.UString(native));
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// aimTime is set to a new default CalendarTime before the call, so it is never null on
		/// return, even when the result is false. Its handle goes to the native call by reference.
		/// A null formattedStr throws before the native call.
		/// </summary>
		static public System.Boolean TryCreate_FromFormatUString(out BradaTo.SDK.CalendarTime aimTime, BradaTo.SDK.UString formattedStr)
		{
			aimTime = BradaTo.SDK.CalendarTime.Factory.Get();
			System.IntPtr cs_aimTime = aimTime.instance;
			System.IntPtr cs_formattedStr = formattedStr.instance;
			System.Boolean cs__result = BradaTo.SDK.Djinee.CalendarTime_TryCreate_FromFormatUString_CalendarTime_UString(ref cs_aimTime, cs_formattedStr);
			System.GC.KeepAlive(aimTime);
			System.GC.KeepAlive(formattedStr);
			return cs__result;
		}

		/// <summary>
		/// Same pattern: aimString is a fresh UString whatever the result, so test the returned
		/// bool rather than aimString for null.
		/// </summary>
		static public System.Boolean TryConvert_FromIsoUString(out BradaTo.SDK.UString aimString, BradaTo.SDK.UString isoStr, bool includeTime)
		{
			aimString = BradaTo.SDK.UString.Factory.Get();
			System.IntPtr cs_aimString = aimString.instance;
			System.IntPtr cs_isoStr = isoStr.instance;
			System.Boolean cs__result = BradaTo.SDK.Djinee.CalendarTime_TryConvert_FromIsoUString_UString_UString_bool(ref cs_aimString, cs_isoStr, includeTime);
			System.GC.KeepAlive(aimString);
			System.GC.KeepAlive(isoStr);
			return cs__result;
		}

		#endregion // Methods with return types

		#region Methods without return types

		#endregion // Methods without return types
	}
}
