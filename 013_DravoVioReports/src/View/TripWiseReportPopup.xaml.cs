/*
 * Serves as a trip-wise report page that builds its own TripWiseReportViewModel as binding
 * context. Taps on list items pass the tapped RTDEvents to the view model's SelectedDate. When the
 * list's data source filter changes, the currently displayed items are gathered into a local
 * collection.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using DravoVio.Reports.ViewModel;
using Syncfusion.DataSource;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View
{
    /// <summary>
    ///  Class for TripWiseReportPopup
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TripWiseReportPopup : ContentPage
    {
        /// <summary>
        /// The view model of trip-wise report class
        /// </summary>
        private TripWiseReportViewModel viewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="TripWiseReportPopup" /> class.
        /// </summary>
        public TripWiseReportPopup()
        {
            InitializeComponent();

            // Each page instance owns a fresh view model, so no selection is shared between
            // instances.
            viewModel = new TripWiseReportViewModel();
            this.BindingContext = viewModel;
        }

        void listView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // A tap that carries no item data leaves the current selection unchanged.
            if (e.ItemData != null)
            {
                // The as cast yields null for an item that is not an RTDEvents, which clears
                // SelectedDate.
                viewModel.SelectedDate = e.ItemData as RTDEvents;
            }
        }
        private void DataSource_FilterChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ObservableCollection<RTDEvents> changedItems = new ObservableCollection<RTDEvents>();
            // DisplayItems holds the items left after filtering, in display order.
            foreach (var item in (sender as DataSource).DisplayItems)
            {
                changedItems.Add(item as RTDEvents);
            }
        }
    }
}
