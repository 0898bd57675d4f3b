/*
 * Builds a complete sample of the shape-to-CSV conversion view model from fixed label strings,
 * mock combo boxes, mock buttons and an output location dialog, plus one field-data mock per
 * medium and protected-area attribute. Drop-down mocks back the attributes picked from a list, and
 * text mocks back the free-value ones. Each child is a separate new instance, so changing one
 * field's state never touches another. Labels and child controls have private setters and stay
 * fixed after construction; callers can change only the option flags and the text-box strings.
 */
namespace BradaTo.Controls
{
  internal class Convert_ShapeCSV_Mock : Convert_ShapeCSV_IVM
  {
    public Convert_ShapeCSV_Mock()
    {
      // The output location dialog gets an empty description string.
      this.LocationDialog_Convert_ShapeCSV_Output = new LocationDialogMock("");
      // The name, id and info columns each get their own combo box mock rather than a shared one.
      this.ComboBox_Convert_ShapeCSV_Name = new ComboBoxMock();
      this.ComboBox_Convert_ShapeCSV_Id = new ComboBoxMock();
      this.ComboBox_Convert_ShapeCSV_Info = new ComboBoxMock();
      this.IDS_Convert_ShapeCSV_Label_Medium = "Medium";
      this.IDS_Convert_ShapeCSV_Label_ProtectedArea = "Schutzbereich";
      this.IDS_Convert_ShapeCSV_Label_LineGeometry = "Linienmodellierung";

      this.IDS_Convert_ShapeCSV_PointIntervall = "Zwischenpunkte";
      this.IDS_Convert_ShapeCSV_UsePointIntervall = "Zwischenpunkte mit festem Intervall (m) einfügen";
      // The interval is held as text, not as a number, so nothing here parses or range-checks it;
      // "10" pairs with the metre unit shown in the label above.
      this.TextBox_Convert_ShapeCSV_PointIntervall = "10";

      this.IDS_Convert_ShapeCSV_ProfileOffset = "Profilverschiebung";
      this.IDS_Convert_ShapeCSV_UseProfileOffset = "Mediumtiefe auf Oberkante Profil anwenden";

      this.IDS_Convert_ShapeCSV_ZValues = "Höhe";
      this.IDS_Convert_ShapeCSV_UseZValues = "Z-Werte für Höhen ";

      this.IDS_Convert_ShapeCSV_Clip = "Ausdehnung";
      this.IDS_Convert_ShapeCSV_UseClip = "mit Polygon aus Shapefile beschneiden";
      this.IDS_Convert_ShapeCSV_KeepInside= "innenliegende Geometrien behalten";
      // Button mocks here take only a caption, with no tooltip or enabled argument.
      this.TextButton_Convert_ShapeCSV_AddInfo = new TextButtonMock("Feld hinzufügen");
      this.TextButton_Convert_ShapeCSV_OK = new TextButtonMock("Ok");
      this.TextButton_Convert_ShapeCSV_Cancel = new TextButtonMock("Cancel");

      // Category, type, holder and both profiles use the drop-down mock, while depth, assumed
      // depth, colours and profile sizes use the text mock, matching the interface type of each
      // property declared below.
      this.Control_MediumCategory = new Convert_ShapeCSV_FieldData_DropDown_Mock();
      this.Control_MediumType = new Convert_ShapeCSV_FieldData_DropDown_Mock();
      this.Control_MediumHolder = new Convert_ShapeCSV_FieldData_DropDown_Mock();
      this.Control_Depth = new Convert_ShapeCSV_FieldData_Text_Mock();
      this.Control_DepthAsumed = new Convert_ShapeCSV_FieldData_Text_Mock();
      this.Control_MediumColor = new Convert_ShapeCSV_FieldData_Text_Mock();
      this.Control_MediumProfile = new Convert_ShapeCSV_FieldData_DropDown_Mock();
      this.Control_MediumProfileHeight = new Convert_ShapeCSV_FieldData_Text_Mock();
      this.Control_MediumProfileWidth = new Convert_ShapeCSV_FieldData_Text_Mock();
      this.Control_ProtectedAreaProfile = new Convert_ShapeCSV_FieldData_DropDown_Mock();
      this.Control_ProtectedAreaProfileHeight = new Convert_ShapeCSV_FieldData_Text_Mock();
      this.Control_ProtectedAreaProfileWidth = new Convert_ShapeCSV_FieldData_Text_Mock();
      this.Control_ProtectedAreaColor = new Convert_ShapeCSV_FieldData_Text_Mock();
    }

