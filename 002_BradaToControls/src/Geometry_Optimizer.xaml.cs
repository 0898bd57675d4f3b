/*
 * User control whose code-behind does nothing beyond building its XAML-defined elements in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

namespace BradaTo.Controls
{
  /// <summary>
  /// Interaction logic for Geometry_Optimizer.xaml
  /// </summary>
  public partial class Geometry_Optimizer : UserControl
  {
    #region Constructor

    public Geometry_Optimizer()
    {
      InitializeComponent();
    }

    #endregion
  }
}
