/*
 * Builds the status page's view tree in code: a two-column grid with nine rows holds mode panels,
 * supply and return temperature panels, a setpoint readout, a tripwise row, an alarm list and a
 * busy indicator. The displayed values come from bindings by property name, so the BindingContext
 * must expose those names. Static helpers build the repeated pieces, and AtCell places each one
 * before it is added. The finished grid is wrapped in an outer grid, registered in a name scope
 * and set as Content.
 */
using Telvovel.DataLinePhone.Helpers;
using Syncfusion.SfBusyIndicator.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Telvovel.DataLinePhone.Views
{
    public partial class StatusPage : ContentPage
    {
        /// <summary>
        /// Set at the end of InitializeComponent to the outermost grid, which is also registered
        /// under the same name.
        /// </summary>
        private Grid ParentGrid;
        private SfBusyIndicator activityIndicator;

        /// <summary>
        /// Both the small and large variants of each probe panel go in the same row-3 cell; their
        /// visibility is bound to different properties, so the view model decides which one shows.
        /// </summary>
        private void InitializeComponent()
        {
            var temperatureConverter = new NullValueToStringConverters();
            var rowMargin = new OnPlatform<Thickness> { iOS = new Thickness(5, 5, 0, 0) };
            var headerFontSize = new OnPlatform<double> { Android = 14, iOS = 16 };
            var panelColor = Color.FromHex("#F2FCFE");
            double smallFont = Device.GetNamedSize(NamedSize.Small, typeof(Label));

            Resources = new ResourceDictionary
            {
                { "StringToNULLConverter", temperatureConverter },
                { "rowMargin", rowMargin },
                { "headerFontSize", headerFontSize }
            };
            Title = "Status";
            BackgroundColor = Color.White;

            var mainGrid = new Grid
            {
                AutomationId = "MainGrid",
                ColumnSpacing = 0,
                Margin = new OnPlatform<Thickness> { Android = new Thickness(10), iOS = new Thickness(5) }
            };
            foreach (var height in new[]
            {
                new GridLength(0.2, GridUnitType.Star),
                new GridLength(1.5, GridUnitType.Star),
                new GridLength(0.3, GridUnitType.Star),
                GridLength.Star,
                new GridLength(0.3, GridUnitType.Star),
                new GridLength(0.8, GridUnitType.Star),
                GridLength.Auto,
                new GridLength(0.3, GridUnitType.Star),
                new GridLength(1.3, GridUnitType.Star)
            })
            {
                mainGrid.RowDefinitions.Add(new RowDefinition { Height = height });
            }
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            mainGrid.Children.Add(AtCell(new Label
            {
                Margin = rowMargin,
                AutomationId = "ControlModeHeader",
                FontSize = headerFontSize,
                Text = "CONTROL MODE",
                TextColor = Color.Black
            }, 0, 0));

            mainGrid.Children.Add(AtCell(new Label
            {
                Margin = rowMargin,
                AutomationId = "OperatingModeHeader",
                FontSize = headerFontSize,
                Text = "OPERATING MODE",
                TextColor = Color.Black
            }, 0, 1));

            var controlModePanel = new Grid
            {
                Padding = new Thickness(10, 5, 0, 5),
                BackgroundColor = panelColor
            };
            controlModePanel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            controlModePanel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            controlModePanel.ColumnDefinitions.Add(new ColumnDefinition());
            controlModePanel.ColumnDefinitions.Add(new ColumnDefinition());
            controlModePanel.Children.Add(AtCell(CreateImagePanel("ControlModeImage", "ControlModeImageSource"), 0, 0));
            controlModePanel.Children.Add(AtCell(CreateModeText("ControlModeText", "ControlMode", smallFont), 1, 0));
            controlModePanel.Children.Add(AtCell(CreateImagePanel("ControlModeInRangeImage", "ControlModeInRangeImageSource"), 0, 1));
            controlModePanel.Children.Add(AtCell(CreateModeText("ControlModeInRangeText", "ControlModeInRange", smallFont), 1, 1));
            mainGrid.Children.Add(AtCell(controlModePanel, 1, 0));

            var operatingModePanel = new Grid
            {
                Margin = new Thickness(2, 0, 0, 0),
                Padding = new Thickness(10, 5, 0, 5),
                BackgroundColor = panelColor
            };
            operatingModePanel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            operatingModePanel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            operatingModePanel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(42) });
            operatingModePanel.ColumnDefinitions.Add(new ColumnDefinition());
            operatingModePanel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(42) });
            operatingModePanel.Children.Add(AtCell(CreateArrowButton("LeftButton", "LeftButtonCommand", "left_arrow", "IsLeftButtonVisible", panelColor), 0, 0));
            operatingModePanel.Children.Add(AtCell(CreateImagePanel("OperatingModeImage", "OperatingModeImageSource"), 0, 1));
            operatingModePanel.Children.Add(AtCell(CreateArrowButton("RightButton", "RightButtonCommand", "right_arrow", "IsRightButtonVisible", panelColor), 0, 2));
            operatingModePanel.Children.Add(AtCell(CreateModeText("OperatingModeText", "OperatingMode", smallFont), 1, 0, 3));
            mainGrid.Children.Add(AtCell(operatingModePanel, 1, 1));

            mainGrid.Children.Add(AtCell(new Label
            {
                Margin = rowMargin,
                AutomationId = "BoxTempHeader",
                FontSize = headerFontSize,
                Text = "BOXTEMP",
                TextColor = Color.Black,
                VerticalOptions = LayoutOptions.Center
            }, 2, 0, 2));

            mainGrid.Children.Add(CreateProbePanel("Supply", true, 0, temperatureConverter, panelColor));
            mainGrid.Children.Add(CreateProbePanel("Supply", false, 0, temperatureConverter, panelColor));
            mainGrid.Children.Add(CreateProbePanel("Return", true, 1, temperatureConverter, panelColor));
            mainGrid.Children.Add(CreateProbePanel("Return", false, 1, temperatureConverter, panelColor));

            mainGrid.Children.Add(AtCell(new Label
            {
                Margin = rowMargin,
                AutomationId = "SetPointHeader",
                FontSize = headerFontSize,
                Text = "SETPOINT",
                TextColor = Color.Black,
                VerticalOptions = LayoutOptions.Center
            }, 4, 0, 2));

            var setPointTemperature = new Label { AutomationId = "SetPointTempText", FontSize = 38, TextColor = Color.Black };
            setPointTemperature.SetBinding(Label.TextProperty, new Binding("SetPointTemperature", converter: temperatureConverter, converterParameter: "XX.X"));
            var setPointUnits = new Label { AutomationId = "SetPointUnitsText", FontSize = 38, TextColor = Color.Black };
            setPointUnits.SetBinding(Label.TextProperty, "Units");
            mainGrid.Children.Add(AtCell(new StackLayout
            {
                BackgroundColor = panelColor,
                Orientation = StackOrientation.Horizontal,
                Padding = GetProbePadding(),
                Children = { setPointTemperature, setPointUnits }
            }, 5, 0, 2));

            var tripwiseImage = new Image
            {
                Aspect = Aspect.AspectFit,
                AutomationId = "TripwiseImage",
                HeightRequest = 80,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 80
            };
            tripwiseImage.SetBinding(Image.SourceProperty, "TripwiseImageSource");
            var tripwiseStatus = new Label
            {
                AutomationId = "TripwiseStatusText",
                FontSize = smallFont,
                HorizontalOptions = LayoutOptions.End,
                TextColor = Color.Black,
                VerticalOptions = LayoutOptions.Center
            };
            tripwiseStatus.SetBinding(Label.TextProperty, "TripwiseStatusHeader", BindingMode.OneWay);
            var tripwisePanel = new StackLayout
            {
                BackgroundColor = panelColor,
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    tripwiseImage,
                    new Label
                    {
                        AutomationId = "Colon",
                        FontSize = smallFont,
                        Text = "   ",
                        TextColor = Color.Black,
                        VerticalOptions = LayoutOptions.Center
                    },
                    tripwiseStatus,
                    new Label { Text = "         " }
                }
            };
            tripwisePanel.SetBinding(IsVisibleProperty, "IsTripWiseEnable");
            mainGrid.Children.Add(AtCell(tripwisePanel, 6, 0, 2));

            var alarmHeader = new Label
            {
                Margin = rowMargin,
                AutomationId = "AlarmHeader",
                FontSize = headerFontSize,
                TextColor = Color.Black,
                VerticalOptions = LayoutOptions.Center
            };
            alarmHeader.SetBinding(Label.TextProperty, "AlarmHeader");
            mainGrid.Children.Add(AtCell(alarmHeader, 7, 0, 2));

            var alarmListHeader = new Grid
            {
                Padding = new Thickness(5),
                BackgroundColor = panelColor
            };
            AddAlarmColumns(alarmListHeader);
            alarmListHeader.Children.Add(new Label { AutomationId = "AlarmTypeHeader", FontSize = smallFont, Text = "ALARM TYPE", TextColor = Color.Black }, 0, 0);
            alarmListHeader.Children.Add(new Label { AutomationId = "IDHeader", FontSize = smallFont, Text = "#ID", TextColor = Color.Black }, 1, 0);
            alarmListHeader.Children.Add(new Label { AutomationId = "DescriptionHeader", FontSize = smallFont, Text = "DESCRIPTION", TextColor = Color.Black }, 2, 0);

            var alarmList = new ListView
            {
                AutomationId = "AlarmListView",
                BackgroundColor = Color.White,
                SeparatorVisibility = SeparatorVisibility.None,
                Header = alarmListHeader,
                ItemTemplate = AlarmItemTemplate
            };
            alarmList.ItemSelected += AlarmList_ItemSelected;
            alarmList.SetBinding(ListView.ItemsSourceProperty, "AlarmsList");
            mainGrid.Children.Add(AtCell(alarmList, 8, 0, 2));

            var busyIndicator = new SfBusyIndicator { AutomationId = "activityIndicator" };
            busyIndicator.SetValue(SfBusyIndicator.AnimationTypeProperty, AnimationTypes.DoubleCircle);
            busyIndicator.SetBinding(SfBusyIndicator.IsBusyProperty, "IsLoading");
            busyIndicator.SetBinding(IsVisibleProperty, "IsIndicatorVisible");
            busyIndicator.SetValue(SfBusyIndicator.TextColorProperty, Color.DarkBlue);
            busyIndicator.SetValue(SfBusyIndicator.TextSizeProperty, 10f);
            busyIndicator.SetValue(SfBusyIndicator.ViewBoxHeightProperty, 30);
            busyIndicator.SetValue(SfBusyIndicator.ViewBoxWidthProperty, 30);
            Grid.SetRow(busyIndicator, 5);
            Grid.SetColumnSpan(busyIndicator, 2);
            mainGrid.Children.Add(busyIndicator);

            var parentGrid = new Grid { Children = { mainGrid } };

            var nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            ((INameScope)nameScope).RegisterName("ParentGrid", parentGrid);
            parentGrid.StyleId = "ParentGrid";
            ((INameScope)nameScope).RegisterName("activityIndicator", busyIndicator);
            busyIndicator.StyleId = "activityIndicator";

            ParentGrid = parentGrid;
            activityIndicator = busyIndicator;
            Content = parentGrid;
        }

        /// <summary>
        /// Returns the view itself so placement can be nested inside Children.Add calls; for
        /// example, AtCell(label, 2, 0, 2) puts the label in row 2, column 0, spanning both
        /// columns.
        /// </summary>
        private static T AtCell<T>(T view, int row, int column, int columnSpan = 1) where T : View
        {
            Grid.SetRow(view, row);
            Grid.SetColumn(view, column);
            Grid.SetColumnSpan(view, columnSpan);
            return view;
        }

        private static void AddAlarmColumns(Grid grid)
        {
            // The header's ALARM TYPE, #ID and DESCRIPTION columns keep the 1 : 0.5 : 2 star ratio
            // of the AlarmItemTemplate rows, so they line up; on a 350-wide row that is 100, 50
            // and 200.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
        }

        private static Thickness GetProbePadding()
        {
            // Evaluated on each call and shared by the probe and setpoint panels; platforms other
            // than iOS and Android get zero padding.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return new Thickness(10, 10, 0, 0);
                case Device.Android:
                    return new Thickness(0, 10, 0, 0);
                default:
                    return new Thickness();
            }
        }

        /// <summary>
        /// The fixed 80-unit height keeps image rows in the mode panels the same size whatever the
        /// bound source is.
        /// </summary>
        private static StackLayout CreateImagePanel(string automationId, string sourcePath)
        {
            var image = new Image
            {
                Aspect = Aspect.AspectFit,
                AutomationId = automationId,
                HorizontalOptions = LayoutOptions.Start
            };
            image.SetBinding(Image.SourceProperty, sourcePath);
            return new StackLayout
            {
                Padding = new Thickness(0, 5, 0, 5),
                HeightRequest = 80,
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children = { image }
            };
        }

        private static Label CreateModeText(string automationId, string textPath, double fontSize)
        {
            var label = new Label
            {
                AutomationId = automationId,
                FontSize = fontSize,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center
            };
            label.SetBinding(Label.TextProperty, textPath);
            return label;
        }

        /// <summary>
        /// Both Command and IsVisible are bound, so the view model decides whether each arrow
        /// appears; the 42 width matches the operating panel's outer 42-wide columns.
        /// </summary>
        private static Button CreateArrowButton(string automationId, string commandPath, string imageFile, string visibilityPath, Color backgroundColor)
        {
            var button = new Button
            {
                AutomationId = automationId,
                BackgroundColor = backgroundColor,
                BorderRadius = 20,
                HeightRequest = 43,
                Image = imageFile,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 42
            };
            button.SetBinding(Button.CommandProperty, commandPath);
            button.SetBinding(IsVisibleProperty, visibilityPath);
            return button;
        }

        /// <summary>
        /// Names are built from the arguments: ("Supply", false) gives AutomationIds
        /// SupplyLargeHeader, SupplyTempLargeText and SupplyUnitsLargeText, binds the text to
        /// SupplyTemperature and binds visibility to IsSupplyControlProbe; with true, the names end
        /// in Small and visibility uses IsSupplyControlProbeSmall.
        /// </summary>
        private static StackLayout CreateProbePanel(string probe, bool isSmall, int column, IValueConverter temperatureConverter, Color backgroundColor)
        {
            string size = isSmall ? "Small" : "Large";
            double valueFontSize = isSmall ? 28 : 38;

            var header = new Label
            {
                AutomationId = probe + size + "Header",
                FontSize = Device.GetNamedSize(isSmall ? NamedSize.Small : NamedSize.Medium, typeof(Label)),
                Text = probe.ToUpperInvariant(),
                TextColor = Color.Black
            };

            var temperature = new Label { AutomationId = probe + "Temp" + size + "Text", FontSize = valueFontSize, TextColor = Color.Black };
            temperature.SetBinding(Label.TextProperty, new Binding(probe + "Temperature", converter: temperatureConverter, converterParameter: "XX.X"));

            var units = new Label { AutomationId = probe + "Units" + size + "Text", FontSize = valueFontSize, TextColor = Color.Black };
            units.SetBinding(Label.TextProperty, "Units");

            var panel = new StackLayout
            {
                BackgroundColor = backgroundColor,
                Padding = GetProbePadding(),
                Children =
                {
                    header,
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Children = { temperature, units }
                    }
                }
            };
            panel.SetBinding(IsVisibleProperty, isSmall ? "Is" + probe + "ControlProbeSmall" : "Is" + probe + "ControlProbe");
            // Row 3 is the main grid's one-star row, so callers only add the returned panel
            // without placing it again.
            return AtCell(panel, 3, column);
        }
    }
}
