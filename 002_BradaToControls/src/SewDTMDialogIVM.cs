/*
 * Dialog contract with three location pickers (DTM source, survey source and output directory), an
 * editable offset and a sew command, each input paired with a label string.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    public interface SewDTMDialogIVM
    {
		 string IDS_Title { get; }
		 string DTMSourceFile_PropertyName { get; }
		 LocationDialogIVM DTMSourceFile { get; }
		 string SurveySourceFile_PropertyName { get; }
		 LocationDialogIVM SurveySourceFile { get; }
		 string OutDirectory_PropertyName { get; }
		 LocationDialogIVM OutDirectory { get; }
		 string Offset_PropertyName { get; }
		 double Offset { get; set; }
		 TextButtonIVM SewCmd { get; }
	}
}
