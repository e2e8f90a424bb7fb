// Stand-in for Syncfusion's SfListView (Syncfusion.SfListView.XForms): a vertical list that builds one view per
// displayed item from ItemTemplate (a ViewCell root or a plain view), keeps the selection and raises the tap, hold,
// swipe and selection events. Touch input comes from the host through TapItem, HoldItem and SwipeItem.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public enum SelectionMode { None, Single, SingleDeselect, Multiple }

    public enum ItemType { Record, Header, Footer }

    public enum TouchGesture { Tap, Hold }

    public class ItemTappedEventArgs : EventArgs
    {
        public object ItemData { get; internal set; }
        public ItemType ItemType { get; internal set; }
    }

    public class ItemHoldingEventArgs : EventArgs
    {
        public object ItemData { get; internal set; }
    }

    public class SwipeStartedEventArgs : EventArgs
    {
        public object ItemData { get; internal set; }
    }

    public class SwipeEndedEventArgs : EventArgs
    {
        public object ItemData { get; internal set; }
    }

    public class ListViewLoadedEventArgs : EventArgs
    {
    }

    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public IList<object> AddedItems { get; internal set; }
        public IList<object> RemovedItems { get; internal set; }
    }

    /// <summary>The list's scroll position (SfListView.LayoutManager).</summary>
    public class LayoutBase
    {
        public int ScrolledRowIndex { get; private set; }

        /// <summary>
        /// Only records the index, ignoring disableAnimation, while the real list scrolls its view
        /// to that row.
        /// </summary>
        public void ScrollToRowIndex(int rowIndex, bool disableAnimation = false) => ScrolledRowIndex = rowIndex;
    }

    public class SfListView : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfListView), null,
            propertyChanged: (b, o, n) => ((SfListView)b).DataSource.Source = n);
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), null,
            propertyChanged: (b, o, n) => ((SfListView)b).RefreshView());
        public static readonly BindableProperty HeaderTemplateProperty = BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(SfListView), null,
            propertyChanged: (b, o, n) => ((SfListView)b).RefreshView());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfListView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfListView)b).OnSelectedItemChanged(n));
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SfListView), SelectionMode.Single);

        private readonly List<object> selectionShown = new List<object>();
        private bool syncingSelection;
        // Set while a touch (tap, hold, swipe) is handled: only then are selection changes raised, as on the device.
        private bool touched;
        private View swipeView;

        public SfListView()
        {
            ((INotifyCollectionChanged)DataSource.DisplayItems).CollectionChanged += (s, e) => RefreshView();
            SelectedItems.CollectionChanged += (s, e) => OnSelectedItemsChanged();
        }

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }
        public DataTemplate LeftSwipeTemplate { get; set; }
        public DataTemplate RightSwipeTemplate { get; set; }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public Syncfusion.DataSource.DataSource DataSource { get; } = new Syncfusion.DataSource.DataSource();
        public LayoutBase LayoutManager { get; } = new LayoutBase();
        public Color SelectionBackgroundColor { get; set; }
        /// <summary>
        /// Never read: TapItem selects and HoldItem never does, while the real list selects on a
        /// hold instead of a tap when this is Hold.
        /// </summary>
        public TouchGesture SelectionGesture { get; set; }
        public bool AllowSwiping { get; set; }
        /// <summary>
        /// Never read, while the real list keeps its header fixed at the top as the items scroll.
        /// </summary>
        public bool IsStickyHeader { get; set; }
        public Thickness ItemSpacing { get; set; }
        /// <summary>
        /// Never read, so item views keep their own size, while the real list gives each item this
        /// height.
        /// </summary>
        public double ItemSize { get; set; }
        public double HeaderSize { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<ItemHoldingEventArgs> ItemHolding;
        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<SwipeStartedEventArgs> SwipeStarted;
        public event EventHandler<SwipeEndedEventArgs> SwipeEnded;

        /// <summary>Rebuilds the header and item views from the templates and DataSource.DisplayItems.</summary>
        public void RefreshView()
        {
            swipeView = null;
            Children.Clear();
            if (HeaderTemplate != null)
                Children.Add(CreateView(HeaderTemplate, null));
            if (ItemTemplate == null)
                return;
            foreach (object item in DataSource.DisplayItems.ToList())
            {
                View view = CreateView(ItemTemplate, item);
                view.BindingContext = item;
                Children.Add(view);
            }
        }

        /// <summary>
        /// The animated flag is ignored, and the swipe view is removed at once.
        /// </summary>
        public void ResetSwipe(bool animated = true)
        {
            if (swipeView != null)
                Children.Remove(swipeView);
            swipeView = null;
        }

        /// <summary>A tap on an item: ItemTapped, then selection by SelectionMode.</summary>
        public void TapItem(object item) => Touch(() =>
        {
            ItemTapped?.Invoke(this, new ItemTappedEventArgs { ItemData = item, ItemType = ItemType.Record });
            bool selected = SelectedItems.Contains(item);
            switch (SelectionMode)
            {
                case SelectionMode.Single:
                    SelectedItem = item;
                    break;
                case SelectionMode.SingleDeselect:
                    SelectedItem = selected ? null : item;
                    break;
                case SelectionMode.Multiple:
                    if (selected)
                        SelectedItems.Remove(item);
                    else
                        SelectedItems.Add(item);
                    break;
            }
        });

        public void HoldItem(object item) => Touch(() => ItemHolding?.Invoke(this, new ItemHoldingEventArgs { ItemData = item }));

        /// <summary>A swipe on an item: opens the swipe template on the side it uncovers (LeftSwipeTemplate for a swipe to the right).</summary>
        public void SwipeItem(object item, SwipeDirection direction) => Touch(() =>
        {
            if (!AllowSwiping)
                return;
            SwipeStarted?.Invoke(this, new SwipeStartedEventArgs { ItemData = item });
            ResetSwipe(false);
            DataTemplate template = direction == SwipeDirection.Right ? LeftSwipeTemplate : RightSwipeTemplate;
            View itemView = Children.FirstOrDefault(v => v.BindingContext == item);
            if (template != null && itemView != null)
            {
                swipeView = CreateView(template, item);
                swipeView.BindingContext = item;
                Children.Insert(Children.IndexOf(itemView) + 1, swipeView);
            }
            SwipeEnded?.Invoke(this, new SwipeEndedEventArgs { ItemData = item });
        });

        private void Touch(Action handle)
        {
            bool outer = !touched;
            touched = true;
            try { handle(); }
            finally { if (outer) touched = false; }
        }

        private View CreateView(DataTemplate template, object item)
        {
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, this);
            object content = template.CreateContent();
            return content is ViewCell cell ? cell.View : (View)content;
        }

        private void OnSelectedItemChanged(object item)
        {
            if (syncingSelection)
                return;
            syncingSelection = true;
            if (item == null)
                SelectedItems.Clear();
            else if (!SelectedItems.Contains(item))
            {
                if (SelectionMode != SelectionMode.Multiple)
                    SelectedItems.Clear();
                SelectedItems.Add(item);
            }
            syncingSelection = false;
            OnSelectedItemsChanged();
        }

        // Raises SelectionChanged (on a touch only) with what was added and removed since the last change, and keeps SelectedItem in step.
        private void OnSelectedItemsChanged()
        {
            if (syncingSelection)
                return;
            List<object> added = SelectedItems.Where(x => !selectionShown.Contains(x)).ToList();
            List<object> removed = selectionShown.Where(x => !SelectedItems.Contains(x)).ToList();
            if (added.Count == 0 && removed.Count == 0)
                return;
            selectionShown.Clear();
            selectionShown.AddRange(SelectedItems);
            syncingSelection = true;
            if (SelectedItem == null || !SelectedItems.Contains(SelectedItem))
                SelectedItem = SelectedItems.LastOrDefault();
            syncingSelection = false;
            if (touched)
                SelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs { AddedItems = added, RemovedItems = removed });
        }
    }
}

// A namespace that the code imports without using a type from it.
namespace Syncfusion.SfListView.XForms { internal static class NamespaceMarker { } }
