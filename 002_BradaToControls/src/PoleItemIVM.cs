/*
 * Abstract base for a pole entry: a name and its suspension points, one of them selected.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.Controls
{
    public abstract class PoleItemIVM : ItemIVM
    {
        public abstract string Name { get; set; }
        public abstract List<String> SuspensionPoints { get; set; }
        public abstract string SelectedSuspensionPoint { get; set; }

    }
}
