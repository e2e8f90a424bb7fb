// Stand-in for Syncfusion.XlsIO, as far as the grid's Excel export hands it back: a workbook saved as .xlsx and the
// font of a cell. The workbook is a ClosedXML workbook.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    public interface IApplication
    {
        IList<IWorkbook> Workbooks { get; }
    }

    public interface IWorkbook
    {
        void SaveAs(Stream stream);
        void Close();
    }

    public interface IRange
    {
        IStyle CellStyle { get; }
    }

    public interface IStyle
    {
        IFont Font { get; }
    }

    public interface IFont
    {
        string FontName { get; set; }
    }

    public sealed class ExcelEngine : IDisposable
    {
        private readonly Application application = new Application();

        public IApplication Excel => application;

        public void Dispose()
        {
            foreach (IWorkbook workbook in application.Workbooks)
                workbook.Close();
        }

        internal IXLWorksheet AddWorksheet()
        {
            var workbook = new Workbook();
            application.Workbooks.Add(workbook);
            return workbook.Book.AddWorksheet("Sheet1");
        }

        private sealed class Application : IApplication
        {
            public IList<IWorkbook> Workbooks { get; } = new List<IWorkbook>();
        }

        private sealed class Workbook : IWorkbook
        {
            public XLWorkbook Book { get; } = new XLWorkbook();

            public void SaveAs(Stream stream) => Book.SaveAs(stream);

            public void Close() => Book.Dispose();
        }
    }

    /// <summary>One cell of a worksheet, with its style and font.</summary>
    internal sealed class CellRange : IRange, IStyle, IFont
    {
        private readonly IXLCell cell;

        internal CellRange(IXLCell cell)
        {
            this.cell = cell;
        }

        public IStyle CellStyle => this;
        public IFont Font => this;
        public string FontName { get => cell.Style.Font.FontName; set => cell.Style.Font.FontName = value; }
    }
}
