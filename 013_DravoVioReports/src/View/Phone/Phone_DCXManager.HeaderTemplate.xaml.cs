/*
 * Builds the sortable header row for a list as a DataTemplate with two tappable columns, file name
 * and download date. Taps go to FileName_Tapped and DownloadDate_Tapped. Each column's sort image
 * gets its visibility and picture from bindings, so it follows whatever BindingContext the header
 * receives. Styles and the converter come from FindResource, which checks the page's resources
 * before the application's.
 */
using DravoVio.Reports.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View.Phone
{
	public partial class Phone_DCXManager : ContentPage
	{
		private DataTemplate CreateListHeaderTemplate()
		{
			// The factory runs each time the template is instantiated, so every header gets its
			// own grids, labels and gesture recognizers.
			return new DataTemplate(() =>
			{
				var headerGrid = new Grid
				{
					BackgroundColor = Color.FromRgb(21, 44, 114),
					HeightRequest = 45
				};
				// Star widths split the row 3:1, so a 400-unit-wide header gives 300 to the file
				// name and 100 to the date.
				headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.75, GridUnitType.Star) });
				headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.25, GridUnitType.Star) });

				// File name column
				var fileNameGrid = new Grid();
				var fileNameTap = new TapGestureRecognizer();
				fileNameTap.Tapped += FileName_Tapped;
				fileNameGrid.GestureRecognizers.Add(fileNameTap);

				// The label text is resolved once, when the header is built, and is not bound.
				IMarkupExtension fileNameText = new ResourceHelper { Text = "DM_FileName" };
				var fileNameLabel = new Label
				{
					Margin = new Thickness(20, 0, 0, 0),
					Style = (Style)FindResource("LabelBoldStyle"),
					Text = (string)fileNameText.ProvideValue(null)
				};
				fileNameGrid.Children.Add(fileNameLabel);

				var fileNameSortImage = new Image
				{
					HeightRequest = 20,
					HorizontalOptions = LayoutOptions.End
				};
				fileNameSortImage.SetBinding(VisualElement.IsVisibleProperty, "IsFileName");
				// The image sits in the same cell as the label, aligned to its right end.
				fileNameSortImage.SetBinding(Image.SourceProperty, new Binding("IsFileNameSort", converter: (IValueConverter)FindResource("SortBoolToImageConverter")));
				fileNameGrid.Children.Add(fileNameSortImage);
				headerGrid.Children.Add(fileNameGrid);

				// Download date column
				var dateGrid = new Grid();
				// Without this the date cell would default to column 0 and overlap the file name
				// cell.
				Grid.SetColumn(dateGrid, 1);
				var dateTap = new TapGestureRecognizer();
				dateTap.Tapped += DownloadDate_Tapped;
				dateGrid.GestureRecognizers.Add(dateTap);

				var dateLabel = new Label
				{
					HorizontalTextAlignment = TextAlignment.Center,
					Style = (Style)FindResource("LabelBoldStyle"),
					Text = "Date"
				};
				if (Device.RuntimePlatform == Device.iOS)
					dateLabel.HorizontalOptions = LayoutOptions.Center;
				else if (Device.RuntimePlatform == Device.Android)
					dateLabel.HorizontalOptions = LayoutOptions.Start;
				else
					dateLabel.HorizontalOptions = default(LayoutOptions);
				dateGrid.Children.Add(dateLabel);

				var dateSortImage = new Image
				{
					HeightRequest = 20,
					HorizontalOptions = LayoutOptions.End
				};
				dateSortImage.SetBinding(VisualElement.IsVisibleProperty, "IsDownload");
				dateSortImage.SetBinding(Image.SourceProperty, new Binding("IsDownloadSort", converter: (IValueConverter)FindResource("SortBoolToImageConverter")));
				dateGrid.Children.Add(dateSortImage);
				headerGrid.Children.Add(dateGrid);

				return headerGrid;
			});
		}

		/// <summary>
		/// A key found in the page's own resources wins over one with the same key in the
		/// application's resources.
		/// </summary>
		private object FindResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out object value))
				return value;
			return Application.Current.Resources[key];
		}
	}
}
