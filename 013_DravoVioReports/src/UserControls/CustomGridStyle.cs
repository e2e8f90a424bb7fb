/*
 * Supplies a Syncfusion data grid style that always draws both horizontal and vertical grid lines.
 */
using Syncfusion.SfDataGrid.XForms;

namespace DravoVio.Reports.UserControls
{
    public class CustomGridStyle : DataGridStyle
    {
        public CustomGridStyle():base() { }

        public override GridLinesVisibility GetGridLinesVisibility()
        {
            return GridLinesVisibility.Both;
        }
    }
}
