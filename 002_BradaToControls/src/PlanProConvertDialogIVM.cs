/*
 * Describes a conversion dialog for a PlanPro file: a captioned file picker, a captioned project
 * geo-system dropdown, a captioned target directory picker and an export button. It has the same
 * shape as the GND dialog contract, with a PlanProFile picker in place of MDBFiles.
 * PlanProConvertDialogMock assigns every member except ExportCmd in its constructor through
 * private setters.
 */
using System;

namespace BradaTo.Controls
{
    public interface PlanProConvertDialogIVM
    {
        #region Properties
        string                  IDS_Title { get; }

        string                  PlanProFile_PropertyName { get; }
        LocationDialogIVM       PlanProFile { get; }

        string                  ProjectGeoSystem_PropertyName { get; }
        ComboBoxIVM             ProjectGeoSystem { get; }

        string                  TargetDir_PropertyName { get; }
        LocationDialogIVM       TargetDir { get; }

        TextButtonIVM ExportCmd { get; }
        #endregion
    }

    internal class PlanProConvertDialogMock : PlanProConvertDialogIVM
    {
        public string IDS_Title { get; private set; }

        public string PlanProFile_PropertyName { get; private set; }
        public LocationDialogIVM PlanProFile { get; private set; }

        public string ProjectGeoSystem_PropertyName { get; private set; }
        public ComboBoxIVM ProjectGeoSystem { get; private set; }

        public string TargetDir_PropertyName { get; private set; }
        public LocationDialogIVM TargetDir { get; private set; }

        /// <summary>
        /// ExportCmd is getter-only with an initializer, so it is set before the constructor body
        /// runs and can never be reassigned, unlike the private-set members above it.
        /// </summary>
        public TextButtonIVM ExportCmd { get; } = new TextButtonMock("Exportieren", "Tooltip", true);

        public PlanProConvertDialogMock()
        {
            IDS_Title = "PlanPro Converter";

            PlanProFile_PropertyName = "PlanPro Datei";
            PlanProFile              = new LocationDialogMock("");

            ProjectGeoSystem_PropertyName = "Projektsystem";
            ProjectGeoSystem              = new ComboBoxMock();

            TargetDir_PropertyName  = "Ausgabeverzeichnis";
            TargetDir               = new LocationDialogMock(""); 
        }
    }
}
