using System.Windows;

namespace BradaTo.Controls
{
  /// <summary>
  /// Interaction logic for Geometry_Optimizer_Window.xaml
  /// </summary>
  public partial class Geometry_Optimizer_Window : Window
  {
    #region Constructor

    /// <summary>
    /// Standalone window around the geometry optimiser.
    /// </summary>
    public Geometry_Optimizer_Window()
    {
      InitializeComponent();
    }

    #endregion
  }
}
