/*
 * Creates text-button view models that hold a label, an optional tooltip, an enabled flag and a
 * command built from the given action by VMCmd.Factory.Get. The enabled flag defaults to true.
 */
using System;
using BradaTo.Controls;
using BradaTo.Framework;
using System.Windows.Input;

namespace BradaTo.Framework
{
    public class TextButtonVM : TextButtonIVM
    {
        public string Label { get; private set; }
        public string Tooltip { get; private set; }
        /// <summary>
        /// Unlike the other properties, this has a public setter, so callers can toggle it after
        /// creation.
        /// </summary>
        public bool IsEnabled { get; set; }
        public ICommand CMD { get; private set; }

        public class Factory
        {
            public static TextButtonVM Get(string label, Action<object> cmd, bool active = true)
            {
                TextButtonVM inst = new TextButtonVM();
                inst.Label = label;
                inst.CMD = VMCmd.Factory.Get(cmd);
                inst.IsEnabled = active;
                return inst;
            }
            /// <summary>
            /// The overload without a tooltip leaves Tooltip null.
            /// </summary>
            public static TextButtonVM Get(string label, Action<object> cmd, string tooltip, bool active = true)
            {
                TextButtonVM inst = new TextButtonVM();
                inst.Label = label;
                inst.CMD = VMCmd.Factory.Get(cmd);
                inst.Tooltip = tooltip;
                inst.IsEnabled = active;
                return inst;
            }
        }
    }
}
