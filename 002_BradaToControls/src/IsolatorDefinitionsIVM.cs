/*
 * Describes the isolator definitions editor as an item view-model holding a definitions tree, a
 * property panel and two viewports, QPView and SpatialView. All four have protected setters.
 * IsolatorDefinitionsMock leaves them without initializers and assigns a fresh mock to each in its
 * constructor, so they are null only until that constructor body has run.
 */
using System.Windows;

namespace BradaTo.Controls
{
	/// <summary>
	/// Panel to edit Isolator definitions.
	/// </summary>
	public abstract class IsolatorDefinitionsIVM : ItemIVM
	{
		#region Abstract

        public abstract  ObjectTreePanelIVM     DefinitionsTree { get;  protected set; }
        public abstract  PropertyPanelIVM       PropertyPanel { get;  protected set; }

        public abstract ViewportPanelIVM        QPView { get;   protected set;  }
        public abstract ViewportPanelIVM        SpatialView { get;  protected set;  }

		#endregion
	}

    internal class IsolatorDefinitionsMock : IsolatorDefinitionsIVM
	{
       public override ObjectTreePanelIVM       DefinitionsTree { get;  protected set; }
        public override PropertyPanelIVM        PropertyPanel { get;  protected set; }

        public override ViewportPanelIVM        QPView { get;   protected set;  }
        public override ViewportPanelIVM        SpatialView { get;  protected set;  }

		public IsolatorDefinitionsMock()
		{
            DefinitionsTree = new ObjectTreePanelMock();
            PropertyPanel = new PropertyPanelMock();

            QPView = new ViewportPanelMock();
            SpatialView = new ViewportPanelMock();
		}

	}
}
