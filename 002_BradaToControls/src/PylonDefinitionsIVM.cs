/*
 * Describes the pylon definitions editor with the same four members as the isolator editor: a
 * definitions tree, a property panel and two viewports. PylonDefinitionsMock creates each mock
 * through property initializers, which run before its empty constructor, so every member is
 * non-null once an instance exists.
 */
using System.Windows;

namespace BradaTo.Controls
{
	/// <summary>
	/// Panel to edit Pylon definitions.
	/// </summary>
	public abstract class PylonDefinitionsIVM : ItemIVM
	{
		#region Abstract

        public abstract  ObjectTreePanelIVM DefinitionsTree { get;  protected set; }
        public abstract  PropertyPanelIVM PropertyPanel { get;  protected set; }

        public abstract ViewportPanelIVM QPView { get;   protected set;  }
        public abstract ViewportPanelIVM SpatialView { get;  protected set;  }

		#endregion
	}

	internal class PylonDefinitionsMock : PylonDefinitionsIVM
	{
        public override PropertyPanelIVM PropertyPanel { get;  protected set; }  = new PropertyPanelMock();

        public override ViewportPanelIVM QPView { get;   protected set;  }  = new ViewportPanelMock();
        public override ViewportPanelIVM SpatialView { get;  protected set;  }  = new ViewportPanelMock();
        
        public override ObjectTreePanelIVM DefinitionsTree { get;  protected set; } = new ObjectTreePanelMock();

		public PylonDefinitionsMock() 
		{
        }

	}
}
