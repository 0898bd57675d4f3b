using System;

namespace BradaTo
{
    /// <summary>
    /// Build information for this project. The constants are compile-time values, so code that
    /// reads them gets a copy at its own compile time.
    /// </summary>
    class BagelInfo
    {
                /// <summary>
                /// The revision string is kept exactly as it stands and is not parsed anywhere in
                /// these files.
                /// </summary>
                public const string PROJECT_NAME = "bagel";
                public const string REVISION    = "4ffc1dbfc825f89dcd83da1697e5f03bde9d5ee5";

    }
    /// <summary>
    /// Contains constants which are used to identify strings. Each string has a unique number and this class maps the numbers to constant names for
    /// simpler usage and better code maintenance.
    /// </summary>
    public static class IDS
    {
        /// <summary>
        /// Constant value for 'About'.
        /// </summary>
        public static int IDS_About_Title = 133627904;
        /// <summary>
        /// Constant value for 'OK'.
        /// </summary>
        public static int IDS_About_OK = 133627905;
        /// <summary>
        /// Constant value for 'Version %1'.
        /// </summary>
        public static int IDS_About_Version = 133627906;
        /// <summary>
        /// Constant value for 'Internal Version:'.
        /// </summary>
        public static int IDS_About_InternalVersion = 133627907;
        /// <summary>
        /// Constant value for 'Copyright Information'.
        /// </summary>
        public static int IDS_About_Company = 133627908;
        /// <summary>
        /// The next four IDs have no doc comment. They continue the same run of consecutive numbers
        /// as the About entries around them.
        /// </summary>
        public static int IDS_About_Company_Content = 133627909;
        public static int IDS_About_CopyrightAS = 133627910;
        public static int IDS_About_UseComponents = 133627911;
        /// <summary>
        /// IDs are assigned in consecutive blocks per group: the About strings run from 133627904
        /// upward, the main window strings from 133562368 and the Bagel strings from 133693440.
        /// </summary>
        public static int IDS_About_ComponentList = 133627912;
        /// <summary>
        /// Constant value for 'License applied to:'.
        /// </summary>
        public static int IDS_About_LicenseAppliedTo = 133627913;
        /// <summary>
        /// Constant value for 'FinnetBridge2 Progress'.
        /// </summary>
        public static int IDS_ProgressWindow_Title = 133627914;
        /// <summary>
        /// Constant value for 'Finnet Bridge'.
        /// </summary>
        public static int IDS_KorFinNet_WindowTitle = 133562368;
        /// <summary>
        /// Constant value for 'Program'.
        /// </summary>
        public static int IDS_KorFinNet_MainMenu_Program = 133562369;
        /// <summary>
        /// Constant value for 'Alignment Optimization'.
        /// </summary>
        public static int IDS_KorFinNet_MainMenu_Program_AlignmentOptimization = 133562370;
        /// <summary>
        /// Constant value for 'E&xit'.
        /// </summary>
        public static int IDS_KorFinNet_MainMenu_Program_Exit = 133562371;
        /// <summary>
        /// Constant value for 'Help'.
        /// </summary>
        public static int IDS_KorFinNet_MainMenu_Help = 133562372;
        /// <summary>
        /// Constant value for 'Start help'.
        /// </summary>
        public static int IDS_KorFinNet_MainMenu_Help_StartHelp = 133562373;
        /// <summary>
        /// Constant value for 'About Finnet Bridge...'.
        /// </summary>
        public static int IDS_KorFinNet_MainMenu_Help_About = 133562374;
        /// <summary>
        /// Constant value for 'Alignment Optimization of Alignment to Achieve State of the Art'.
        /// </summary>
        public static int IDS_KorFinNet_AlignmentOptimization_WelcomeText = 133562375;
        /// <summary>
        /// Constant value for 'Alignment'.
        /// </summary>
        public static int IDS_KorFinNet_AlignmentOptimization_Alignment = 133562376;
        /// <summary>
        /// Constant value for 'Status'.
        /// </summary>
        public static int IDS_KorFinNet_AlignmentOptimization_Status = 133562377;
        /// <summary>
        /// Constant value for '&Optimize'.
        /// </summary>
        public static int IDS_KorFinNet_AlignmentOptimization_Optimize = 133562378;
        /// <summary>
        /// Constant value for 'Warning'.
        /// </summary>
        public static int IDS_Bagel_Warning = 133693440;
        /// <summary>
        /// Constant value for 'diag_teardown_atlas_report_base.java - LogMessages'.
        /// </summary>
        public static int IDS_Bagel_LogMessages = 133693441;
    }
}
