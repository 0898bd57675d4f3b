using System;
using System.IO;
using System.Linq;

namespace BradaTo.SDK
{
	/// <summary>
	/// Static helpers only; no native instance is kept.
	/// </summary>
	public class PDFRenderer
	{
        /// <summary>Creates an image from PDF.</summary>
        /// <param name = "sourcePDFFile">PDF file.</param>
        /// <param name = "targetImageFile">Location of output image (Type &quot;*.png&quot;).</param>
        /// <param name = "resolution">Resolution in dots per inch (1200 is a good value).</param>
        /// <returns>true if success, false otherwise.</returns>
		public static bool TryCreateImage(Location sourcePDFFile, Location targetImageFile, uint resolution)
		{
			IntPtr ptrsourcePDFFile = ((sourcePDFFile).instance);
			IntPtr ptrtargetImageFile = ((targetImageFile).instance);
			// The resolution is in dots per inch. For example, at 1200 dpi an 8.5-inch page side
			// becomes 10200 pixels.
			bool result = BradaTo.SDK.Djinee. PDFRenderer_TryCreateImage_Location_Location_UInt32(ptrsourcePDFFile, ptrtargetImageFile, resolution);
			// Both locations must stay alive until the native render has finished.
			GC.KeepAlive(sourcePDFFile);
			GC.KeepAlive(targetImageFile);
			return result;
		}
        
        /// <summary>Creates image for every pages of the PDF.</summary>
        /// <param name = "sourcePDFFile">PDF file.</param>
        /// <param name = "targetDir">Directory or wildcard of output images (Type &quot;*.png&quot;).</param>
        /// <param name = "resolution">Resolution in dots per inch (1200 is a good value).</param>
        /// <returns>true if success, false otherwise.</returns>
		public static bool TryCreateImages(Location sourcePDFFile, Location targetDir, uint resolution)
		{
			IntPtr ptrsourcePDFFile = ((sourcePDFFile).instance);
			IntPtr ptrtargetDir = ((targetDir).instance);
			// Renders every page; the target is a directory or a wildcard pattern for the output
			// names.
			bool result = BradaTo.SDK.Djinee. PDFRenderer_TryCreateImages_Location_Location_UInt32(ptrsourcePDFFile, ptrtargetDir, resolution);
			GC.KeepAlive(sourcePDFFile);
			GC.KeepAlive(targetDir);
			return result;
		}
	}
}
