/*
 * Wraps a native 2D scene handle and forwards transform and drawing calls to it. Each draw method
 * takes a layer number, reads the native handle out of each wrapper argument and passes colors as
 * raw pointers. It then makes one native call and calls GC.KeepAlive on this and on every non-null
 * wrapper argument, so none of them can be finalized and release its handle mid-call. Rectangles,
 * rounded rectangles, polygons, meshes and points each come in three overloads (outline plus fill,
 * outline only, fill only), and each overload is bound to its own native entry point. Enum
 * arguments are cast to int before they cross to native code.
 */
namespace BradaTo.SDK
{
    public class KFE_D2DrawScene
    {
        // The following methods were generated from KFE_D2DrawScene.h and function declarations in DrawingInterface.i
        
        #pragma warning disable 1591
        // void KFE_D2DrawScene_SetModelTForm(KFE_D2DrawScene *, KFE_Matrix33 *)
        public void SetModelTForm(
                System.IntPtr mat)
        {
            // mat is passed through as a raw pointer, so keeping the matrix memory valid during
            // the call is left to the caller.
            Djinee.KFE_D2DrawScene_SetModelTForm_KFE_Matrix33(instance, mat);
            System.GC.KeepAlive(this);
        }

        // void KFE_D2DrawScene_SetCoordinateSpace(KFE_D2DrawScene *, TFormSpace)
        public void SetCoordinateSpace(
                BradaTo.SDK.TFormSpace s)
        {
            // The enum crosses as its integer value, so native code receives whatever number the
            // TFormSpace value holds, including values produced by casting an undefined number.
            int s_ = (int)s;
            Djinee.KFE_D2DrawScene_SetCoordinateSpace_TFormSpace(instance, s_);
            System.GC.KeepAlive(this);
        }

        // void KFE_D2DrawScene_SetDrawingSpace(KFE_D2DrawScene *, TFormSpace)
        public void SetDrawingSpace(
                BradaTo.SDK.TFormSpace s)
        {
            // This uses the same int conversion as SetCoordinateSpace but reaches a separate
            // native entry point.
            int s_ = (int)s;
            Djinee.KFE_D2DrawScene_SetDrawingSpace_TFormSpace(instance, s_);
            System.GC.KeepAlive(this);
        }

        // void KFE_D2DrawScene_SpaceToSpace(KFE_D2DrawScene *, KFE_Matrix33 *, TFormSpace, TFormSpace)
        public void SpaceToSpace(
                ref System.IntPtr aim,
                BradaTo.SDK.TFormSpace source,
                BradaTo.SDK.TFormSpace target)
        {
            // source and target are converted to int in the same way as in the two setters.
            int source_ = (int)source;
            int target_ = (int)target;
            // aim is passed by ref, so native code receives the address of the caller's variable,
            // and any value it writes there is what the caller sees afterwards.
            Djinee.KFE_D2DrawScene_SpaceToSpace_KFE_Matrix33_TFormSpace_TFormSpace(instance, ref aim, source_, target_);
            System.GC.KeepAlive(this);
        }

        // void KFE_D2DrawScene_DrawText(KFE_D2DrawScene *, Int32, UString *, PointD2 *, VectorD2 *, Font *)
        public void DrawText(
                int layer,
                BradaTo.SDK.UString text,
                BradaTo.SDK.PointD2 point,
                BradaTo.SDK.VectorD2 direction,
                BradaTo.SDK.Font font)
        {
            // Every wrapper argument is dereferenced here, so a null text, point, direction or
            // font throws NullReferenceException before any native call is made.
            System.IntPtr text_ = text.instance;
            System.IntPtr point_ = point.instance;
            System.IntPtr direction_ = direction.instance;
            System.IntPtr font_ = font.instance;
            Djinee.KFE_D2DrawScene_DrawText_Int32_UString_PointD2_VectorD2_Font(instance, layer, text_, point_, direction_, font_);
            // KeepAlive for this comes after the native call, so the scene handle cannot be
            // released while drawing is in progress.
            System.GC.KeepAlive(this);
            // The argument wrappers are kept alive too, since the native call holds only their raw
            // handles.
            System.GC.KeepAlive(text);
            System.GC.KeepAlive(point);
            System.GC.KeepAlive(direction);
            System.GC.KeepAlive(font);
        }

