/*
 * Abstract base for a conductor list entry. It holds a name and its suspension points with one
 * selected, a selection flag, and commands for a selection change and a double click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace BradaTo.Controls
{
    public abstract class ConductorItemIVM : ItemIVM
    {
        public abstract String Name { get; set; }
        public abstract List<String> SuspensionPoints { get; set; }
        public abstract string SelectedSuspensionPoint { get; set; }
    
        public abstract bool IsSelected { get; }
        public abstract ICommand OnSelectionChangesCmd { get; }
        public abstract ICommand OnDoubleClickCmd { get; }
    }
}
