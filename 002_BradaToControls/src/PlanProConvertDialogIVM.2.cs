using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    public interface PlanProConvertDialogIVM
    {
		 string IDS_Title { get; }
		 /// <summary>
		 /// Each *_PropertyName string pairs with the member declared right after it.
		 /// </summary>
		 string PlanProFile_PropertyName { get; }
		 LocationDialogIVM PlanProFile { get; }
		 string ProjectGeoSystem_PropertyName { get; }
		 ComboBoxIVM ProjectGeoSystem { get; }
		 string TargetDir_PropertyName { get; }
		 LocationDialogIVM TargetDir { get; }
		 TextButtonIVM ExportCmd { get; }
	}
}
