/*
 * Adds to GradienteGenerator its native identity getters and its CompProperties and DomainObject
 * views, using the null-on-zero and factory-wrapping steps of the crossing settings. It also gives
 * ICrossingResult a factory whose Copy duplicates a result on the native side.
 */
using BradaTo.SDK;
using System;

namespace BradaTo.SDK
{
    public partial class GradienteGenerator
    {
		/// <summary>
		/// A new ObjectID wrapper is built for each non-zero handle; zero gives null.
		/// </summary>
		public ObjectID GetObjectID()
		{
			var result = Djinee.GradienteGenerator_GetObjectID(this.instance);
			var managedResult = (IntPtr.Zero != result) ? new ObjectID(result) : null;
			GC.KeepAlive(this);
			return managedResult;
		}

		public Guid GetGuid()
		{
			var result = Djinee.GradienteGenerator_GetGuid(this.instance);
			var managedResult = (IntPtr.Zero != result) ? new Guid(result) : null;
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_CompProperties()
		{
			var result = Djinee.GradienteGenerator_IsType_CompProperties(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// When CompProperties.Factory reports reuse, the freshly returned handle is released here;
		/// otherwise the wrapper keeps it.
		/// </summary>
		public CompProperties AsType_CompProperties()
		{
			var result = Djinee.GradienteGenerator_AsType_CompProperties(this.instance);
			CompProperties managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = CompProperties.Factory.Get(out reused, result);
				if (reused) Djinee.CompProperties_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		public bool IsType_DomainObject()
		{
			var result = Djinee.GradienteGenerator_IsType_DomainObject(this.instance);
			GC.KeepAlive(this);
			return result;
		}

		public DomainObject AsType_DomainObject()
		{
			var result = Djinee.GradienteGenerator_AsType_DomainObject(this.instance);
			DomainObject managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = DomainObject.Factory.Get(out reused, result);
				if (reused) Djinee.DomainObject_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}
    }

	public partial class ICrossingResult
	{		
		public class ICrossingResultFactory : DjineeFactory<ICrossingResult>
		{
			/// <summary>
			/// A null rhs is sent as IntPtr.Zero and a zero result becomes null. A non-zero copy is
			/// wrapped through ICrossingResult.Factory, and rhs is kept alive until the native call
			/// has returned.
			/// </summary>
			public ICrossingResult Copy(ICrossingResult rhs)
			{
				var arg_rhs = ((rhs != null) ? rhs.instance : IntPtr.Zero);
				var result = Djinee.ICrossingResult_Factory_Copy_ICrossingResult(arg_rhs);
				ICrossingResult managedResult;
				if (IntPtr.Zero == result)
				{
					managedResult = null;
				}
				else
				{
					bool reused;
					managedResult = ICrossingResult.Factory.Get(out reused, result);
					if (reused) Djinee.ICrossingResult_Release(result);
				}
				if (rhs != null) GC.KeepAlive(rhs);
				return managedResult;
			}
			/// <summary>
			/// Builds the wrapper that takes over the native handle; a zero handle fails the
			/// assertion.
			/// </summary>
			internal override ICrossingResult CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new ICrossingResult(native);
			}
		}
	}
}
