using System.Windows;

namespace BradaTo.Controls
{
    /// <summary>
    /// A generic control that allows navigation between multiple different controls
    /// </summary>
    public interface NavigationViewIVM
    {
		 IUIGroup<NavigationViewItemIVM> Items { get; }
	}

	public interface NavigationViewItemIVM
	{
		/// <summary>
		/// Internal name to recognize item
		/// </summary>
		string Name { get; }
		/// <summary>
		/// HeaderVM and ContentVM are typed as object, so the view has to pick a template by the
		/// runtime type.
		/// </summary>
		object HeaderVM { get; }
		object ContentVM { get; }
	}
}
