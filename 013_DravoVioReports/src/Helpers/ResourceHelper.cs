/*
 * XAML markup extension that looks up Text as a key in the localized resources for the current
 * culture. A null key gives null, and an exception from the lookup gives an empty string.
 */
using System;
using System.Globalization;
using System.Linq;
using DravoVio.Reports.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.Helpers
{
    [ContentProperty("Text")]
    public class ResourceHelper : IMarkupExtension
    {
        //Text is for the Application resource key 
        //to be read from the localized resources
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return null;
            }

            try
            {
                // ResourceManager returns null for a key that is not found, which is different
                // from the empty string returned after an exception.
                return Resource.ResourceManager.GetString(this.Text, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }
    }
}
