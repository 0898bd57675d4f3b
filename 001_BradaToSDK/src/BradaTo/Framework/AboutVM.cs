namespace BradaTo.Framework
{
    using SDK;

    /// <summary>
    /// Dialog for the about box
    /// </summary>
    public class AboutVM :
        Controls.AboutWindowIVM
    {
        /// <summary>
        /// Title of the window
        /// </summary>
        public string IDS_Title
        {
            get
            {
                return
                    (string) T.Get(IDS.IDS_About_Title);
            }
        }

        /// <summary>
        /// OK button
        /// </summary>
        public string IDS_OK
        {
            get
            {
                return
                    (string) T.Get(IDS.IDS_About_OK);
            }
        }

        /// <summary>
        /// Version
        /// </summary>
        public string IDS_Version
        {
            get
            {
                return
                    (string) T.Get(IDS.IDS_About_Version);
            }
        }

        /// <summary>
        /// internal version
        /// </summary>
        public string IDS_InternalVersion
        {
            get
            {
                return
                    (string) T.Get(IDS.IDS_About_InternalVersion);
            }
        }

        /// <summary>
        /// lic applied to
        /// </summary>
        public string IDS_LicenseAppliedTo
        {
            get
            {
                return
                    (string) T.Get(IDS.IDS_About_LicenseAppliedTo);
            }
        }

        /// <summary>
        /// Company
        /// </summary>
        public string IDS_Company
        {
            get
            {
                return
                    (string) T.Get(IDS.IDS_About_Company);
            }
        }

        /// <summary>
        /// URL of the manufacturer
        /// </summary>
        public string IDS_Company_Content
        {
            get
            {
                return
                    (string) T.Get(IDS.IDS_About_Company_Content);
            }
        }

        /// <summary>
        /// Copyright notice
        /// </summary>
        public string IDS_Copyright
        {
            get
            {
                return
                    (string) T.Get(IDS.IDS_About_CopyrightAS);
            }
        }

        /// <summary>
        /// This product uses
        /// </summary>
        public string IDS_UseComponents
        {
            get
            {
                return
                    (string) T.Get(IDS.IDS_About_UseComponents);
            }
        }

        /// <summary>
        /// List of the used components
        /// </summary>
        public string IDS_ComponentList
        {
            get
            {
                return
                    (string) T.Get(IDS.IDS_About_ComponentList);
            }
        }

        /// <summary>
        /// The base name of the software
        /// </summary>
        public string SoftwareName
        {
            get;
            private set;
        }

        /// <summary>
        /// the processed version
        /// </summary>
        public string Version
        {
            get;
            private set;
        }

        /// <summary>
        /// the specific change set
        /// </summary>
        public string Changeset
        {
            get;
            private set;
        }

        /// <summary>
        /// The name of the license owner
        /// </summary>
        public string LicenseAppliedTo
        {
            get
            {
                // Read again on every access rather than cached, so the dialog always shows the
                // current licence holder.
                return (string) SystemInfo.GetCustomerName();
            }
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        public AboutVM()
        {
        }

        /// <summary>
        /// Factory to get a <see cref="AboutVM"/> instance when the dialog is build.
        /// </summary>
        public static class Factory
        {
            /// <summary>
            /// Create a new instance
            /// </summary>
            /// <param name="applicationName">The base name of the software</param>
            public static AboutVM Get(
                string applicationName)
            {
                // Must be called on the view model thread, because the instance is bound to the
                // dialog.
                ILog.Assert(Controls.VMBase.VMThread.IsInThread);

                var instance =
                    new AboutVM();

                instance.SoftwareName =
                    applicationName;

                // GetEntryAssembly returns null when there is no managed entry point, for example
                // when hosted from native code. In that case the executing assembly is used
                // instead.
                var assembly =
                    System.Reflection.Assembly.GetEntryAssembly();

                if (null == assembly)
                {
                    assembly =
                        System.Reflection.Assembly.GetExecutingAssembly();
                }

                // GetCustomAttributes returns an empty array rather than null when the attribute
                // is missing, so the length is checked as well before indexing.
                var fileVersionAttributes =
                    assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute), true);

                if (null != fileVersionAttributes && fileVersionAttributes.Length > 0)
                {
                    ILog.Assert(
                        1 == fileVersionAttributes.Length);
                    ILog.Assert(
                        fileVersionAttributes[0] is System.Reflection.AssemblyFileVersionAttribute);

                    instance.Version =
                        (fileVersionAttributes[0] as System.Reflection.AssemblyFileVersionAttribute).Version;
                }
                else
                {
                    // Placeholder version used when no attribute array is returned.
                    instance.Version =
                        "0.0.0.*";
                }

                // The assembly description attribute is read as the changeset.
                var descriptionAttributes =
                    assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), true);

                if (null != descriptionAttributes && descriptionAttributes.Length > 0)
                {
                    ILog.Assert(descriptionAttributes != null);
                    ILog.Assert(1 == descriptionAttributes.Length);
                    ILog.Assert(descriptionAttributes[0] is System.Reflection.AssemblyDescriptionAttribute);

                    instance.Changeset =
                        (descriptionAttributes[0] as System.Reflection.AssemblyDescriptionAttribute).Description;
                }
                else
                {
                    // Placeholder changeset used when no description array is returned.
                    instance.Changeset =
                        "UNKNOWN";
                }

                return
                    instance;
            }
        }
    }
}
