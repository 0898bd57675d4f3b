/*
 * Mirrors the Properties group of whichever CompProperties_IVM is the DataContext into the
 * control's own ObservableCollection, which is the ItemsSource of Items. On each DataContext
 * change it unsubscribes from the old group, clears the mirror, copies the new group in order and
 * then subscribes. After that, single-item adds and removes are applied one at a time, and every
 * other change action rebuilds the mirror from the current DataContext.
 */
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System;

namespace BradaTo.Controls {
    /// <summary>
    /// Interaction logic for CompProperties.xaml
    /// </summary>
    public partial class CompPropertiesControl : UserControl
    {
        public CompPropertiesControl()
        {
            InitializeComponent();
            // The collection is created before it becomes the ItemsSource. Only this constructor
            // sets it, so the binding keeps pointing at the same instance for the control's
            // lifetime.
            this.PropertiesToDisplay = new ObservableCollection<Property_IVM>();
            
            Items.ItemsSource = this.PropertiesToDisplay;
            
            // As the IVM is not known at compile-time, the datacontext is assigned dynamically upon runtime
            this.DataContextChanged += Panel_DataContextChanged;

        }


        private void Panel_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // unregister from changed event
            if (e.OldValue != null)
            {
                // A DataContext of any other type is skipped here and at the subscribe step, so
                // the mirror stays empty for it.
                var ivmOld = e.OldValue as BradaTo.Controls.CompProperties_IVM;
                // Without this, the old group would keep pushing its changes into this control
                // after it has been replaced.
                if (ivmOld != null) ivmOld.Properties.CollectionChanged -= Panel_CollectionChanged;
            }

            // clear displayed properties
            this.PropertiesToDisplay.Clear();
            
            // add all properties  to display from new ivm
            if (e.NewValue != null)
            {
                var ivm = e.NewValue as BradaTo.Controls.CompProperties_IVM;
                if (ivm != null)
                {
                    // The copy comes before the subscription, so no event can arrive for a list
                    // that has not been filled yet.
                    InitPropertiesToDisplay(ivm.Properties);
                    ivm.Properties.CollectionChanged += Panel_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// Initializes all Properties to display
        /// </summary>
        /// <param name="properties"></param>
        private void InitPropertiesToDisplay(IUIGroup<Property_IVM> properties)
        {
            // Uses the group's Count and indexer and keeps the source order, so with an empty
            // group the mirror simply stays empty.
            for (int i = 0; i < properties.Count; i++)
            {
                this.PropertiesToDisplay.Add(properties[i]);
            }
        }

        private void Panel_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Only NewItems[0] is read. A new item that is not a Property_IVM makes the
                    // cast throw; a null entry is skipped.
                    var newProperty = (Property_IVM)e.NewItems[0];
                    // Adds to the end of the mirror; e.NewStartingIndex is not consulted.
                    if (newProperty != null) this.PropertiesToDisplay.Add(newProperty);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    var oldProperty = (Property_IVM)e.OldItems[0];
                    // ObservableCollection.Remove drops the first equal entry and does nothing if
                    // none is found.
                    if (oldProperty != null) this.PropertiesToDisplay.Remove(oldProperty);
                    break;
                case NotifyCollectionChangedAction.Replace:
                // Replace, Move and Reset all rebuild by re-reading the whole collection.
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                default:
                    this.PropertiesToDisplay.Clear();
                    // Rebuilds from the current DataContext rather than from sender.
                    var currentIvm = this.DataContext as BradaTo.Controls.CompProperties_IVM;
                    if (currentIvm != null)
                    {
                        InitPropertiesToDisplay(currentIvm.Properties);
                    }

                    break;
            }
        }

        public ObservableCollection<Property_IVM> PropertiesToDisplay { get; private set; }
    }
}
