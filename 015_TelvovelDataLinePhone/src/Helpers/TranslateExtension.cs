using System;
using System.Globalization;
using Telvovel.DataLinePhone.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Telvovel.DataLinePhone.Helpers
{
    /// <summary>
    /// TranslateExtension
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        /// <summary>
        /// Gets or sets Text
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// This Method is used to Get Value
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <returns>
        /// Value is returned.
        /// </returns>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A missing key yields null instead of an exception from the resource lookup.
            if (Text == null)
            {
                return null;
            }

            // The key is looked up once, in the culture current at XAML load; a later culture
            // change does not update text already shown.
            return DataLineResources.ResourceManager.GetString(Text, CultureInfo.CurrentCulture);
        }
    }
}
