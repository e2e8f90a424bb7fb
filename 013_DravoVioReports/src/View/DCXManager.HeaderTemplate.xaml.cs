/*
 * Builds the column header row for the DCXManager page in code. The header is a five-column grid
 * with a dark blue background, and each column is a tappable cell holding a bold label and a small
 * sort image. Each image takes its visibility and its source from a pair of properties on whatever
 * BindingContext the header inherits, such as IsContainerID and IsContainerIDSort. The source goes
 * through one converter, found by key first in the page's resources and then in the application's.
 * Each tap goes to a handler on the owning page, so root must be set before LoadDataTemplate runs.
 */
using DravoVio.Reports.Helpers;
using System.Collections.Generic;
using Xamarin.Forms;

namespace DravoVio.Reports.View
{
    public partial class DCXManager : ContentPage
    {
        private sealed partial class HeaderTemplateBuilder
        {
            /// <summary>
            /// The owning page. LoadDataTemplate reads its Resources and attaches its five tap
            /// handlers to the cells, so a null root makes the build fail with a
            /// NullReferenceException.
            /// </summary>
            internal DCXManager root;

            /// <summary>
            /// Each call builds a new element tree with its own gesture recognizers, so no two
            /// header instances share views. The grid comes back typed as object, and no
            /// BindingContext is set here.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // The grid has four 1* columns and one 2.5* column, 6.5 stars in all, with four
                // gaps of 5 between them. For a width of 670, the gaps take 20 and leave 650, so
                // each 1* column gets 100 and the file name column gets 250.
                var headerGrid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) }
                    },
                    BackgroundColor = Color.FromRgb(21, 44, 114),
                    ColumnSpacing = 5,
                    HeightRequest = 45,
                };

                // The converter is looked up once and shared by all five sort images. If the key
                // is found nowhere, the converter is null and each binding passes its raw property
                // value to Image.Source.
                var sortConverter = FindConverter("SortBoolToImageConverter");

                // The image and the label both sit in the single default cell of the inner grid,
                // so they overlap. End alignment pushes the 28x28 image to the right edge of the
                // column.
                var containerIDSort = new Image
                {
                    HeightRequest = 28,
                    HorizontalOptions = LayoutOptions.End,
                    WidthRequest = 28
                };
                // Neither binding names a Source, so both resolve against the inherited
                // BindingContext. The image shows only while IsContainerID is true, and its
                // picture comes from IsContainerIDSort through the shared converter.
                containerIDSort.SetBinding(VisualElement.IsVisibleProperty, "IsContainerID");
                containerIDSort.SetBinding(Image.SourceProperty, new Binding("IsContainerIDSort", converter: sortConverter));

                var containerID = new Grid
                {
                    Children =
                    {
                        new Label
                        {
                            // The text is read once, when the tree is built, by calling
                            // ProvideValue with no service provider. The `as string` cast gives
                            // null if the result isn't a string.
                            Text = new ResourceHelper { Text = "DM_ContainerId" }.ProvideValue(null) as string,
                            TextColor = Color.White,
                            Margin = new Thickness(5, 0, 5, 0),
                            VerticalOptions = LayoutOptions.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold"),
                            HorizontalOptions = new OnPlatform<LayoutOptions>
                            {
                                Platforms =
                                {
                                    new On { Platform = new List<string> { Device.Android }, Value = LayoutOptions.Start }
                                }
                            },
                            HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center")
                        },
                        containerIDSort
                    }
                };
                // The recognizer is attached to the cell's grid, not to the label, so a tap
                // anywhere in the column's cell raises the page handler.
                var containerIDTap = new TapGestureRecognizer();
                containerIDTap.Tapped += root.ContainerID_Tapped;
                containerID.GestureRecognizers.Add(containerIDTap);
                // The index must fall within the five column definitions, 0 to 4. The header has a
                // single row, so no Grid.SetRow call is needed.
                Grid.SetColumn(containerID, 0);
                headerGrid.Children.Add(containerID);

                var downloadDateSort = new Image
                {
                    HeightRequest = 28,
                    HorizontalOptions = LayoutOptions.End,
                    WidthRequest = 28
                };
                // This image is visible only while IsDownload is true. Its source comes from
                // IsDownloadSort through the same converter as the other columns.
                downloadDateSort.SetBinding(VisualElement.IsVisibleProperty, "IsDownload");
                downloadDateSort.SetBinding(Image.SourceProperty, new Binding("IsDownloadSort", converter: sortConverter));

                var downloadDate = new Grid
                {
                    Children =
                    {
                        new Label
                        {
                            // Unlike the other four columns, this label's text is a fixed string
                            // and isn't looked up through ResourceHelper.
                            Text = "Date",
                            TextColor = Color.White,
                            Margin = new Thickness(5, 0, 5, 0),
                            VerticalOptions = LayoutOptions.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold"),
                            HorizontalOptions = new OnPlatform<LayoutOptions>
                            {
                                Platforms =
                                {
                                    new On { Platform = new List<string> { Device.Android }, Value = LayoutOptions.Start }
                                }
                            },
                            HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center")
                        },
                        downloadDateSort
                    }
                };
                var downloadDateTap = new TapGestureRecognizer();
                // A tap on the date column goes to the page's DownloadDate_Tapped handler.
                downloadDateTap.Tapped += root.DownloadDate_Tapped;
                downloadDate.GestureRecognizers.Add(downloadDateTap);
                // The date column is the second column, index 1.
                Grid.SetColumn(downloadDate, 1);
                headerGrid.Children.Add(downloadDate);

                var firstRecordSort = new Image
                {
                    HeightRequest = 28,
                    HorizontalOptions = LayoutOptions.End,
                    WidthRequest = 28
                };
                // This image is visible only while IsFirstRecord is true, and IsFirstRecordSort
                // selects its picture.
                firstRecordSort.SetBinding(VisualElement.IsVisibleProperty, "IsFirstRecord");
                firstRecordSort.SetBinding(Image.SourceProperty, new Binding("IsFirstRecordSort", converter: sortConverter));

                var firstRecord = new Grid
                {
                    Children =
                    {
                        new Label
                        {
                            Text = new ResourceHelper { Text = "DM_FirstRecord" }.ProvideValue(null) as string,
                            TextColor = Color.White,
                            Margin = new Thickness(5, 0, 5, 0),
                            VerticalOptions = LayoutOptions.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold"),
                            HorizontalOptions = new OnPlatform<LayoutOptions>
                            {
                                Platforms =
                                {
                                    new On { Platform = new List<string> { Device.Android }, Value = LayoutOptions.Start }
                                }
                            },
                            HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center")
                        },
                        firstRecordSort
                    }
                };
                var firstRecordTap = new TapGestureRecognizer();
                // A tap anywhere in this cell goes to FirstRecord_Tapped on the page.
                firstRecordTap.Tapped += root.FirstRecord_Tapped;
                firstRecord.GestureRecognizers.Add(firstRecordTap);
                // The first record column is index 2.
                Grid.SetColumn(firstRecord, 2);
                headerGrid.Children.Add(firstRecord);

                var lastRecordSort = new Image
                {
                    HeightRequest = 28,
                    HorizontalOptions = LayoutOptions.End,
                    WidthRequest = 28
                };
                // This image is visible only while IsLastRecord is true, and IsLastRecordSort
                // selects its picture.
                lastRecordSort.SetBinding(VisualElement.IsVisibleProperty, "IsLastRecord");
                lastRecordSort.SetBinding(Image.SourceProperty, new Binding("IsLastRecordSort", converter: sortConverter));

                var lastRecord = new Grid
                {
                    Children =
                    {
                        new Label
                        {
                            Text = new ResourceHelper { Text = "DM_LastRecord" }.ProvideValue(null) as string,
                            TextColor = Color.White,
                            Margin = new Thickness(5, 0, 5, 0),
                            VerticalOptions = LayoutOptions.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold"),
                            HorizontalOptions = new OnPlatform<LayoutOptions>
                            {
                                Platforms =
                                {
                                    new On { Platform = new List<string> { Device.Android }, Value = LayoutOptions.Start }
                                }
                            },
                            HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center")
                        },
                        lastRecordSort
                    }
                };
                var lastRecordTap = new TapGestureRecognizer();
                // A tap anywhere in this cell goes to LastRecord_Tapped on the page.
                lastRecordTap.Tapped += root.LastRecord_Tapped;
                lastRecord.GestureRecognizers.Add(lastRecordTap);
                // The last record column is index 3.
                Grid.SetColumn(lastRecord, 3);
                headerGrid.Children.Add(lastRecord);

                var fileNameSort = new Image
                {
                    HeightRequest = 28,
                    HorizontalOptions = LayoutOptions.End,
                    WidthRequest = 28
                };
                // This image is visible only while IsFileName is true, and IsFileNameSort selects
                // its picture.
                fileNameSort.SetBinding(VisualElement.IsVisibleProperty, "IsFileName");
                fileNameSort.SetBinding(Image.SourceProperty, new Binding("IsFileNameSort", converter: sortConverter));

                var fileName = new Grid
                {
                    Children =
                    {
                        new Label
                        {
                            // This label differs from the other four. It has a 20-unit left
                            // margin, and its horizontal options are Start on every platform,
                            // while the other labels get Start only on Android through OnPlatform.
                            Text = new ResourceHelper { Text = "DM_FileName" }.ProvideValue(null) as string,
                            TextColor = Color.White,
                            Margin = new Thickness(20, 0, 5, 0),
                            VerticalOptions = LayoutOptions.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold"),
                            HorizontalOptions = LayoutOptions.Start,
                            HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center")
                        },
                        fileNameSort
                    }
                };
                var fileNameTap = new TapGestureRecognizer();
                // A tap on the file name cell goes to FileName_Tapped on the page.
                fileNameTap.Tapped += root.FileName_Tapped;
                fileName.GestureRecognizers.Add(fileNameTap);
                // The file name cell is the last column, index 4, which is the wide 2.5* column.
                Grid.SetColumn(fileName, 4);
                headerGrid.Children.Add(fileName);

                // The bindings stay unresolved until whoever places this grid gives it, or an
                // ancestor, a BindingContext.
                return headerGrid;
            }

            /// <summary>
            /// Page resources are checked before application resources, so a converter defined on
            /// the page takes precedence. The first key match wins even when it isn't an
            /// IValueConverter; in that case `as` returns null and the application level is never
            /// tried.
            /// </summary>
            private IValueConverter FindConverter(string key)
            {
                if (root.Resources != null && root.Resources.TryGetValue(key, out var value))
                    return value as IValueConverter;
                // The null-conditional operator covers the case where Application.Current is not
                // set. If neither dictionary holds the key, the method returns null.
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                    return value as IValueConverter;
                return null;
            }
        }
    }
}
