using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace BradaTo.Controls
{
    /// <summary>
    /// Source of item view models; raises Changed whenever its contents change, without details of
    /// what changed.
    /// </summary>
    public abstract class ItemContainerIVM
    {
        public event IChangedCallback Changed
        {
            add { changedEventer.Add(value); }
            remove { changedEventer.Remove(value); }
        }

        /// <summary>
        ///     Meant as well-defined delegation point for the superclass' changed event member (may be overridden).
        /// </summary>
        protected abstract IChangedEventer changedEventer { get; }
        public abstract int GetNumVMs();
        public abstract ItemIVM GetVMAt(int index);

        public abstract void RemoveAt(int index);
        public abstract void Insert(int index, ItemIVM item);
    }

    /// <summary>
    /// Read-mostly list adapter that lets a WPF items control bind to an ItemContainerIVM.
    /// </summary>
    public class WPFItemContainer : IList<ItemIVM>, IList, INotifyCollectionChanged
    {
        private ItemContainerIVM _VMProvider;

        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add { _CollectionChanged += value; }
            remove { _CollectionChanged -= value; }
        }

        private WPFItemContainer() { }
        /// <summary>
        /// The provider gives no details of its change, so every change is sent as Reset and WPF
        /// rebuilds the whole list.
        /// </summary>
        private void OnVMProviderChanged(System.EventArgs args)
        {
            if (_CollectionChanged != null)
            {
                var collectionChangedEventArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
                _CollectionChanged(this, collectionChangedEventArgs);
            }
        }

        private ItemContainerIVM ItemContainer
        { 
            // Only the factory sets the provider and it rejects null, so this throw means the
            // object was built some other way.
            get { return (_VMProvider == null) ? throw new System.ArgumentNullException("_VMProvider") : _VMProvider; } 
            // Unsubscribing before replacing the provider keeps the old provider from holding this
            // adapter alive and raising stale resets.
            set
            {
                // Remove old eventhandler first
                if (_VMProvider != null)
                {
                    _VMProvider.Changed -= new IChangedCallback(OnVMProviderChanged);
                }

                _VMProvider = value;

                // Now we're safe to add the event handler
                if (_VMProvider != null)
                {
                    _VMProvider.Changed += new IChangedCallback(OnVMProviderChanged);
                }
            }
        }

        public static class Factory
        {
            /// <summary>
            ///     Obtains an instance of a WPF item container.
            /// </summary>
            /// <param name="containerVM">A view model instance offering access to items.</param>
            /// <returns>An instance of a WPF item container backed up by the view model provided.</returns>
            public static WPFItemContainer Get(ItemContainerIVM containerVM)
            {
                // The private constructor forces use of this factory, which guarantees a non-null
                // provider.
                return new WPFItemContainer() { ItemContainer = containerVM ?? throw new System.ArgumentNullException("containerVM") };
            }
        }

        // Since we may need --- if we are a directory --- to propagate changes
        // occuring in the underlying data structures, we need to register a 
        // delegate method with the event offered by them and implement a notification
        // mechanism acting as a source for collection changed events (to simulate
        // WPF's ObservableCollection). This event source is all that a Directory
        // needs to update our UI counterpart automatically.
        private event NotifyCollectionChangedEventHandler _CollectionChanged;

        public virtual int Count
        {
            get { return ItemContainer.GetNumVMs(); }
        }

        public ItemIVM this[int index]
        {
            get
            {
                return ItemContainer.GetVMAt(index);
            }
            set { throw new System.Exception("not supported"); }
        }

        public IEnumerator<ItemIVM> GetEnumerator()
        {
            // Count is read again on each pass, so items removed during enumeration shorten the
            // loop instead of overrunning it.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        public bool Contains(ItemIVM item)
        {
            throw new System.Exception("not supported");
        }

        public int IndexOf(ItemIVM item)
        {
            // Every item reports index 0, whether or not the container holds it.
            return 0;
        }

        #region Default Interface

        public object SyncRoot
        {
            get { return this; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Reports read-only, yet Insert and RemoveAt pass through to the provider.
        /// </summary>
        public bool IsReadOnly
        {
            get { return true; }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set { this[index] = (ItemIVM)value; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        bool IList.Contains(object value)
        {
            return this.Contains((ItemIVM)value);
        }

        int IList.IndexOf(object value)
        {
            return this.IndexOf((ItemIVM)value);
        }

        public void Add(ItemIVM item)
        {
            throw new System.Exception("not supported");
        }

        int IList.Add(object value)
        {
            throw new System.Exception("not supported");
        }

        public void Clear()
        {
            throw new System.Exception("not supported");
        }

        public void Insert(int index, ItemIVM item)
        {
            ItemContainer.Insert(index, item);
        }

        void IList.Insert(int index, object value)
        {
            this.Insert(index, (ItemIVM)value);
        }

        public void RemoveAt(int index)
        {
            ItemContainer.RemoveAt(index);
        }

        void IList.Remove(object value)
        {
            throw new System.Exception("not supported");
        }

        public bool Remove(ItemIVM item)
        {
            throw new System.Exception("not supported");
        }

        public void CopyTo(ItemIVM[] array, int arrayIndex)
        {
            throw new System.Exception("not supported");
        }

        void ICollection.CopyTo(System.Array array, int index)
        {
            throw new System.Exception("not supported");
        }

        #endregion
    }
}
