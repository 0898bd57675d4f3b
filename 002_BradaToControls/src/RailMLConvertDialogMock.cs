/*
 * Provides a sample RailML conversion dialog model: a source file picker, a project geo-system
 * combo box, approximation settings, a flag for generating new IDs, an output directory picker and
 * an export button. Each value sits beside a *_PropertyName string that holds its label.
 */
namespace BradaTo.Controls
{
  using System;

  internal class RailMLConvertDialogMock : RailMLConvertDialogIVM
  {
    public RailMLConvertDialogMock()
    {
      this.IDS_Title = "RailML Converter";
      this.RailMLFile_PropertyName = "RailML Datei";
      this.RailMLFile = new LocationDialogMock("");

      this.ProjectGeoSystem_PropertyName = "Projektsystem";
      this.ProjectGeoSystem = new ComboBoxMock();

      this.RailML_ApproximationSettings_PropertyName = "Approximationseinstellungen";
      this.RailML_ApproximationSettings = new CompProperties_Mock();

      this.RailML_GenerateNewIDs_PropertyName = "Neue Guids generieren";
      // This matches the bool default of false, so the option starts unchecked either way.
      this.RailML_GenerateNewIDs = false;

      this.TargetDir_PropertyName = "Ausgabeverzeichnis";
      this.TargetDir = new LocationDialogMock("");

      // Caption and tooltip are passed positionally, and enabled: true leaves the export button
      // active from the start.
      this.ExportCmd = new TextButtonMock("Exportieren", "Tooltip", enabled: true);
    }

    public string IDS_Title { get; private set; }

    public string RailMLFile_PropertyName { get; private set; }
    public LocationDialogIVM RailMLFile { get; private set; }

    public string ProjectGeoSystem_PropertyName { get; private set; }
    public ComboBoxIVM ProjectGeoSystem { get; private set; }

    /// <summary>
    /// Get-only auto-properties like this one can be assigned only in the constructor, so they stay
    /// fixed afterwards.
    /// </summary>
    public string RailML_ApproximationSettings_PropertyName { get; }
    public CompProperties_IVM RailML_ApproximationSettings { get; }

    public string RailML_GenerateNewIDs_PropertyName { get; }
    public bool RailML_GenerateNewIDs { get; set; }

    public string TargetDir_PropertyName { get; private set; }
    public LocationDialogIVM TargetDir { get; private set; }

    public TextButtonIVM ExportCmd { get; }
  }
}
