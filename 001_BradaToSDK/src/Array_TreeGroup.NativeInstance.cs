using System;

namespace BradaTo.SDK
{
	public partial class Array_TreeGroup
    {
		/// <summary>
		/// Native instance that we are wrapping.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		/// <summary>
		/// Internal only constructor used to create a managed wrapper from a native instance.
		/// </summary>
		/// <param name="native">Native object used to initialize the wrapper.</param>
		internal Array_TreeGroup(IntPtr native)
		{
			// The native pointer must be non-zero; this array owns it and releases it in its
			// finalizer.
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

        /// <summary>
		/// Finalizer that will take care of releasing the native instance.
		/// https://docs.microsoft.com/en-us/dotnet/csharp/programming-guide/classes-and-structs/finalizers
        /// </summary>
        ~Array_TreeGroup()
        {
        	// Releasing and then clearing the pointer stops a double release.
        	if (IntPtr.Zero != instance)
			{
				Djinee.Array_TreeGroup_Release(instance);
            	instance = IntPtr.Zero;
        	}
    	}
	}
}
