using System.Windows;
using System.Windows.Controls;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace BradaTo.Controls
{
    /// <summary>
    /// Panel of symbols
    /// </summary>
    public partial class SymbolBar : UserControl
    {
        public SymbolBar()
        {
            InitializeComponent();
            // The panel shows this local copy, kept in step with the view model groups by the
            // handlers below.
            GroupsToDisplay = new ObservableCollection<SymbolGroupIVM>();
            Panel.ItemsSource = GroupsToDisplay;
            // The handler moves the change subscription whenever the DataContext is replaced.
            DataContextChanged += Panel_DataContextChanged;
        }

        /// <summary>
        /// Called when [data context changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void Panel_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue != null)
            {
                var dcsourceVM = e.OldValue as SymbolBarIVM;

                if (dcsourceVM != null)
                {
                    // Unsubscribing prevents the previous bar from still pushing changes into this
                    // control.
                    dcsourceVM.Groups.CollectionChanged -= Panel_CollectionChanged;
                }
            }

            // Cleared first so groups of the old context never remain.
            GroupsToDisplay.Clear();

            if (e.NewValue != null)
            {
                var dcsourceVM = e.NewValue as SymbolBarIVM;

                if (dcsourceVM != null)
                {
                    // Fill with the existing groups, then subscribe to later changes.
                    InitGroupsToDisplay(dcsourceVM.Groups);
                    dcsourceVM.Groups.CollectionChanged += Panel_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// Initializes the groups to display.
        /// </summary>
        /// <param name="groups">The groups.</param>
        private void InitGroupsToDisplay(IUIGroup<SymbolGroupIVM> groups)
        {
            for (int i = 0; i < groups.Count; i++)
            {
                GroupsToDisplay.Add(groups[i]);
            }
        }

        /// <summary>
        /// Called when [collection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void Panel_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        // Only the first new group is taken, and it is appended at the end
                        // regardless of the reported index.
                        var value = (SymbolGroupIVM)e.NewItems[0];
                        if (value != null)
                        {
                            GroupsToDisplay.Add(value);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    {
                        // Only the first removed group is handled.
                        var value = (SymbolGroupIVM)e.OldItems[0];
                        if (value != null)
                        {
                            GroupsToDisplay.Remove(value);
                        }
                    }
                    break;
                // Replace, Move and Reset land here; the display is rebuilt from the whole
                // source collection.
                case NotifyCollectionChangedAction.Reset:
                default:
                    {
                        GroupsToDisplay.Clear();

                        var groups = sender as IUIGroup<SymbolGroupIVM>;
                        if (groups != null)
                        {
                            InitGroupsToDisplay(groups);
                        }
                    }
                    break;
            }
        }
    }
}
