using DravoVio.BaseViewModelCode;
using DravoVio.BaseViewModelCode.Converter;
using DravoVio.CommonInterfaces.AppTheme;
using DravoVio.CommonInterfaces.Interface;
using DravoVio.Reports.ModelT;
using DravoVio.ReportingEngine.Constant;
using DravoVio.ReportingEngine.Model;
using Syncfusion.SfGridConverter.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DynamicSchedulerKPI : ContentPage
    {
    }
}
