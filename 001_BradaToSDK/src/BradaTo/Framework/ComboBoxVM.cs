/*
 * Builds view models for a combo box: items that pair a display label with an underlying value,
 * and a box that holds an item group, a description and the selected item. Both types have private
 * constructors, so instances come only from their nested Factory classes. The box factory picks
 * the first selection by comparing a preselect value with each item's Object. Setting SelectedItem
 * raises OnSelectionChanged.
 */
using BradaTo.Controls;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BradaTo.Framework
{
    public class ComboBoxItemVM : ComboBoxItemIVM
    {
        public string Label { get; private set; }
        public object Object { get; private set; }

        /// <summary>
        /// Private so that only Factory can create items, since Label and Object have private
        /// setters.
        /// </summary>
        private ComboBoxItemVM()
        {

        }
        public class Factory
        {
            public static ComboBoxItemVM Get(string tag, object enumvalue)
            {
                ComboBoxItemVM cboitem = new ComboBoxItemVM();
                cboitem.Label = tag;
                cboitem.Object = enumvalue;
                return cboitem;
            }

            /// <summary>
            /// Label is the integer's text, for example 5 becomes "5", while Object holds the
            /// separate value passed in.
            /// </summary>
            public static ComboBoxItemVM Get(int value, object enumvalue)
            {
                ComboBoxItemVM cboitem = new ComboBoxItemVM();
                cboitem.Label = value.ToString();
                cboitem.Object = enumvalue;
                return cboitem;
            }

            /// <summary>
            /// Label and Object are the same string, so passing that string as preselect matches
            /// this item through Equals.
            /// </summary>
            public static ComboBoxItemVM Get(string value)
            {
                ComboBoxItemVM cboitem = new ComboBoxItemVM();
                cboitem.Label = value;
                cboitem.Object = value;
                return cboitem;
            }
        }
    }

    public class ComboBoxVM : ComboBoxIVM
    {
        ComboBoxItemIVM _InternalSelectedItem = null;
        public IUIGroup<ComboBoxItemIVM> ItemGroup { get; private set; }
        public ComboBoxItemIVM SelectedItem
        {
            get { return _InternalSelectedItem; }
            // Raises the event on every assignment, even when the same item is set again.
            set { _InternalSelectedItem = value; NotifySelectionChanged(); }
        }
        public string Description { get; private set; }

        private ComboBoxVM()
        {

        }

        /// <summary>
        /// When this is called from the SelectedItem setter, CallerMemberName supplies
        /// "SelectedItem" as the property name that handlers receive.
        /// </summary>
        private void NotifySelectionChanged([CallerMemberName] string propertyName = "")
        {
            if (OnSelectionChanged != null)
                OnSelectionChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler OnSelectionChanged;

        public class Factory
        {
            public static ComboBoxVM Get(UIGroup<ComboBoxItemIVM> itemGroup, object preselect, string description)
            {
                ComboBoxVM inst = new ComboBoxVM();

                inst.ItemGroup = itemGroup;
                inst.Description = description;

                // With an empty group or a null preselect, SelectedItem stays null and no event is
                // raised.
                if (inst.ItemGroup.Count > 0 && preselect != null)
                {
                    // Falls back to the first item when no Object equals preselect.
                    ComboBoxItemIVM selected = inst.ItemGroup[0];

                    foreach (ComboBoxItemIVM item in inst.ItemGroup)
                    {
                        // The loop never breaks, so with duplicates the last match wins: for
                        // Objects A, B, A and preselect A, the third item is selected.
                        if (preselect.Equals(item.Object))
                            selected = item;
                    }

                    inst.SelectedItem = selected;
                }

                return inst;
            }
        }
    }
}
