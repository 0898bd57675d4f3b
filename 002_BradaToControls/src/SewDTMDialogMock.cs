/*
 * Provides a sample DTM sewing dialog model with pickers for the terrain source, the survey source
 * and the output directory, a numeric offset and an enabled sew button. Each picker is its own
 * location mock with an empty description.
 */
namespace BradaTo.Controls
{
  internal class SewDTMDialogMock : SewDTMDialogIVM
  {
    public SewDTMDialogMock()
    {
      this.IDS_Title = "DGM Vernäher";
      this.DTMSourceFile_PropertyName = "Geländedatei";
      this.DTMSourceFile = new LocationDialogMock("");

      this.SurveySourceFile_PropertyName = "Vermessungsdatei";
      this.SurveySourceFile = new LocationDialogMock("");

      this.OutDirectory_PropertyName = "Ausgabeverzeichnis";
      this.OutDirectory = new LocationDialogMock("");

      this.Offset_PropertyName = "Offset";
      // A publicly settable double that starts at 0.1; no bounds are enforced here.
      this.Offset = 0.1;

      this.SewCmd = new TextButtonMock("Vernähen", "Tooltip", enabled: true);
    }

    public string IDS_Title { get; private set; }

    public string DTMSourceFile_PropertyName { get; private set; }
    public LocationDialogIVM DTMSourceFile { get; private set; }

    public string SurveySourceFile_PropertyName { get; private set; }
    public LocationDialogIVM SurveySourceFile { get; private set; }

    public string OutDirectory_PropertyName { get; private set; }
    public LocationDialogIVM OutDirectory { get; private set; }

    public string Offset_PropertyName { get; private set; }
    public double Offset { get; set; }

    /// <summary>
    /// This property is get-only, so the button mock created in the constructor cannot be replaced
    /// later.
    /// </summary>
    public TextButtonIVM SewCmd { get; }
  }
}
