/*
 * Wraps a native settings object held as a pointer and forwards getter and setter pairs for valid
 * radii, automatic type, velocity, minimum element passage time, the automatic transition flag and
 * two rounding values to Djinee, with no validation on the managed side. The static Rail_ and
 * Road_ helpers compute radii, velocities and clothoid parameters from their arguments alone and
 * need no instance. The nested factory's Get obtains a settings object from native code without
 * arguments and maps its pointer through Factory.Get, returning null when native code yields none.
 */
namespace BradaTo.SDK
{
    public class AchseSettings
    {
        /// <summary>
        /// The incoming aimMin and aimMax are copied to locals and passed by reference; both are
        /// overwritten from those locals after the native call returns.
        /// </summary>
        public void GetValidRadii(ref double aimMin, ref double aimMax)
        {
            System.Double __aimMinMarshal = aimMin;
            System.Double __aimMaxMarshal = aimMax;
            Djinee.AchseSettings_GetValidRadii_Float64_Float64(instance, ref __aimMinMarshal, ref __aimMaxMarshal);
            System.GC.KeepAlive(this);
            aimMin = __aimMinMarshal;
            aimMax = __aimMaxMarshal;
        }

        /// <summary>
        /// min and max are forwarded as given; neither their order nor their sign is checked here.
        /// </summary>
        public void SetValidRadii(double min, double max)
        {
            Djinee.AchseSettings_SetValidRadii_Float64_Float64(instance, min, max);
            System.GC.KeepAlive(this);
        }

        public AchseAutomaticType GetAutomaticType()
        {
            // The native Int32 is cast to AchseAutomaticType without validation, so a value with
            // no named member passes through unchanged.
            AchseAutomaticType __ret = (AchseAutomaticType)Djinee.AchseSettings_GetAutomaticType(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public void SetAutomaticType(AchseAutomaticType newType)
        {
            // The enum crosses to native code as its underlying Int32 value.
            System.Int32 __newTypeMarshal = (System.Int32)newType;
            Djinee.AchseSettings_SetAutomaticType_AchseAutomaticType(instance, __newTypeMarshal);
            System.GC.KeepAlive(this);
        }

        public double GetVelocity()
        {
            System.Double __ret = Djinee.AchseSettings_GetVelocity(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public void SetVelocity(double newVelocity)
        {
            Djinee.AchseSettings_SetVelocity_Float64(instance, newVelocity);
            System.GC.KeepAlive(this);
        }

        public double GetMinElementPassageTime()
        {
            System.Double __ret = Djinee.AchseSettings_GetMinElementPassageTime(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public void SetMinElementPassageTime(double newMinElementPassageTime)
        {
            Djinee.AchseSettings_SetMinElementPassageTime_Float64(instance, newMinElementPassageTime);
            System.GC.KeepAlive(this);
        }

        public System.Boolean GetAutoTransitionParameters()
        {
            System.Boolean __ret = Djinee.AchseSettings_GetAutoTransitionParameters(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public void SetAutoTransitionParameters(System.Boolean autoParameter)
        {
            Djinee.AchseSettings_SetAutoTransitionParameters_bool(instance, autoParameter);
            System.GC.KeepAlive(this);
        }

        public double GetRadiiRounding()
        {
            System.Double __ret = Djinee.AchseSettings_GetRadiiRounding(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public void SetRadiiRounding(double newRounding)
        {
            Djinee.AchseSettings_SetRadiiRounding_Float64(instance, newRounding);
            System.GC.KeepAlive(this);
        }

        public double GetClothoideParameterRounding()
        {
            System.Double __ret = Djinee.AchseSettings_GetClothoideParameterRounding(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public void SetClothoideParameterRounding(double newRounding)
        {
            Djinee.AchseSettings_SetClothoideParameterRounding_Float64(instance, newRounding);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// The static helpers take no instance, so there is no wrapper to keep alive; the result
        /// depends only on the arguments passed to native code.
        /// </summary>
        public static double Rail_CalcMinRadius(double u, double u_f, double velocity)
        {
            System.Double __ret = Djinee.AchseSettings_Rail_CalcMinRadius_Float64_Float64_Float64(u, u_f, velocity);
            return __ret;
        }

        public static double Rail_CalcNormRadius(double u, double u_f, double velocity)
        {
            System.Double __ret = Djinee.AchseSettings_Rail_CalcNormRadius_Float64_Float64_Float64(u, u_f, velocity);
            return __ret;
        }

        /// <summary>
        /// The velocity helpers take a radius where the radius helpers above take a velocity; u and
        /// u_f are forwarded unchanged in each.
        /// </summary>
        public static double Rail_CalcMaxVelocity(double u, double u_f, double radius)
        {
            System.Double __ret = Djinee.AchseSettings_Rail_CalcMaxVelocity_Float64_Float64_Float64(u, u_f, radius);
            return __ret;
        }

        public static double Rail_CalcNormVelocity(double u, double u_f, double radius)
        {
            System.Double __ret = Djinee.AchseSettings_Rail_CalcNormVelocity_Float64_Float64_Float64(u, u_f, radius);
            return __ret;
        }

        public static double Rail_ClothoideParameter(double regelRadius, double velocity)
        {
            System.Double __ret = Djinee.AchseSettings_Rail_ClothoideParameter_Float64_Float64(regelRadius, velocity);
            return __ret;
        }

        /// <summary>
        /// Only a radius is needed here, whereas Rail_ClothoideParameter also takes a velocity.
        /// </summary>
        public static double Road_ClothoideParameter(double radius)
        {
            System.Double __ret = Djinee.AchseSettings_Road_ClothoideParameter_Float64(radius);
            return __ret;
        }

        public static AchseSettingsFactory Factory
        {
            get
            {
                // Same double-checked lazy creation as in the other wrappers: read without the
                // lock, then create under the write lock only if factoryInstance is still null.
                AchseSettingsFactory localRef = factoryInstance;
                if (localRef == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new AchseSettingsFactory();
                    }

                    localRef = factoryInstance;
                    locker.ExitWriteLock();
                }

                return localRef;
            }
        }

        /// <summary>
        /// Native pointer owned by this wrapper; it is non-zero from construction until the
        /// finalizer clears it.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal AchseSettings(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~AchseSettings()
        {
            // Releases the native object once and zeroes the pointer, so a second release from
            // this wrapper cannot happen.
            if (System.IntPtr.Zero != instance)
            {
                Djinee.AchseSettings_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static AchseSettingsFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class AchseSettingsFactory : DjineeFactory<AchseSettings>
        {
            public AchseSettings Get()
            {
                // No arguments are passed; a zero pointer from native code makes Get return null.
                System.IntPtr __ret = Djinee.AchseSettings_Factory_Get();
                AchseSettings __retRet = default(AchseSettings);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    // If Factory.Get reports found, the reference just returned by native code is
                    // surplus and is released.
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.AchseSettings_Release(__ret);
                }
                return __retRet;
            }

            internal override AchseSettings CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new AchseSettings(native);
            }
        }
    }
}
