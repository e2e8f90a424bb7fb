/*
 * Builds the row template for the page's file list: each row is a three-column grid showing the
 * item's FileName, its DownloadDate passed through a page resource converter, and a selection
 * image. Text bindings resolve against each row's item, while the image's visibility follows the
 * listView's SelectionMode instead.
 */
using DravoVio.Reports.Helpers;
using Syncfusion.ListView.XForms;
using Syncfusion.SfBusyIndicator.XForms;
using Xamarin.Forms;

namespace DravoVio.Reports.View.Phone
{
    public partial class Phone_DCXManager : ContentPage
    {
        DataTemplate LoadDataTemplate()
        {
            // The factory runs for every row created, so the resource lookups happen then, and
            // each key must exist in this page's Resources.
            return new DataTemplate(() =>
            {
                Grid grid = new Grid();
                // The two star columns share the width left after the Auto column: at 400 wide
                // with a 25-wide image column, they get 281.25 and 93.75.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.75, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                Label fileName = new Label { Margin = new Thickness(5, 0, 0, 0), AutomationId = "DM_FileName", Style = (Style)this.Resources["LabelStyle"] };
                fileName.SetBinding(Label.TextProperty, new Binding("FileName"));
                // Added without a position, so it lands in column 0, row 0.
                grid.Children.Add(fileName);

                Label labelDownloadDate = new Label { Margin = new Thickness(0, 0, 5, 0), AutomationId = "DM_DownloadDate", Style = (Style)this.Resources["LabelStyle"] };
                labelDownloadDate.SetBinding(Label.TextProperty, new Binding("DownloadDate", converter: (IValueConverter)this.Resources["dateTimeString"]));
                labelDownloadDate.HorizontalTextAlignment = Device.RuntimePlatform == Device.iOS ? Xamarin.Forms.TextAlignment.Center : Xamarin.Forms.TextAlignment.Start;
                grid.Children.Add(labelDownloadDate, 1, 0);

                Image selectionImage = new Image { HeightRequest = 20, WidthRequest = 20, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, Margin = new Thickness(0, 0, 5, 0) };
                // Binding to listView rather than the row item lets every row's image show or hide
                // together when the list's selection mode changes.
                selectionImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectionMode", source: listView, converter: (IValueConverter)this.Resources["SelectionModeToVisbileConverter"]));
                selectionImage.SetBinding(Image.SourceProperty, new Binding("Selected", converter: (IValueConverter)this.Resources["BoolToImageConverter"]));
                grid.Children.Add(selectionImage, 2, 0);

                return grid;
            });
        }
    }
}
