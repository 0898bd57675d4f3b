/*
 * Wraps a native profile record: a MediumProfile enum, a UString, and two doubles for height or
 * diameter and for width. The factory builds one from these four values through the Djinee native
 * layer. It resolves the returned pointer through the DjineeFactory base and releases it again
 * when a wrapper already exists. The getters read the fields through the held handle, and the
 * finalizer frees that handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class Data_Profile
    {
        public MediumProfile GetMedProfile()
        {
            // The native int is cast to MediumProfile. A value with no named member still casts
            // without error and comes back as that raw number.
            int result = Djinee.Data_Profile_GetMedProfile(instance);
            MediumProfile value = (MediumProfile) result;
            GC.KeepAlive(this);

            return value;
        }
        public UString GetProfile()
        {
            IntPtr result = Djinee.Data_Profile_GetProfile(instance);
            UString value = IntPtr.Zero != result ? new UString(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        public double GetProfileHeightDiameter()
        {
            // The doubles pass through unchanged, with no unit conversion or range check here.
            double result = Djinee.Data_Profile_GetProfileHeightDiameter(instance);
            GC.KeepAlive(this);

            return result;
        }
        public double GetProfileWidth()
        {
            double result = Djinee.Data_Profile_GetProfileWidth(instance);
            GC.KeepAlive(this);

            return result;
        }
        private static Data_ProfileFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public static Data_ProfileFactory Factory
        {
            get
            {
                // Reads the field without the lock. Only a null result leads into the locked
                // recheck, which creates a single factory.
                Data_ProfileFactory result = factoryInstance;
                if (result == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new Data_ProfileFactory();
                    }
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }
        public class Data_ProfileFactory : DjineeFactory<Data_Profile>
        {
            public Data_Profile Get(MediumProfile mediumProfile, UString profile, double profileHeightDiameter, double profileWidth)
            {
                // The enum crosses as its underlying int, the inverse of the cast in
                // GetMedProfile.
                int intMedProfile = (int) mediumProfile;
                // profile must be non-null, because its handle is read without a check.
                IntPtr ptrProfile = profile.instance;
                IntPtr result = Djinee.Data_Profile_Factory_Get_MediumProfile_UString_Float64_Float64(intMedProfile, ptrProfile, profileHeightDiameter, profileWidth);
                bool found = false;
                Data_Profile value = IntPtr.Zero != result ? Data_Profile.Factory.Get(out found, result) : null;
                // Releases the pointer the native get handed over once an existing wrapper has been found
                // for it, so the reference is held only once.
                if (found)
                {
                    Djinee.Data_Profile_Release(result);
                }
                // Keeps profile reachable until after the native call, so its finalizer cannot
                // free the string handle early.
                GC.KeepAlive(profile);
                return value;
            }
            internal override Data_Profile CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_Profile(native);
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal Data_Profile(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Frees the native handle once and sets it to zero.
        /// </summary>
        ~Data_Profile()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_Profile_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
