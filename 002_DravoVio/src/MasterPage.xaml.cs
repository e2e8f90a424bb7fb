/*
 * Exposes its menu list so the host page can handle selections, with a MasterPageViewModel as its
 * binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterPage : ContentPage
    {
        public ListView ListView { get { return ListViewMenuItems; } }

        public MasterPage()
        {
            InitializeComponent();

            BindingContext = new MasterPageViewModel();
        }

    }
}
