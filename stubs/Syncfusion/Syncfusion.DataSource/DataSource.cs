// Stand-in for Syncfusion.DataSource: the sorted and filtered view of a list's items (SfListView.DataSource).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Syncfusion.DataSource
{
    public enum ListSortDirection { Ascending, Descending }

    /// <summary>
    /// Holds only a property name and a direction. Syncfusion's SortDescriptor can also take a
    /// custom Comparer, so this stub always orders by Comparer&lt;object&gt;.Default on the
    /// property values.
    /// </summary>
    public class SortDescriptor
    {
        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    /// <summary>
    /// Has no GroupDescriptors, so DisplayItems holds only the source's items. It never holds the
    /// group headers that Syncfusion's DataSource adds when grouping.
    /// </summary>
    public class DataSource
    {
        private readonly DisplayItemList displayItems = new DisplayItemList();
        private object source;

        public DataSource()
        {
            SortDescriptors.CollectionChanged += (s, e) => Refresh();
        }

        /// <summary>The items to show: Source, filtered by Filter and ordered by SortDescriptors.</summary>
        public IList<object> DisplayItems => displayItems;

        public ObservableCollection<SortDescriptor> SortDescriptors { get; } = new ObservableCollection<SortDescriptor>();

        /// <summary>Applied by RefreshFilter (or Refresh), not on assignment.</summary>
        public Predicate<object> Filter { get; set; }

        public event NotifyCollectionChangedEventHandler FilterChanged;

        public object Source
        {
            get => source;
            set
            {
                if (source is INotifyCollectionChanged oldItems)
                    oldItems.CollectionChanged -= OnSourceChanged;
                source = value;
                if (source is INotifyCollectionChanged newItems)
                    newItems.CollectionChanged += OnSourceChanged;
                Refresh();
            }
        }

        public void Refresh()
        {
            IEnumerable<object> items = (source as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            if (Filter != null)
                items = items.Where(item => Filter(item));
            IOrderedEnumerable<object> ordered = null;
            foreach (SortDescriptor sort in SortDescriptors.ToList())
            {
                Func<object, object> key = item => item?.GetType().GetProperty(sort.PropertyName)?.GetValue(item);
                bool ascending = sort.Direction == ListSortDirection.Ascending;
                if (ordered == null)
                    ordered = ascending ? items.OrderBy(key, Comparer<object>.Default) : items.OrderByDescending(key, Comparer<object>.Default);
                else
                    ordered = ascending ? ordered.ThenBy(key, Comparer<object>.Default) : ordered.ThenByDescending(key, Comparer<object>.Default);
            }
            displayItems.ResetTo((ordered ?? items).ToList());
        }

        public void RefreshFilter()
        {
            Refresh();
            FilterChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

        private class DisplayItemList : ObservableCollection<object>
        {
            public void ResetTo(IList<object> items)
            {
                Items.Clear();
                foreach (object item in items)
                    Items.Add(item);
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
    }
}

// Namespaces that the code imports without using a type from them.
namespace Syncfusion.Data { internal static class NamespaceMarker { } }
namespace Syncfusion.Data.Extensions { internal static class NamespaceMarker { } }
