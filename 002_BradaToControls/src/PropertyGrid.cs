namespace BradaTo.Controls
{
    /// <summary>
    /// A grid to edit different properties of the items, that are given in the source.
    /// </summary>
    public class PropertyGrid : System.Windows.Controls.ItemsControl
    {
    }
}
