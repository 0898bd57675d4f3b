/*
 * Toggle button model whose constructors set only the tooltip. IsEnabled and IsChecked start false
 * and CMD starts null until assigned through the public setters.
 */
using System.Windows.Input;

namespace BradaTo.Controls
{
    internal class ToggleButtonMock : ToggleButtonIVM
    {
        public ToggleButtonMock()
        {
            Tooltip = "I do something";
        }

        public ToggleButtonMock(string tooltip)
        {
            Tooltip = tooltip;
        }

        #region property
        public string Tooltip { get; set; }
        public ICommand CMD { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsChecked { get; set; }
        #endregion
    }
}
