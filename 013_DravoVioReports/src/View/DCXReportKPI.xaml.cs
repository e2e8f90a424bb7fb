using DravoVio.BaseViewModelCode;
using Syncfusion.SfGridConverter.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DCXReportKPI : ContentPage
    {
    }
}
