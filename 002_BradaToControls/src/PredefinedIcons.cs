using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace BradaTo.Controls
{
	/// <summary>
	/// Lists 24 named icon identifiers, numbered implicitly from 0 to 23.
	/// </summary>
	public enum PredefinedIcons 
	{
		 Add,
		 Copy,
		 Delete,
		 Export,
		 Zoom,
		 Cloud,
		 Folder,
		 FolderAdd,
		 Resource,
		 Pole,
		 Pylon,
		 PylonVariant,
		 PylonTraverse,
		 PylonTraverseCopy,
		 PylonPoint,
		 PylonGroup,
		 PylonGroupAdd,
		 PylonGroupDelete,
		 PylonBasement,
		 PylonFoot,
		 PylonSection,
		 PylonTop,
		 PylonTopHamper,
		 /// <summary>
		 /// Default is declared last, so its value is 23; the zero value, default(PredefinedIcons),
		 /// is Add.
		 /// </summary>
		 Default,
	}
}
