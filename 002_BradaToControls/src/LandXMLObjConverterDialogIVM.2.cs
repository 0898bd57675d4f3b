using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    public interface LandXMLObjConverterDialogIVM
    {
		 string IDS_Title { get; }
		 /// <summary>
		 /// Each *_PropertyName string pairs with the member declared right after it.
		 /// </summary>
		 string SourceFile_PropertyName { get; }
		 LocationDialogIVM SourceFile { get; }
		 string Origin_PropertyName { get; }
		 Property_PointD3_IVM Origin { get; }
		 TextButtonIVM ConvertCmd { get; }
	}
}
