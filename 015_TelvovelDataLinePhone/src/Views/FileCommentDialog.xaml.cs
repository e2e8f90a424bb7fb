/*
 * Builds a compiled XAML page whose bindings resolve against a new FileCommentViewModel holding
 * the caller's navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telvovel.DataLinePhone.ViewModels;

namespace Telvovel.DataLinePhone.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FileCommentDialog : ContentPage
	{
		public FileCommentDialog(INavigation navigation)
		{
			InitializeComponent();
// Each page instance gets its own view model.
BindingContext = new FileCommentViewModel(navigation);
		}
	}
}
