/*
 * Contract behind the shape-CSV conversion form, laid out in rows: output location, medium field
 * mappings, optional protected areas, line-geometry options, and OK and Cancel buttons. Most
 * options pair an IDS_ caption with a bool toggle. The per-field rows use the drop-down or text
 * field-row contracts, so each value can come either from a chosen field name or from a fixed
 * value.
 */
namespace BradaTo.Controls
{
    public interface Convert_ShapeCSV_IVM
    {
        string IDS_Convert_ShapeCSV_Label_Medium { get; }
        string IDS_Convert_ShapeCSV_Label_ProtectedArea { get; }
        string IDS_Convert_ShapeCSV_Label_LineGeometry { get; }

        //first (0) row output path
        LocationDialogIVM LocationDialog_Convert_ShapeCSV_Output { get; }

        //second row (1) medium info selection
        ComboBoxIVM ComboBox_Convert_ShapeCSV_Name { get; }
        ComboBoxIVM ComboBox_Convert_ShapeCSV_Id { get; }
        ComboBoxIVM ComboBox_Convert_ShapeCSV_Info { get; }
        TextButtonIVM TextButton_Convert_ShapeCSV_AddInfo { get; }
        string TextBox_Convert_ShapeCSV_Info { get; set; }
        /// <summary>
        /// Medium attributes: some use drop-down rows and the rest use text rows.
        /// </summary>
        Convert_ShapeCSV_FieldData_DropDown_IVM Control_MediumCategory { get; }
        Convert_ShapeCSV_FieldData_DropDown_IVM Control_MediumType { get; }
        Convert_ShapeCSV_FieldData_DropDown_IVM Control_MediumHolder { get; }
        Convert_ShapeCSV_FieldData_Text_IVM Control_Depth { get; }
        Convert_ShapeCSV_FieldData_Text_IVM Control_DepthAsumed { get; }
        Convert_ShapeCSV_FieldData_Text_IVM Control_MediumColor { get; }
        Convert_ShapeCSV_FieldData_DropDown_IVM Control_MediumProfile { get; }
        Convert_ShapeCSV_FieldData_Text_IVM Control_MediumProfileWidth { get; }
        Convert_ShapeCSV_FieldData_Text_IVM Control_MediumProfileHeight { get; }

        //protection area
        string IDS_Convert_ShapeCSV_CreateProtectedAreas { get; }
        /// <summary>
        /// Settable toggle captioned by IDS_Convert_ShapeCSV_CreateProtectedAreas. The
        /// protected-area profile, size and colour rows follow it.
        /// </summary>
        bool CreateProtectedAreas { get; set; }        
        Convert_ShapeCSV_FieldData_DropDown_IVM Control_ProtectedAreaProfile { get; }
        Convert_ShapeCSV_FieldData_Text_IVM Control_ProtectedAreaProfileWidth { get; }
        Convert_ShapeCSV_FieldData_Text_IVM Control_ProtectedAreaProfileHeight { get; }
        Convert_ShapeCSV_FieldData_Text_IVM Control_ProtectedAreaColor { get; }

        //group line_geometry
        //point intervall
        string IDS_Convert_ShapeCSV_PointIntervall { get; }
        string IDS_Convert_ShapeCSV_UsePointIntervall { get; }
        bool UsePointIntervall { get; set; }
        /// <summary>
        /// The interval travels as text, exactly as typed; any conversion to a number happens
        /// outside this contract.
        /// </summary>
        string TextBox_Convert_ShapeCSV_PointIntervall { get; set; }

        //profile offset
        string IDS_Convert_ShapeCSV_ProfileOffset { get; }
        string IDS_Convert_ShapeCSV_UseProfileOffset { get; }
        bool UseProfileOffset { get; set; }

        //z-values
        string IDS_Convert_ShapeCSV_ZValues { get; }
        string IDS_Convert_ShapeCSV_UseZValues { get; }
        bool UseZValues { get; set; }

        //clip
        string IDS_Convert_ShapeCSV_Clip { get; }
        bool UseClip { get; set; }
        string IDS_Convert_ShapeCSV_UseClip { get; }
        /// <summary>
        /// Clip options: a toggle, a location dialog for the clip shape and a KeepInside flag, each
        /// with its own caption.
        /// </summary>
        LocationDialogIVM LocationDialog_Convert_ShapeCSV_ClipShape { get; }
        bool KeepInside { get; set; }
        string IDS_Convert_ShapeCSV_KeepInside { get; }

        //last row(5)
        TextButtonIVM TextButton_Convert_ShapeCSV_OK { get; }
        TextButtonIVM TextButton_Convert_ShapeCSV_Cancel { get; }
    }
}
