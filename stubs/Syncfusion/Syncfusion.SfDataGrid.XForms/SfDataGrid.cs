// Stand-in for Syncfusion's SfDataGrid (Syncfusion.SfDataGrid.XForms): holds its columns, its rows (one per item of
// ItemsSource, after the header row 0), the selected row and the row scrolled to. Laying out Rows raises
// QueryRowHeight for each row and QueryCellStyle for each cell, as drawing them would; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public enum GridLinesVisibility { None, Horizontal, Vertical, Both }

    public class DataGridStyle
    {
        public virtual GridLinesVisibility GetGridLinesVisibility() => GridLinesVisibility.Horizontal;
    }

    public class GridColumn : BindableObject
    {
        public string MappingName { get; set; }
        public string HeaderText { get; set; }
        public string ColumnSizer { get; set; }
        public TextAlignment HeaderTextAlignment { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool AllowEditing { get; set; }
        public double CellTextSize { get; set; }
        public string RecordFont { get; set; }
        public bool LoadUIView { get; set; }

        /// <summary>The value this column shows for a row's data: its MappingName property.</summary>
        public object GetCellValue(object rowData) =>
            rowData == null || string.IsNullOrEmpty(MappingName) ? null : rowData.GetType().GetProperty(MappingName)?.GetValue(rowData);
    }

    public class GridTextColumn : GridColumn
    {
    }

    public class CellStyleArgs
    {
        public FontAttributes FontAttribute { get; set; }
        public Color ForegroundColor { get; set; } = Color.Default;
    }

    public class QueryCellStyleEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object RowData { get; internal set; }
        public int RowIndex { get; internal set; }
        public CellStyleArgs Style { get; } = new CellStyleArgs();
        public bool Handled { get; set; }
    }

    public class QueryRowHeightEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }
        public double Height { get; set; }
        public bool EnableCaching { get; set; }
        public bool Handled { get; set; }
    }

    public class GridSelectionChangedEventArgs : EventArgs
    {
    }

    /// <summary>A laid-out row: its data, height and one style per column.</summary>
    public class GridRow
    {
        public int RowIndex { get; internal set; }
        public object RowData { get; internal set; }
        public double Height { get; internal set; }
        public IList<CellStyleArgs> CellStyles { get; } = new List<CellStyleArgs>();
    }

    public class DataColumnBase
    {
    }

    public class SfLabel : Label
    {
    }

    public class GridCellTextViewRenderer
    {
        public virtual void OnInitializeDisplayView(DataColumnBase dataColumn, SfLabel view)
        {
        }
    }

    public static class SfDataGridHelpers
    {
        /// <summary>
        /// Counts the newline-separated lines of the row's longest cell and multiplies by
        /// RowHeight, without measuring text width or wrapping, while the real helper sizes the row
        /// to its measured content.
        /// </summary>
        public static double GetRowHeight(SfDataGrid dataGrid, int rowIndex) => dataGrid.GetRowHeight(rowIndex);
    }

    public class SfDataGrid : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfDataGrid), null,
            propertyChanged: (b, o, n) => ((SfDataGrid)b).OnItemsSourceChanged(o, n));

        private List<object> items;
        private List<GridRow> rows;

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public ObservableCollection<GridColumn> Columns { get; } = new ObservableCollection<GridColumn>();
        public DataGridStyle GridStyle { get; set; } = new DataGridStyle();
        public double RowHeight { get; set; } = 48;
        public double HeaderRowHeight { get; set; } = 48;
        public int SelectedIndex { get; set; } = -1;
        public int ScrolledRowIndex { get; private set; }
        /// <summary>
        /// No columns are ever generated here and the default is false, while the real grid
        /// defaults to true and builds a column for each public property of the items.
        /// </summary>
        public bool AutoGenerateColumns { get; set; }
        public bool AllowPullToRefresh { get; set; }
        public bool EnableDataVirtualization { get; set; }
        public string SelectionMode { get; set; }
        public string VerticalOverScrollMode { get; set; }
        public string NotificationSubscriptionMode { get; set; }

        public event EventHandler<QueryCellStyleEventArgs> QueryCellStyle;
        public event EventHandler<QueryRowHeightEventArgs> QueryRowHeight;
        public event EventHandler<GridSelectionChangedEventArgs> SelectionChanged;

        /// <summary>The header row (0) and the data rows, laid out when first read after a change.</summary>
        public IList<GridRow> Rows => rows ?? (rows = LayoutRows());

        /// <summary>
        /// Only records the index, ignoring canAnimate and position, while the real grid scrolls
        /// its view to bring that row into sight.
        /// </summary>
        public void ScrollToRowIndex(int rowIndex, bool canAnimate = false, ScrollToPosition position = ScrollToPosition.Start) => ScrolledRowIndex = rowIndex;

        /// <summary>The height that fits a row's text: RowHeight for each of its lines.</summary>
        public double GetRowHeight(int rowIndex)
        {
            if (rowIndex == 0)
                return HeaderRowHeight;
            List<object> rowItems = Items();
            if (rowIndex > rowItems.Count)
                return RowHeight;
            int lines = Columns.Select(c => (c.GetCellValue(rowItems[rowIndex - 1])?.ToString() ?? "").Split('\n').Length).DefaultIfEmpty(1).Max();
            return RowHeight * lines;
        }

        private void OnItemsSourceChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldItems)
                oldItems.CollectionChanged -= OnItemsChanged;
            if (newValue is INotifyCollectionChanged newItems)
                newItems.CollectionChanged += OnItemsChanged;
            OnItemsChanged(null, null);
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            items = null;
            rows = null;
        }

        private List<object> Items() => items ?? (items = (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>());

        private List<GridRow> LayoutRows()
        {
            var laidOut = new List<GridRow>();
            List<object> rowItems = Items();
            for (int rowIndex = 0; rowIndex <= rowItems.Count; rowIndex++)
            {
                object data = rowIndex == 0 ? null : rowItems[rowIndex - 1];
                var heightArgs = new QueryRowHeightEventArgs { RowIndex = rowIndex, Height = rowIndex == 0 ? HeaderRowHeight : RowHeight };
                QueryRowHeight?.Invoke(this, heightArgs);
                var row = new GridRow { RowIndex = rowIndex, RowData = data, Height = heightArgs.Height };
                foreach (GridColumn column in Columns)
                {
                    var styleArgs = new QueryCellStyleEventArgs { Column = column, RowData = data, RowIndex = rowIndex };
                    if (rowIndex > 0)
                        QueryCellStyle?.Invoke(this, styleArgs);
                    row.CellStyles.Add(styleArgs.Style);
                }
                laidOut.Add(row);
            }
            return laidOut;
        }
    }
}

// A namespace that the code imports without using a type from it.
namespace Syncfusion.SfGridConverter.XForms { internal static class NamespaceMarker { } }
