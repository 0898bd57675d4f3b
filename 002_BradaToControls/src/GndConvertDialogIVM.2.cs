namespace BradaTo.Controls
{
    /// <summary>
    /// Conversion dialog with MDB source files, a project geo system and a target folder; every
    /// field comes paired with its label.
    /// </summary>
    public interface GndConvertDialogIVM
    {
        string IDS_Title { get; }

        string MDBFiles_PropertyName { get; }
        LocationDialogIVM MDBFiles { get; }

        string ProjectGeoSystem_PropertyName { get; }
        ComboBoxIVM ProjectGeoSystem { get; }

        string TargetDir_PropertyName { get; }
        LocationDialogIVM TargetDir { get; }

        TextButtonIVM ExportCmd { get; }
    }
}
