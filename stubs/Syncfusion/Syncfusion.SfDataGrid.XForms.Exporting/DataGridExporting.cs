// Stand-in for Syncfusion's SfDataGrid exporting: writes the grid's header and rows (the text each column shows) into
// an Excel workbook (ClosedXML, through the XlsIO stand-in) or a PDF document (PDFsharp, through the Pdf stand-in),
// raising CellExporting for every cell so the caller can change its font.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using PdfSharp.Drawing;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Grid;
using Syncfusion.XlsIO;

namespace Syncfusion.SfDataGrid.XForms.Exporting
{
    public enum GridLineType { Both, BothFlat }

    public class DataGridExcelExportingOption
    {
        public bool ApplyGridStyle { get; set; }
    }

    public class DataGridPdfExportOption
    {
        /// <summary>
        /// GridLineType is never read, so every cell gets a plain black rectangle whatever is
        /// chosen, while the real exporter draws the grid lines that the chosen type names.
        /// </summary>
        public GridLineType GridLineType { get; set; }
        public bool FitAllColumnsInOnePage { get; set; }
        /// <summary>
        /// RepeatHeaders is never read, so the header row is drawn once, at the top of the first
        /// page, while the real exporter repeats it at the top of each page when this is true.
        /// </summary>
        public bool RepeatHeaders { get; set; }
        public bool ExportHeader { get; set; } = true;
        public bool AutoFitRowHeight { get; set; }
    }

    public class DataGridCellExcelExportingEventArgs : EventArgs
    {
        public IRange Range { get; internal set; }
    }

    public class DataGridCellPdfExportingEventArgs : EventArgs
    {
        public object CellValue { get; internal set; }
        public PdfGridCell PdfGridCell { get; internal set; }
    }

    internal static class GridRows
    {
        /// <summary>The header texts (when asked for) and then, per item, the value each column shows.</summary>
        internal static List<object[]> Read(SfDataGrid dataGrid, bool withHeader)
        {
            var rows = new List<object[]>();
            if (withHeader)
                rows.Add(dataGrid.Columns.Select(c => (object)c.HeaderText).ToArray());
            foreach (object item in (dataGrid.ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>())
                rows.Add(dataGrid.Columns.Select(c => c.GetCellValue(item)).ToArray());
            return rows;
        }
    }

    public class DataGridExcelExportingController
    {
        public event EventHandler<DataGridCellExcelExportingEventArgs> CellExporting;

        /// <summary>
        /// ApplyGridStyle is never read, so cells get only their text and whatever CellExporting
        /// handlers set, while the real exporter carries the grid's styling into the workbook when
        /// it is true.
        /// </summary>
        public ExcelEngine ExportToExcel(SfDataGrid dataGrid, DataGridExcelExportingOption option)
        {
            var engine = new ExcelEngine();
            IXLWorksheet sheet = engine.AddWorksheet();
            List<object[]> rows = GridRows.Read(dataGrid, true);
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < rows[r].Length; c++)
                {
                    IXLCell cell = sheet.Cell(r + 1, c + 1);
                    cell.Value = rows[r][c]?.ToString();
                    CellExporting?.Invoke(this, new DataGridCellExcelExportingEventArgs { Range = new CellRange(cell) });
                }
            }
            return engine;
        }
    }

    public class DataGridPdfExportingController
    {
        private const double Margin = 36, CellPadding = 2;

        public event EventHandler<DataGridCellPdfExportingEventArgs> CellExporting;

        public PdfDocument ExportToPdf(SfDataGrid dataGrid, DataGridPdfExportOption option)
        {
            var document = new PdfDocument();
            var fonts = new Dictionary<string, XFont>();
            XGraphics graphics = null;
            double pageHeight = 0, columnWidth = 0, y = 0;
            foreach (object[] row in GridRows.Read(dataGrid, option.ExportHeader))
            {
                var cells = new List<(string[] Lines, XFont Font)>();
                foreach (object value in row)
                {
                    var cell = new PdfGridCell();
                    CellExporting?.Invoke(this, new DataGridCellPdfExportingEventArgs { CellValue = value, PdfGridCell = cell });
                    PdfFont font = cell.Style.Font;
                    string key = font.FamilyName + "|" + font.Size + "|" + font.Style;
                    if (!fonts.TryGetValue(key, out XFont xFont))
                        fonts[key] = xFont = font.ToXFont();
                    cells.Add((ExpandTabs(value?.ToString() ?? "").Split('\n'), xFont));
                }
                double height = cells.Select(c => (option.AutoFitRowHeight ? c.Lines.Length : 1) * c.Font.GetHeight()).DefaultIfEmpty(0).Max() + 2 * CellPadding;
                if (graphics == null || y + height > pageHeight - Margin)
                {
                    graphics?.Dispose();
                    var page = document.Document.AddPage();
                    graphics = XGraphics.FromPdfPage(page);
                    pageHeight = page.Height.Point;
                    columnWidth = (page.Width.Point - 2 * Margin) / Math.Max(1, cells.Count);
                    y = Margin;
                }
                for (int c = 0; c < cells.Count; c++)
                {
                    double x = Margin + c * columnWidth;
                    graphics.DrawRectangle(XPens.Black, x, y, columnWidth, height);
                    double lineHeight = cells[c].Font.GetHeight();
                    for (int l = 0; l < cells[c].Lines.Length; l++)
                        graphics.DrawString(cells[c].Lines[l].TrimEnd('\r'), cells[c].Font, XBrushes.Black, x + CellPadding, y + CellPadding + l * lineHeight, XStringFormats.TopLeft);
                }
                y += height;
            }
            graphics?.Dispose();
            if (document.Document.PageCount == 0)
                document.Document.AddPage();
            return document;
        }

        // The report lines are aligned for a fixed-pitch font, with tab stops every eight characters.
        private static string ExpandTabs(string text)
        {
            var expanded = new StringBuilder();
            int column = 0;
            foreach (char ch in text)
            {
                int width = ch == '\t' ? 8 - column % 8 : 1;
                expanded.Append(ch == '\t' ? ' ' : ch, width);
                column = ch == '\n' ? 0 : column + width;
            }
            return expanded.ToString();
        }
    }
}
