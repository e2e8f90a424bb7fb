/*
 * Backs a compiled XAML tabbed page and creates its view model, passing it a message box service,
 * when the page is built.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DravoVio.CommonInterfaces;
using DravoVio.ViewModel;
using DravoVio.Helpers;

namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SystemToolsDCConfig : TabbedPage
    {

        private IMessageBoxService messboxService;

        DataCorderConfigViewModel instance; 
        public SystemToolsDCConfig()
        {
            InitializeComponent();
            // The service is created first because the view model's constructor takes it.
            messboxService = new MessageBoxService();
            instance = new DataCorderConfigViewModel(messboxService);
        }
    }
}
