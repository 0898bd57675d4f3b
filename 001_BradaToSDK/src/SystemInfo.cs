using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Provides information about the system (hardware and software) and the application edition.
    /// </summary>
    public class SystemInfo
    {
        /// <summary>
        /// Retrieve the number of CPU cores.
        /// </summary>
        public static uint GetNumCpuCores()
        {
            uint val = Djinee.SystemInfo_GetNumCpuCores();
            return val;
        }

        /// <summary>
        /// Get the memory currently used by the application in bytes.
        /// </summary>
        public static ulong GetMemoryUsage()
        {
            ulong val = Djinee.SystemInfo_GetMemoryUsage();
            return val;
        }

        /// <summary>
        /// Retrieve the customer name.
        /// </summary>
        public static UString GetCustomerName()
        {
            IntPtr instance = Djinee.SystemInfo_GetCustomerName();
            // A zero pointer gives null rather than an empty name.
            UString aimed = (IntPtr.Zero != instance ? new UString(instance) : null);
            return aimed;
        }

        /// <summary>
        /// Test if the application is a MA (Map Annotation) version.
        /// </summary>
        public static bool IsMA()
        {
            bool val = Djinee.SystemInfo_IsMA();
            return val;
        }

        /// <summary>
        /// Test if the application is a ENT (Engineering) version.
        /// </summary>
        public static bool IsENT()
        {
            bool val = Djinee.SystemInfo_IsENT();
            return val;
        }

        /// <summary>
        /// Test if the application is a Rail version.
        /// </summary>
        public static bool IsRail()
        {
            bool val = Djinee.SystemInfo_IsRail();
            return val;
        }

        /// <summary>
        /// Test if the application is a SubSoil version.
        /// </summary>
        public static bool IsSubSoil()
        {
            bool val = Djinee.SystemInfo_IsSubSoil();
            return val;
        }

        /// <summary>
        /// Test if the application is a SupplyLine version.
        /// </summary>
        public static bool IsSupplyLine()
        {
            bool val = Djinee.SystemInfo_IsSupplyLine();
            return val;
        }

        /// <summary>
        /// Test if the application is a PointCloud version.
        /// </summary>
        public static bool IsPointCloud()
        {
            bool val = Djinee.SystemInfo_IsPointCloud();
            return val;
        }

        /// <summary>
        /// Test if the application is a Vegetation version.
        /// </summary>
        public static bool IsVegetation()
        {
            bool val = Djinee.SystemInfo_IsVegetation();
            return val;
        }

        /// <summary>
        /// Test if the application is a Energy version.
        /// </summary>
        public static bool IsEnergy()
        {
            bool val = Djinee.SystemInfo_IsEnergy();
            return val;
        }

        /// <summary>
        /// Test if the application is a Powerline Design version.
        /// </summary>
        public static bool IsEnergyPowerlineDesign()
        {
            bool val = Djinee.SystemInfo_IsEnergyPowerlineDesign();
            return val;
        }

        /// <summary>
        /// Test if the application is a Powerline Integration version.
        /// </summary>
        public static bool IsEnergyPowerlineIntegration()
        {
            bool val = Djinee.SystemInfo_IsEnergyPowerlineIntegration();
            return val;
        }
    }
}
