/*
 * Image button model that overrides every base property as an auto-property; values are assigned
 * only through its two constructors.
 */
using System.Windows.Input;

namespace BradaTo.Controls
{
    internal class ImageButtonMock : ImageButtonIVM
    {
        public override string Tooltip { get; protected set; }
        public override ICommand CMD { get; protected set; }
        public override bool IsEnabled { get; protected set; }
        public override IconIVM Icon { get; protected set; }

        /// <summary>
        /// Sets only the tooltip, so IsEnabled stays false and CMD and Icon stay null.
        /// </summary>
        public ImageButtonMock()
        {
            Tooltip = "I do something";
        }

        /// <summary>
        /// The button is enabled unless false is passed; command and icon remain null.
        /// </summary>
        public ImageButtonMock(string tooltip, bool enabled = true)
        {
            Tooltip = tooltip;
            IsEnabled = enabled;
        }
    }
}
