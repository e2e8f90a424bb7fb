namespace DravoVio.Reports.View
{
    using DravoVio.CommonInterfaces;
    using Syncfusion.ListView.XForms;
    using System;
    using System.Collections.Specialized;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportPopup : ContentPage
    {
        #region Fields
        SearchBar searchBar;
        #endregion

        #region Properties
        /// <summary>
        /// Static, so the last chosen file name outlives this page instance and can be read after
        /// the page closes; starts as an empty string, not null.
        /// </summary>
        public static string SelectedDCXFile { get; set; } = string.Empty;
        #endregion
        #region Constructor
        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public ReportPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="fileOperations"></param>
        public ReportPopup(IFileOperations fileOperations)
        {
            try
            {
                this.InitializeComponent();
                ReportPopupViewModel viewModel = new ReportPopupViewModel(fileOperations);
                BindingContext = viewModel;
                // Subscribed after InitializeComponent because listView only exists once the XAML
                // is loaded.
                listView.DataSource.FilterChanged += DataSource_FilterChanged;
            }
            catch (Exception)
            {
            }

        }

        #endregion

        #region Methods
        /// <summary>
        /// Event triggers when the page appears
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        /// <summary>
        /// Event triggers when the page disappears
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (listView.SelectedItem != null)
            {
                // Selection mode is None in the XAML, so SelectedItem may stay null and tapping is
                // the path that sets the file name; a non-FileInformation item would throw here.
                SelectedDCXFile = (listView.SelectedItem as Common.ReportClass.FileInformation).FileName;
            }
        }

        /// <summary>
        /// Filter the listview changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFilterTextChanged(object sender, TextChangedEventArgs e)
        {
            // Stored so FilterFiles can read the current text each time the data source re-runs
            // the filter.
            searchBar = sender as SearchBar;
            if (listView.DataSource != null)
            {
                listView.DataSource.Filter = FilterFiles;
                // Assigning the predicate alone does not re-evaluate items; the refresh applies it
                // to the current list.
                listView.DataSource.RefreshFilter();
            }
        }

        /// <summary>
        /// Filter the files in the listview
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private bool FilterFiles(object obj)
        {
            // A null text or no text change yet shows every item; an empty text also matches all,
            // since every name contains the empty string.
            if ((searchBar == null) || (searchBar.Text == null))
                return true;

            // Both sides are lowercased, so the match is case-insensitive and may be anywhere in
            // the name, e.g. "abc" matches "Run_ABC_01".
            if ((obj as Common.ReportClass.FileInformation).FileName.ToLower().Contains(searchBar.Text.ToLower()))
                return true;

            return false;
        }

        /// <summary>
        /// Collect the displayed items of the listview after filter changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataSource_FilterChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var filteredList = new System.Collections.ObjectModel.ObservableCollection<Common.ReportClass.FileInformation>();
            foreach (var item in (sender as Syncfusion.DataSource.DataSource).DisplayItems)
            {
                filteredList.Add(item as Common.ReportClass.FileInformation);
            }
        }

        /// <summary>
        /// The file selected is set to the selected DCX
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void listView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // A later tap replaces the earlier choice; taps with no item data leave it unchanged.
            if(e.ItemData != null)
                SelectedDCXFile = (e.ItemData as Common.ReportClass.FileInformation).FileName;
        }
        #endregion
    }
}
