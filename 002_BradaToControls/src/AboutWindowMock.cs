/*
 * Fills an about-window view model with fixed sample values: the product name, version, changeset
 * and licensee, plus the IDS_ label texts. All of them are set once in the constructor. They are
 * exposed as plain get/set auto-properties that raise no change notification.
 */
namespace BradaTo.Controls
{
    internal class AboutWindowMock : AboutWindowIVM
    {
        public AboutWindowMock()
            : base()
        {
            SoftwareName = "MockApp";
            Version = "0.0.0.*";
            Changeset = "UNKNOWN";
            LicenseAppliedTo = "me";

            // This title is built from SoftwareName, so it must come after that assignment. It
            // yields "About MockApp" and is not recomputed if SoftwareName changes later.
            IDS_Title = "About " + SoftwareName;
            IDS_OK = "OK";
            IDS_Version = "Version";
            IDS_InternalVersion = "Internal version";
            IDS_LicenseAppliedTo = "Licensee";
            IDS_Company = "Company";
            // The parts are separated by \n, so the displaying control receives a three-line block
            // of address text.
            IDS_Company_Content = "Musterfirma AG\nMusterweg 1, 12345 Musterstadt\nwww.musterfirma.example, info@musterfirma.example";
            IDS_Copyright = "© 1999-2020 Musterfirma AG. Alle Rechte vorbehalten. Veränderungen am Programm oder Programmteilen nicht gestattet.";
            IDS_UseComponents = "Die Software verwendet Komponenten von:";
            // The list starts empty so the loop can append to it. 100 repetitions of the
            // 11-character token give one 1100-character string with no spaces or separators.
            IDS_ComponentList = "";
            for (int i = 0; i < 100; ++i)
            {
                IDS_ComponentList += "LIB_LIB_LIB";
            }
        }

        #region property

        public string SoftwareName { get; set; }
        public string Version { get; set; }
        public string Changeset { get; set; }
        public string LicenseAppliedTo { get; set; }

        public string IDS_Title { get; set; }
        public string IDS_OK { get; set; }
        public string IDS_Version { get; set; }
        public string IDS_InternalVersion { get; set; }
        public string IDS_LicenseAppliedTo { get; set; }
        public string IDS_Company { get; set; }
        public string IDS_Company_Content { get; set; }
        public string IDS_Copyright { get; set; }
        public string IDS_UseComponents { get; set; }
        public string IDS_ComponentList { get; set; }
        #endregion
    }
}
