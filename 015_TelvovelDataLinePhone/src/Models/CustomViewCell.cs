namespace Telvovel.DataLinePhone.Models
{
    using Xamarin.Forms;

    /// <summary>
    /// Custom ViewCell to add new behaviour for changing cell background
    /// color on selected.
    /// </summary>
    public class CustomViewCell : ViewCell
    {
        /// <summary>
        /// Bindable Property to set Selected Items Background Color
        /// </summary>
        public static readonly BindableProperty SelectedItemBackgroundColorProperty =
          BindableProperty.Create("SelectedItemBackgroundColor", typeof(Color), typeof(CustomViewCell), null);

        /// <summary>
        /// Gets or sets SelectedItemBackgroundColor to apply on ViewCelll.
        /// </summary>
        public Color SelectedItemBackgroundColor
        {
            // The stored value is unboxed as Color, so anything set through the bindable property
            // must be a Color.
            get { return (Color)this.GetValue(SelectedItemBackgroundColorProperty); }
            set { this.SetValue(SelectedItemBackgroundColorProperty, value); }
        }
    }
}
