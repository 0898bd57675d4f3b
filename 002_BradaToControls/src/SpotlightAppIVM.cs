/*
 * Describes the top-level spotlight app view-model, which has the same shape as the inventory app:
 * a 3D view caption, a main menu, an object tree, a property panel and a spatial viewport.
 * SpotlightAppMock creates each child mock through property initializers.
 */
using System.Windows;

namespace BradaTo.Controls
{
    /// <summary>
	/// Top level IVM for spotlight app.
	/// </summary>
	public abstract class SpotlightAppIVM : ItemIVM, BaseControlIVM
	{
        #region Abstract

        public abstract string IDS_Tetrahedron_3DView { get; }
        
        public abstract MainMenuVM MainMenu { get; }
        
        /// <summary>
        /// Only the tree and the property panel let a derived class reassign them; the menu and the
        /// spatial view are getter-only.
        /// </summary>
        public abstract ObjectTreePanelIVM ObjectTree { get; protected set; }

        public abstract PropertyPanelIVM PropertyPanel { get; protected set; }
        
        public abstract ViewportPanelIVM SpatialView { get; }
        

        #endregion
    }

	internal class SpotlightAppMock : SpotlightAppIVM
	{
        public override string IDS_Tetrahedron_3DView { get => "3D Ansicht";}

        public override MainMenuVM MainMenu { get; } = new MainMenuMock();
           
        public override ObjectTreePanelIVM ObjectTree { get; protected set;} = new ObjectTreePanelMock();

        public override PropertyPanelIVM PropertyPanel { get; protected set; } = new PropertyPanelMock();

        public override ViewportPanelIVM SpatialView { get; } = new ViewportPanelMock();
    }
}
