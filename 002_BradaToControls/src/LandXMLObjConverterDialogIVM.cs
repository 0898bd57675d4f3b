/*
 * Describes a converter dialog with a title, a convert button, a captioned source-file picker and
 * a captioned 3D origin point. LandXMLObjConverterDialogMock keeps its members behind private
 * setters and fills them in its constructor. ConvertCmd is the exception: its initializer runs
 * before the constructor body.
 */
namespace BradaTo.Controls
{
    public interface LandXMLObjConverterDialogIVM
    {
        #region Properties
        string                  IDS_Title { get; }
        TextButtonIVM           ConvertCmd { get; }

        string                  SourceFile_PropertyName { get; }
        LocationDialogIVM       SourceFile { get; }

        string                  Origin_PropertyName { get; }
        Property_PointD3_IVM    Origin { get; }

        #endregion
    }

    internal class LandXMLObjConverterDialogMock : LandXMLObjConverterDialogIVM
    {
        public string IDS_Title { get; private set; }
        public string SourceFile_PropertyName { get; private set; }
        public LocationDialogIVM SourceFile { get; private set; }
        public string Origin_PropertyName { get; private set; }
        /// <summary>
        /// Because the setters are private, only code inside the class can assign these values;
        /// here the constructor does it once.
        /// </summary>
        public Property_PointD3_IVM Origin { get; private set; }

        public TextButtonIVM ConvertCmd { get; } = new TextButtonMock("Konvertieren", "Tooltip", true);

        public LandXMLObjConverterDialogMock()
        {
            IDS_Title               = "LandXML <-> OBJ Converter";

            SourceFile_PropertyName = "Ausgangsdatei";
            SourceFile              = new LocationDialogMock("");

            Origin_PropertyName     = "Nullpunkt";
            Origin                  = new Property_PointD3_Mock();

        }
    }
}
