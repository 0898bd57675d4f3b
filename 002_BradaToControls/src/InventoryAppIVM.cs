/*
 * Describes the top-level inventory app view-model: a 3D view caption, a main menu, an object tree
 * panel, a property panel and a spatial viewport. InventoryAppMock creates a mock for each of them
 * through property initializers.
 */
namespace BradaTo.Controls
{
    /// <summary>
	/// Top level IVM for inventory app.
	/// </summary>
	public abstract class InventoryAppIVM  : ItemIVM, BaseControlIVM
	{
        #region Abstract
        public abstract string IDS_Inventory_App_3DView { get; }
        
        public abstract MainMenuVM MainMenu { get; }
        
        /// <summary>
        /// The tree and the property panel have protected setters, so a derived app can replace
        /// them. The menu and the spatial view expose only getters.
        /// </summary>
        public abstract ObjectTreePanelIVM ObjectTree { get; protected set; }

        public abstract PropertyPanelIVM PropertyPanel { get; protected set; }
        
        public abstract ViewportPanelIVM SpatialView { get; }
        

        #endregion
    }

	internal class InventoryAppMock : InventoryAppIVM
	{
        public override string IDS_Inventory_App_3DView { get => "3D Ansicht";}

        public override MainMenuVM MainMenu { get; } = new MainMenuMock();
           
        public override ObjectTreePanelIVM ObjectTree { get; protected set;} = new ObjectTreePanelMock();

        public override PropertyPanelIVM PropertyPanel { get; protected set; } = new PropertyPanelMock();

        public override ViewportPanelIVM SpatialView { get; } = new ViewportPanelMock();

    }
}
