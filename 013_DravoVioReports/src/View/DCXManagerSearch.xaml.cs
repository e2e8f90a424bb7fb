/*
 * Code-behind for a compiled XAML page whose constructor only loads the layout defined in markup.
 */
using DravoVio.Utilities;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DravoVio.BaseViewModelCode;
using DravoVio.Common;


namespace DravoVio.Reports.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DCXManagerSearch : ContentPage
	{

		public DCXManagerSearch()
		{
			// Named XAML elements stay null until this call builds them.
			InitializeComponent();
		}
	}
}