        // void KFE_D2DrawScene_DrawTextWithBackground(KFE_D2DrawScene *, Int32, UString *, PointD2 *, VectorD2 *, Font *, KFE_Color4 *, Float64)
        public void DrawTextWithBackground(
                int layer,
                BradaTo.SDK.UString text,
                BradaTo.SDK.PointD2 point,
                BradaTo.SDK.VectorD2 direction,
                BradaTo.SDK.Font font,
                System.IntPtr background,
                double cornerRadius)
        {
            // The handles are taken out as in DrawText. background is a raw color pointer and
            // cornerRadius a plain double, so neither needs KeepAlive.
            System.IntPtr text_ = text.instance;
            System.IntPtr point_ = point.instance;
            System.IntPtr direction_ = direction.instance;
            System.IntPtr font_ = font.instance;
            Djinee.KFE_D2DrawScene_DrawTextWithBackground_Int32_UString_PointD2_VectorD2_Font_KFE_Color4_Float64(instance, layer, text_, point_, direction_, font_, background, cornerRadius);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(text);
            System.GC.KeepAlive(point);
            System.GC.KeepAlive(direction);
            System.GC.KeepAlive(font);
        }

        // void KFE_D2DrawScene_Draw_Image(KFE_D2DrawScene *, Int32, KFE_Image *, PointD2 *, PointD2 *, PointD2 *)
        public void Draw_Image(
                int layer,
                BradaTo.SDK.KFE_Image image,
                BradaTo.SDK.PointD2 topLeft,
                BradaTo.SDK.PointD2 topRight,
                BradaTo.SDK.PointD2 bottomLeft)
        {
            // Unlike the other arguments, a null image is allowed and is sent as a zero handle,
            // while the three points must still be non-null.
            System.IntPtr image_ = (null != image ? image.instance : System.IntPtr.Zero);
            System.IntPtr topLeft_ = topLeft.instance;
            System.IntPtr topRight_ = topRight.instance;
            System.IntPtr bottomLeft_ = bottomLeft.instance;
            Djinee.KFE_D2DrawScene_Draw_Image_Int32_KFE_Image_PointD2_PointD2_PointD2(instance, layer, image_, topLeft_, topRight_, bottomLeft_);
            System.GC.KeepAlive(this);
            // KeepAlive is skipped for a null image because there is no wrapper to keep.
            if (null != image)
            {
                System.GC.KeepAlive(image);
            }
            System.GC.KeepAlive(topLeft);
            System.GC.KeepAlive(topRight);
            System.GC.KeepAlive(bottomLeft);
        }

        // void KFE_D2DrawScene_DrawRectangle__0(KFE_D2DrawScene *, Int32, PointD2 *, PointD2 *, Pen *, KFE_Color4 *)
        public void DrawRectangle(
                int layer,
                BradaTo.SDK.PointD2 topLeft,
                BradaTo.SDK.PointD2 bottomRight,
                BradaTo.SDK.Pen outlinePen,
                System.IntPtr fillColor)
        {
            // This overload takes both an outline pen wrapper and a raw fillColor pointer.
            System.IntPtr topLeft_ = topLeft.instance;
            System.IntPtr bottomRight_ = bottomRight.instance;
            System.IntPtr outlinePen_ = outlinePen.instance;
            Djinee.KFE_D2DrawScene_DrawRectangle_Int32_PointD2_PointD2_Pen_KFE_Color4(instance, layer, topLeft_, bottomRight_, outlinePen_, fillColor);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(topLeft);
            System.GC.KeepAlive(bottomRight);
            System.GC.KeepAlive(outlinePen);
        }

        // void KFE_D2DrawScene_DrawRectangle__1(KFE_D2DrawScene *, Int32, PointD2 *, PointD2 *, Pen *)
        public void DrawRectangle(
                int layer,
                BradaTo.SDK.PointD2 topLeft,
                BradaTo.SDK.PointD2 bottomRight,
                BradaTo.SDK.Pen outlinePen)
        {
            // This overload has no color argument and calls its own native entry point rather than
            // passing a zero fill pointer.
            System.IntPtr topLeft_ = topLeft.instance;
            System.IntPtr bottomRight_ = bottomRight.instance;
            System.IntPtr outlinePen_ = outlinePen.instance;
            Djinee.KFE_D2DrawScene_DrawRectangle_Int32_PointD2_PointD2_Pen(instance, layer, topLeft_, bottomRight_, outlinePen_);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(topLeft);
            System.GC.KeepAlive(bottomRight);
            System.GC.KeepAlive(outlinePen);
        }

