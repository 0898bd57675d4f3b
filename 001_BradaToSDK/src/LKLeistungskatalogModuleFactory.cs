using System;

namespace BradaTo.SDK
{
    public partial class LKLeistungskatalogModule
    {
		/// <summary>
		/// Factory class that allows to create new instances of managed classes.
		/// </summary>
		public partial class LKLeistungskatalogModuleFactory : DjineeFactory<LKLeistungskatalogModule>
		{
			/// <summary>
			/// Creates the managed wrapping object for this class. This should be overridden in the child class.
			/// </summary>
			/// <param name="native">A pointer to the native implementing object.</param>
			/// <returns></returns>
			internal override LKLeistungskatalogModule CreateManaged(IntPtr native)
			{
				// The native pointer passed in must not be zero.
				ILog.Assert(IntPtr.Zero != native);
				return new LKLeistungskatalogModule(native);
			}

        }
    }
}
