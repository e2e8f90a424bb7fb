/*
 * Extends Image with bindable border thickness, border color and fill color, exposed as CLR
 * properties that read and write through GetValue and SetValue so they can be bound or styled.
 */
using Xamarin.Forms;

namespace DravoVio.Helpers
{
    public class CircleImage : Image
    {
        /// <summary>
        /// With nothing set, thickness is 0, the border white and the fill transparent.
        /// </summary>
        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create("BorderThickness", typeof(int), typeof(CircleImage), 0);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create("BorderColor", typeof(Color), typeof(CircleImage), Color.White);

        public static readonly BindableProperty FillColorProperty =
            BindableProperty.Create("FillColor", typeof(Color), typeof(CircleImage), Color.Transparent);

        public int BorderThickness
        {
            set { SetValue(BorderThicknessProperty, value); }
            get { return (int)GetValue(BorderThicknessProperty); }
        }

        public Color BorderColor
        {
            set { SetValue(BorderColorProperty, value); }
            get { return (Color)GetValue(BorderColorProperty); }
        }

        public Color FillColor
        {
            set { SetValue(FillColorProperty, value); }
            get { return (Color)GetValue(FillColorProperty); }
        }
    }
}
