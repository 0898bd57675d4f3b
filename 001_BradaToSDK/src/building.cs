using System;

namespace BradaTo.SDK
{
    #region BuildingArea

    ///<summary>
    ///<para>A BuildingArea describes a vertically bounded area of a QC model that is defined by its boundaries in the XY plane and its value for the case of a numeric areaType (CJ, CK, or CL) with a defined SubComponent. </para>
    ///<para>Not all buildings contain areas. The vast majority of building models with areas are based on IRIS_PI data which is typically used for radio planning. Areas can be thought of as two dimension slices through the threedimensional clutter model that makes up part of the topography. </para>
    ///<para>IRIS_PI data contains fields called &lt;ct_Class_XX&gt;, where XX is the areaType. Depending on the perimeter points that define the boundaries of the area, it may have a non-empty description attribute. </para>
    ///<para>The BuildingArea class also makes it possible to get and set textures which are only displayed for specific areas. Textures for areas are usually not part of IRIS_PI, and they are loaded separately later. </para>
    ///</summary>
    public class BuildingArea
    {
        /// <summary>
        /// create a callback for buildingarea changed
        /// </summary>
        public event PropertyChangedCallback OnPropertyChanged
        {
            add
            {
                // A native handler map is built around the managed delegate, and the native event
                // list receives it through the append call.
                IntPtr map = PropertyChangedMap.Create(value);
                Djinee.BuildingArea_OnPropertyChanged_Append_DjineePropertyChangedHandler(this.instance, map);
                // The local handle is released right after the append, so this wrapper holds no
                // reference to the map of its own; removal looks the map up again from the
                // delegate.
                Djinee.PropertyChangedHandler_Release(map);

            }
            remove
            {
                // TryGetHandler yields zero for a delegate that was never added, and removing such
                // a delegate does nothing instead of failing.
                IntPtr map = PropertyChangedMap.TryGetHandler(value);
                if (IntPtr.Zero != map)
                {
                    Djinee.BuildingArea_OnPropertyChanged_Remove_DjineePropertyChangedHandler(this.instance, map);
                }
            }
        }

