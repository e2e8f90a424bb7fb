/*
 * XAML markup extension doing the same current-culture resource lookup as ResourceHelper, but
 * without a catch, so lookup exceptions reach the XAML loader.
 */
using DravoVio.Reports.Resources;
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.Helpers
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return null;
            }

            // A key that is not found yields null.
            return Resource.ResourceManager.GetString(this.Text, CultureInfo.CurrentCulture);
        }
    }
}
