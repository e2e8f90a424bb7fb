using Xamarin.Forms;

namespace DravoVio.UserControls
{
    /// <summary>
    /// Shown in the detail pane for the second before a newly opened page replaces it.
    /// </summary>
    public class BusyPage : ContentPage
    {
        public BusyPage()
        {
            Content = new ActivityIndicator
            {
                IsRunning = true,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };
        }
    }
}
