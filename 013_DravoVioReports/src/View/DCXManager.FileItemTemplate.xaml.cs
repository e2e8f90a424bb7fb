/*
 * Builds, in code, the row template for the page's file list. Each row is a two-column grid: the
 * wide left column holds a five-column details grid with the container id, three dates and the
 * file name, and the narrow right column holds a selection image. Labels come from
 * CreatePlatformAlignedLabel, and styles and converters are looked up by key through FindResource,
 * which checks page resources first and then application resources. The image's visibility follows
 * the list view's selection mode, and its picture follows the item's Selected value.
 */
using DravoVio.Common;
using DravoVio.Reports.ViewModel;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View
{
    public partial class DCXManager : ContentPage
    {
        private DataTemplate CreateFileItemTemplate()
        {
            // The factory runs for each row it builds, so every row gets new controls and its own
            // name scope.
            return new DataTemplate(() =>
            {
                var itemGrid = new Grid();
                var nameScope = new NameScope();
                // Because each row has its own scope, the name selectionImage can be registered in
                // every row without clashing.
                NameScope.SetNameScope(itemGrid, nameScope);

                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var detailsGrid = new Grid();
                Grid.SetColumn(detailsGrid, 0);
                detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                // The star weights are 1, 1, 1, 1 and 2.5, out of 6.5 in total. With 650 units of
                // width, each of the first four columns gets 100 and the file name gets 250.
                detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) });

                var containerGrid = new Grid();
                Grid.SetColumn(containerGrid, 0);
                var containerIdLabel = CreatePlatformAlignedLabel("DM_ContainerId", "ContainerId", "nullToStringConverter");
                containerGrid.Children.Add(containerIdLabel);
                detailsGrid.Children.Add(containerGrid);

                var downloadDateLabel = CreatePlatformAlignedLabel("DM_DownloadDate", "DownloadDate", "dateTimeString");
                Grid.SetColumn(downloadDateLabel, 1);
                detailsGrid.Children.Add(downloadDateLabel);

                var firstRecordDateLabel = CreatePlatformAlignedLabel("DM_FirstRecordDate", "FirstRecordDate", "dateTimeString");
                Grid.SetColumn(firstRecordDateLabel, 2);
                detailsGrid.Children.Add(firstRecordDateLabel);

                var lastRecordDateLabel = CreatePlatformAlignedLabel("DM_LastRecordDate", "LastRecordDate", "dateTimeString");
                Grid.SetColumn(lastRecordDateLabel, 3);
                detailsGrid.Children.Add(lastRecordDateLabel);

                // The file name is built here rather than by the helper, so it gets start
                // alignment, a wider left margin and no converter.
                var fileNameLabel = new Label
                {
                    Margin = new Thickness(20, 0, 5, 0),
                    AutomationId = "DM_FileName",
                    HorizontalTextAlignment = TextAlignment.Start,
                    Style = (Style)FindResource("LabelStyle"),
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(fileNameLabel, 4);
                fileNameLabel.SetBinding(Label.TextProperty, new Binding("FileName"));
                detailsGrid.Children.Add(fileNameLabel);

                itemGrid.Children.Add(detailsGrid);

                var selectionImage = new Image
                {
                    StyleId = "selectionImage",
                    HeightRequest = 28,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 28
                };
                ((INameScope)nameScope).RegisterName("selectionImage", selectionImage);
                Grid.SetColumn(selectionImage, 1);
                // Visibility binds to the list view, not the row item, so every row shows or hides
                // its image together when the selection mode changes.
                selectionImage.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("SelectionMode", converter: (IValueConverter)FindResource("SelectionModeToVisbileConverter"), source: listView));
                // This binding has no source, so it reads Selected from the row's binding context.
                selectionImage.SetBinding(Image.SourceProperty,
                    new Binding("Selected", converter: (IValueConverter)FindResource("BoolToImageConverter")));
                itemGrid.Children.Add(selectionImage);

                return itemGrid;
            });
        }

        private Label CreatePlatformAlignedLabel(string automationId, string path, string converterKey)
        {
            var label = new Label
            {
                Margin = new Thickness(5, 0, 5, 0),
                AutomationId = automationId,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)FindResource("LabelStyle"),
                VerticalOptions = LayoutOptions.Center
            };
            // When a key is missing, FindResource returns null and the cast keeps it null, so the
            // binding shows the raw value without conversion.
            label.SetBinding(Label.TextProperty, new Binding(path, converter: (IValueConverter)FindResource(converterKey)));
            // The OnPlatform value is converted to a TextAlignment for the running platform when
            // it is assigned, replacing the Center set above. On Android it is Start.
            label.HorizontalTextAlignment = new OnPlatform<TextAlignment>
            {
                Platforms =
                {
                    new On { Platform = new List<string> { Device.Android }, Value = TextAlignment.Start }
                }
            };
            return label;
        }

        /// <summary>
        /// Returns the value for key from the page resources, then from the application resources.
        /// Returns null when neither holds the key or a dictionary is absent.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
