/*
 * Describes a conversion dialog that pairs each input with a caption string: a location picker for
 * MDB files, a project geo-system dropdown, a target directory picker and an export button.
 * GndConvertDialogMock sets every member through auto-property initializers with German captions.
 * Both of its location pickers are built from an empty string, and none of its getter-only members
 * can be reassigned after construction.
 */
namespace BradaTo.Controls
{
    public interface GndConvertDialogIVM
    {
        #region Properties
        string                  IDS_Title { get; }

        string                  MDBFiles_PropertyName { get; }
        LocationDialogIVM       MDBFiles { get; }

        string                  ProjectGeoSystem_PropertyName { get; }
        ComboBoxIVM             ProjectGeoSystem { get; }

        string                  TargetDir_PropertyName { get; }
        LocationDialogIVM       TargetDir { get; }

        TextButtonIVM ExportCmd { get; }
        #endregion
    }

    internal class GndConvertDialogMock : GndConvertDialogIVM
    {
        public string IDS_Title { get; }                        = "GND Import";

        public string MDBFiles_PropertyName { get; }           = "MDB Dateien";
        public LocationDialogIVM MDBFiles { get; }             = new LocationDialogMock("");

        public string ProjectGeoSystem_PropertyName { get; }   = "Projektsystem";
        public ComboBoxIVM ProjectGeoSystem { get; }           = new ComboBoxMock();

        public string TargetDir_PropertyName { get; }          = "Ausgabeverzeichnis";
        public LocationDialogIVM TargetDir { get; }            = new LocationDialogMock("");

        public TextButtonIVM ExportCmd { get; } = new TextButtonMock("Exportieren", "Tooltip", true);
    }
}
