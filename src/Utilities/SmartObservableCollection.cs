/*
 * An observable collection that takes many items with one change notification rather than one per
 * item.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
namespace RalbeRex.Utilities
{
    /// <summary>
    /// Implementing a ObservableCollection that supports AddRange action and Reset the whole collection with new IEnumerable.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SmartObservableCollection<T> : ObservableCollection<T>
    {
        public SmartObservableCollection() : base() { }

        public SmartObservableCollection(IEnumerable<T> collection) : base(collection) { }

        public SmartObservableCollection(List<T> list) : base(list) { }

        /// <summary>
        /// Adding to Items raises nothing; after the loop, one Reset event plus Count and Item[]
        /// changes tell bindings to reread everything, even for an empty range.
        /// </summary>
        public virtual void AddRange(IEnumerable<T> range)
        {
            foreach (var item in range)
            {
                Items.Add(item);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Clearing Items directly raises nothing, so the clear and the refill reach listeners as
        /// the single Reset from AddRange.
        /// </summary>
        public virtual void Reset(IEnumerable<T> range)
        {
            Items.Clear();
            AddRange(range);
        }
    }
}
