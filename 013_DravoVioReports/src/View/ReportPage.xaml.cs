/*
 * Hosts one report view inside a page, starts its loading after the page appears, and cleans it up
 * when the user leaves. SetContent stores the view and adds it to the layout. On Appearing, the
 * stored view is matched by its concrete type, given the page's busy indicator, and told to load
 * once after a one-second delay. The on-screen back button and the hardware back button each clean
 * up certain view types and then clear the stored reference.
 */
using DravoVio.CommonInterfaces;
using DravoVio.Reports.UserControls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportPage : ContentPage
    {
        /// <summary>
        /// Resolved once in the constructor and used only by the on-screen back button.
        /// </summary>
        private readonly ICustomNavigation _customNavigation;
        /// <summary>
        /// Set only by the ContentView overload of SetContent. Views added through the View
        /// overload are never seen by the Appearing or back handlers.
        /// </summary>
        private ContentView _contentView;
        public ReportPage()
        {
            InitializeComponent();
            _customNavigation = DependencyService.Get<ICustomNavigation>();
        }

        public void SetContent(ContentView contentView)
        {
            _contentView = contentView;
            // Copies the page Title at call time, so set Title before calling this; a later change
            // does not update the label.
            reportTitle.Text = Title;
            contentView.VerticalOptions = LayoutOptions.FillAndExpand;
            contentStack.Children.Add(contentView);
        }

        public void SetContent(Xamarin.Forms.View contentView)
        {
            contentView.VerticalOptions = LayoutOptions.FillAndExpand;
            contentStack.Children.Add(contentView);
        }

        public void HideBackButton()
        {
            btnBack.IsVisible = false;
            reportTitle.IsVisible = false;
        }

        private void btnBack_Clicked(object sender, EventArgs e)
        {
            // Navigation is requested before the view is cleaned up. A TextViewReport gets no
            // cleanup on this path.
            _customNavigation.NavigateToDcxManagerPage();
            if (_contentView is LineGraphReport)
            {
                ((LineGraphReport)_contentView).OnBackPressed();
                _contentView = null;
            }
            else if (_contentView is TemperatureGraph)
            {
                ((TemperatureGraph)_contentView).Dispose();
                _contentView = null;
            }
        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            busyIndicator.IsVisible = false;
            busyIndicator.IsBusy = false;
            if (_contentView is LineGraphReport)
            {
                LineGraphReport lineGraph = ((LineGraphReport)_contentView);
                lineGraph.SetBusyIndicator(busyIndicator, busyStack);
                // The callback returns false, so the load runs once, one second after each
                // appearance.
                Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                {
                    lineGraph.LoadGraphUsingDictionary();
                    return false;
                });
            }
            else if (_contentView is CircularGraph)
            {
                CircularGraph circualrGraph = ((CircularGraph)_contentView);
                // The spacer column is resized to the graph's margin only on UWP; other platforms
                // keep the layout's width.
                if (Device.RuntimePlatform == "UWP")
                {
                    double marginWith = circualrGraph.GetMarginWith();
                    spaceColumn.Width = marginWith;
                }
                circualrGraph.SetBusyIndicator(busyIndicator, busyStack);
                Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                {
                    circualrGraph.LoadGraph();
                    return false;
                });
            }
            else if (_contentView is TemperatureGraph)
            {
                TemperatureGraph temperatureGraph = ((TemperatureGraph)_contentView);
                temperatureGraph.SetBusyIndicator(busyIndicator, busyStack);
                Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                {
                    temperatureGraph.LoadGraph();
                    return false;
                });
            }
            else if (_contentView is TextViewReport)
            {
                TextViewReport txtViewReport = ((TextViewReport)_contentView);
                txtViewReport.SetBusyIndicator(busyIndicator, busyStack);
                // A text report has no delayed load, so its busy area is hidden at once.
                busyStack.IsVisible = false;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (_contentView is LineGraphReport lineGraph)
            {
                lineGraph.OnBackPressed();
                _contentView = null;
            }
            else if (_contentView is TextViewReport txtViewReport)
            {
                txtViewReport.OnBackPressed();
                _contentView = null;
            }
            // The cleanup above runs whether or not the base call handles the back press.
            return base.OnBackButtonPressed();
        }
    }
}
