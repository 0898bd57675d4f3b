using System.Windows;

namespace BradaTo.Controls
{
    /// <summary>
    /// Exposes the object tree's visible items as a single container.
    /// </summary>
    public interface ObjectTreeIVM
    {
		 ItemContainerIVM VisibleItems { get; }
	}
}
