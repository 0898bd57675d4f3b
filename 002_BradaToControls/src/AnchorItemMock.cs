/*
 * Implements the anchor view model with plain auto-properties; the constructor only fixes the name
 * and clears the flag.
 */
namespace BradaTo.Controls
{
    internal class AnchorItemMock : AnchorItemIVM
    {
        public override bool IsTrag { get; set; }

        public override string Name { get; set; }

        public override string Isolator { get; set; }

        /// <summary>
        /// Stays null unless a caller assigns it.
        /// </summary>
        public override ImageButtonIVM DeleteButton { get; set; }

        public AnchorItemMock()
        {
            IsTrag = false;
            Name = "Pole Name";
        }
    }
}
