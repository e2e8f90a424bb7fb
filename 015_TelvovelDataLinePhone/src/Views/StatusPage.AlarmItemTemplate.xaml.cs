/*
 * Builds the row layout for a list of alarms on the status page. Each row is a three-column grid:
 * an icon for the alarm type, the alarm ID and a description, each bound by property name to the
 * item shown in that row. Bindings resolve against the row's binding context, so items need
 * AlarmType, AlarmID and AlarmDescription properties.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DravoVio.OfflineServicesBase;
using Syncfusion.SfBusyIndicator.XForms;
using Syncfusion.ListView.XForms;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using Telvovel.DataLinePhone.Helpers;
using DravoVio.CommonInterfaces;
using Syncfusion.SfListView.XForms;
using DravoVio.OnlineServices;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;

namespace Telvovel.DataLinePhone.Views
{
    public partial class StatusPage : ContentPage
    {
        /// <summary>
        /// Each get creates a new template object, so read it once when assigning it rather than
        /// comparing instances.
        /// </summary>
        private DataTemplate AlarmItemTemplate
        {
            get
            {
                // The factory runs once for each cell the list creates, giving every row its own
                // controls.
                return new DataTemplate(() =>
                {
                    var itemGrid = new Grid { Padding = new Thickness(2) };
                    // Star widths 1 : 0.5 : 2 total 3.5, so a 350-unit row splits into about 100,
                    // 50 and 200 units.
                    itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
                    itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

                    var alarmTypeImage = new Image
                    {
                        AutomationId = "AlarmTypeText",
                        HeightRequest = 20,
                        WidthRequest = 20
                    };
                    // The item's AlarmType value is used directly as the image source.
                    alarmTypeImage.SetBinding(Image.SourceProperty, "AlarmType");
                    Grid.SetColumn(alarmTypeImage, 0);
                    itemGrid.Children.Add(alarmTypeImage);

                    var alarmIdLabel = new Label
                    {
                        AutomationId = "AlarmIDText",
                        FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                        VerticalTextAlignment = TextAlignment.Center
                    };
                    alarmIdLabel.SetBinding(Label.TextProperty, "AlarmID");
                    Grid.SetColumn(alarmIdLabel, 1);
                    itemGrid.Children.Add(alarmIdLabel);

                    var alarmDescriptionLabel = new Label
                    {
                        AutomationId = "AlarmDescText",
                        FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                        VerticalTextAlignment = TextAlignment.Center
                    };
                    alarmDescriptionLabel.SetBinding(Label.TextProperty, "AlarmDescription");
                    Grid.SetColumn(alarmDescriptionLabel, 2);
                    itemGrid.Children.Add(alarmDescriptionLabel);

                    // The list takes cells, so the grid is wrapped in a ViewCell.
                    return new ViewCell { View = itemGrid };
                });
            }
        }
    }
}
