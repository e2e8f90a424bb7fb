/*
 * Drives the side menu of the app's MasterDetailPage. A menu tap, or a NavigateTo call with a page
 * type, reaches SelectPage. SelectPage builds the page chosen by the item's Id and shows it as the
 * detail, wrapped in a new NavigationPage. The Id of the last item shown is kept, so tapping that
 * item again only closes the menu. SelectPage reads Application.Current.MainPage, so it expects
 * the main page to be a MasterDetailPage whose detail is a NavigationPage.
 */
using DravoVio.CommonInterfaces;
using Telvovel.DataLinePhone.Models;
using Telvovel.DataLinePhone.Resources;
using Telvovel.DataLinePhone.ViewModels;

using System;
using System.Collections.ObjectModel;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Telvovel.DataLinePhone.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterPage : ContentPage
    {
        /// <summary>
        /// Id of the menu item last navigated to; -1 means none, so the first selection always
        /// builds a page.
        /// </summary>
        int _previousPageItemID = -1;

        MasterPageViewModel masterPageViewModel;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MasterPage()
        {
            InitializeComponent();

            masterPageViewModel = new MasterPageViewModel();
            this.BindingContext = masterPageViewModel;
            this.Title = DataLineResources.WiFiSettingsTitle;
            masterListMenuItems.ItemTapped += MasterListMenuItems_ItemTapped;
        }

        public void NavigateTo(Type page)
        {
            // Finds the first menu item whose target type matches and stops there; a type with no
            // menu item changes nothing. Setting SelectedItem keeps the list highlight in step
            // with the page shown.
            foreach (MasterPageMenuItem item in masterListMenuItems.ItemsSource as ObservableCollection<MasterPageMenuItem>)
            {
                if (item.TargetType == page)
                {
                    masterListMenuItems.SelectedItem = item;
                    SelectPage(item);
                    break;
                }
            }
        }

        private void MasterListMenuItems_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            MasterPageMenuItem item = e.Item as MasterPageMenuItem;
            SelectPage(item);
        }

        private void SelectPage(MasterPageMenuItem item)
        {
            MasterDetailPage mDetailpage = Application.Current.MainPage as MasterDetailPage;

            NavigationPage current = mDetailpage.Detail as NavigationPage;
            LoginPage loginPage = current.CurrentPage as LoginPage;
            StatusPage statusPage = current.CurrentPage as StatusPage;

            // Example: the wifi settings item (Id 0) was chosen last and the login page now shows.
            // Tapping Id 0 resets the stored Id to -1, so the settings page is built anew rather
            // than the menu only closing.
            if (_previousPageItemID == 0 && item.Id == 0)
            {
                if (loginPage != null || statusPage != null)
                {
                    // Allow the repeat page navigation when coming from the login page or status page.
                    _previousPageItemID = -1;
                }
            }

            // Tapping the item already shown only closes the menu, keeping the current page and
            // its state; a page opened from outside the menu (file details, a shared file, the
            // licence from About) does not count as that item's page.
            if (_previousPageItemID == item.Id && current.CurrentPage?.GetType() == item.TargetType)
            {
                mDetailpage.IsPresented = false;
                // Same menu item selected same as the previous one
                return;
            }

            _previousPageItemID = item.Id;

            Page targetPage = null;

            // An Id not listed here leaves targetPage null, and the method returns below with the
            // detail unchanged, although the Id has already been recorded.
            switch (item.Id)
            {
                case 1:
                    targetPage = new LoginPage("");
                    break;
                case 0:
                    targetPage = new WifiSettingsPage();
                    break;
                case 2:
                    targetPage = new StatusPage();
                    break;
                case 3:
                    targetPage = new SystemConfigPage();
                    break;
                case 4:
                    targetPage = new SettingsPage();
                    break;
                case 5:
                    targetPage = new AboutPage();
                    break;
                case 6:
                    targetPage = new DataDownloadPage();
                    break;
                case 7:
                    targetPage = DravoVio.Reports.View.Phone.Phone_DCXManager.GetInstance(true);
                    break;
                case 8:
                    targetPage = new Monitor();
                    break;
            }

            if (targetPage == null || mDetailpage == null)
                return;

            targetPage.Title = item.Title;
            // A new NavigationPage on each navigation drops the previous detail's navigation
            // stack.
            mDetailpage.Detail = new NavigationPage(targetPage);

            mDetailpage.IsPresented = false;
        }
    }
}
