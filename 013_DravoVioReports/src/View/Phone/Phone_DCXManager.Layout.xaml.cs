/*
 * Builds the phone file-manager page in code: a swipeable list bound to the file list above a
 * five-column row of action icons, with a busy indicator sharing the list's row. Each action shows
 * an active or inactive image through separate bound visibility flags, and most taps run bound
 * commands.
 */
using System;
using System.IO;
using DravoVio.Common;
using DravoVio.Reports.UserControls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DravoVio.Reports.Helpers;
using Syncfusion.ListView.XForms;
using Syncfusion.SfBusyIndicator.XForms;

namespace DravoVio.Reports.View.Phone
{
    public partial class Phone_DCXManager : ContentPage
    {
        /// <summary>
        /// Handed to each command tap as its CommandParameter.
        /// </summary>
        BusyIndicatorStackLayout busyStack;
        SfBusyIndicator busyIndicator;
        SfListView listView;
        Grid iconsGrid;
        Image viewTextActive, viewTextInActive, graphReportActive, graphReportInActive;

        private void InitializeComponent()
        {
            var frameStyle = new Style(typeof(Frame));
            frameStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = new Color(1d, 1d, 1d, 1d) });
            frameStyle.Setters.Add(new Setter { Property = Frame.OutlineColorProperty, Value = Color.Black });
            frameStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = false });
            frameStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.MarginProperty, Value = new Thickness(5d, 8d) });
            frameStyle.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(0d) });

            var labelStyle = new Style(typeof(Label));
            labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
            labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            labelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            labelStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            labelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start });

            var labelBoldStyle = new Style(typeof(Label));
            labelBoldStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.White });
            labelBoldStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            labelBoldStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            labelBoldStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });

            var activeImageStyle = new Style(typeof(Image));
            activeImageStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            activeImageStyle.Setters.Add(new Setter { Property = Xamarin.Forms.View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            activeImageStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 40d });
            activeImageStyle.Setters.Add(new Setter { Property = Image.AspectProperty, Value = Aspect.AspectFit });

            var resources = new ResourceDictionary();
            resources.Add("dateTimeString", new DateToStringFormatter());
            resources.Add("BoolToImageConverter", new SelectionBoolToImageConverter());
            resources.Add("SelectionModeToVisbileConverter", new SelectionModeToVisbileConverter());
            resources.Add("SortBoolToImageConverter", new SortBoolToImageConverter());
            resources.Add("nullToStringConverter", new NullToStringConverter());
            resources.Add("FrameStyle", frameStyle);
            resources.Add("LabelStyle", labelStyle);
            resources.Add("LabelBoldStyle", labelBoldStyle);
            resources.Add("ActiveImageStyle", activeImageStyle);
            Resources = resources;

            busyStack = new BusyIndicatorStackLayout();
            busyIndicator = new SfBusyIndicator();
            listView = new SfListView();
            iconsGrid = new Grid();
            viewTextActive = new Image();
            viewTextInActive = new Image();
            graphReportActive = new Image();
            graphReportInActive = new Image();

            var mainGrid = new Grid { Margin = new Thickness(2d, 5d, 2d, 2d) };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1d, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.1d, GridUnitType.Star) });

            // File list
            var listFrame = new Frame { Style = frameStyle };
            Grid.SetRow(listFrame, 0);

            listView.AllowSwiping = true;
            listView.AutomationId = "LSV_FileDetails";
            listView.IsStickyHeader = true;
            listView.SetBinding(SfListView.ItemsSourceProperty, new Binding("DataManagerFileInfoList"));
            listView.SetBinding(SfListView.SelectedItemProperty, new Binding("SelectedFileInfo"));
            listView.SelectionGesture = TouchGesture.Tap;
            listView.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None;
            listView.HeaderTemplate = CreateListHeaderTemplate();
            listView.ItemTemplate = LoadDataTemplate();
            listView.LeftSwipeTemplate = CreateLeftSwipeTemplate();
            listView.RightSwipeTemplate = CreateRightSwipeTemplate();
            listView.Behaviors.Add(new ListViewSwipingBehavior());

            listFrame.Content = listView;
            mainGrid.Children.Add(listFrame);

            // Action icons
            Grid.SetRow(iconsGrid, 1);
            for (int column = 0; column < 5; column++)
            {
                iconsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
            }

            // Details
            var detailsStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetColumn(detailsStack, 0);
            var detailsActive = new Image { Source = "dm_details.png", AutomationId = "DM_FileDetailsActive", Style = activeImageStyle, HeightRequest = 36d };
            detailsActive.SetBinding(VisualElement.IsVisibleProperty, new Binding("DetailsButtonActiveVisible"));
            detailsActive.GestureRecognizers.Add(CreateCommandTap("DetailsCommand", busyStack));
            detailsStack.Children.Add(detailsActive);
            var detailsInActive = new Image { Source = "dm_details_inactive.png", AutomationId = "DM_FileDetailsInActive", Style = activeImageStyle, HeightRequest = 36d };
            detailsInActive.SetBinding(VisualElement.IsVisibleProperty, new Binding("DetailsButtonInActiveVisible"));
            detailsStack.Children.Add(detailsInActive);
            detailsStack.Children.Add(CreateCaptionLabel("DM_Details"));
            iconsGrid.Children.Add(detailsStack);

            // Text report
            var textReportStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetColumn(textReportStack, 1);
            viewTextActive.Aspect = Aspect.AspectFit;
            viewTextActive.AutomationId = "DM_ViewDataActive";
            viewTextActive.HeightRequest = 36d;
            viewTextActive.HorizontalOptions = LayoutOptions.Center;
            viewTextActive.IsEnabled = true;
            viewTextActive.SetBinding(VisualElement.IsVisibleProperty, new Binding("ViewDataButtonActiveVisible"));
            viewTextActive.Source = "dm_viewdata.png";
            viewTextActive.GestureRecognizers.Add(CreateCommandTap("TextViewDataCommand", busyStack));
            textReportStack.Children.Add(viewTextActive);
            viewTextInActive.Aspect = Aspect.AspectFit;
            viewTextInActive.AutomationId = "DM_ViewDataInActive";
            viewTextInActive.HeightRequest = 36d;
            viewTextInActive.HorizontalOptions = LayoutOptions.Center;
            viewTextInActive.IsEnabled = false;
            viewTextInActive.SetBinding(VisualElement.IsVisibleProperty, new Binding("ViewDataButtonInActiveVisible"));
            viewTextInActive.Source = "dm_viewdata_inactive.png";
            var textInActiveTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            textInActiveTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("TextViewDataCommand", BindingMode.TwoWay));
            viewTextInActive.GestureRecognizers.Add(textInActiveTap);
            textReportStack.Children.Add(viewTextInActive);
            textReportStack.Children.Add(CreateCaptionLabel("DM_TextReport"));
            iconsGrid.Children.Add(textReportStack);

            // Graph report
            var graphReportStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetColumn(graphReportStack, 2);
            graphReportActive.Aspect = Aspect.AspectFit;
            graphReportActive.AutomationId = "DM_GraphReportActive";
            graphReportActive.HeightRequest = 36d;
            graphReportActive.HorizontalOptions = LayoutOptions.Center;
            graphReportActive.IsEnabled = true;
            graphReportActive.SetBinding(VisualElement.IsVisibleProperty, new Binding("ViewDataButtonActiveVisible"));
            graphReportActive.Source = "dm_viewgraph.png";
            graphReportActive.GestureRecognizers.Add(CreateCommandTap("GraphViewDataCommand", busyStack));
            graphReportStack.Children.Add(graphReportActive);
            graphReportInActive.Aspect = Aspect.AspectFit;
            graphReportInActive.AutomationId = "DM_GraphReportInActive";
            graphReportInActive.HeightRequest = 36d;
            graphReportInActive.HorizontalOptions = LayoutOptions.Center;
            graphReportInActive.IsEnabled = false;
            graphReportInActive.SetBinding(VisualElement.IsVisibleProperty, new Binding("ViewDataButtonInActiveVisible"));
            graphReportInActive.Source = "dm_viewgraph_inactive.png";
            graphReportStack.Children.Add(graphReportInActive);
            graphReportStack.Children.Add(CreateCaptionLabel("DM_GraphReport"));
            iconsGrid.Children.Add(graphReportStack);

            // Delete
            var deleteStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetColumn(deleteStack, 3);
            var deleteInActive = new Image { AutomationId = "DM_DeleteActive", Source = "dm_phone_delete_inactive.png", HeightRequest = 36d };
            deleteInActive.SetBinding(VisualElement.IsVisibleProperty, new Binding("DeleteButtonInActiveVisible"));
            deleteInActive.Style = activeImageStyle;
            deleteStack.Children.Add(deleteInActive);
            var deleteActive = new Image { AutomationId = "DM_DeleteActive", Source = "dm_phone_delete.png", HeightRequest = 36d };
            deleteActive.SetBinding(VisualElement.IsVisibleProperty, new Binding("DeleteButtonActiveVisible"));
            deleteActive.Style = activeImageStyle;
            deleteActive.GestureRecognizers.Add(CreateCommandTap("DeleteCommand", busyStack));
            deleteStack.Children.Add(deleteActive);
            deleteStack.Children.Add(CreateCaptionLabel("DM_Delete"));
            iconsGrid.Children.Add(deleteStack);

            // Share
            var shareStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetColumn(shareStack, 4);
            var shareGray = new Image { AutomationId = "DM_ShareActive", HeightRequest = 36d };
            shareGray.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShareGrayVisible"));
            shareGray.Source = "dm_phone_share_gray.png";
            shareGray.Style = activeImageStyle;
            shareStack.Children.Add(shareGray);
            var shareBlue = new Image { AutomationId = "DM_ShareActive", HeightRequest = 36d };
            shareBlue.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShareBlueVisible"));
            shareBlue.Source = "dm_phone_share_blue.png";
            shareBlue.Style = activeImageStyle;
            var shareTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            shareTap.Tapped += Share_Tapped;
            shareBlue.GestureRecognizers.Add(shareTap);
            shareStack.Children.Add(shareBlue);
            shareStack.Children.Add(CreateCaptionLabel("DM_Share"));
            iconsGrid.Children.Add(shareStack);

            mainGrid.Children.Add(iconsGrid);

            // Busy indicator
            busyStack.HorizontalOptions = LayoutOptions.Center;
            busyStack.VerticalOptions = LayoutOptions.Center;
            Grid.SetRow(busyStack, 0);
            busyIndicator.AnimationType = AnimationTypes.Box;
            busyIndicator.TextColor = Color.DarkBlue;
            busyIndicator.TextSize = 10f;
            busyIndicator.ViewBoxHeight = 30;
            busyIndicator.ViewBoxWidth = 30;
            busyStack.Children.Add(busyIndicator);
            mainGrid.Children.Add(busyStack);

            Content = mainGrid;
        }

        private static TapGestureRecognizer CreateCommandTap(string commandPath, object commandParameter)
        {
            var tap = new TapGestureRecognizer { CommandParameter = commandParameter, NumberOfTapsRequired = 1 };
            // The command is looked up by path on the binding context.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, BindingMode.TwoWay));
            return tap;
        }

        private static Label CreateCaptionLabel(string textKey)
        {
            // The caption is translated once, when the page is built, by calling the markup
            // extension directly with no service provider.
            return new Label
            {
                FontSize = 10d,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = (string)((IMarkupExtension)new TranslateExtension { Text = textKey }).ProvideValue(null)
            };
        }
    }
}
