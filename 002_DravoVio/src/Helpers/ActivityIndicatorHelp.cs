/*
 * Wraps a page's existing content in a grid and lays over it an always-running activity indicator
 * that is shown or hidden by the ShowBusyIndicator property of the binding context, so it must run
 * after the page's Content is set.
 */
using Xamarin.Forms;

namespace DravoVio.Helpers
{
    public class ActivityIndicatorHelp
    {
        public static void AddActivityIndicator(ContentPage page)
        {
            var content = page.Content;
            Grid busyLayout;

            // Children added without a row or column share cell 0,0, so the busy layout added
            // later covers the content.
            Grid grid = new Grid
            {
                Children =
                    {
                        content,
                    }
            };

            // The star, auto and star rows center the indicator vertically in row 1.
            busyLayout = new Grid
            {
                Padding = 50,
                RowDefinitions =
                    {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    },
            };
            busyLayout.SetBinding(Grid.IsVisibleProperty, "ShowBusyIndicator", BindingMode.TwoWay);
            var circlularBusy = new ActivityIndicator
            {
                IsEnabled = true,
                IsVisible = true,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                IsRunning = true,
            };
            busyLayout.Children.Add(circlularBusy, 0, 1);
            grid.Children.Add(busyLayout);

            page.Content = grid;
        }
    }
}
