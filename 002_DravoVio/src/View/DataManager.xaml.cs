/*
 * Code-behind for a Xamarin.Forms page that binds to the view model returned by
 * DataManagerFileInformationViewModel.GetInstance. It forwards list item appearance and switch
 * toggles to OnSelectionChanged with a null argument.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DravoVio.Helpers;
using DravoVio.ViewModel;

using Syncfusion.SfListView.XForms;

namespace DravoVio.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DataManager : ContentPage
	{
		public DataManager ()
		{
			// Any exception from InitializeComponent is caught and dropped, so the constructor
			// still sets the binding context.
			try
			{
				this.InitializeComponent ();
			}
			catch(Exception ex)
			{
				
			}
           
            var messageBox = new MessageBoxService();
            this.BindingContext = DataManagerFileInformationViewModel.GetInstance(messageBox);

        }

        /// <summary>
        /// ListView Item Appear
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void listView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            // Each appearing item triggers OnSelectionChanged again.
            DataManagerFileInformationViewModel.GetInstance(new MessageBoxService()).OnSelectionChanged(null);
        }
        /// <summary>
        /// Row selection toggled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void switchSelected_Toggled(object sender, ToggledEventArgs e)
        {
            // Toggling a row switch calls the same OnSelectionChanged(null) as item appearance.
            DataManagerFileInformationViewModel.GetInstance(new MessageBoxService()).OnSelectionChanged(null);
        }
    }
}
