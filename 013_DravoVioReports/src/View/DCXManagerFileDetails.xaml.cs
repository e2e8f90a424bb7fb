/*
 * Code-behind for a page that binds to a new FileDetailsViewModelBase and shows a back button only
 * on UWP; a tap goes through the ICustomNavigation service to the DCX manager page.
 */
using System;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using DravoVio.CommonInterfaces;
using DravoVio.BaseViewModelCode.DataManager;

namespace DravoVio.Reports.View

{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DCXManagerFileDetails : ContentPage
    {
        ICustomNavigation _customNavigation;
        public DCXManagerFileDetails()
        {
            InitializeComponent();

            // Databinding to the ViewModel
            BindingContext = new FileDetailsViewModelBase();

            // Because the button is hidden elsewhere, btnBack_Clicked can fire only on UWP.
            if (Device.RuntimePlatform != Device.UWP)
            {
                btnBack.IsVisible = false;
            }

            // Resolved once here; the click handler uses this field.
            _customNavigation = DependencyService.Get<ICustomNavigation>();
        }

        private void btnBack_Clicked(object sender, EventArgs e)
        {
            _customNavigation.NavigateToDcxManagerPage();
        }
    }
}
