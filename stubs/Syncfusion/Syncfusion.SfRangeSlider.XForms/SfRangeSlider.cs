// Stand-in for Syncfusion's SfRangeSlider (Syncfusion.SfRangeSlider.XForms): holds its range and value and raises
// ValueChanging when the value changes. Nothing is drawn.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfRangeSlider.XForms
{
    public class ValueEventArgs : EventArgs
    {
        public double Value { get; internal set; }
    }

    public class SfRangeSlider : View
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(SfRangeSlider), 0d, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfRangeSlider)b).ValueChanging?.Invoke(b, new ValueEventArgs { Value = (double)n }));

        /// <summary>
        /// Stores the value as given, without keeping it within Minimum and Maximum, while the real
        /// slider holds it inside that range.
        /// </summary>
        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double RangeStart { get; set; }
        public double RangeEnd { get; set; }
        public double StepFrequency { get; set; }
        public string Orientation { get; set; }
        public string LabelPlacement { get; set; }
        public string ValuePlacement { get; set; }
        public string ToolTipPlacement { get; set; }
        public string TickPlacement { get; set; }
        public string SnapsTo { get; set; }
        public bool ShowValueLabel { get; set; }
        public bool ShowRange { get; set; }
        public bool ShowCustomLabel { get; set; }
        public Color TrackSelectionColor { get; set; }

        public event EventHandler<ValueEventArgs> ValueChanging;
    }
}
