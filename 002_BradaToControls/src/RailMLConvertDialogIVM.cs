/*
 * Dialog contract that pairs each input with its own *_PropertyName label string: RailML file and
 * target directory pickers, a geo-system combo box, approximation settings and an ID flag.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    public interface RailMLConvertDialogIVM
    {
		 string IDS_Title { get; }
		 string RailMLFile_PropertyName { get; }
		 LocationDialogIVM RailMLFile { get; }
		 string ProjectGeoSystem_PropertyName { get; }
		 ComboBoxIVM ProjectGeoSystem { get; }
		 string RailML_ApproximationSettings_PropertyName { get; }
		 CompProperties_IVM RailML_ApproximationSettings { get; }
		 string RailML_GenerateNewIDs_PropertyName { get; }
		 /// <summary>
		 /// This flag is the only value set directly here; the other inputs change through their
		 /// own view models.
		 /// </summary>
		 bool RailML_GenerateNewIDs { get; set; }
		 string TargetDir_PropertyName { get; }
		 LocationDialogIVM TargetDir { get; }
		 TextButtonIVM ExportCmd { get; }
	}
}
