using DravoVio.BaseViewModelCode;
using DravoVio.BaseViewModelCode.Converter;
using DravoVio.CommonInterfaces.AppTheme;
using DravoVio.CommonInterfaces.Interface;
using DravoVio.EventParser.EventBroker;
using DravoVio.OfflineServicesBase.WebService;
using DravoVio.Reports.ModelT;
using DravoVio.ReportingEngine.Constant;
using DravoVio.ReportingEngine.Interface;
using DravoVio.ReportingEngine.Model;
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