        // void KFE_D2DrawScene_DrawRectangle__2(KFE_D2DrawScene *, Int32, PointD2 *, PointD2 *, KFE_Color4 *)
        public void DrawRectangle(
                int layer,
                BradaTo.SDK.PointD2 topLeft,
                BradaTo.SDK.PointD2 bottomRight,
                System.IntPtr fillColor)
        {
            // In the fill-only overload there is no pen, so only the two corner points need
            // KeepAlive.
            System.IntPtr topLeft_ = topLeft.instance;
            System.IntPtr bottomRight_ = bottomRight.instance;
            Djinee.KFE_D2DrawScene_DrawRectangle_Int32_PointD2_PointD2_KFE_Color4(instance, layer, topLeft_, bottomRight_, fillColor);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(topLeft);
            System.GC.KeepAlive(bottomRight);
        }

        // void KFE_D2DrawScene_DrawRectangleRounded__0(KFE_D2DrawScene *, Int32, PointD2 *, PointD2 *, Float64, Pen *, KFE_Color4 *)
        public void DrawRectangleRounded(
                int layer,
                BradaTo.SDK.PointD2 topLeft,
                BradaTo.SDK.PointD2 bottomRight,
                double cornerRadius,
                BradaTo.SDK.Pen outlinePen,
                System.IntPtr fillColor)
        {
            // The rounded variants mirror the three DrawRectangle overloads and add cornerRadius
            // as a double passed unchanged.
            System.IntPtr topLeft_ = topLeft.instance;
            System.IntPtr bottomRight_ = bottomRight.instance;
            System.IntPtr outlinePen_ = outlinePen.instance;
            Djinee.KFE_D2DrawScene_DrawRectangleRounded_Int32_PointD2_PointD2_Float64_Pen_KFE_Color4(instance, layer, topLeft_, bottomRight_, cornerRadius, outlinePen_, fillColor);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(topLeft);
            System.GC.KeepAlive(bottomRight);
            System.GC.KeepAlive(outlinePen);
        }

        // void KFE_D2DrawScene_DrawRectangleRounded__1(KFE_D2DrawScene *, Int32, PointD2 *, PointD2 *, Float64, Pen *)
        public void DrawRectangleRounded(
                int layer,
                BradaTo.SDK.PointD2 topLeft,
                BradaTo.SDK.PointD2 bottomRight,
                double cornerRadius,
                BradaTo.SDK.Pen outlinePen)
        {
            // Rounded rectangle with an outline only; the pen wrapper is kept alive with the
            // corners.
            System.IntPtr topLeft_ = topLeft.instance;
            System.IntPtr bottomRight_ = bottomRight.instance;
            System.IntPtr outlinePen_ = outlinePen.instance;
            Djinee.KFE_D2DrawScene_DrawRectangleRounded_Int32_PointD2_PointD2_Float64_Pen(instance, layer, topLeft_, bottomRight_, cornerRadius, outlinePen_);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(topLeft);
            System.GC.KeepAlive(bottomRight);
            System.GC.KeepAlive(outlinePen);
        }

        // void KFE_D2DrawScene_DrawRectangleRounded__2(KFE_D2DrawScene *, Int32, PointD2 *, PointD2 *, Float64, KFE_Color4 *)
        public void DrawRectangleRounded(
                int layer,
                BradaTo.SDK.PointD2 topLeft,
                BradaTo.SDK.PointD2 bottomRight,
                double cornerRadius,
                System.IntPtr fillColor)
        {
            // Rounded rectangle with a fill only; the corners are the only wrapper arguments.
            System.IntPtr topLeft_ = topLeft.instance;
            System.IntPtr bottomRight_ = bottomRight.instance;
            Djinee.KFE_D2DrawScene_DrawRectangleRounded_Int32_PointD2_PointD2_Float64_KFE_Color4(instance, layer, topLeft_, bottomRight_, cornerRadius, fillColor);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(topLeft);
            System.GC.KeepAlive(bottomRight);
        }