    public string IDS_Convert_ShapeCSV_Label_Medium { get; private set;}
    public string IDS_Convert_ShapeCSV_Label_ProtectedArea { get; private set;}
    public string IDS_Convert_ShapeCSV_Label_LineGeometry { get; private set;}

    public LocationDialogIVM LocationDialog_Convert_ShapeCSV_Output { get; private set; }
    public ComboBoxIVM ComboBox_Convert_ShapeCSV_Name { get; private set; }
    public ComboBoxIVM ComboBox_Convert_ShapeCSV_Id { get; private set; }
    public ComboBoxIVM ComboBox_Convert_ShapeCSV_Info { get; private set; }
    public TextButtonIVM TextButton_Convert_ShapeCSV_AddInfo { get; private set; }
    /// <summary>
    /// The constructor assigns nothing here, so this editable text starts null.
    /// </summary>
    public string TextBox_Convert_ShapeCSV_Info { get; set; }

    public Convert_ShapeCSV_FieldData_DropDown_IVM Control_MediumCategory { get; private set; }
    public Convert_ShapeCSV_FieldData_DropDown_IVM Control_MediumType { get; private set; }
    public Convert_ShapeCSV_FieldData_DropDown_IVM Control_MediumHolder { get; private set; }
    public Convert_ShapeCSV_FieldData_Text_IVM Control_Depth { get; private set; }
    public Convert_ShapeCSV_FieldData_Text_IVM Control_DepthAsumed { get; private set; }
    public Convert_ShapeCSV_FieldData_Text_IVM Control_MediumColor { get; private set; }
    public Convert_ShapeCSV_FieldData_DropDown_IVM Control_MediumProfile { get; private set; }
    public Convert_ShapeCSV_FieldData_Text_IVM Control_MediumProfileWidth { get; private set; }
    public Convert_ShapeCSV_FieldData_Text_IVM Control_MediumProfileHeight { get; private set; }

    public string IDS_Convert_ShapeCSV_CreateProtectedAreas { get; private set; }
    /// <summary>
    /// Like every option flag below, this starts false because the constructor never sets it, so
    /// each optional step begins switched off.
    /// </summary>
    public bool CreateProtectedAreas { get; set; }
    public Convert_ShapeCSV_FieldData_DropDown_IVM Control_ProtectedAreaProfile { get; private set; }
    public Convert_ShapeCSV_FieldData_Text_IVM Control_ProtectedAreaProfileWidth { get; private set; }
    public Convert_ShapeCSV_FieldData_Text_IVM Control_ProtectedAreaProfileHeight { get; private set; }
    public Convert_ShapeCSV_FieldData_Text_IVM Control_ProtectedAreaColor { get; private set; }

    public string IDS_Convert_ShapeCSV_PointIntervall{ get; private set;}
    public string IDS_Convert_ShapeCSV_UsePointIntervall {get; private set;}
    public bool UsePointIntervall {get; set;}
    /// <summary>
    /// This is a publicly settable string, so any text can be written back, including input that is
    /// not a number.
    /// </summary>
    public string TextBox_Convert_ShapeCSV_PointIntervall {get; set;}

    public string IDS_Convert_ShapeCSV_ProfileOffset {get; private set;}
    public string IDS_Convert_ShapeCSV_UseProfileOffset {get; private set;}
    public bool UseProfileOffset {get; set;}

    public string IDS_Convert_ShapeCSV_ZValues {get; private set;}
    public string IDS_Convert_ShapeCSV_UseZValues {get; private set;}
    public bool UseZValues {get; set;}

    public string IDS_Convert_ShapeCSV_Clip {get; private set;}
    public bool UseClip { get; set;}
    public string IDS_Convert_ShapeCSV_UseClip {get; private set;}
    public LocationDialogIVM LocationDialog_Convert_ShapeCSV_ClipShape { get; private set; }
    public bool KeepInside { get; set;}
    public string IDS_Convert_ShapeCSV_KeepInside { get; private set; }
    public TextButtonIVM TextButton_Convert_ShapeCSV_OK { get; private set; }
    public TextButtonIVM TextButton_Convert_ShapeCSV_Cancel { get; private set; }
  }
}
