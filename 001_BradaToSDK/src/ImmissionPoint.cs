using System;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// Represents a point where a sonic immission calculation shall be performed.
    /// </summary>
    public class ImmissionPoint
    {
        /// <summary>
        /// Assigns the values from another ImmissionPoint to this instance.
        /// </summary>
        /// <param name="other">The other ImmissionPoint instance to copy values from.</param>
        public void Assign(ImmissionPoint other)
        {
            // A null source is passed to the engine as a zero pointer instead of throwing here.
            IntPtr othernative = (other != null ? other.instance : IntPtr.Zero);
            Djinee.ImmissionPoint_Assign_ImmissionPoint(instance, othernative);
            GC.KeepAlive(this);
            // KeepAlive is skipped for null only to avoid keeping a null reference alive.
            if (null != other)
                GC.KeepAlive(other);
        }

        /// <summary>
        /// Initializes a new instance of ImmissionPoint.
        /// </summary>
        /// <param name="terrainPosition">terrain position (x, y - z is ignored) of the entry</param>
        /// <param name="heightAboveGround">height above the terrain (z) of the entry</param>
        public void Init(PointD3 terrainPosition, Double heightAboveGround)
        {
            // terrainPosition must not be null; only its x and y are used, as the summary says.
            IntPtr terrainPositionnative = terrainPosition.instance;
            Djinee.ImmissionPoint_Init_PointD3_Float64(instance, terrainPositionnative, heightAboveGround);
            GC.KeepAlive(this);
            GC.KeepAlive(terrainPosition);
        }

        /// <summary>
        /// Sets new position x, and y. z is taken directly from the terrain.
        /// </summary>
        /// <param name="terrainPosition">A 3D point with x, y coordinates.</param>
        public void SetPosition(PointD3 terrainPosition)
        {
            IntPtr terrainPositionnative = terrainPosition.instance;
            Djinee.ImmissionPoint_SetPosition_PointD3(instance, terrainPositionnative);
            GC.KeepAlive(this);
            GC.KeepAlive(terrainPosition);
        }

        /// <summary>
        /// Returns the position of the immission point.
        /// </summary>
        /// <returns>the position of the immission point.</returns>
        public PointD3 GetPosition()
        {
            IntPtr returnValuenative = Djinee.ImmissionPoint_GetPosition(instance);
            // Null is returned when the engine yields no position.
            PointD3 returnValue = (IntPtr.Zero != returnValuenative) ? new PointD3(returnValuenative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Reuturns the position of the immission point on the terrain.
        /// </summary>
        /// <returns>the position of the immission point on the terrain.</returns>
        public PointD3 GetPositionOnTerrain()
        {
            // Gives the ground point below the immission point, which differs from GetPosition by
            // the height above ground.
            IntPtr returnValuenative = Djinee.ImmissionPoint_GetPositionOnTerrain(instance);
            PointD3 returnValue = (IntPtr.Zero != returnValuenative) ? new PointD3(returnValuenative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Sets a new height on given immission point.
        /// </summary>
        public void SetHeight(Double heightAboveGround)
        {
            // Changes the height only; x and y stay as they were.
            Djinee.ImmissionPoint_SetHeight_Float64(instance, heightAboveGround);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the immission point's height above ground.
        /// </summary>
        /// <returns>the immission point's height above ground.</returns>
        public Double GetHeightAboveGround()
        {
            Double returnValue = Djinee.ImmissionPoint_GetHeightAboveGround(instance);
            GC.KeepAlive(this);
            return returnValue;
        }
        #region native checked factory

        // === TYPE THREAD-SAFE FACTORY === //
        private static ImmissionPointFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        /// <summary>
        /// Retrieves an instance of the thread-safe factory for this type.
        /// </summary>
        public static ImmissionPointFactory Factory
        {
            get
            {
                ImmissionPointFactory ret = factoryInstance;

                if (null == ret)
                {
                    locker.EnterWriteLock();
                    // Double-checked creation so concurrent first callers share one factory.
                    if (null == factoryInstance)
                    {
                        factoryInstance = new ImmissionPointFactory();
                    }
                    ret = factoryInstance;
                    locker.ExitWriteLock();
                }

                return ret;
            }
        }

        public class ImmissionPointFactory : DjineeFactory<ImmissionPoint>
        {
            /// <summary>
            /// Creates a new ImmissionPoint instance with the specified terrain position and height above ground.
            /// </summary>
            /// <param name="terrainPosition">The terrain position of the immission point.</param>
            /// <param name="heightAboveGround">The height above ground of the immission point.</param>
            /// <returns>A new ImmissionPoint instance.</returns>
            public ImmissionPoint Get(PointD3 terrainPosition, Double heightAboveGround)
            {
                IntPtr terrainPositionnative = terrainPosition.instance;

                // Returns null when the engine cannot create the point.
                IntPtr nativeInstancePtr = Djinee.ImmissionPoint_Factory_Get_PointD3_Float64(terrainPositionnative, heightAboveGround);

                ImmissionPoint ret = null;
                if (IntPtr.Zero != nativeInstancePtr)
                {
                    bool found = false;
                    ret = ImmissionPoint.Factory.Get(out found, nativeInstancePtr);
                    if (found)
                    {
                        Djinee.ImmissionPoint_Release(nativeInstancePtr);
                    }
                }

                GC.KeepAlive(terrainPosition);

                return ret;
            }

            /// <summary>
            /// Creates a copy of the specified ImmissionPoint instance.
            /// </summary>
            /// <param name="other">The ImmissionPoint instance to copy.</param>
            /// <returns>A copy of the specified ImmissionPoint instance.</returns>
            public ImmissionPoint Copy(ImmissionPoint other)
            {
                // Copying from null passes a zero pointer; what the engine returns for it decides
                // whether null comes back.
                IntPtr othernative = (other != null ? other.instance : IntPtr.Zero);

                IntPtr nativeInstancePtr = Djinee.ImmissionPoint_Factory_Copy_ImmissionPoint(othernative);

                ImmissionPoint ret = null;
                if (IntPtr.Zero != nativeInstancePtr)
                {
                    bool found = false;
                    ret = ImmissionPoint.Factory.Get(out found, nativeInstancePtr);
                    if (found)
                    {
                        // A reused wrapper already has its own reference, so the one returned by the
                        // copy call is released.
                        Djinee.ImmissionPoint_Release(nativeInstancePtr);
                    }
                }

                if (null != other)
                    GC.KeepAlive(other);

                return ret;
            }

            internal override ImmissionPoint CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);

                return new ImmissionPoint(native);
            }
        }
        #endregion

        // === NATIVE POINTER === //
        internal IntPtr instance = IntPtr.Zero;

        internal ImmissionPoint(IntPtr native)
        {
            // Every wrapper must own a valid native pointer; the finalizer relies on it.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        // === DTOR === //
        ~ImmissionPoint()
        {
            if (IntPtr.Zero != instance)
            {
                // Releases the one reference this wrapper took when it was created.
                Djinee.ImmissionPoint_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
