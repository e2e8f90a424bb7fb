/*
 * Settings page code-behind: loads its XAML, binds a fresh settings view model, and closes by
 * popping the modal stack.
 */
using DravoVio.ViewModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View
{
    public partial class SettingsPage : ContentPage
    {

        public SettingsPage()
        {
            InitializeComponent();

            BindingContext = new SettingsPageViewModel();
        }

        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            // Pops whatever modal page sits on top of the main page's navigation, so this page
            // should have been pushed modally there.
            Application.Current.MainPage.Navigation.PopModalAsync();
        }
    }  
}
