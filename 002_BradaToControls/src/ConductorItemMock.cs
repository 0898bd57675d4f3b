/*
 * Conductor entry with fixed sample values: a name, suspension points A and B, and A selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace BradaTo.Controls
{
    internal class ConductorItemMock : ConductorItemIVM
    {
        public override String Name { get; set; }
        /// <summary>
        /// The initializer runs before the constructor body, so the list exists when the
        /// constructor adds to it.
        /// </summary>
        public override List<String> SuspensionPoints { get; set; } = new List<String>();
        public override string SelectedSuspensionPoint { get; set; }
        public override bool IsSelected { get; }
        public override ICommand OnSelectionChangesCmd { get; }
        public override ICommand OnDoubleClickCmd { get; }

        public ConductorItemMock()
        {
            Name = "Conductor Name";
            var suspensionPoint1 = "A";
            var suspensionPoint2 = "B";
            SuspensionPoints.Add(suspensionPoint1);
            SuspensionPoints.Add(suspensionPoint2);
            // The selected value is taken from the list, so it matches one of its entries.
            SelectedSuspensionPoint = suspensionPoint1;
        }
    }
}