        // void KFE_D2DrawScene_DrawPolyline2D(KFE_D2DrawScene *, Int32, Polyline2D *, Pen *)
        public void DrawPolyline2D(
                int layer,
                BradaTo.SDK.Polyline2D poly,
                BradaTo.SDK.Pen pen)
        {
            // A polyline takes a single pen and has no fill overload.
            System.IntPtr poly_ = poly.instance;
            System.IntPtr pen_ = pen.instance;
            Djinee.KFE_D2DrawScene_DrawPolyline2D_Int32_Polyline2D_Pen(instance, layer, poly_, pen_);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(poly);
            System.GC.KeepAlive(pen);
        }

        // void KFE_D2DrawScene_DrawPolygon2D__0(KFE_D2DrawScene *, Int32, Polygon2D *, Pen *, KFE_Color4 *)
        public void DrawPolygon2D(
                int layer,
                BradaTo.SDK.Polygon2D poly,
                BradaTo.SDK.Pen outlinePen,
                System.IntPtr fillColor)
        {
            // The polygon overloads follow the same outline-and-fill, outline-only and fill-only
            // split as the rectangles.
            System.IntPtr poly_ = poly.instance;
            System.IntPtr outlinePen_ = outlinePen.instance;
            Djinee.KFE_D2DrawScene_DrawPolygon2D_Int32_Polygon2D_Pen_KFE_Color4(instance, layer, poly_, outlinePen_, fillColor);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(poly);
            System.GC.KeepAlive(outlinePen);
        }

        // void KFE_D2DrawScene_DrawPolygon2D__1(KFE_D2DrawScene *, Int32, Polygon2D *, Pen *)
        public void DrawPolygon2D(
                int layer,
                BradaTo.SDK.Polygon2D poly,
                BradaTo.SDK.Pen outlinePen)
        {
            // Outline-only polygon; the poly and pen handles both need KeepAlive.
            System.IntPtr poly_ = poly.instance;
            System.IntPtr outlinePen_ = outlinePen.instance;
            Djinee.KFE_D2DrawScene_DrawPolygon2D_Int32_Polygon2D_Pen(instance, layer, poly_, outlinePen_);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(poly);
            System.GC.KeepAlive(outlinePen);
        }

        // void KFE_D2DrawScene_DrawPolygon2D__2(KFE_D2DrawScene *, Int32, Polygon2D *, KFE_Color4 *)
        public void DrawPolygon2D(
                int layer,
                BradaTo.SDK.Polygon2D poly,
                System.IntPtr fillColor)
        {
            // Fill-only polygon; the polygon is the only wrapper argument.
            System.IntPtr poly_ = poly.instance;
            Djinee.KFE_D2DrawScene_DrawPolygon2D_Int32_Polygon2D_KFE_Color4(instance, layer, poly_, fillColor);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(poly);
        }

        // void KFE_D2DrawScene_DrawPolyMesh__0(KFE_D2DrawScene *, Int32, PolyMesh2D *, Pen *, KFE_Color4 *)
        public void DrawPolyMesh(
                int layer,
                BradaTo.SDK.PolyMesh2D mesh,
                BradaTo.SDK.Pen outlinePen,
                System.IntPtr fillColor)
        {
            // The mesh overloads repeat the same three-way split for a PolyMesh2D.
            System.IntPtr mesh_ = mesh.instance;
            System.IntPtr outlinePen_ = outlinePen.instance;
            Djinee.KFE_D2DrawScene_DrawPolyMesh_Int32_PolyMesh2D_Pen_KFE_Color4(instance, layer, mesh_, outlinePen_, fillColor);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(mesh);
            System.GC.KeepAlive(outlinePen);
        }

        // void KFE_D2DrawScene_DrawPolyMesh__1(KFE_D2DrawScene *, Int32, PolyMesh2D *, Pen *)
        public void DrawPolyMesh(
                int layer,
                BradaTo.SDK.PolyMesh2D mesh,
                BradaTo.SDK.Pen outlinePen)
        {
            // Outline-only mesh.
            System.IntPtr mesh_ = mesh.instance;
            System.IntPtr outlinePen_ = outlinePen.instance;
            Djinee.KFE_D2DrawScene_DrawPolyMesh_Int32_PolyMesh2D_Pen(instance, layer, mesh_, outlinePen_);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(mesh);
            System.GC.KeepAlive(outlinePen);
        }

