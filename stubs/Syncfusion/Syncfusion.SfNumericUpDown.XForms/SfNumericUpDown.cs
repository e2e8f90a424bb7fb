// Stand-in for Syncfusion's SfNumericUpDown (Syncfusion.SfNumericUpDown.XForms): holds a number kept within
// Minimum and Maximum. Nothing is drawn.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfNumericUpDown.XForms
{
    public class SfNumericUpDown : View
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(SfNumericUpDown), 0d, BindingMode.TwoWay,
            coerceValue: (b, v) => Math.Min(((SfNumericUpDown)b).Maximum, Math.Max(((SfNumericUpDown)b).Minimum, (double)v)));

        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public double Minimum { get; set; } = double.MinValue;
        public double Maximum { get; set; } = double.MaxValue;
        /// <summary>
        /// Never used here, while the real control steps Value up or down by this amount from its
        /// spin buttons.
        /// </summary>
        public double StepValue { get; set; } = 1;
        public string FormatString { get; set; }
        public int MaximumDecimalDigits { get; set; }
        public Color TextColor { get; set; }
        public bool AllowNull { get; set; }
        public string SpinButtonAlignment { get; set; }
    }
}
