/*
 * Pole entry with fixed sample values: a name, suspension points A and B, and A selected.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.Controls
{
    internal class PoleItemMock : PoleItemIVM
    {
        public PoleItemMock()
        {
            Name = "Pole Name";
            var suspensionPoint1 = "A";
            var suspensionPoint2 = "B";
            SuspensionPoints.Add(suspensionPoint1);
            SuspensionPoints.Add(suspensionPoint2);
            SelectedSuspensionPoint = suspensionPoint1;
        }

        public override string Name { get; set; }
        /// <summary>
        /// This initializer runs before the constructor body even though it is declared below it,
        /// so the Add calls find a list.
        /// </summary>
        public override List<String> SuspensionPoints { get; set; } = new List<String>();
        public override string SelectedSuspensionPoint { get; set; }
    }
}
