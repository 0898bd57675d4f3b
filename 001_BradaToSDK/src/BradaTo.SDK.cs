/*
 * Wraps handles to native geometry, texture and material objects in managed classes whose methods
 * forward each call to a matching Djinee function. Each wrapper holds one handle in its instance
 * field. An internal constructor sets that field and the finalizer releases it. Methods call
 * GC.KeepAlive after the native call, so a finalizer cannot release a handle that call is still
 * using. Plain classes get new objects from a nested static Factory that wraps a default native
 * object, while the Pet and KorFin classes expose a lazily created DjineeFactory singleton whose
 * Get(out found, handle) also serves Mesh and Image getters.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.SDK
{
    /// <summary>
    /// Growable native list of triangles; unlike the other array wrappers here it does not
    /// implement IEnumerable, so callers loop from 0 to Size() with GetAt themselves.
    /// </summary>
    public class IndexedTriangleArray
    {
        /// <summary>
        /// The count is read from the native list on every call, so it reflects Add and Clear at
        /// once; nothing is cached on the managed side.
        /// </summary>
        public int Size()
        {
            int ret = Djinee.IndexedTriangleArray_Size(instance);
            // Keeps this wrapper reachable until the native call has returned; without it the
            // object could be finalized right after instance was read, releasing the list while
            // native code still uses it.
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Each call wraps the returned handle in a new IndexedTriangle, so two calls with the same
        /// index give two distinct managed objects; no bounds check is made on the managed side.
        /// </summary>
        public IndexedTriangle GetAt(int index)
        {
            IntPtr __tmpV0 = Djinee.IndexedTriangleArray_GetAt_IndexT(instance, index);
            // A zero handle becomes null here rather than reaching the constructor, which asserts
            // that its handle is non-zero.
            IndexedTriangle ret = (IntPtr.Zero != __tmpV0 ? new IndexedTriangle(__tmpV0) : null);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// newItem must not be null: reading its instance field throws NullReferenceException
        /// before the native list is touched.
        /// </summary>
        public void Add(IndexedTriangle newItem)
        {
            IntPtr __tmpV0 = newItem.instance;
            Djinee.IndexedTriangleArray_Add_IndexedTriangle(instance, __tmpV0);
            GC.KeepAlive(this);
            // The item is kept alive too, because only its raw handle was passed and its finalizer
            // could otherwise release it during the add.
            GC.KeepAlive(newItem);
        }

        /// <summary>
        /// Empties the native list; nothing here touches wrappers previously returned by GetAt,
        /// which still hold their own handles.
        /// </summary>
        public void Clear()
        {
            Djinee.IndexedTriangleArray_Clear(instance);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Internal, so only code in this assembly (factories and getters) can wrap a raw handle;
        /// from here on the wrapper's finalizer is what releases it.
        /// </summary>
        internal IndexedTriangleArray(System.IntPtr native)
        {
            // Checks with ILog.Assert that the handle is non-zero, which is why every getter
            // null-checks the native result before constructing a wrapper.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// The handle is zeroed right after release, so any later pass through this finalizer skips
        /// the release call instead of releasing the same handle twice.
        /// </summary>
        ~IndexedTriangleArray()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.IndexedTriangleArray_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Native handle owned by this wrapper, zero when none; other classes read it directly to
        /// pass this object into native calls, as the Add methods do.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        /// <summary>
        /// The public way to obtain an empty list, since the constructor is internal.
        /// </summary>
        public static class Factory
        {
            public static IndexedTriangleArray Get()
            {
                // The default-constructed handle is wrapped without a zero check, so a zero result
                // is caught only by the constructor's assert.
                IntPtr __tmpV0 = Djinee.IndexedTriangleArray_DefaultCTR();
                IndexedTriangleArray __tmpV1 = new IndexedTriangleArray(__tmpV0);

                return __tmpV1;
            }
        }
    }

    /// <summary>
    /// Same list pattern as IndexedTriangleArray, plus IEnumerable so instances work with foreach
    /// and LINQ.
    /// </summary>
    public class Array_Polygon2D : System.Collections.Generic.IEnumerable<Polygon2D>
    {
        /// <summary>
        /// Iterator method: nothing runs until the first MoveNext, and Size() is read only then.
        /// With 3 items, a Clear after the first yield still leads to GetAt(1) and GetAt(2) on the
        /// now empty list.
        /// </summary>
        public System.Collections.Generic.IEnumerator<Polygon2D> GetEnumerator()
        {
            for (int i = 0, iEnd = Size(); i < iEnd; ++i)
                yield return GetAt(i);
        }
        /// <summary>
        /// The non-generic path delegates to the generic enumerator, so both yield the same
        /// sequence.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Size()
        {
            int ret = Djinee.Array_Polygon2D_Size(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// As in IndexedTriangleArray, every call creates a fresh Polygon2D wrapper, and a zero
        /// handle gives null, which the enumerator passes through as a null element.
        /// </summary>
        public Polygon2D GetAt(int index)
        {
            IntPtr __tmpV0 = Djinee.Array_Polygon2D_GetAt_IndexT(instance, index);
            Polygon2D ret = (IntPtr.Zero != __tmpV0 ? new Polygon2D(__tmpV0) : null);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// A null newItem throws NullReferenceException on the field read; both wrappers are kept
        /// alive across the native add.
        /// </summary>
        public void Add(Polygon2D newItem)
        {
            IntPtr __tmpV0 = newItem.instance;
            Djinee.Array_Polygon2D_Add_Polygon2D(instance, __tmpV0);
            GC.KeepAlive(this);
            GC.KeepAlive(newItem);
        }

        public void Clear()
        {
            Djinee.Array_Polygon2D_Clear(instance);
            GC.KeepAlive(this);
        }

        internal Array_Polygon2D(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Array_Polygon2D()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_Polygon2D_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        public static class Factory
        {
            public static Array_Polygon2D Get()
            {
                IntPtr __tmpV0 = Djinee.Array_Polygon2D_DefaultCTR();
                Array_Polygon2D __tmpV1 = new Array_Polygon2D(__tmpV0);

                return __tmpV1;
            }
        }
    }

    /// <summary>
    /// List of native edges with the same add, clear, count, index and enumerate pattern as the
    /// other arrays.
    /// </summary>
    public class Array_IndexedEdge : System.Collections.Generic.IEnumerable<IndexedEdge>
    {
        public System.Collections.Generic.IEnumerator<IndexedEdge> GetEnumerator()
        {
            // The bound is fixed when iteration starts. With 5 edges this yields GetAt(0) through
            // GetAt(4), each a new IndexedEdge wrapper, or null where the native side returns a
            // zero handle.
            for (int i = 0, iEnd = Size(); i < iEnd; ++i)
                yield return GetAt(i);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Size()
        {
            int ret = Djinee.Array_IndexedEdge_Size(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public IndexedEdge GetAt(int index)
        {
            IntPtr __tmpV0 = Djinee.Array_IndexedEdge_GetAt_IndexT(instance, index);
            IndexedEdge ret = (IntPtr.Zero != __tmpV0 ? new IndexedEdge(__tmpV0) : null);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Requires a non-null edge; only its handle is passed, so both objects are kept alive
        /// until the call returns.
        /// </summary>
        public void Add(IndexedEdge newItem)
        {
            IntPtr __tmpV0 = newItem.instance;
            Djinee.Array_IndexedEdge_Add_IndexedEdge(instance, __tmpV0);
            GC.KeepAlive(this);
            GC.KeepAlive(newItem);
        }

        public void Clear()
        {
            Djinee.Array_IndexedEdge_Clear(instance);
            GC.KeepAlive(this);
        }

        internal Array_IndexedEdge(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Array_IndexedEdge()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_IndexedEdge_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        public static class Factory
        {
            public static Array_IndexedEdge Get()
            {
                IntPtr __tmpV0 = Djinee.Array_IndexedEdge_DefaultCTR();
                Array_IndexedEdge __tmpV1 = new Array_IndexedEdge(__tmpV0);

                return __tmpV1;
            }
        }
    }

    /// <summary>
    /// List of native vertices; iteration, indexing and ownership follow the same rules as the
    /// other array wrappers.
    /// </summary>
    public class Array_Vertex3D : System.Collections.Generic.IEnumerable<Vertex3D>
    {
        public System.Collections.Generic.IEnumerator<Vertex3D> GetEnumerator()
        {
            for (int i = 0, iEnd = Size(); i < iEnd; ++i)
                yield return GetAt(i);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Size()
        {
            int ret = Djinee.Array_Vertex3D_Size(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Wraps each non-zero handle in a new Vertex3D, so comparing two results by reference
        /// tells nothing about whether they are the same native vertex.
        /// </summary>
        public Vertex3D GetAt(int index)
        {
            IntPtr __tmpV0 = Djinee.Array_Vertex3D_GetAt_IndexT(instance, index);
            Vertex3D ret = (IntPtr.Zero != __tmpV0 ? new Vertex3D(__tmpV0) : null);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// A null vertex throws NullReferenceException before the native call.
        /// </summary>
        public void Add(Vertex3D newItem)
        {
            IntPtr __tmpV0 = newItem.instance;
            Djinee.Array_Vertex3D_Add_Vertex3D(instance, __tmpV0);
            GC.KeepAlive(this);
            GC.KeepAlive(newItem);
        }

        public void Clear()
        {
            Djinee.Array_Vertex3D_Clear(instance);
            GC.KeepAlive(this);
        }

        internal Array_Vertex3D(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Array_Vertex3D()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_Vertex3D_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        public static class Factory
        {
            public static Array_Vertex3D Get()
            {
                IntPtr __tmpV0 = Djinee.Array_Vertex3D_DefaultCTR();
                Array_Vertex3D __tmpV1 = new Array_Vertex3D(__tmpV0);

                return __tmpV1;
            }
        }
    }

    /// <summary>
    /// Unlike the other arrays, items are looked up through Mesh.Factory instead of wrapped
    /// directly, and Add accepts null.
    /// </summary>
    public class Array_Mesh : System.Collections.Generic.IEnumerable<Mesh>
    {
        public System.Collections.Generic.IEnumerator<Mesh> GetEnumerator()
        {
            for (int i = 0, iEnd = Size(); i < iEnd; ++i)
                yield return GetAt(i);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Size()
        {
            int ret = Djinee.Array_Mesh_Size(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public Mesh GetAt(int index)
        {
            IntPtr __tmpV0 = Djinee.Array_Mesh_GetAt_IndexT(instance, index);
            Mesh ret;
            if (IntPtr.Zero == __tmpV0)
            {
                ret = null;
            }
            else
            {
                // The out parameter overwrites this initial false; Mesh.Factory.Get sets it to say
                // whether it matched the handle.
                Boolean found = new bool();
                ret = Mesh.Factory.Get(out found, __tmpV0);
                // When the factory reports found, the handle obtained just above is released here
                // at once; when it does not, no release happens here and the handle stays with the
                // Mesh the factory returned.
                if (found)
                {
                    Djinee.Mesh_Release(__tmpV0);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }

        public void Add(Mesh newItem)
        {
            // A null Mesh is sent as a zero handle instead of throwing, unlike the other Add
            // methods in this file; what the list stores for it is up to the native side.
            IntPtr __tmpV0 = (newItem != null ? (newItem.instance) : IntPtr.Zero);
            Djinee.Array_Mesh_Add_Mesh(instance, __tmpV0);
            GC.KeepAlive(this);
            if (newItem != null)
                GC.KeepAlive(newItem);
        }

        /// <summary>
        /// Clears the native list; Mesh wrappers obtained earlier are not touched by this managed
        /// code.
        /// </summary>
        public void Clear()
        {
            Djinee.Array_Mesh_Clear(instance);
            GC.KeepAlive(this);
        }

        internal Array_Mesh(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Array_Mesh()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Array_Mesh_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Handle of the native mesh list, released once by the finalizer above.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        public static class Factory
        {
            public static Array_Mesh Get()
            {
                IntPtr __tmpV0 = Djinee.Array_Mesh_DefaultCTR();
                Array_Mesh __tmpV1 = new Array_Mesh(__tmpV0);

                return __tmpV1;
            }
        }
    }

    /// <summary>
    /// Font only holds and releases a native handle; the only operation shown is creating a default
    /// one through its Factory.
    /// </summary>
    public class Font
    {
        internal Font(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Font()
        {
            if (IntPtr.Zero != instance)
            {
                // Released once, then zeroed so the finalizer never releases it again.
                Djinee.Font_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        public static class Factory
        {
            public static Font Get()
            {
                // The default native font is wrapped without a zero check; a zero handle meets
                // only the constructor's assert.
                IntPtr __tmpV0 = Djinee.Font_DefaultCTR();
                Font __tmpV1 = new Font(__tmpV0);

                return __tmpV1;
            }
        }
    }

    /// <summary>
    /// Pen follows the same handle-only pattern as Font: a default instance from Factory and
    /// release in the finalizer.
    /// </summary>
    public class Pen
    {
        internal Pen(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Pen()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Pen_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        public static class Factory
        {
            public static Pen Get()
            {
                IntPtr __tmpV0 = Djinee.Pen_DefaultCTR();
                Pen __tmpV1 = new Pen(__tmpV0);

                return __tmpV1;
            }
        }
    }

    /// <summary>
    /// Reads properties of a native texture; each Get method wraps whatever handle the native call
    /// returns, or gives null for a zero handle.
    /// </summary>
    public class Texture
    {
        /// <summary>
        /// Reads the native flag on every call; nothing on the managed side stores it.
        /// </summary>
        public bool HasLocation()
        {
            bool ret = Djinee.Texture_HasLocation(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Returns a new Location wrapper on each call, or null when the native call yields a zero
        /// handle.
        /// </summary>
        public Location GetLocation()
        {
            IntPtr __tmpV0 = Djinee.Texture_GetLocation(instance);
            Location ret = (IntPtr.Zero != __tmpV0 ? new Location(__tmpV0) : null);
            GC.KeepAlive(this);
            return ret;
        }

        public bool HasImageSource()
        {
            bool ret = Djinee.Texture_HasImageSource(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Each call wraps a fresh ImageSource around the returned handle, whose own finalizer
        /// later releases it.
        /// </summary>
        public ImageSource GetImageSource()
        {
            IntPtr __tmpV0 = Djinee.Texture_GetImageSource(instance);
            ImageSource ret = (IntPtr.Zero != __tmpV0 ? new ImageSource(__tmpV0) : null);
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsTiling()
        {
            bool ret = Djinee.Texture_IsTiling(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// The name comes back as a UString wrapper, or null when the native side returns a zero
        /// handle.
        /// </summary>
        public UString GetName()
        {
            IntPtr __tmpV0 = Djinee.Texture_GetName(instance);
            UString ret = (IntPtr.Zero != __tmpV0 ? new UString(__tmpV0) : null);
            GC.KeepAlive(this);
            return ret;
        }

        internal Texture(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Texture()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Texture_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        public static class Factory
        {
            public static Texture Get()
            {
                IntPtr __tmpV0 = Djinee.Texture_DefaultCTR();
                Texture __tmpV1 = new Texture(__tmpV0);

                return __tmpV1;
            }
            /// <summary>
            /// Requires a non-null imageLoc, since its instance field is read before the native
            /// call; the result is wrapped without a zero check.
            /// </summary>
            public static Texture Get(Location imageLoc)
            {
                IntPtr __tmpV0 = imageLoc.instance;
                IntPtr __tmpV1 = Djinee.Texture_Get_Location(__tmpV0);
                Texture __tmpV2 = new Texture(__tmpV1);
                // imageLoc is kept reachable through the native call because only its raw handle
                // was passed.
                GC.KeepAlive(imageLoc);
                return __tmpV2;
            }
        }
    }

    /// <summary>
    /// Native image source exposing an optional Location and an Image; the Image getter goes
    /// through Image.Factory rather than wrapping directly.
    /// </summary>
    public class ImageSource
    {
        public bool HasLocation()
        {
            bool ret = Djinee.ImageSource_HasLocation(instance);
            GC.KeepAlive(this);
            return ret;
        }

        public Location GetLocation()
        {
            IntPtr __tmpV0 = Djinee.ImageSource_GetLocation(instance);
            Location ret = (IntPtr.Zero != __tmpV0 ? new Location(__tmpV0) : null);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// A zero handle gives null; otherwise Image.Factory decides whether the handle maps to an
        /// Image it already knows, and the found flag controls the release below.
        /// </summary>
        public Image GetImage()
        {
            IntPtr __tmpV0 = Djinee.ImageSource_GetImage(instance);
            Image ret;
            if (IntPtr.Zero == __tmpV0)
            {
                ret = null;
            }
            else
            {
                Boolean found = new bool();
                ret = Image.Factory.Get(out found, __tmpV0);
                // When found, the handle just returned is released here and the factory's result
                // is returned; otherwise the handle is not released here.
                if (found)
                {
                    Djinee.Image_Release(__tmpV0);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }

        internal ImageSource(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~ImageSource()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.ImageSource_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        public static class Factory
        {
            public static ImageSource Get()
            {
                IntPtr __tmpV0 = Djinee.ImageSource_DefaultCTR();
                ImageSource __tmpV1 = new ImageSource(__tmpV0);

                return __tmpV1;
            }
        }
    }

    /// <summary>
    /// Mutable native material. Texture, name and color each have a getter that wraps the native
    /// result and a setter that passes the argument's handle.
    /// </summary>
    public class Material
    {
        public bool HasTexture()
        {
            bool ret = Djinee.Material_HasTexture(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Wraps a new Texture around each non-zero handle; null when the native side returns zero.
        /// </summary>
        public Texture GetTexture()
        {
            IntPtr __tmpV0 = Djinee.Material_GetTexture(instance);
            Texture ret = (IntPtr.Zero != __tmpV0 ? new Texture(__tmpV0) : null);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Setters need a non-null argument, because reading instance on null throws
        /// NullReferenceException; this and the argument are both kept alive until the call
        /// returns.
        /// </summary>
        public void SetTexture(Texture newTexture)
        {
            IntPtr __tmpV0 = newTexture.instance;
            Djinee.Material_SetTexture_Texture(instance, __tmpV0);
            GC.KeepAlive(this);
            GC.KeepAlive(newTexture);
        }

        public UString GetName()
        {
            IntPtr __tmpV0 = Djinee.Material_GetName(instance);
            UString ret = (IntPtr.Zero != __tmpV0 ? new UString(__tmpV0) : null);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Same contract as SetTexture: newName must be non-null, and only its handle crosses to
        /// native code.
        /// </summary>
        public void SetName(UString newName)
        {
            IntPtr __tmpV0 = newName.instance;
            Djinee.Material_SetName_UString(instance, __tmpV0);
            GC.KeepAlive(this);
            GC.KeepAlive(newName);
        }

        /// <summary>
        /// The color comes back as a new Color4 wrapper, or null for a zero handle.
        /// </summary>
        public Color4 GetColor()
        {
            IntPtr __tmpV0 = Djinee.Material_GetColor(instance);
            Color4 ret = (IntPtr.Zero != __tmpV0 ? new Color4(__tmpV0) : null);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// A null newColor throws before the native call; otherwise its handle is passed and the
        /// wrapper kept alive across the call.
        /// </summary>
        public void SetColor(Color4 newColor)
        {
            IntPtr __tmpV0 = newColor.instance;
            Djinee.Material_SetColor_Color4(instance, __tmpV0);
            GC.KeepAlive(this);
            GC.KeepAlive(newColor);
        }

        internal Material(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~Material()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Material_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        public static class Factory
        {
            public static Material Get()
            {
                IntPtr __tmpV0 = Djinee.Material_DefaultCTR();
                Material __tmpV1 = new Material(__tmpV0);

                return __tmpV1;
            }
        }
    }

    /// <summary>
    /// Type queries over a native material-data object: each IsType_ call asks the native side
    /// about one type, and the matching AsType_ returns a wrapper of that type, or null when the
    /// native cast yields a zero handle.
    /// </summary>
    public class PetMaterialData
    {
        public bool IsType_PetMaterialData()
        {
            bool ret = Djinee.PetMaterialData_IsType_PetMaterialData(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// The result comes from the target type's singleton factory, so a handle the factory
        /// already knows can map back to its existing wrapper instead of a new one.
        /// </summary>
        public PetMaterialData AsType_PetMaterialData()
        {
            IntPtr __tmpV0 = Djinee.PetMaterialData_AsType_PetMaterialData(instance);
            PetMaterialData ret;
            if (IntPtr.Zero == __tmpV0)
            {
                ret = null;
            }
            else
            {
                Boolean found = new bool();
                ret = PetMaterialData.Factory.Get(out found, __tmpV0);
                // A found handle is released right away and the factory's wrapper is returned;
                // when not found, the handle is not released here.
                if (found)
                {
                    Djinee.PetMaterialData_Release(__tmpV0);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PetMaterialDataColor()
        {
            bool ret = Djinee.PetMaterialData_IsType_PetMaterialDataColor(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Same flow as AsType_PetMaterialData, but the lookup and release use the
        /// PetMaterialDataColor factory and release function.
        /// </summary>
        public PetMaterialDataColor AsType_PetMaterialDataColor()
        {
            IntPtr __tmpV0 = Djinee.PetMaterialData_AsType_PetMaterialDataColor(instance);
            PetMaterialDataColor ret;
            if (IntPtr.Zero == __tmpV0)
            {
                ret = null;
            }
            else
            {
                Boolean found = new bool();
                ret = PetMaterialDataColor.Factory.Get(out found, __tmpV0);
                if (found)
                {
                    Djinee.PetMaterialDataColor_Release(__tmpV0);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PetMaterialDataAlpha()
        {
            bool ret = Djinee.PetMaterialData_IsType_PetMaterialDataAlpha(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Lookup goes through PetMaterialDataAlpha.Factory, and a found handle is released with
        /// the Alpha release function.
        /// </summary>
        public PetMaterialDataAlpha AsType_PetMaterialDataAlpha()
        {
            IntPtr __tmpV0 = Djinee.PetMaterialData_AsType_PetMaterialDataAlpha(instance);
            PetMaterialDataAlpha ret;
            if (IntPtr.Zero == __tmpV0)
            {
                ret = null;
            }
            else
            {
                Boolean found = new bool();
                ret = PetMaterialDataAlpha.Factory.Get(out found, __tmpV0);
                if (found)
                {
                    Djinee.PetMaterialDataAlpha_Release(__tmpV0);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_PetMaterialDataTransparency()
        {
            bool ret = Djinee.PetMaterialData_IsType_PetMaterialDataTransparency(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Uses the Transparency factory and release function; a zero handle from the native cast
        /// gives null.
        /// </summary>
        public PetMaterialDataTransparency AsType_PetMaterialDataTransparency()
        {
            IntPtr __tmpV0 = Djinee.PetMaterialData_AsType_PetMaterialDataTransparency(instance);
            PetMaterialDataTransparency ret;
            if (IntPtr.Zero == __tmpV0)
            {
                ret = null;
            }
            else
            {
                Boolean found = new bool();
                ret = PetMaterialDataTransparency.Factory.Get(out found, __tmpV0);
                if (found)
                {
                    Djinee.PetMaterialDataTransparency_Release(__tmpV0);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }


        /// <summary>
        /// Internal so that wrappers are built only by CreateManaged in the factory or by code in
        /// this assembly.
        /// </summary>
        internal PetMaterialData(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Each handle is released at most once; the zero reset makes any later pass skip the
        /// release.
        /// </summary>
        ~PetMaterialData()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.PetMaterialData_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        /// <summary>
        /// Guards only the lazy creation of the factory singleton below; each class has its own
        /// lock.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Set once under the lock, then read without it on the fast path in Factory.
        /// </summary>
        private static PetMaterialData.PetMaterialDataFactory factoryInstance = null;

        /// <summary>
        /// Double-checked lazy creation: the unlocked read returns an existing factory without
        /// locking; on null the write lock serializes creators, and the re-check means only one
        /// factory is built even if two threads both saw null.
        /// </summary>
        public static PetMaterialData.PetMaterialDataFactory Factory
        {
            get
            {
                PetMaterialData.PetMaterialDataFactory instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new PetMaterialData.PetMaterialDataFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }

        /// <summary>
        /// Each method calls a native factory function, returns null for a zero handle, and
        /// otherwise routes the handle through PetMaterialData.Factory.Get, releasing it when the
        /// factory reports found.
        /// </summary>
        public class PetMaterialDataFactory : DjineeFactory<PetMaterialData>
        {
            /// <summary>
            /// col must be non-null; disableIllumination is passed to native code unchanged.
            /// </summary>
            public PetMaterialData GetColor(Color4 col, bool disableIllumination)
            {
                IntPtr __tmpV0 = col.instance;
                IntPtr __tmpV1 = Djinee.PetMaterialData_Factory_GetColor_Color4_bool(__tmpV0, disableIllumination);
                PetMaterialData ret;
                if (IntPtr.Zero == __tmpV1)
                {
                    ret = null;
                }
                else
                {
                    Boolean found = new bool();
                    ret = PetMaterialData.Factory.Get(out found, __tmpV1);
                    if (found)
                    {
                        Djinee.PetMaterialData_Release(__tmpV1);
                    }
                }
                GC.KeepAlive(col);
                return ret;
            }
            /// <summary>
            /// Texture given as a Location; a null texture throws on the field read before the
            /// native call.
            /// </summary>
            public PetMaterialData GetColor(Location texture, bool disableIllumination)
            {
                IntPtr __tmpV0 = texture.instance;
                IntPtr __tmpV1 = Djinee.PetMaterialData_Factory_GetColor_Location_bool(__tmpV0, disableIllumination);
                PetMaterialData ret;
                if (IntPtr.Zero == __tmpV1)
                {
                    ret = null;
                }
                else
                {
                    Boolean found = new bool();
                    ret = PetMaterialData.Factory.Get(out found, __tmpV1);
                    if (found)
                    {
                        Djinee.PetMaterialData_Release(__tmpV1);
                    }
                }
                GC.KeepAlive(texture);
                return ret;
            }
            /// <summary>
            /// Same as the Location overload, but the texture is an ImageSource handle.
            /// </summary>
            public PetMaterialData GetColor(ImageSource texture, bool disableIllumination)
            {
                IntPtr __tmpV0 = texture.instance;
                IntPtr __tmpV1 = Djinee.PetMaterialData_Factory_GetColor_ImageSource_bool(__tmpV0, disableIllumination);
                PetMaterialData ret;
                if (IntPtr.Zero == __tmpV1)
                {
                    ret = null;
                }
                else
                {
                    Boolean found = new bool();
                    ret = PetMaterialData.Factory.Get(out found, __tmpV1);
                    if (found)
                    {
                        Djinee.PetMaterialData_Release(__tmpV1);
                    }
                }
                GC.KeepAlive(texture);
                return ret;
            }
            /// <summary>
            /// textureStrength is passed as a 64-bit double with no range check here; both texture
            /// and col must be non-null and are kept alive until the call returns.
            /// </summary>
            public PetMaterialData GetColor(Location texture, Color4 col, double textureStrength, bool disableIllumination)
            {
                IntPtr __tmpV0 = texture.instance;
                IntPtr __tmpV1 = col.instance;
                IntPtr __tmpV2 = Djinee.PetMaterialData_Factory_GetColor_Location_Color4_Float64_bool(__tmpV0, __tmpV1, textureStrength, disableIllumination);
                PetMaterialData ret;
                if (IntPtr.Zero == __tmpV2)
                {
                    ret = null;
                }
                else
                {
                    Boolean found = new bool();
                    ret = PetMaterialData.Factory.Get(out found, __tmpV2);
                    if (found)
                    {
                        Djinee.PetMaterialData_Release(__tmpV2);
                    }
                }
                GC.KeepAlive(texture);
                GC.KeepAlive(col);
                return ret;
            }
            public PetMaterialData GetColor(ImageSource texture, Color4 col, double textureStrength, bool disableIllumination)
            {
                IntPtr __tmpV0 = texture.instance;
                IntPtr __tmpV1 = col.instance;
                IntPtr __tmpV2 = Djinee.PetMaterialData_Factory_GetColor_ImageSource_Color4_Float64_bool(__tmpV0, __tmpV1, textureStrength, disableIllumination);
                PetMaterialData ret;
                if (IntPtr.Zero == __tmpV2)
                {
                    ret = null;
                }
                else
                {
                    Boolean found = new bool();
                    ret = PetMaterialData.Factory.Get(out found, __tmpV2);
                    if (found)
                    {
                        Djinee.PetMaterialData_Release(__tmpV2);
                    }
                }
                GC.KeepAlive(texture);
                GC.KeepAlive(col);
                return ret;
            }
            /// <summary>
            /// Both colors must be non-null; the two flags are passed through unchanged, and all
            /// arguments stay reachable until the native call returns.
            /// </summary>
            public PetMaterialData GetAlpha(Color4 alphaColor, Color4 colorDelta, bool invertColor, bool smoothAlpha)
            {
                IntPtr __tmpV0 = alphaColor.instance;
                IntPtr __tmpV1 = colorDelta.instance;
                IntPtr __tmpV2 = Djinee.PetMaterialData_Factory_GetAlpha_Color4_Color4_bool_bool(__tmpV0, __tmpV1, invertColor, smoothAlpha);
                PetMaterialData ret;
                if (IntPtr.Zero == __tmpV2)
                {
                    ret = null;
                }
                else
                {
                    Boolean found = new bool();
                    ret = PetMaterialData.Factory.Get(out found, __tmpV2);
                    if (found)
                    {
                        Djinee.PetMaterialData_Release(__tmpV2);
                    }
                }
                GC.KeepAlive(alphaColor);
                GC.KeepAlive(colorDelta);
                return ret;
            }
            /// <summary>
            /// Three handle arguments are read up front, so any null among them throws before
            /// native code runs.
            /// </summary>
            public PetMaterialData GetAlpha(Location texture, Color4 alphaColor, Color4 colorDelta, bool invertColor, bool smoothAlpha)
            {
                IntPtr __tmpV0 = texture.instance;
                IntPtr __tmpV1 = alphaColor.instance;
                IntPtr __tmpV2 = colorDelta.instance;
                IntPtr __tmpV3 = Djinee.PetMaterialData_Factory_GetAlpha_Location_Color4_Color4_bool_bool(__tmpV0, __tmpV1, __tmpV2, invertColor, smoothAlpha);
                PetMaterialData ret;
                if (IntPtr.Zero == __tmpV3)
                {
                    ret = null;
                }
                else
                {
                    Boolean found = new bool();
                    ret = PetMaterialData.Factory.Get(out found, __tmpV3);
                    if (found)
                    {
                        Djinee.PetMaterialData_Release(__tmpV3);
                    }
                }
                GC.KeepAlive(texture);
                GC.KeepAlive(alphaColor);
                GC.KeepAlive(colorDelta);
                return ret;
            }
            /// <summary>
            /// Takes only a Location and a flag; the Location is kept alive through the call.
            /// </summary>
            public PetMaterialData GetAlpha(Location texture, bool invertColor)
            {
                IntPtr __tmpV0 = texture.instance;
                IntPtr __tmpV1 = Djinee.PetMaterialData_Factory_GetAlpha_Location_bool(__tmpV0, invertColor);
                PetMaterialData ret;
                if (IntPtr.Zero == __tmpV1)
                {
                    ret = null;
                }
                else
                {
                    Boolean found = new bool();
                    ret = PetMaterialData.Factory.Get(out found, __tmpV1);
                    if (found)
                    {
                        Djinee.PetMaterialData_Release(__tmpV1);
                    }
                }
                GC.KeepAlive(texture);
                return ret;
            }
            /// <summary>
            /// The only argument is a double, so no managed object needs to be kept alive after the
            /// call.
            /// </summary>
            public PetMaterialData GetTransparency(double transparency)
            {
                IntPtr __tmpV0 = Djinee.PetMaterialData_Factory_GetTransparency_Float64(transparency);
                PetMaterialData ret;
                if (IntPtr.Zero == __tmpV0)
                {
                    ret = null;
                }
                else
                {
                    Boolean found = new bool();
                    ret = PetMaterialData.Factory.Get(out found, __tmpV0);
                    if (found)
                    {
                        Djinee.PetMaterialData_Release(__tmpV0);
                    }
                }
                return ret;
            }
            /// <summary>
            /// Lets the DjineeFactory base wrap a raw handle as a new PetMaterialData; it asserts
            /// that the handle is non-zero first.
            /// </summary>
            internal override PetMaterialData CreateManaged(System.IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new PetMaterialData(native);
            }
        }
    }

    /// <summary>
    /// Texture root type with tests and casts for itself and three texture kinds; unlike
    /// PetMaterialData, its factory offers no creation methods, only wrapping.
    /// </summary>
    public class PetTexture
    {
        public bool IsType_PetTexture()
        {
            bool ret = Djinee.PetTexture_IsType_PetTexture(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Casting to its own type still goes through PetTexture.Factory, so the result may be an
        /// already known wrapper rather than this object.
        /// </summary>
        public PetTexture AsType_PetTexture()
        {
            IntPtr __tmpV0 = Djinee.PetTexture_AsType_PetTexture(instance);
            PetTexture ret;
            if (IntPtr.Zero == __tmpV0)
            {
                ret = null;
            }
            else
            {
                Boolean found = new bool();
                ret = PetTexture.Factory.Get(out found, __tmpV0);
                if (found)
                {
                    Djinee.PetTexture_Release(__tmpV0);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_KorFinTexture()
        {
            bool ret = Djinee.PetTexture_IsType_KorFinTexture(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Cast to KorFinTexture: null on a zero handle, otherwise a lookup through
        /// KorFinTexture.Factory with release when found.
        /// </summary>
        public KorFinTexture AsType_KorFinTexture()
        {
            IntPtr __tmpV0 = Djinee.PetTexture_AsType_KorFinTexture(instance);
            KorFinTexture ret;
            if (IntPtr.Zero == __tmpV0)
            {
                ret = null;
            }
            else
            {
                Boolean found = new bool();
                ret = KorFinTexture.Factory.Get(out found, __tmpV0);
                if (found)
                {
                    Djinee.KorFinTexture_Release(__tmpV0);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_LocationTexture()
        {
            bool ret = Djinee.PetTexture_IsType_LocationTexture(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Same lookup and release flow, using LocationTexture's factory and release function.
        /// </summary>
        public LocationTexture AsType_LocationTexture()
        {
            IntPtr __tmpV0 = Djinee.PetTexture_AsType_LocationTexture(instance);
            LocationTexture ret;
            if (IntPtr.Zero == __tmpV0)
            {
                ret = null;
            }
            else
            {
                Boolean found = new bool();
                ret = LocationTexture.Factory.Get(out found, __tmpV0);
                if (found)
                {
                    Djinee.LocationTexture_Release(__tmpV0);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }
        public bool IsType_ImageTexture()
        {
            bool ret = Djinee.PetTexture_IsType_ImageTexture(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Same flow for ImageTexture; the found flag decides whether the fresh handle is released
        /// here.
        /// </summary>
        public ImageTexture AsType_ImageTexture()
        {
            IntPtr __tmpV0 = Djinee.PetTexture_AsType_ImageTexture(instance);
            ImageTexture ret;
            if (IntPtr.Zero == __tmpV0)
            {
                ret = null;
            }
            else
            {
                Boolean found = new bool();
                ret = ImageTexture.Factory.Get(out found, __tmpV0);
                if (found)
                {
                    Djinee.ImageTexture_Release(__tmpV0);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }


        internal PetTexture(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~PetTexture()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.PetTexture_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Created at most once through the locked check in Factory and never reset afterward.
        /// </summary>
        private static PetTexture.PetTextureFactory factoryInstance = null;

        /// <summary>
        /// Same double-checked creation as PetMaterialData.Factory, with a separate lock and
        /// singleton for PetTexture.
        /// </summary>
        public static PetTexture.PetTextureFactory Factory
        {
            get
            {
                PetTexture.PetTextureFactory instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new PetTexture.PetTextureFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }

        /// <summary>
        /// Adds no creation methods; it only provides CreateManaged, so handles can be wrapped
        /// through the shared DjineeFactory lookup.
        /// </summary>
        public class PetTextureFactory : DjineeFactory<PetTexture>
        {
            internal override PetTexture CreateManaged(System.IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new PetTexture(native);
            }
        }
    }

    /// <summary>
    /// Can test for and cast back to PetTexture only; the cast uses PetTexture.Factory and releases
    /// a found handle, as the casts in PetTexture do.
    /// </summary>
    public class KorFinTexture
    {
        public bool IsType_PetTexture()
        {
            bool ret = Djinee.KorFinTexture_IsType_PetTexture(instance);
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// A zero handle gives null; otherwise the PetTexture factory lookup runs and a found
        /// handle is released here.
        /// </summary>
        public PetTexture AsType_PetTexture()
        {
            IntPtr __tmpV0 = Djinee.KorFinTexture_AsType_PetTexture(instance);
            PetTexture ret;
            if (IntPtr.Zero == __tmpV0)
            {
                ret = null;
            }
            else
            {
                Boolean found = new bool();
                ret = PetTexture.Factory.Get(out found, __tmpV0);
                if (found)
                {
                    Djinee.PetTexture_Release(__tmpV0);
                }
            }
            GC.KeepAlive(this);
            return ret;
        }


        internal KorFinTexture(System.IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the KorFinTexture handle once and zeroes it so that the release is not
        /// repeated.
        /// </summary>
        ~KorFinTexture()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.KorFinTexture_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        private static KorFinTexture.KorFinTextureFactory factoryInstance = null;

        /// <summary>
        /// Lazily builds the single KorFinTextureFactory under its own write lock, with the same
        /// double check as the other factories.
        /// </summary>
        public static KorFinTexture.KorFinTextureFactory Factory
        {
            get
            {
                KorFinTexture.KorFinTextureFactory instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new KorFinTexture.KorFinTextureFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }

        /// <summary>
        /// Wraps raw handles as new KorFinTexture objects for the DjineeFactory base; a zero handle
        /// fails the assert.
        /// </summary>
        public class KorFinTextureFactory : DjineeFactory<KorFinTexture>
        {
            internal override KorFinTexture CreateManaged(System.IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new KorFinTexture(native);
            }
        }
    }
}
