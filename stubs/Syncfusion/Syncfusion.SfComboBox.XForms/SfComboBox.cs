// Stand-in for Syncfusion's SfComboBox (Syncfusion.SfComboBox.XForms): holds its items (DataSource) and keeps
// SelectedItem, SelectedValue (by SelectedValuePath) and the shown Text (by DisplayMemberPath) in step.
using System;
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.XForms.ComboBox
{
    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public class SfComboBox : View
    {
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource), typeof(IEnumerable), typeof(SfComboBox), null,
            propertyChanged: (b, o, n) => ((SfComboBox)b).OnSelectedValueChanged());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfComboBox), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfComboBox)b).OnSelectedItemChanged());
        public static readonly BindableProperty SelectedValueProperty = BindableProperty.Create(nameof(SelectedValue), typeof(object), typeof(SfComboBox), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfComboBox)b).OnSelectedValueChanged());
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfComboBox), null, BindingMode.TwoWay);

        public IEnumerable DataSource { get => (IEnumerable)GetValue(DataSourceProperty); set => SetValue(DataSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public object SelectedValue { get => GetValue(SelectedValueProperty); set => SetValue(SelectedValueProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string DisplayMemberPath { get; set; }
        public string SelectedValuePath { get; set; }
        public bool IsEditableMode { get; set; }
        public double TextSize { get; set; }
        public double DropDownTextSize { get; set; }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        private static object Member(object item, string path) =>
            string.IsNullOrEmpty(path) || item == null ? item : item.GetType().GetProperty(path)?.GetValue(item);

        private void OnSelectedItemChanged()
        {
            // A selection cleared (as when a row's binding context goes away) leaves the value and text bound to the row as they are.
            if (SelectedItem != null)
            {
                SelectedValue = Member(SelectedItem, SelectedValuePath);
                Text = Member(SelectedItem, DisplayMemberPath)?.ToString();
            }
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        private void OnSelectedValueChanged()
        {
            // Compared as text, since the bound value may be of another type than the item's member (e.g. object and int).
            string value = SelectedValue?.ToString();
            object item = value == null ? null : DataSource?.Cast<object>().FirstOrDefault(x => Member(x, SelectedValuePath)?.ToString() == value);
            if (item != null)
                SelectedItem = item;
        }
    }
}
