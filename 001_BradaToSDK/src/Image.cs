using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Wraps a native image reference. The finalizer releases it, and KeepAlive calls protect the
    /// handle during native calls.
    /// </summary>
    public class Image
    {
        /// <summary>
        /// Answers true if this image comes from a file; false if it comes from a data stream.
        /// </summary>
        public bool HasFileLocation()
        {
            bool val = Djinee.Image_HasFileLocation(instance);
            GC.KeepAlive(this);

            return val;
        }

        /// <summary>
        /// Returns Location of the image in file system; may be null if not a file based image. 
        /// Use HasFileLocation() to test whether it is file based or not. 
        /// </summary>
        public Location GetFileLocation()
        {
            IntPtr instanceAimed = Djinee.Image_GetFileLocation(instance);
            // Null for images that do not come from a file. The result is wrapped without going
            // through a factory.
            Location aimed = (IntPtr.Zero != instanceAimed ? new Location(instanceAimed) : null);
            GC.KeepAlive(this);

            return aimed;
        }

        /// <summary>
        /// Retrieve the full pixel dimensions of the image
        /// </summary>
        public bool TryGetDimensionInPixel(ref uint aimWidth, ref uint aimHeight)
        {
            // Current values are passed in. On failure the outputs may still hold what the caller
            // supplied.
            uint aimWidth_ = aimWidth;
            uint aimHeight_ = aimHeight;
            bool result = Djinee.Image_TryGetDimensionInPixel_UInt32_UInt32(instance, ref aimWidth_, ref aimHeight_);
            GC.KeepAlive(this);

            aimWidth = aimWidth_;
            aimHeight = aimHeight_;

            return result;
        }

        /// <summary>
        /// Retrieve the pixel content of the image according to the given specification. Buffer must be preallocated; 
        /// caller must ensure the buffer is large enough to hold the requested area with the requested format. 
        /// The 'format' parameter will change upon successful return and will contain the pixel layout of the copied pixels. 
        /// You can directly use this layout for data processing. If unsuccessful the format will remain filled with the original 
        /// input layout.
        /// </summary>
        public bool TryGetPixelsInto(IntPtr aimBuffer, ref ImageFormat inOutFormat, uint dstWidth, uint dstHeight, ImageLayout layout)
        {
            // The format is both input and output. On success it holds the layout actually copied;
            // on failure it holds the requested one.
            int inOutFormat_ = (int)inOutFormat;
            int layout_ = (int)layout;
            // aimBuffer is raw memory and is not checked here. It must hold dstWidth × dstHeight
            // pixels in the requested format; for example, 100 × 50 pixels at 4 bytes each needs
            // 20000 bytes.
            bool result = Djinee.Image_TryGetPixelsInto_void_ImageFormat_UInt32_UInt32_ImageLayout(instance, aimBuffer, ref inOutFormat_, dstWidth, dstHeight, layout_);
            GC.KeepAlive(this);

            inOutFormat = (ImageFormat)inOutFormat_;

            return result;
        }

        /// <summary>
        /// Retrieve the pixel content of the image in the given region. The geo-space region will be converted to pixel coordinates. 
        /// The region must be fully inside the bounds of the source image; this method will not perform clipping of the region against 
        /// the image bounds. See also the comment on method TryGetPixelsInto.
        /// </summary>
        public bool TryGetPixelsOfRegionInto(IntPtr aimBuffer, ref ImageFormat inOutFormat, PixelRegion region, uint dstWidth, uint dstHeight, ImageLayout layout)
        {
            int inOutFormat_ = (int)inOutFormat;
            // region is dereferenced without a null check. Its geo-space area must lie fully
            // inside the image, because no clipping is done.
            IntPtr region_ = region.instance;
            int layout_ = (int)layout;
            bool result = Djinee.Image_TryGetPixelsOfRegionInto_void_ImageFormat_PixelRegion_UInt32_UInt32_ImageLayout(instance, aimBuffer, ref inOutFormat_, region_, dstWidth, dstHeight, layout_);
            GC.KeepAlive(this);
            // Keeps the region wrapper alive until the native call has read it.
            GC.KeepAlive(region);

            inOutFormat = (ImageFormat)inOutFormat_;

            return result;
        }

        /// <summary>
        /// Retrieve the geo-referencing data for the pixel at the center of the top-left pixel. The three corner points of the geo-space 
        /// pixel grid can be inferred from those values. The grid vectors (xy_axis_x, xy_axis_y)^T and (yx_axis_x, yx_axis_y)^T as well 
        /// as the image size in pixels can be used for geo-space scaling, rotating and translating into the image pixel grid space when 
        /// formulating an inverse transformation that will transform from geo-space back into image pixel coordinates. 
        /// Assuming top-left extension of the center pixel the top-left corner of the top-left image pixel will be (-xy_axis_x - yx_axis_x, - xy_axis_y - yx_axis_y)
        /// </summary>
        public bool TryGetGeoReferenceValuesInMidOfFirstPixel(ref double aimXAxisX, ref double aimXAxisY, ref double aimYAxisX, ref double aimYAxisY, ref double aimOriginX, ref double aimOriginY)
        {
            // The six values describe an affine map. Pixel (i, j) maps to origin + i·(XAxisX,
            // XAxisY) + j·(YAxisX, YAxisY), where the origin is the center of the top-left pixel.
            double aimXAxisX_ = aimXAxisX;
            double aimXAxisY_ = aimXAxisY;
            double aimYAxisX_ = aimYAxisX;
            double aimYAxisY_ = aimYAxisY;
            double aimOriginX_ = aimOriginX;
            double aimOriginY_ = aimOriginY;
            bool result = Djinee.Image_TryGetGeoReferenceValuesInMidOfFirstPixel_Float64_Float64_Float64_Float64_Float64_Float64(instance, ref aimXAxisX_, ref aimXAxisY_, ref aimYAxisX_, ref aimYAxisY_, ref aimOriginX_, ref aimOriginY_);
            GC.KeepAlive(this);

            aimXAxisX = aimXAxisX_;
            aimXAxisY = aimXAxisY_;
            aimYAxisX = aimYAxisX_;
            aimYAxisY = aimYAxisY_;
            aimOriginX = aimOriginX_;
            aimOriginY = aimOriginY_;

            return result;
        }

        /// <summary>
        /// Save the image as an RGB(a) BMP.
        /// </summary>
        public bool TrySaveAsBMP(Location target, bool rleCompression)
        {
            // target must not be null; it is dereferenced directly.
            IntPtr instanceTarget = target.instance;
            bool result = Djinee.Image_TrySaveAsBMP_Location_bool(instance, instanceTarget, rleCompression);
            GC.KeepAlive(this);
            GC.KeepAlive(target);

            return result;
        }

        public static ImageFactory Factory
        {
            get
            {
                ImageFactory tmpinstance = factoryInstance;

                if(null == tmpinstance)
                {
                    // Same double-checked pattern as SpotlightApp.Factory. The lock is not
                    // released if the constructor throws.
                    locker.EnterWriteLock();
                    if(null == factoryInstance)
                    {
                        factoryInstance = new ImageFactory();
                    }
                    tmpinstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return tmpinstance;
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        internal Image(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Zeroing the field after release prevents a second release.
        /// </summary>
        ~Image()
        {
            if(IntPtr.Zero != instance)
            {
                Djinee.Image_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        static ImageFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// This factory can load an image into an object that can later be used to access the data of the image. On success, 
        /// the method returns an instance of a class; on failure null is returned. 
        /// </summary>
        public class ImageFactory : DjineeFactory<Image>
        {
            public Image TryGet(Location imageLocation)
            {
                // A load failure returns null and does not throw. A null imageLocation, however,
                // throws here.
                IntPtr instanceImageLocation = imageLocation.instance;
                IntPtr instanceResult = Djinee.Image_Factory_TryGet_Location(instanceImageLocation);
                Image result;
                if ((IntPtr.Zero == instanceResult))
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = Image.Factory.Get(out found, instanceResult);
                    if (found)
                    {
                        Djinee.Image_Release(instanceResult);
                    }
                }
                GC.KeepAlive(imageLocation);

                return result;
            }

            /// <summary>
            /// This method will build an Image instance that returns the given pixel data when asked for. Raw pixel data has no (geo-)reference 
            /// information attached and hence it will be treated as such when placed in a map or used in other configuration scenarios. The data is 
            /// copied and therefore does not need to stay valid after the method returns EXCEPT in the case of ImageLayout::strided.  ImageLayout::strided 
            /// will only reference the given data pointer beyond this method and cache its read-only data on first access to the resulting Image instance. 
            /// As the factory is not the owner of the data, the caller must ensure that the data pointer is valid until the pixels have been retrieved. 
            /// Finally, be aware: since the data is cached at first access, you must not perform any changes in the underlying buffer in between 
            /// first and last access. 
            /// </summary>
            public Image TryGetFromRAWPixels(uint width, uint height, ImageFormat format, IntPtr data, ImageLayout layout)
            {
                // With the strided layout, data is only referenced, not copied. The buffer must
                // stay valid and unchanged until the pixels have been read.
                int format_ = (int)format;
                int layout_ = (int)layout;
                IntPtr instanceResult = Djinee.Image_Factory_TryGetFromRAWPixels_UInt32_UInt32_ImageFormat_void_ImageLayout(width, height, format_, data, layout_);
                Image result;
                if ((IntPtr.Zero == instanceResult))
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = Image.Factory.Get(out found, instanceResult);
                    if (found)
                    {
                        Djinee.Image_Release(instanceResult);
                    }
                }

                // No KeepAlive is needed here because data is a raw pointer, not a managed
                // wrapper. Keeping that buffer alive is the caller's job.
                return result;
            }
            /// <summary>
            /// Called by DjineeFactory only for handles that are not zero and not yet wrapped.
            /// </summary>
            override internal Image CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Image(native);
            }
        }
    }
}
