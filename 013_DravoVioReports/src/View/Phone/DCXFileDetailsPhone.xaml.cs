/*
 * Xamarin.Forms page that builds its compiled XAML layout and binds it to a new
 * FileDetailsViewModelBase.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Diagnostics.CodeAnalysis;
using DravoVio.Reports.View;
using DravoVio.Reports.Helpers;
using DravoVio.BaseViewModelCode.DataManager;

namespace DravoVio.Reports.View.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DCXFileDetailsPhone : ContentPage
    {

        #region Constructor
        public DCXFileDetailsPhone()
        {
            InitializeComponent();
            // Each page creates its own view model, which its XAML bindings use as their default
            // source.
            BindingContext = new FileDetailsViewModelBase();
        }
        #endregion  
    }
}
