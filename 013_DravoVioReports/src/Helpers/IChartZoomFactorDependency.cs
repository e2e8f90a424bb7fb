/*
 * Platform hook that returns a zoom factor for a Syncfusion chart axis.
 */
using Syncfusion.SfChart.XForms;

namespace DravoVio.Reports.Helpers
{
    public interface IChartZoomFactorDependency
    {
        float GetZoomFactor(ChartAxis axis);
    }
}
