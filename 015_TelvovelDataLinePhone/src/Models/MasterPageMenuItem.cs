namespace Telvovel.DataLinePhone.Models
{
    using Telvovel.DataLinePhone.ViewModels;
    using Xamarin.Forms;

    /// <summary>
    /// This class holds the master page elements
    /// </summary>
    /// <seealso>Telvovel.DataLinePhone.ViewModels.BaseViewModel</seealso>
    internal class MasterPageMenuItem : BaseViewModel
    {
        /// <summary>
        /// The _selected item color
        /// </summary>
        private Color _selectedItemColor;

       
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        ///  Represents Current menuItemId.
        /// </value>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the Title
        /// </summary>
        /// <value>
        ///  Represents Current menu heading.
        /// </value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the type of the target.
        /// </summary>
        /// <value>
        ///  Represents the target type.
        /// </value>
        public System.Type TargetType { get; set; }

        /// <summary>
        /// Gets or sets the icon source.
        /// </summary>
        /// <value>
        ///  Represents the Icon image for each item.
        /// </value>
        public string IconSource { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable item].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable item]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableItem { get; set; }

        /// <summary>
        /// Gets or sets the color of the selected item.
        /// </summary>
        /// <value>
        /// The color of the selected item.
        /// </value>
        public Color SelectedItemColor
        {
            // Read by the menu list to colour the entry, so changes must go through the setter.
            get
            {
                return this._selectedItemColor;
            }

            set
            {
                this._selectedItemColor = value;
                // The name must match the property exactly, or bound views will not pick up the
                // new colour.
                this.RaisePropertyChanged("SelectedItemColor");
            }
        }
    }
}
