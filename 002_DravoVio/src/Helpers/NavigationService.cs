/*
 * Registered with DependencyService, it pushes pages modally onto the application's main page and
 * pops the top modal page.
 */
using DravoVio.CommonInterfaces;
using System;

using Xamarin.Forms;

#pragma warning disable RECS0162
[assembly: Dependency(typeof(DravoVio.Helpers.NavigationService))]
namespace DravoVio.Helpers
{
    public sealed class NavigationService : INavigationService
    {
        public void Navigate(Type sourcePage)
        {
            try
            {
                // The type needs a public parameterless constructor; failures creating or casting
                // it are logged, but the unawaited push task's errors are not caught.
                Application.Current.MainPage.Navigation.PushModalAsync((Page)Activator.CreateInstance(sourcePage));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.ERROR, ex.Message, "Helpers/NavigationService.cs");
            }
        }

        public void Navigate(Type sourcePage, object parameter)
        {

        }

        public void GoBack()
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
        }
    }
}
#pragma warning restore RECS0162
