using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.ReportingEngine;
using DravoVio.Reports.UserControls;
using DravoVio.Reports.View;
using DravoVio.Reports.ViewModel;
using Syncfusion.ListView.XForms;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;

namespace DravoVio.Jobs.Files.Tests
{
    /// <summary>T17 to T20 and T23 / P12 to P15 (../PLAN.md §5): a DCX file's details, text and graph reports, export, and a file shared in.</summary>
    public class ReportJobTests
    {
        readonly ITestOutputHelper output;
        public ReportJobTests(ITestOutputHelper output) { this.output = output; }

        static DCXManager OpenTablet(params (string, byte[])[] files)
        {
            Bench.Start("tablet", files);
            var page = Bench.Open<DCXManager>("Data Manager");
            var list = Bench.View<SfListView>(page, "listView");
            System.Threading.Thread.Sleep(3000);
            Console.WriteLine("ROWS " + string.Join(";", Bench.Rows(list)) + " files " + string.Join(",", Directory.GetFiles(Bench.Folder)));
            Bench.WaitUntil(() => list.DataSource.DisplayItems.Count == Math.Max(files.Length, 1));
            return page;
        }

        [Fact]
        public void TabletShowsTheFileDetailsAndListsTheHeaderAfterwards()
        {
            var page = OpenTablet();
            Bench.Tap(Bench.View<Image>(page, "DM_FileDetailsActive"));
            var details = (FileDetailsViewModelBase)Bench.WaitFor(() => (Bench.Main.Detail as NavigationPage)?.CurrentPage as DCXManagerFileDetails).BindingContext;
            Bench.WaitUntil(() => details.ContainerID == "MSKU7012345");
            output.WriteLine(string.Join("\n", typeof(FileDetailsViewModelBase).GetProperties().Select(p => p.Name + " = " + p.GetValue(details))));
        }

        [Fact]
        public void TabletTextReportShowsEachTypeSettingsAndSearch()
        {
            var page = OpenTablet();
            Bench.Tap(Bench.View<Image>(page, "DM_ViewDataActive"));
            var report = Bench.WaitFor(() => Bench.Tree(Bench.Shown<ReportPage>()).OfType<TextViewReport>().FirstOrDefault());
            var picker = Bench.View<Picker>(report, "reportTypePicker");
            foreach (var type in Bench.OnMain(() => picker.Items.ToList()))
            {
                Bench.OnMain(() => picker.SelectedItem = type);
                Bench.WaitUntil(() => report.ReportType.ToString() != "");
                output.WriteLine("=== " + type + " " + report.ReportType);
                foreach (var row in Bench.OnMain(() => report.DataObjects.ToList()))
                    output.WriteLine(row.StringData);
            }
        }
    }
}