        /// <summary>
        /// Whether the BuildingArea has been assigned a texture.
        /// </summary>
        public bool HasTexture()
        {
            bool retval = Djinee.BuildingArea_HasTexture(instance);
            // KeepAlive holds the wrapper reachable until the native call has returned. Without it
            // the finalizer could run mid-call and release the native instance that is in use.
            // Every method in these classes follows this rule.
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Returns the texture for BuildingArea. Returns null if no associated texture is available.
        /// </summary>
        public Texture GetTexture()
        {
            IntPtr retvalPtr = Djinee.BuildingArea_GetTexture(instance);
            // The texture is wrapped directly around the returned pointer, not through a factory,
            // so each call gives a fresh wrapper. A zero pointer means there is no texture and
            // gives null.
            Texture retval = (IntPtr.Zero!= retvalPtr)?(new Texture(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Sets the texture for BuildingArea. If isTextureUserDefined is false it is ignored and deleted when clearing all textures. Otherwise it is overwritten by a subsequent call to SetTexture. 
        /// </summary>
        public void SetTexture(Texture texture, bool isTextureUserDefined)
        {
            // texture must not be null, because its instance is read with no check.
            IntPtr texturePtr = texture.instance;
            Djinee.BuildingArea_SetTexture_Texture_bool(instance, texturePtr, isTextureUserDefined);
            GC.KeepAlive(this);
            GC.KeepAlive(texture);
        }

        /// <summary>
        /// Returns the the quad of the BuildingArea's boundaries as outline in 3d with the following vectors:
        ///  - AimOrigin as the origin of the following vectors
        ///  - XDirection as total length of the bounding box in x direction
        ///  - YDirection as total length of the bounding box in y direction
        ///  - zdirection is the computed z vector and represents the height
        /// </summary>
        public void GetBoundariesAsQuad3D(out PointD3 aimOrigin, out VectorD3 aimXDirection, out VectorD3 aimYDirection, double buildingHeight)
        {
            // The three out objects are created here first. Their native instances are passed by
            // reference for the native call to fill, so callers never get null from this method.
            aimOrigin = PointD3.Factory.Get();
            IntPtr aimOriginPtr = aimOrigin.instance;
            aimXDirection = VectorD3.Factory.Get();
            IntPtr aimXDirectionPtr = aimXDirection.instance;
            aimYDirection = VectorD3.Factory.Get();
            IntPtr aimYDirectionPtr = aimYDirection.instance;
            // buildingHeight is passed straight through and sets the height of the z extent of the
            // quad.
            Djinee.BuildingArea_GetBoundariesAsQuad3D_PointD3_VectorD3_VectorD3_Float64(instance, ref aimOriginPtr, ref aimXDirectionPtr, ref aimYDirectionPtr, buildingHeight);
            // All three out objects are kept alive along with this one, since the native side
            // writes into their instances during the call.
            GC.KeepAlive(this);
            GC.KeepAlive(aimOrigin);
            GC.KeepAlive(aimXDirection);
            GC.KeepAlive(aimYDirection);
        }

        /// <summary>
        /// A human readable name for the area, based on its internal fields. It can be set in the TopoArea constructor.
        /// </summary>
        public UString GetGenericName()
        {
            IntPtr retvalPtr = Djinee.BuildingArea_GetGenericName(instance);
            UString retval = (IntPtr.Zero!= retvalPtr)?(new UString(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Retrieves the name field.
        /// </summary>
        public UString GetName()
        {
            IntPtr retvalPtr = Djinee.BuildingArea_GetName(instance);
            UString retval = (IntPtr.Zero!= retvalPtr)?(new UString(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Sets the area name.
        /// </summary>
        public void SetName(UString newName)
        {
            IntPtr newNamePtr = newName.instance;
            Djinee.BuildingArea_SetName_UString(instance, newNamePtr);
            GC.KeepAlive(this);
            GC.KeepAlive(newName);
        }

        /// <summary>
        /// Tries to receive the skew image. If it does not exist it returns null.
        /// </summary>
        public SkewImage TryGetSkewImage()
        {
            IntPtr retvalPtr = Djinee.BuildingArea_TryGetSkewImage(instance);
            SkewImage retval=null;
            if (IntPtr.Zero != retvalPtr)
            {
                bool consumed = false;
                // A skew image comes through its factory, not through a constructor. When the
                // factory reports the pointer as consumed, the extra native reference from
                // TryGetSkewImage is released here so the reference count does not grow with each
                // call.
                retval = SkewImage.Factory.Get(out consumed, retvalPtr);
                if (consumed)
                {
                    Djinee.SkewImage_Release(retvalPtr);
                }
            }
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Sets a new SkewImage. If null it is deleted
        /// </summary>
        public void SetSkewImage(SkewImage newSkewImage)
        {
            // A null argument passes a zero pointer, which deletes the skew image, as the summary
            // states.
            IntPtr newSkewImagePtr = (newSkewImage == null)?(IntPtr.Zero):(newSkewImage.instance);
            Djinee.BuildingArea_SetSkewImage_SkewImage(instance, newSkewImagePtr);
            GC.KeepAlive(this);
            // KeepAlive is only needed for a real object. With null there is nothing to keep
            // reachable.
            if (newSkewImage != null)
            {
                GC.KeepAlive(newSkewImage);
            }
        }

        /// <summary>
        /// Returns the texture location.
        /// </summary>
        public Location GetTextureLocation()
        {
            IntPtr retvalPtr = Djinee.BuildingArea_GetTextureLocation(instance);
            Location retval = (IntPtr.Zero!= retvalPtr)?(new Location(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Sets the textureLocation
        /// </summary>
        public void SetTextureLocation(Location newTextureLocation)
        {
            IntPtr newTextureLocationPtr = newTextureLocation.instance;
            Djinee.BuildingArea_SetTextureLocation_Location(instance, newTextureLocationPtr);
            GC.KeepAlive(this);
            GC.KeepAlive(newTextureLocation);
        }

        /// <summary>
        /// Whether the the texture of the building was flipped to the left ins south direction
        /// </summary>
        public bool IsFlippedU()
        {
            bool retval = Djinee.BuildingArea_IsFlippedU(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Sets whether the texture is flipped in U. IsFlippedU reads the flag back.
        /// </summary>
        public void SetFlippedU(bool newIsFlippedU)
        {
            Djinee.BuildingArea_SetFlippedU_bool(instance, newIsFlippedU);
            GC.KeepAlive(this);
        }

        #region Factory
        private static BuildingAreaFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static BuildingAreaFactory Factory
        {
            get
            {
                // The field is read once into a local so the fast path needs no lock once the
                // factory exists.
                var instance = factoryInstance;
                if (instance == null)
                {
                    // Only the first callers take the write lock. The field is checked again
                    // inside it because another thread may have created the factory between the
                    // first check and the lock, and there must be only one factory.
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new BuildingAreaFactory();
                    }
                    instance = factoryInstance;
                    // The lock is not released in a finally block, so an exception in the factory
                    // constructor would leave it held.
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }

        public class BuildingAreaFactory:DjineeFactory<BuildingArea>
        {
            internal override BuildingArea CreateManaged(IntPtr native)
            {
                // The factory wraps only non-zero pointers; all callers test for zero before they
                // call Get.
                ILog.Assert(IntPtr.Zero != native);
                var retval = new BuildingArea(native);
                return retval;
            }
        }
        #endregion

        #region Instance
        /// <summary>
        /// This handle is zero only after finalization. Every method passes it to native code with
        /// no check.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        #endregion

        // ctor is called only by the factory, and possibly other sdk classes
        internal BuildingArea(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance= native;
        }

        ~BuildingArea()
        {
            // The handle is zeroed after release so that a second run of this code cannot release
            // it twice.
            if (IntPtr.Zero != this.instance)
            {
                Djinee.BuildingArea_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
    }
    #endregion

    #region Building
    ///<summary>
    ///<para>The Building class contains all information for QuickClick's analysis of building geometry. It is used only for B-profile calculation, and is therefore extremely useful in tasks relating to measurement campaigns. </para>
    ///<para>The resulting polygons need not be 3d since the buildings will be placed on the topography later. </para>
    ///</summary>
    public class Building
    {
        /// <summary>
        /// The Building Operator sorts geometry internally to speed up search when calling query functions at different coordinates. Call this method when you are finished inserting new geometry. The fields isTopLevel and combinesBelow are calculated from the geometry.
        /// </summary>
        public void FinalizeBuilding()
        {
            // Call this after the last AppendGroundFace, AppendWallFace or AppendRoofFace. The
            // query functions depend on the sorting done here, and isTopLevel and combinesBelow
            // are computed here.
            Djinee.Building_FinalizeBuilding(instance);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// returns the string guid in the constructor
        /// </summary>
        public Guid GetUniqueID()
        {
            IntPtr retvalPtr = Djinee.Building_GetUniqueID(instance);
            // This Guid is the SDK wrapper class, not System.Guid: it is built from a native
            // pointer and can be null, which a value type could not be.
            Guid retval = ((IntPtr.Zero!=  retvalPtr)?(new Guid(retvalPtr)):(null));
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// returns the number of given ground faces
        /// </summary>
        public int GetNumGroundFaces()
        {
            int retval = Djinee.Building_GetNumGroundFaces(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// returns the ground polygon at the index
        /// </summary>
        public Polygon3D GetGroundFaceAt(int index)
        {
            // index runs from 0 to GetNumGroundFaces() - 1. A zero pointer from the native side
            // becomes null.
            IntPtr retvalPtr = Djinee.Building_GetGroundFaceAt_IndexT(instance, index);
            Polygon3D retval = (IntPtr.Zero!= retvalPtr)?(new Polygon3D(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Adds a polygon to ground faces
        /// </summary>
        public void AppendGroundFace(Polygon3D face)
        {
            // face must not be null. The Building and face wrappers are both kept alive until the
            // append returns.
            IntPtr facePtr = face.instance;
            Djinee.Building_AppendGroundFace_Polygon3D(instance, facePtr);
            GC.KeepAlive(this);
            GC.KeepAlive(face);
        }

        /// <summary>
        /// returns the number of wall faces
        /// </summary>
        public int GetNumWallFaces()
        {
            int retval = Djinee.Building_GetNumWallFaces(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// returns the wall faces at index 
        /// </summary>
        public Polygon3D GetWallFaceAt(int index)
        {
            // index runs from 0 to GetNumWallFaces() - 1.
            IntPtr retvalPtr = Djinee.Building_GetWallFaceAt_IndexT(instance, index);
            Polygon3D retval = (IntPtr.Zero!= retvalPtr)?(new Polygon3D(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Adds a polygon to wall faces
        /// </summary>
        public void AppendWallFace(Polygon3D face)
        {
            IntPtr facePtr = face.instance;
            Djinee.Building_AppendWallFace_Polygon3D(instance, facePtr);
            GC.KeepAlive(this);
            GC.KeepAlive(face);
        }

        /// <summary>
        /// number of roof faces
        /// </summary>
        public int GetNumRoofFaces()
        {
            int retval = Djinee.Building_GetNumRoofFaces(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// returns the specific roof face at index.
        /// </summary>
        public Polygon3D GetRoofFaceAt(int index)
        {
            // index runs from 0 to GetNumRoofFaces() - 1.
            IntPtr retvalPtr = Djinee.Building_GetRoofFaceAt_IndexT(instance, index);
            Polygon3D retval = (IntPtr.Zero!= retvalPtr)?(new Polygon3D(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Adds a polygon to roof faces
        /// </summary>
        public void AppendRoofFace(Polygon3D face)
        {
            IntPtr facePtr = face.instance;
            Djinee.Building_AppendRoofFace_Polygon3D(instance, facePtr);
            GC.KeepAlive(this);
            GC.KeepAlive(face);
        }

        /// <summary>
        /// The number of areas belonging to the Building.
        /// </summary>
        public int GetNumAreas()
        {
            int retval = Djinee.Building_GetNumAreas(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Retrieves the area located at index. The value of index must be smaller than the number returned by GetNumAreas. If not null is returned. The number of areas reported by TopoOperator::GetNumBuildingAreas may be different.
        /// </summary>
        public BuildingArea GetAreaAt(int index)
        {
            // index must be below GetNumAreas(). Out of range, the native side gives zero and this
            // method returns null.
            IntPtr retvalPtr = Djinee.Building_GetAreaAt_IndexT(instance, index);
            BuildingArea retval=null;
            if (IntPtr.Zero != retvalPtr)
            {
                bool consumed = false;
                // When the factory reports the pointer as consumed, the native reference from
                // GetAreaAt is released here to balance it.
                retval = BuildingArea.Factory.Get(out consumed, retvalPtr);
                if (consumed)
                {
                    Djinee.BuildingArea_Release(retvalPtr);
                }
            }
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Gets an offset to a BuildingArea instance in memory. Until the first call of SetTexture it is -1. When all files are exported the reexported BuildingArea has an index. After the first call of SetTexture, it is not necessary to call this method and re-export the file. Deleting any part of the structure however, or reading the BuildingArea instances as entire array from file, may invalidate the index.
        /// </summary>
        public int GetAreaIndex(BuildingArea area)
        {
            // A null area is passed on as a zero pointer, and the native side decides the index.
            // -1 marks an area with no index yet.
            IntPtr areaPtr = (area == null)?(IntPtr.Zero):(area.instance);
            int retval = Djinee.Building_GetAreaIndex_BuildingArea(instance, areaPtr);
            GC.KeepAlive(this);
            if (area != null)
            {
                GC.KeepAlive(area);
            }

            return retval;
        }

        /// <summary>
        ///  Sets a texture for wall faces
        /// </summary>
        public void SetWallTextures(Texture newTexture)
        {
            // newTexture must not be null. One texture is set for all wall faces.
            IntPtr newTexturePtr = newTexture.instance;
            Djinee.Building_SetWallTextures_Texture(instance, newTexturePtr);
            GC.KeepAlive(this);
            GC.KeepAlive(newTexture);
        }

        /// <summary>
        ///  Sets the location for the roof texture
        /// </summary>
        public void SetRoofTextureLocation(Location textureLocation)
        {
            IntPtr textureLocationPtr = textureLocation.instance;
            Djinee.Building_SetRoofTextureLocation_Location(instance, textureLocationPtr);
            GC.KeepAlive(this);
            GC.KeepAlive(textureLocation);
        }

        /// <summary>
        /// Retrieves whether the building has a roof texture
        /// </summary>
        public bool HasRoofTexture()
        {
            bool retval = Djinee.Building_HasRoofTexture(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Deletes all textures for walls, roof. Does not affect textures added internally e.g. from the file as geotiff.
        /// </summary>
        public void ClearTextures()
        {
            // Textures loaded internally, for example from a geotiff, are kept. Only the textures
            // set for walls and roof are removed.
            Djinee.Building_ClearTextures(instance);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Indicator whether textures must be baked because of a bad TextureLocation or not enough textures with a bounding box.
        /// </summary>
        public bool ShouldBakeTextures()
        {
            bool retval = Djinee.Building_ShouldBakeTextures(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// indicator for garage
        /// </summary>
        public bool IsGarage()
        {
            bool retval = Djinee.Building_IsGarage(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Transforms the geometry by the requested Transformer::Function.
        /// </summary>
        public void TransformGeometry(Transformer transformer)
        {
            // A null transformer is passed on as a zero pointer; how it is treated is left to the
            // native side.
            IntPtr transformerPtr = (transformer == null)?(IntPtr.Zero):(transformer.instance);
            Djinee.Building_TransformGeometry_Transformer(instance, transformerPtr);
            GC.KeepAlive(this);
            if (transformer != null)
            {
                GC.KeepAlive(transformer);
            }
        }

        /// <summary>
        /// Returns the ObjecID of the Building. IF the ObjectID is undefined a default value is created.
        /// </summary>
        public ObjectID GetObjectID()
        {
            IntPtr retvalPtr = Djinee.Building_GetObjectID(instance);
            ObjectID retval = (IntPtr.Zero!= retvalPtr)?(new ObjectID(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// returns the guid of the ObjectID
        /// </summary>
        public Guid GetGuid()
        {
            IntPtr retvalPtr = Djinee.Building_GetGuid(instance);
            Guid retval = (IntPtr.Zero!= retvalPtr)?(new Guid(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Returns whether the instance is a 'CompProperties' instance.
        /// </summary>
        public bool IsType_CompProperties()
        {
            // The check is done in native code, because the managed wrappers have no inheritance
            // between them.
            var retvalPtr = Djinee.Building_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return retvalPtr;
        }

        /// <summary>
        /// Returns the instance as a 'CompProperties' instance.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            // Conversion goes through the CompProperties factory and gives a separate wrapper. A
            // zero pointer, meaning the building is not of that type, gives null.
            var nativePtr = Djinee.Building_AsType_CompProperties(instance);
            CompProperties retval=null;
			if (IntPtr.Zero != nativePtr)
			{
				bool consumed = false;
                retval = CompProperties.Factory.Get(out consumed, nativePtr);
                if (consumed)
                {
                    // A consumed pointer is released here so the conversion does not leak a native
                    // reference.
                    Djinee.CompProperties_Release(nativePtr);
                }
			}
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// Returns whether the instance is a 'DomainObject' instance.
        /// </summary>
        public bool IsType_DomainObject()
        {
            var retvalPtr = Djinee.Building_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return retvalPtr;
        }

        /// <summary>
        /// Returns the instance as a 'DomainObject' instance.
        /// </summary>
        public DomainObject AsType_DomainObject()
        {
            // Same conversion pattern as AsType_CompProperties, here for DomainObject.
            var nativePtr = Djinee.Building_AsType_DomainObject(instance);
            DomainObject retval=null;
			if (IntPtr.Zero != nativePtr)
			{
				bool consumed = false;
                retval = DomainObject.Factory.Get(out consumed, nativePtr);
                if (consumed)
                {
                    Djinee.DomainObject_Release(nativePtr);
                }
			}
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// Returns whether the instance is a 'CompPropertyChanged' instance.
        /// </summary>
        public bool IsType_CompPropertyChanged()
        {
            var retvalPtr = Djinee.Building_IsType_CompPropertyChanged(instance);
            GC.KeepAlive(this);
            return retvalPtr;
        }

        /// <summary>
        /// Returns the instance as a 'CompPropertyChanged' instance.
        /// </summary>
        public CompPropertyChanged AsType_CompPropertyChanged()
        {
            // Same conversion pattern as AsType_CompProperties, here for CompPropertyChanged.
            var nativePtr = Djinee.Building_AsType_CompPropertyChanged(instance);
            CompPropertyChanged retval=null;
			if (IntPtr.Zero != nativePtr)
			{
				bool consumed = false;
                retval = CompPropertyChanged.Factory.Get(out consumed, nativePtr);
                if (consumed)
                {
                    Djinee.CompPropertyChanged_Release(nativePtr);
                }
			}
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// displays name of class instance
        /// </summary>
        public UString GetGenericName()
        {
            IntPtr retvalPtr = Djinee.Building_GetGenericName(instance);
            UString retval = (IntPtr.Zero!= retvalPtr)?(new UString(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Returns the adress of the Building
        /// </summary>
        public UString GetAddress()
        {
            IntPtr retvalPtr = Djinee.Building_GetAddress(instance);
            UString retval = (IntPtr.Zero!= retvalPtr)?(new UString(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Sets the Building's address
        /// </summary>
        public void SetAddress(UString newAddress)
        {
            // newAddress must not be null, because its instance is read with no check.
            IntPtr newAddressPtr = newAddress.instance;
            Djinee.Building_SetAddress_UString(instance, newAddressPtr);
            GC.KeepAlive(this);
            GC.KeepAlive(newAddress);
        }

        /// <summary>
        /// Retrieves whether the building has an ADV function.
        /// </summary>
        public bool HasADVFunction()
        {
            bool retval = Djinee.Building_HasADVFunction(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Returns the ADV function of the Building.
        /// </summary>
        public int GetADVFunction()
        {
            // The result is only meaningful when HasADVFunction() is true.
            int retval = Djinee.Building_GetADVFunction(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Returns whether the building has an ADV class set.
        /// </summary>
        public bool HasADVClass()
        {
            bool retval = Djinee.Building_HasADVClass(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Returns the ADV class.
        /// </summary>
        public int GetADVClass()
        {
            // The result is only meaningful when HasADVClass() is true.
            int retval = Djinee.Building_GetADVClass(instance);
            GC.KeepAlive(this);

            return retval;
        }


        /// <summary>
        ///  Returns the cgml id of the building.
        /// </summary>
        public UString GetCgmlID()
        {
            IntPtr retvalPtr = Djinee.Building_GetCgmlID(instance);
            UString retval = (IntPtr.Zero!= retvalPtr)?(new UString(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        ///  Returns a valid building number or -1 if the building is unnumbered.
        /// </summary>
        public int GetBuildingNumber()
        {
            // -1 means unnumbered, so callers should check for it before using the value as a
            // number.
            int retval = Djinee.Building_GetBuildingNumber(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Sets a valid building number or -1 if the building should be unnumbered. 
        /// </summary>
        public void SetBuildingNumber(int newBuildingNumber)
        {
            // Pass -1 to clear the number.
            Djinee.Building_SetBuildingNumber_Int32(instance, newBuildingNumber);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Whether the Building is located on the DTM.
        /// </summary>
        public bool IsPlacedOnDTM()
        {
            bool retval = Djinee.Building_IsPlacedOnDTM(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Sets whether the Building is already located on the DTM. 
        /// </summary>
        public void SetPlacedOnDTM(bool newIsPlacedOnDTM)
        {
            Djinee.Building_SetPlacedOnDTM_bool(instance, newIsPlacedOnDTM);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the distance by which the roof overhangs. This distance is added to the generated roofs of the domain object. 
        /// </summary>
        public double GetRoofOverhang()
        {
            double retval = Djinee.Building_GetRoofOverhang(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Resets the distance the roof overhangs
        /// </summary>
        public void SetRoofOverhang(double newRoofOverhang)
        {
            // The overhang is added to the roofs generated for the domain object, so a change
            // affects the roofs generated afterwards.
            Djinee.Building_SetRoofOverhang_Float64(instance, newRoofOverhang);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Retrieves the RoofTexture
        /// </summary>
        public Texture GetRoofTexture()
        {
            IntPtr retvalPtr = Djinee.Building_GetRoofTexture(instance);
            Texture retval = (IntPtr.Zero!= retvalPtr)?(new Texture(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Sets a new roof texture
        /// </summary>
        public void SetRoofTexture(Texture newRoofTexture)
        {
            // newRoofTexture must not be null.
            IntPtr newRoofTexturePtr = newRoofTexture.instance;
            Djinee.Building_SetRoofTexture_Texture(instance, newRoofTexturePtr);
            GC.KeepAlive(this);
            GC.KeepAlive(newRoofTexture);
        }

        /// <summary>
        /// Whether the roof textures was created by DOP or should be treated as external texture.
        /// </summary>
        public bool IsRoofTextureCreatedByDOP()
        {
            bool retval = Djinee.Building_IsRoofTextureCreatedByDOP(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Sets whether the roof texture was created by dop or is external.
        /// </summary>
        public void SetIsRoofTextureCreatedByDOP(bool newIsRoofTextureCreatedByDOP)
        {
            Djinee.Building_SetIsRoofTextureCreatedByDOP_bool(instance, newIsRoofTextureCreatedByDOP);
            GC.KeepAlive(this);
        }

        #region Factory
        private static BuildingFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static BuildingFactory Factory
        {
            get
            {
                var instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new BuildingFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }

        public class BuildingFactory:DjineeFactory<Building>
        {
            /// <summary>
            /// This is the base constructor for creating an unique instance.
            /// </summary>
            public Building Get()
            {
                // Each call asks the native side for a new Building with its own unique id. It
                // returns null if creation fails.
                var nativePtr = Djinee.Building_Factory_Get();
                Building retval=null;
				if (IntPtr.Zero != nativePtr)
				{
					bool consumed = false;
                    // Inside the nested class, Factory is the outer static property, that is, this
                    // singleton's own DjineeFactory lookup.
                    retval = Factory.Get(out consumed, nativePtr);
                    if (consumed)
                    {
                        Djinee.Building_Release(nativePtr);
                    }
				}
                return retval;
            }
            /// <summary>
            /// Creates a Building with the given id.
            /// </summary>
            public Building Get(Guid id)
            {
                // id must not be null. It is kept alive until the native creation has returned.
                var idPtr = id.instance;
                var nativePtr = Djinee.Building_Factory_Get_Guid(idPtr);
                Building retval=null;
				if (IntPtr.Zero != nativePtr)
				{
					bool consumed = false;
                    retval = Factory.Get(out consumed, nativePtr);
                    if (consumed)
                    {
                        Djinee.Building_Release(nativePtr);
                    }
				}
                GC.KeepAlive(id);
                return retval;
            }
            /// <summary>
            /// Do not use
            /// </summary>
            internal override Building CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                var retval = new Building( native);
                return retval;
            }
        }
        #endregion

        #region Instance
        internal IntPtr instance = IntPtr.Zero;
        #endregion

        // ctor is called only by the factory, and possibly other sdk classes
        internal Building(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance= native;
        }

        ~Building()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Building_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
    }
    #endregion


    #region BuildingGroup

    ///<summary>
    ///<para>The BuildingGroup class reads and writes QuickClick .tset, .tpsg and .city files for exchanging building data. </para>
    ///<para>BuildingGroup operates mainly in meters. To use it typical entry and exit arguments use the type Transformer to convert from other formats to meters if necessary. </para>
    ///</summary>
    public class BuildingGroup
    {
        /// <summary>
        /// Saves all files into directory location. Geometry .tset, .city and also textures are separately saved. 
        /// </summary>
        public bool TrySave(Location fileLocation, GeoSystem geoSystem)
        {
            // fileLocation is required. geoSystem may be null and is then passed as a zero
            // pointer.
            IntPtr fileLocationPtr = fileLocation.instance;
            IntPtr geoSystemPtr = (geoSystem == null)?(IntPtr.Zero):(geoSystem.instance);
            bool retval = Djinee.BuildingGroup_TrySave_Location_GeoSystem(instance, fileLocationPtr, geoSystemPtr);
            GC.KeepAlive(this);
            GC.KeepAlive(fileLocation);
            if (geoSystem != null)
            {
                GC.KeepAlive(geoSystem);
            }

            return retval;
        }

        /// <summary>
        /// Import an index _textureBuildingNumberRelation.tbt file which associates a texture to a building's unique ID. Call this method after the geometry of buildings has been changed at least once in order to synchronize the two datasets. 
        /// </summary>
        public void ImportTextureRelation(Location csvFile)
        {
            IntPtr csvFilePtr = csvFile.instance;
            // This should be called only after the building geometry has been changed at least
            // once, as the summary requires, so that texture relations match the unique ids.
            Djinee.BuildingGroup_ImportTextureRelation_Location(instance, csvFilePtr);
            GC.KeepAlive(this);
            GC.KeepAlive(csvFile);
        }

        /// <summary>
        /// Equivalent to OnDemand's user skewed textures. With this function, unskewed textures are fit to the geometry by a least squares approximation algorithm. The resulting edited textures can subsequently be exported to the mapinfo mask format and OnDemand. 
        /// </summary>
        public void ExportUnskewedTextures(Location folder)
        {
            IntPtr folderPtr = folder.instance;
            Djinee.BuildingGroup_ExportUnskewedTextures_Location(instance, folderPtr);
            GC.KeepAlive(this);
            GC.KeepAlive(folder);
        }

        /// <summary>
        /// Imports textures from a .tif (example: 12345.tif) folder in folder. The building number which is the filename must agree to the building data which is imported by this object. A tif may contain more than one image. In this case the file must in addition contain a .tfw  and key-value text 12345.tif.aux.xml. Also available as .tiff. 
        /// </summary>
        public void ImportTexturesFromFolder(Location folder)
        {
            IntPtr folderPtr = folder.instance;
            // The file names must match building numbers, so buildings must be numbered before
            // this import.
            Djinee.BuildingGroup_ImportTexturesFromFolder_Location(instance, folderPtr);
            GC.KeepAlive(this);
            GC.KeepAlive(folder);
        }

        /// <summary>
        /// Returns the count of buildings of this group
        /// </summary>
        public int GetNumChilds()
        {
            int retval = Djinee.BuildingGroup_GetNumChilds(instance);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Returns a building at provided index
        /// </summary>
        public Building GetChildAt(int index)
        {
            // index runs from 0 to GetNumChilds() - 1. Out of range gives null.
            IntPtr retvalPtr = Djinee.BuildingGroup_GetChildAt_IndexT(instance, index);
            Building retval=null;
            if (IntPtr.Zero != retvalPtr)
            {
                bool consumed = false;
                // A consumed pointer from GetChildAt is released here so that reading the same
                // child repeatedly keeps the reference count balanced.
                retval = Building.Factory.Get(out consumed, retvalPtr);
                if (consumed)
                {
                    Djinee.Building_Release(retvalPtr);
                }
            }
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Sets whether existing roof textures created by DOP should be treated as DOP textures
        /// </summary>
        public void SetIsRoofTextureCreatedByDOP(bool createdByDOP)
        {
            Djinee.BuildingGroup_SetIsRoofTextureCreatedByDOP_bool(instance, createdByDOP);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Creates horizontal outlines from the given xyz file using the project to world matrix.
        /// </summary>
        public bool TryCreateOutlines(Location xyzFile, MatrixD44 projectToWorld, bool absoulteCoords)
        {
            IntPtr xyzFilePtr = xyzFile.instance;
            IntPtr projectToWorldPtr = projectToWorld.instance;
            // absoulteCoords is passed through unchanged, so the name must stay as it is, to match
            // the native signature.
            bool retval = Djinee.BuildingGroup_TryCreateOutlines_Location_MatrixD44_bool(instance, xyzFilePtr, projectToWorldPtr, absoulteCoords);
            GC.KeepAlive(this);
            GC.KeepAlive(xyzFile);
            GC.KeepAlive(projectToWorld);

            return retval;
        }

        /// <summary>
        /// compresses textures
        /// </summary>
        public void CompressTextures(Location imageFolder, double pixelSizeInMeter)
        {
            IntPtr imageFolderPtr = imageFolder.instance;
            Djinee.BuildingGroup_CompressTextures_Location_Float64(instance, imageFolderPtr, pixelSizeInMeter);
            GC.KeepAlive(this);
            GC.KeepAlive(imageFolder);
        }

        /// <summary>
        /// needs to be called after generating the building to have a texture
        /// </summary>
        public bool TrySetDefaultTextures(Location defaultTextureFile)
        {
            IntPtr defaultTextureFilePtr = defaultTextureFile.instance;
            // The return value reports whether the default textures could be set. It should be
            // called after the buildings are generated.
            bool retval = Djinee.BuildingGroup_TrySetDefaultTextures_Location(instance, defaultTextureFilePtr);
            GC.KeepAlive(this);
            GC.KeepAlive(defaultTextureFile);

            return retval;
        }

        /// <summary>
        /// generates DOP default roofs as size of groundface
        /// </summary>
        public void CreateBuildingRoofs()
        {
            Djinee.BuildingGroup_CreateBuildingRoofs(instance);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// exports the building numbers which have no texture to a csv file
        /// </summary>
        public void ExtractNotTexturedBuildingNumbers(Location fileLocation)
        {
            IntPtr fileLocationPtr = fileLocation.instance;
            Djinee.BuildingGroup_ExtractNotTexturedBuildingNumbers_Location(instance, fileLocationPtr);
            GC.KeepAlive(this);
            GC.KeepAlive(fileLocation);
        }

        /// <summary>
        /// exports the building numbers which does not have the right texture to a csv file
        /// </summary>
        public void ExtractWrongTexturesBuildingNumbers(Location fileLocation)
        {
            IntPtr fileLocationPtr = fileLocation.instance;
            Djinee.BuildingGroup_ExtractWrongTexturesBuildingNumbers_Location(instance, fileLocationPtr);
            GC.KeepAlive(this);
            GC.KeepAlive(fileLocation);
        }

        /// <summary>
        /// Exports all building numbers to csv file
        /// </summary>
        public void GenerateBuildingNumberFile(Location fileLocation)
        {
            IntPtr fileLocationPtr = fileLocation.instance;
            Djinee.BuildingGroup_GenerateBuildingNumberFile_Location(instance, fileLocationPtr);
            GC.KeepAlive(this);
            GC.KeepAlive(fileLocation);
        }

        /// <summary>
        /// sorts the buildings from nearest to farthest away from the lowerleft corner
        /// </summary>
        public void SortBuildings()
        {
            // This reorders the children, so GetChildAt indices read earlier no longer match after
            // the call.
            Djinee.BuildingGroup_SortBuildings(instance);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// numbers the buildings from the closest to the farthest to LowerLeft corner
        /// </summary>
        public void CreateBuildingNumbersByDistance(uint startNumber)
        {
            // Numbers are given in distance order, counting up from startNumber.
            Djinee.BuildingGroup_CreateBuildingNumbersByDistance_UInt32(instance, startNumber);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Exports the addresses of the buildings to the csv file
        /// </summary>
        public void ExportAddresses(Location exportFile)
        {
            IntPtr exportFilePtr = exportFile.instance;
            Djinee.BuildingGroup_ExportAddresses_Location(instance, exportFilePtr);
            GC.KeepAlive(this);
            GC.KeepAlive(exportFile);
        }

        /// <summary>
        /// Imports the addresses of the buildings from the csv files
        /// </summary>
        public void ImportAddresses(Array_Location files, Transformer optTransformer)
        {
            IntPtr filesPtr = files.instance;
            // The transformer is optional. A null one is passed as a zero pointer, and only a real
            // one is kept alive.
            IntPtr optTransformerPtr = (optTransformer == null)?(IntPtr.Zero):(optTransformer.instance);
            Djinee.BuildingGroup_ImportAddresses_Array_Location_Transformer(instance, filesPtr, optTransformerPtr);
            GC.KeepAlive(this);
            GC.KeepAlive(files);
            if (optTransformer != null)
            {
                GC.KeepAlive(optTransformer);
            }
        }

        /// <summary>
        /// Returns the ObjecID of the BuildingGroup. IF the ObjectID is undefined a default value is created.
        /// </summary>
        public ObjectID GetObjectID()
        {
            IntPtr retvalPtr = Djinee.BuildingGroup_GetObjectID(instance);
            ObjectID retval = (IntPtr.Zero!= retvalPtr)?(new ObjectID(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// returns the guid of the ObjectID
        /// </summary>
        public Guid GetGuid()
        {
            IntPtr retvalPtr = Djinee.BuildingGroup_GetGuid(instance);
            Guid retval = (IntPtr.Zero!= retvalPtr)?(new Guid(retvalPtr)):(null);
            GC.KeepAlive(this);

            return retval;
        }

        /// <summary>
        /// Returns whether the instance is a 'CompProperties' instance.
        /// </summary>
        public bool IsType_CompProperties()
        {
            var retvalPtr = Djinee.BuildingGroup_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return retvalPtr;
        }

        /// <summary>
        /// Returns the instance as a 'CompProperties' instance.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            var nativePtr = Djinee.BuildingGroup_AsType_CompProperties(instance);
            CompProperties retval=null;
			if (IntPtr.Zero != nativePtr)
			{
				bool consumed = false;
                retval = CompProperties.Factory.Get(out consumed, nativePtr);
                if (consumed)
                {
                    Djinee.CompProperties_Release(nativePtr);
                }
			}
            GC.KeepAlive(this);
            return retval;
        }

        /// <summary>
        /// Returns whether the instance is a 'DomainObject' instance.
        /// </summary>
        public bool IsType_DomainObject()
        {
            var retvalPtr = Djinee.BuildingGroup_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return retvalPtr;
        }

        /// <summary>
        /// Returns the instance as a 'DomainObject' instance.
        /// </summary>
        public DomainObject AsType_DomainObject()
        {
            var nativePtr = Djinee.BuildingGroup_AsType_DomainObject(instance);
            DomainObject retval=null;
			if (IntPtr.Zero != nativePtr)
			{
				bool consumed = false;
                retval = DomainObject.Factory.Get(out consumed, nativePtr);
                if (consumed)
                {
                    Djinee.DomainObject_Release(nativePtr);
                }
			}
            GC.KeepAlive(this);
            return retval;
        }

        #region Factory
        private static BuildingGroupFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static BuildingGroupFactory Factory
        {
            get
            {
                var instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new BuildingGroupFactory();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return instance;
            }
        }

        public class BuildingGroupFactory:DjineeFactory<BuildingGroup>
        {
            /// <summary>
            /// Creates a new BuildingGroup independent of any file or other previous existing Building
            /// </summary>
            public BuildingGroup Get(UString name)
            {
                var namePtr = name.instance;
                // name must not be null. The new group does not depend on any file or existing
                // building.
                var nativePtr = Djinee.BuildingGroup_Factory_Get_UString(namePtr);
                BuildingGroup retval=null;
				if (IntPtr.Zero != nativePtr)
				{
					bool consumed = false;
                    retval = Factory.Get(out consumed, nativePtr);
                    if (consumed)
                    {
                        Djinee.BuildingGroup_Release(nativePtr);
                    }
				}
                GC.KeepAlive(name);
                return retval;
            }
            /// <summary>
            /// the aimGeoSystem may be null if no information is available.
            /// </summary>
            public BuildingGroup TryLoad(out GeoSystem aimGeoSystem, Location location)
            {
                // The native loader fills this pointer by reference. It stays zero when the file
                // holds no geo system.
                var aimGeoSystemPtr = IntPtr.Zero;
                var locationPtr = location.instance;
                // A zero return means loading failed, and TryLoad then returns null. aimGeoSystem
                // is set in every case.
                var nativePtr = Djinee.BuildingGroup_Factory_TryLoad_GeoSystem_Location(ref aimGeoSystemPtr, locationPtr);
                BuildingGroup retval=null;
				if (IntPtr.Zero != nativePtr)
				{
					bool consumed = false;
                    retval = Factory.Get(out consumed, nativePtr);
                    if (consumed)
                    {
                        Djinee.BuildingGroup_Release(nativePtr);
                    }
				}
                // A zero pointer becomes null, so callers must handle a null aimGeoSystem even
                // when the group itself loaded.
                if (IntPtr.Zero == aimGeoSystemPtr)
                {
                    aimGeoSystem = null;
                }
                else
                {
                    bool consumed = false;
                    // The geo system is wrapped through its factory like any other returned
                    // object, and is released here if the factory consumed the pointer.
                    aimGeoSystem = GeoSystem.Factory.Get(out consumed, aimGeoSystemPtr);
                    if (consumed)
                    {
                        Djinee.GeoSystem_Release(aimGeoSystemPtr);
                    }
                }
                GC.KeepAlive(location);
                return retval;
            }
            /// <summary>
            /// Do not use
            /// </summary>
            internal override BuildingGroup CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                var retval = new BuildingGroup( native);
                return retval;
            }
        }
        #endregion

        #region Instance
        internal IntPtr instance = IntPtr.Zero;
        #endregion

        // ctor is called only by the factory, and possibly other sdk classes
        internal BuildingGroup(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance= native;
        }

        ~BuildingGroup()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.BuildingGroup_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }
    }
    #endregion
}
