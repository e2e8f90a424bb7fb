// Stand-in for Syncfusion's buttons (Syncfusion.Buttons.XForms): SfCheckBox and SfRadioButton hold their text and
// checked state and raise StateChanged when it changes; SfSegmentedControl holds its items and selected index and
// raises SelectionChanged. Nothing is drawn.
using System;
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public class StateChangedEventArgs : EventArgs
    {
        public bool? IsChecked { get; internal set; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public int Index { get; internal set; }
    }

    public class SfCheckBox : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfCheckBox), null);
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool?), typeof(SfCheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfCheckBox)b).StateChanged?.Invoke(b, new StateChangedEventArgs { IsChecked = (bool?)n }));
        public static readonly BindableProperty CheckedColorProperty = BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(SfCheckBox), Color.Default);
        public static readonly BindableProperty UncheckedColorProperty = BindableProperty.Create(nameof(UncheckedColor), typeof(Color), typeof(SfCheckBox), Color.Default);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public Color CheckedColor { get => (Color)GetValue(CheckedColorProperty); set => SetValue(CheckedColorProperty, value); }
        public Color UncheckedColor { get => (Color)GetValue(UncheckedColorProperty); set => SetValue(UncheckedColorProperty, value); }
        public double FontSize { get; set; }
        public Thickness Padding { get; set; }

        public event EventHandler<StateChangedEventArgs> StateChanged;
    }

    /// <summary>
    /// Adds nothing to the checkbox, so checking one radio button leaves the others in its group
    /// checked. Syncfusion's radio buttons in one group uncheck each other.
    /// </summary>
    public class SfRadioButton : SfCheckBox
    {
    }

    public class SelectionIndicatorSettings
    {
        public string Position { get; set; }
    }

    public class SfSegmentedControl : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfSegmentedControl), null);
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfSegmentedControl), -1, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfSegmentedControl)b).SelectionChanged?.Invoke(b, new SelectionChangedEventArgs { Index = (int)n }));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public double FontSize { get; set; }
        public int VisibleSegmentsCount { get; set; }
        public Color BorderColor { get; set; }
        public Color SelectionTextColor { get; set; }
        public Color DisabledTextColor { get; set; }
        public Color FontColor { get; set; }
        /// <summary>
        /// DisplayMode is a string here, and so is SelectionIndicatorSettings.Position.
        /// Syncfusion's segmented control uses enums for both.
        /// </summary>
        public string DisplayMode { get; set; }
        public SelectionIndicatorSettings SelectionIndicatorSettings { get; set; }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    }
}
