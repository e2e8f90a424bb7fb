/*
 * Subclasses the SfDataGrid text-cell renderer, overriding display-view setup to delegate straight
 * to the base renderer.
 */
using Syncfusion.SfDataGrid.XForms;
namespace DravoVio.Reports.UserControls
{
    public class GridCellTextViewRendererExt : GridCellTextViewRenderer
    {
        public GridCellTextViewRendererExt() { }
        public override void OnInitializeDisplayView(DataColumnBase dataColumn, SfLabel view)
        {
            // Keeps the grid's default label setup for each displayed cell.
            base.OnInitializeDisplayView(dataColumn, view);
        }
    }
}
