/*
 * Part of a Xamarin.Forms page: two private fields and a parameterless constructor with an empty
 * body.
 */
using DravoVio.BaseViewModelCode;
using DravoVio.CommonInterfaces.AppTheme;
using DravoVio.Reports.ReportUtil;
using DravoVio.Reports.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DCXManager : ContentPage
    {
        private object[] parentValues;
        /// <summary>
        /// The field initializer sets this to false before the constructor body runs.
        /// </summary>
        private bool isResized = false;
        /// <summary>
        /// Takes no arguments, so the page can be created without any.
        /// </summary>
        public DCXManager()
        {
        }
    }
}
