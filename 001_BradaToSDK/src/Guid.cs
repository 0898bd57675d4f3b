/*!
	This file is generated automatically.
	Don't modify it!
*/
using System;
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class Guid
	{
        #region Static Methods
		#endregion // Static Methods

		#region class init and release

		/// <summary>
		/// Native Guid handle; zero means none is held.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;
		/// <summary>
		/// Internal; outside code uses Factory.Get, CreateNew, or the parsing methods.
		/// </summary>
		internal Guid(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// Frees the native Guid on finalization and clears the handle.
		/// </summary>
		~Guid()
		{
			if (IntPtr.Zero != this.instance)
			{
				Djinee.Guid_Release(this.instance);
				this.instance = IntPtr.Zero;
			}
		}

		#endregion // class init and release

		#region Methods with return types
		/// <summary>
		/// aimDataGuid is passed through unchanged and is not checked here; only guid is kept
		/// alive.
		/// </summary>
		static public void CopyToData(System.IntPtr aimDataGuid, BradaTo.SDK.Guid guid)
		{
			System.IntPtr cs_guid = guid.instance;
			BradaTo.SDK.Djinee.Guid_CopyToData_void_Guid(aimDataGuid, cs_guid);
			System.GC.KeepAlive(guid);
		}

		/// <summary>
		/// Wraps the native result, giving null for a zero pointer.
		/// </summary>
		static public BradaTo.SDK.Guid CreateFromData(System.IntPtr dataGuid)
		{
			System.IntPtr native = BradaTo.SDK.Djinee.Guid_CreateFromData_void(dataGuid);
			return (System.IntPtr.Zero == native ? null : new BradaTo.SDK.Guid(native));
		}

		/// <summary>
		/// Parsed through the native layer; a zero pointer becomes null, so check the result. A
		/// null str throws before the call.
		/// </summary>
		static public BradaTo.SDK.Guid FromUString(BradaTo.SDK.UString str)
		{
			System.IntPtr cs_str = str.instance;
			System.IntPtr native = BradaTo.SDK.Djinee.Guid_FromUString_UString(cs_str);
			BradaTo.SDK.Guid cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.Guid(native));
			System.GC.KeepAlive(str);
			return cs__result;
		}

		/// <summary>
		/// Static; the returned wrapper is null if the native side yields IntPtr.Zero.
		/// </summary>
		static public BradaTo.SDK.Guid CreateNew()
		{
			System.IntPtr native = BradaTo.SDK.Djinee.Guid_CreateNew();
			return (System.IntPtr.Zero == native ? null : new BradaTo.SDK.Guid(native));
		}

		/// <summary>
		/// Returns BradaTo.SDK.String, while AsUString returns UString; each is a separate native
		/// call.
		/// </summary>
		public BradaTo.SDK.String AsString()
		{
			System.IntPtr native = BradaTo.SDK.Djinee.Guid_AsString(this.instance);
			BradaTo.SDK.String cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.String(native));
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public BradaTo.SDK.UString AsUString()
		{
			System.IntPtr native = BradaTo.SDK.Djinee.Guid_AsUString(this.instance);
			BradaTo.SDK.UString cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.UString(native));
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Separate native formatter from AsString, with the same null rule for a zero pointer.
		/// </summary>
		public BradaTo.SDK.String AsBraceString()
		{
			System.IntPtr native = BradaTo.SDK.Djinee.Guid_AsBraceString(this.instance);
			BradaTo.SDK.String cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.String(native));
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// String and UString inputs go to separate native entry points; both map a zero result to
		/// null.
		/// </summary>
		static public BradaTo.SDK.Guid FromBase64String(BradaTo.SDK.String str)
		{
			System.IntPtr cs_str = str.instance;
			System.IntPtr native = BradaTo.SDK.Djinee.Guid_FromBase64String_String(cs_str);
			BradaTo.SDK.Guid cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.Guid(native));
			System.GC.KeepAlive(str);
			return cs__result;
		}

		static public BradaTo.SDK.Guid FromBase64UString(BradaTo.SDK.UString str)
		{
			System.IntPtr cs_str = str.instance;
			System.IntPtr native = BradaTo.SDK.Djinee.Guid_FromBase64UString_UString(cs_str);
			BradaTo.SDK.Guid cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.Guid(native));
			System.GC.KeepAlive(str);
			return cs__result;
		}

		/// <summary>
		/// Encodes through the native layer; null on a zero pointer.
		/// </summary>
		public BradaTo.SDK.String AsBase64String()
		{
			System.IntPtr native = BradaTo.SDK.Djinee.Guid_AsBase64String(this.instance);
			BradaTo.SDK.String cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.String(native));
			System.GC.KeepAlive(this);
			return cs__result;
		}

		public BradaTo.SDK.UString AsBase64UString()
		{
			System.IntPtr native = BradaTo.SDK.Djinee.Guid_AsBase64UString(this.instance);
			BradaTo.SDK.UString cs__result = (System.IntPtr.Zero == native ? null : new BradaTo.SDK.UString(native));
			System.GC.KeepAlive(this);
			return cs__result;
		}

		/// <summary>
		/// Both operands are kept alive until the call returns; the Int32 is returned exactly as
		/// the native side computes it.
		/// </summary>
		static public System.Int32 Compare(BradaTo.SDK.Guid lhs, BradaTo.SDK.Guid rhs)
		{
			System.IntPtr cs_lhs = lhs.instance;
			System.IntPtr cs_rhs = rhs.instance;
			System.Int32 cs__result = BradaTo.SDK.Djinee.Guid_Compare_Guid_Guid(cs_lhs, cs_rhs);
			System.GC.KeepAlive(lhs);
			System.GC.KeepAlive(rhs);
			return cs__result;
		}

		/// <summary>
		/// Static, and null if the native side returns a zero pointer.
		/// </summary>
		static public BradaTo.SDK.Guid Empty()
		{
			System.IntPtr native = BradaTo.SDK.Djinee.Guid_Empty();
			return (System.IntPtr.Zero == native ? null : new BradaTo.SDK.Guid(native));
		}

		#endregion // Methods with return types

		#region Methods without return types

		#endregion // Methods without return types
	}
}
