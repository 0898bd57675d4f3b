namespace BradaTo.Controls
{
    /// <summary>
    /// Base of the item view models that item containers, trees and panels hold.
    /// </summary>
    public abstract class ItemIVM
    {
    }
}
