using DravoVio.BaseViewModelCode;
using Syncfusion.Pdf;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfGridConverter.XForms;
using Syncfusion.Windows.PdfViewer;
using Syncfusion.XlsIO;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DediacateReportPage : ContentPage
    {
    }
}
