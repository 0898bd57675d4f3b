/*
 * Holds design-time items in a list and acts as its own IChangedEventer, so change subscriptions
 * land on the changed delegate here. RemoveAt and Insert change the list and then invoke that
 * delegate, and Add inserts at the end.
 */
using System;
using System.Collections.Generic;

namespace BradaTo.Controls
{
    /// <summary>
    /// Design-time item container over a plain list; raises Changed on every insert and removal.
    /// </summary>
    internal class ItemContainerVMMock : ItemContainerIVM, IChangedEventer
    {
        private readonly List<ItemIVM> items = new List<ItemIVM>();
        private IChangedCallback changed;

        protected override IChangedEventer changedEventer => this;

        void IChangedEventer.Add(IChangedCallback function) { changed += function; }
        void IChangedEventer.Remove(IChangedCallback function) { changed -= function; }

        public override int GetNumVMs() { return items.Count; }
        public override ItemIVM GetVMAt(int index) { return items[index]; }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
            // Raised only after the list has changed, so callbacks see the new count; with no
            // subscriber nothing is invoked.
            changed?.Invoke(EventArgs.Empty);
        }

        public override void Insert(int index, ItemIVM item)
        {
            items.Insert(index, item);
            changed?.Invoke(EventArgs.Empty);
        }

        public void Add(ItemIVM item)
        {
            // Goes through Insert, so adding also raises Changed.
            Insert(items.Count, item);
        }
    }
}
