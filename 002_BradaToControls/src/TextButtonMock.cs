/*
 * Text button model with public settable label, tooltip, enabled flag and command, filled by one
 * of three constructors. None of the constructors sets CMD, so it stays null.
 */
using System.Windows.Input;

namespace BradaTo.Controls
{
    internal class TextButtonMock : TextButtonIVM
    {
        public TextButtonMock()
        {
            Label = "Click me";
            Tooltip = "I do something";
            IsEnabled = true;
        }

        /// <summary>
        /// Uses the label as the tooltip too: new TextButtonMock("Save") shows "Save" for both.
        /// </summary>
        public TextButtonMock(string label, bool enabled = true)
        {
            Label = label;
            Tooltip = label;
            IsEnabled = enabled;
        }

        /// <summary>
        /// Takes a separate tooltip; enabled defaults to true, as in the two-argument form.
        /// </summary>
        public TextButtonMock(string label, string tooltip, bool enabled = true)
        {
            Label = label;
            Tooltip = tooltip;
            IsEnabled = enabled;
        }

        #region property
        public string Label { get; set; }
        public string Tooltip { get; set; }
        public bool IsEnabled { get; set; }
        public ICommand CMD { get; set; }
        #endregion
    }
}
