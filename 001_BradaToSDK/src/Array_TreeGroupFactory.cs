using System;

namespace BradaTo.SDK
{
	public partial class Array_TreeGroup
	{
		/// <summary>
		/// Factory class that allows to create new instances of managed classes.
		/// </summary>
		public static class Factory
		{
			/// <summary>
			/// Each call creates a new, empty native array. There is no caching, unlike the other
			/// factories.
			/// </summary>
			public static Array_TreeGroup Get()
			{
				IntPtr native = Djinee.Array_TreeGroup_DefaultCTR();
				var ret = new Array_TreeGroup(native);
				return ret;
			}

        }
    }
}