        // void KFE_D2DrawScene_DrawPolyMesh__2(KFE_D2DrawScene *, Int32, PolyMesh2D *, KFE_Color4 *)
        public void DrawPolyMesh(
                int layer,
                BradaTo.SDK.PolyMesh2D mesh,
                System.IntPtr fillColor)
        {
            // Fill-only mesh; only the mesh wrapper needs KeepAlive.
            System.IntPtr mesh_ = mesh.instance;
            Djinee.KFE_D2DrawScene_DrawPolyMesh_Int32_PolyMesh2D_KFE_Color4(instance, layer, mesh_, fillColor);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(mesh);
        }

        // void KFE_D2DrawScene_DrawPoint__0(KFE_D2DrawScene *, Int32, PointD2 *, Float64, Pen *, KFE_Color4 *)
        public void DrawPoint(
                int layer,
                BradaTo.SDK.PointD2 center,
                double sizeInScreen,
                BradaTo.SDK.Pen outlinePen,
                System.IntPtr fillColor)
        {
            // sizeInScreen is passed unchanged as a double; apart from that, the point overloads
            // follow the same three-way split.
            System.IntPtr center_ = center.instance;
            System.IntPtr outlinePen_ = outlinePen.instance;
            Djinee.KFE_D2DrawScene_DrawPoint_Int32_PointD2_Float64_Pen_KFE_Color4(instance, layer, center_, sizeInScreen, outlinePen_, fillColor);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(center);
            System.GC.KeepAlive(outlinePen);
        }

        // void KFE_D2DrawScene_DrawPoint__1(KFE_D2DrawScene *, Int32, PointD2 *, Float64, Pen *)
        public void DrawPoint(
                int layer,
                BradaTo.SDK.PointD2 center,
                double sizeInScreen,
                BradaTo.SDK.Pen outlinePen)
        {
            // Outline-only point.
            System.IntPtr center_ = center.instance;
            System.IntPtr outlinePen_ = outlinePen.instance;
            Djinee.KFE_D2DrawScene_DrawPoint_Int32_PointD2_Float64_Pen(instance, layer, center_, sizeInScreen, outlinePen_);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(center);
            System.GC.KeepAlive(outlinePen);
        }

        // void KFE_D2DrawScene_DrawPoint__2(KFE_D2DrawScene *, Int32, PointD2 *, Float64, KFE_Color4 *)
        public void DrawPoint(
                int layer,
                BradaTo.SDK.PointD2 center,
                double sizeInScreen,
                System.IntPtr fillColor)
        {
            // Fill-only point; the center is the only wrapper argument.
            System.IntPtr center_ = center.instance;
            Djinee.KFE_D2DrawScene_DrawPoint_Int32_PointD2_Float64_KFE_Color4(instance, layer, center_, sizeInScreen, fillColor);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(center);
        }

        #pragma warning restore 1591

        /// <summary>
        /// Lazily builds this class's single factory; reads after the first one do not take the
        /// lock.
        /// </summary>
        public static KFE_D2DrawSceneFactory Factory
        {
            get
            {
                KFE_D2DrawSceneFactory t = factoryInstance;

                // Only a null read enters the write lock, and the recheck inside keeps a racing
                // thread from replacing a factory that another thread has just stored.
                if (t == null)
                {
                    locker.EnterWriteLock();

                    // double checked locking
                    if (factoryInstance == null)
                    {
                        factoryInstance = new KFE_D2DrawSceneFactory();
                    }

                    t = factoryInstance;


                    locker.ExitWriteLock();
                }

                return t;
            }
        }

        public class KFE_D2DrawSceneFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.KFE_D2DrawScene>
        {
            /// <summary>
            /// Wraps a non-zero handle in a new scene object. KFE_D2DrawContext.DefineScene obtains
            /// scene wrappers through this factory.
            /// </summary>
            internal override BradaTo.SDK.KFE_D2DrawScene CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native); 
                return new BradaTo.SDK.KFE_D2DrawScene(native);
            }
        }


        /// <summary>
        /// Handle owned by this wrapper and released by the finalizer; it is zero after release.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal KFE_D2DrawScene(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Gives back the native reference held by this wrapper and zeroes the handle, so this
        /// object cannot release it twice.
        /// </summary>
        ~KFE_D2DrawScene()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.KFE_D2DrawScene_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// One factory per class, shared by all scene wrappers.
        /// </summary>
        private static KFE_D2DrawSceneFactory factoryInstance = null;
        /// <summary>
        /// Serializes only the first-time creation of the factory.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
