using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    /// <summary>
    /// The User Control, which displays a single group
    /// </summary>
    public partial class SymbolGroup : UserControl
    {
        public SymbolGroup()
        {
            InitializeComponent();
            // The panel binds to this local copy, not to the view model collection, so every
            // change must be mirrored by the handlers below.
            SymbolsToDisplay = new ObservableCollection<ImageButtonIVM>();
            Panel.ItemsSource = SymbolsToDisplay;
            // DataContext may change many times; the handler moves the subscription from old to
            // new source.
            DataContextChanged += Panel_DataContextChanged;
        }

        /// <summary>
        /// Called when [data context changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void Panel_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue != null)
            {
                var dcsourceVM = e.OldValue as SymbolGroupIVM;

                if (dcsourceVM != null)
                {
                    // Unsubscribing from the old source keeps it from updating this control after
                    // the context changes.
                    dcsourceVM.Symbols.CollectionChanged -= Panel_CollectionChanged;
                }
            }

            // Cleared before refilling so items of the old group never stay on display.
            SymbolsToDisplay.Clear();

            if (e.NewValue != null)
            {
                var dcsourceVM = e.NewValue as SymbolGroupIVM;

                if (dcsourceVM != null)
                {
                    // Copy the current items before subscribing, so additions are mirrored only
                    // after the initial fill.
                    InitSymbolsToDisplay(dcsourceVM.Symbols);
                    dcsourceVM.Symbols.CollectionChanged += Panel_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// Initializes the symbols to display.
        /// </summary>
        /// <param name="symbols">The symbols.</param>
        private void InitSymbolsToDisplay(IUIGroup<ImageButtonIVM> symbols)
        {
            for (int i = 0; i < symbols.Count; i++)
            {
                SymbolsToDisplay.Add(symbols[i]);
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
                        // Only the first added item is mirrored; a batch add of several items
                        // shows just one.
                        var value = (ImageButtonIVM)e.NewItems[0];
                        // Null items are skipped, so the local copy may hold fewer entries than
                        // the source.
                        if (value != null)
                        {
                            // Appended at the end, ignoring the insert position reported by the
                            // event.
                            SymbolsToDisplay.Add(value);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    {
                        // Only the first removed item is handled for a batch remove.
                        var value = (ImageButtonIVM)e.OldItems[0];
                        if (value != null)
                        {
                            SymbolsToDisplay.Remove(value);
                        }
                    }
                    break;

                // Reset, and also Replace and Move, fall here: the list is cleared and refilled
                // from the whole source collection of the current group.
                case NotifyCollectionChangedAction.Reset:
                default:
                    {
                        SymbolsToDisplay.Clear();

                        var dcsourceVM = DataContext as SymbolGroupIVM;
                        if (dcsourceVM != null)
                        {
                            InitSymbolsToDisplay(dcsourceVM.Symbols);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Gets the symbols to display.
        /// </summary>
        /// <value>
        /// The symbols to display.
        /// </value>
        public ObservableCollection<ImageButtonIVM> SymbolsToDisplay { get; private set; }
    }
}
