using DravoVio.CommonInterfaces;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.CustomNavigation))]
namespace DravoVio.Droid.InterfaceImplementations
{
    /// <summary>
    /// Navigation for the report and file details pages: they are pushed onto the navigation of the
    /// master-detail's detail page (the Data Manager's), and their back buttons pop back to it.
    /// </summary>
    public class CustomNavigation : ICustomNavigation
    {
        static INavigation Navigation =>
            Application.Current.MainPage is MasterDetailPage masterDetail ? masterDetail.Detail.Navigation : Application.Current.MainPage.Navigation;

        public void NavigatePage(ContentPage page)
        {
            Navigation.PushAsync(page);
        }

        public void NavigateToDcxManagerPage()
        {
            Navigation.PopAsync();
        }
    }
}
