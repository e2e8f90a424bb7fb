using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.Reports.UserControls;
using DravoVio.Reports.ViewModel;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace DravoVio.Reports.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DCXManager : ContentPage
    {
        
        /// <summary>
        /// Gets or sets the grid view model of the DCX manager reports
        /// </summary>
        public ReportsGridViewModel AllDCXManagerGridViewModel { get; set; }

        /// <summary>
        ///  Gets or sets My Reports page where user click for open this page
        /// </summary>
        public PageType PageType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DCXManager"/> class.
        /// </summary>
        public DCXManager()
        {
            InitializeComponent();
            // The source is cleared first so the list rebinds even when the same collection
            // instance is assigned again.
            this.listView.DataSource = null;
            this.listView.DataSource = DataBaseFile.MyReportsDataList;
            this.listView.ItemSpacing = new Thickness(0, 0, 0, 0);
        }

        /// <summary>
        /// Creates the list item template with the button that opens the report data as text
        /// </summary>
        /// <returns>the item template</returns>
        private DataTemplate CreateViewDataTemplate()
        {
            return CreateImageButtonTemplate("leftImage", "BindingContext.TextViewDataCommand", leftImage_BindingContextChanged, "dm_viewdata.png");
        }

        /// <summary>
        /// Creates the list item template with the button that opens the report data as a graph
        /// </summary>
        /// <returns>the item template</returns>
        private DataTemplate CreateViewGraphTemplate()
        {
            return CreateImageButtonTemplate("rightImage", "BindingContext.GraphViewDataCommand", rightImage_BindingContextChanged, "dm_viewgraph.png");
        }

        /// <summary>
        /// Creates a list item template holding a tappable image that runs a command of the list's binding context
        /// </summary>
        /// <param name="imageName">name of the image</param>
        /// <param name="commandPath">binding path of the command, relative to the list view</param>
        /// <param name="bindingContextChanged">handler run when the image's binding context changes</param>
        /// <param name="imageFile">file name of the image</param>
        /// <returns>the item template</returns>
        private DataTemplate CreateImageButtonTemplate(string imageName, string commandPath, EventHandler bindingContextChanged, string imageFile)
        {
            // The factory runs once per realized cell, so each row gets its own image, gesture and
            // handler subscription.
            return new DataTemplate(() =>
            {
                var tapGesture = new TapGestureRecognizer();
                // The binding source is the list view, so the command is found on the page-level
                // binding context rather than on the row item.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: this.listView));
                // The "." path passes the row item itself as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                var imageSource = new OnPlatform<FileImageSource>();
                // Only UWP stores the image under the Assets folder, while Android and iOS resolve
                // the bare file name.
                imageSource.Platforms.Add(new On { Platform = new List<string> { "UWP" }, Value = "Assets/" + imageFile });
                imageSource.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = imageFile });
                imageSource.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = imageFile });

                var image = new Image
                {
                    StyleId = imageName,
                    BackgroundColor = Color.Transparent,
                    HeightRequest = 35,
                    WidthRequest = 35
                };
                Grid.SetRow(image, 0);
                Grid.SetColumn(image, 0);
                // The handler is attached before the source is set, so it also sees the first
                // binding context the cell receives.
                image.BindingContextChanged += bindingContextChanged;
                // Casting the OnPlatform value selects the file image source for the running
                // platform.
                image.Source = (FileImageSource)imageSource;

                var imageGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                imageGrid.Children.Add(image);

                var backgroundGrid = new Grid
                {
                    BackgroundColor = Color.LightGray,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill
                };
                Grid.SetColumn(backgroundGrid, 0);
                backgroundGrid.Children.Add(imageGrid);

                var itemGrid = new Grid();
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition());
                // The tap gesture sits on the outermost grid, so a tap anywhere in the cell runs
                // the command.
                itemGrid.GestureRecognizers.Add(tapGesture);
                itemGrid.Children.Add(backgroundGrid);
                return itemGrid;
            });
        }

        /// <summary>
        /// Trigger whenever MyReports grid data Binding context changes
        /// </summary>
        /// <param name="sender">sender as image object</param>
        /// <param name="e">object e - event argument</param>
        private void TextViewData_BindingContextChanged(object sender, System.EventArgs e)

        {
            // The as cast gives null when the tap command parameter is not a GridLayoutModel, and
            // the next line then throws a NullReferenceException.
            var test = (((TapGestureRecognizer)(((Grid)((Image)sender).Parent.Parent).GestureRecognizers)[0]).CommandParameter as DataLineCustomReports.GridLayoutModel);
            // Assigning the current source back to itself re-applies the row's text image each
            // time the binding context changes.
            test.TextImage.Source = test.TextImage.Source;
        }

        /// <summary>
        /// Trigger whenever the view data image's binding context changes
        /// </summary>
        /// <param name="sender">sender as image object</param>
        /// <param name="e">object e - event argument</param>
        private void leftImage_BindingContextChanged(object sender, System.EventArgs e)
        {
            // The sender is walked up three parents to reach the grid holding the tap gesture, whose
            // command parameter is the row item.
            var test = (((TapGestureRecognizer)(((Grid)((Image)sender).Parent.Parent.Parent).GestureRecognizers)[0]).CommandParameter as DataLineCustomReports.GridLayoutModel);
            // Re-setting the source to its own value refreshes the view data image for the row now
            // bound to this cell.
            test.TextImage.Source = test.TextImage.Source;
        }

        /// <summary>
        /// Trigger whenever the view graph image's binding context changes
        /// </summary>
        /// <param name="sender">sender as image object</param>
        /// <param name="e">object e - event argument</param>
        private void rightImage_BindingContextChanged(object sender, System.EventArgs e)
        {
            var test = (((TapGestureRecognizer)(((Grid)((Image)sender).Parent.Parent.Parent).GestureRecognizers)[0]).CommandParameter as DataLineCustomReports.GridLayoutModel);
            // Same self-assignment as the view data image, applied to the graph image of the row.
            test.ViewGraphImage.Source = test.ViewGraphImage.Source;
        }
    }
}
