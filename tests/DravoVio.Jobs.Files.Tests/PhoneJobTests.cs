/*
 * Repeats the Data Manager and report checks on the phone pages. Each test seeds the folder with
 * Bench.Start("phone"), opens Phone_DCXManager and waits for its list. It then taps toolbar images
 * that push the details page, the text report or the graph onto the main navigation. Report text
 * is read from the textGrid's items. Chart lines come from ReportJobTests.Series, so both device
 * kinds are compared in the same text form. A file is sent in from outside through
 * ReportJobTests.ShareIn, the same way the tablet test does it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Reports.UserControls.Phone;
using DravoVio.Reports.View.Phone;
using DravoVio.Reports.ViewModel;
using Syncfusion.ListView.XForms;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xunit;
using SelectionMode = Syncfusion.ListView.XForms.SelectionMode;

namespace DravoVio.Jobs.Files.Tests
{
    /// <summary>The phone's Data Manager and its report pages.</summary>
    public class PhoneJobTests
    {
        static Phone_DCXManager Open(params (string, byte[])[] files)
        {
            Bench.Start("phone", files);
            var page = AppTestHost.Open<Phone_DCXManager>("Data Manager");
            // Waits for one row per file passed in, or for one row when none is passed. Two files
            // wait for 2 rows; Open() with no files waits for 1, the entry the report tests then
            // open.
            AppTestHost.WaitUntil(() => List(page).DataSource.DisplayItems.Count == System.Math.Max(files.Length, 1));
            return page;
        }

        /// <summary>
        /// The phone list is found by type, as the first SfListView in the page's tree, not by
        /// element name.
        /// </summary>
        static SfListView List(Page page) => AppTestHost.OnMain(() => AppTestHost.Tree(page).OfType<SfListView>().First());

        /// <summary>
        /// Reads the names in display order on the main thread, so sort and delete results show as
        /// the list shows them.
        /// </summary>
        static string[] Names(SfListView list) => AppTestHost.OnMain(() => list.DataSource.DisplayItems.Cast<DataManagerFileInfo>().Select(f => f.FileName).ToArray());

        [Fact]
        public void PhoneListsSortsSharesAndDeletesTheMarkedFiles()
        {
            var page = Open((Bench.File1, null), (Bench.File2, null));
            var list = List(page);
            // Both sides are sorted before comparing, so this checks the set of rows and not the
            // order the page first shows. Both dates show dashes.
            Assert.Equal(new[] { "File Name | Date", Bench.File1 + " | ----------", Bench.File2 + " | ----------" }.OrderBy(r => r), Bench.Rows(list).OrderBy(r => r));
            Bench.TapText(page, "File Name");
            // The first tap on File Name puts File1 before File2, and the second tap on the same
            // column reverses that order.
            Assert.Equal(new[] { Bench.File1, Bench.File2 }, Names(list));
            Bench.TapText(page, "File Name");
            Assert.Equal(new[] { Bench.File2, Bench.File1 }, Names(list));

            // A long press turns on multi-select; share mails the marked files, delete removes them after the confirmation.
            AppTestHost.OnMain(() => list.HoldItem(list.DataSource.DisplayItems[0]));
            Assert.Equal(SelectionMode.Multiple, AppTestHost.OnMain(() => list.SelectionMode));
            // After the second sort the rows are File2, File1, so row 1 is File1. The mail below
            // carries only File1, which shows that the hold on row 0 marked nothing by itself.
            AppTestHost.OnMain(() => list.TapItem(list.DataSource.DisplayItems[1]));
            // Counting the outbox first lets the wait below skip mail sent before this tap.
            int sent = Xamarin.Essentials.HostOutbox.Items.Count;
            Bench.Tap(Bench.View<Image>(page, "DM_ShareActive"));
            Assert.Equal($"E-mail \"DCXFiles\" with {Path.Combine(Bench.Folder, Bench.File1)}", AppTestHost.WaitFor(() => Xamarin.Essentials.HostOutbox.Items.Skip(sent).FirstOrDefault()));

            Bench.Tap(Bench.View<Image>(page, "DM_DeleteActive"));
            AppTestHost.Answer("delete", "Cancel");
            Assert.Equal(2, Names(list).Length);
            Bench.Tap(Bench.View<Image>(page, "DM_DeleteActive"));
            AppTestHost.Answer("delete", "Yes");
            AppTestHost.WaitUntil(() => Names(list).Length == 1);
            // Only File1 was marked, so File2 is the one row and the one file left.
            Assert.Equal(new[] { Bench.File2 }, Names(list));
            Assert.Equal(new[] { Bench.File2 }, Directory.GetFiles(Bench.Folder).Select(Path.GetFileName));
        }

        /// <summary>
        /// Reads the grid's items as ReportTextViewObjects, trims trailing spaces and keeps null
        /// for items without text. The grid's SelectedIndex is one past the matching line's index
        /// here, which is why the search checks read index minus one.
        /// </summary>
        static List<string> Lines(TextViewReportPhone report) => AppTestHost.OnMain(() =>
            ((IEnumerable<DravoVio.ReportingEngine.ReportTextViewObjects>)Bench.View<SfDataGrid>(report, "textGrid").ItemsSource).Select(o => o.StringData?.TrimEnd()).ToList());

        [Fact]
        public void PhoneShowsTheDetailsAndTheTextReportWithItsSettingsSearchAndExport()
        {
            var page = Open();
            Bench.Tap(Bench.View<Image>(page, "DM_FileDetailsActive"));
            var details = (FileDetailsViewModelBase)AppTestHost.WaitFor(() => (AppTestHost.Main.Detail as NavigationPage)?.CurrentPage as DCXFileDetailsPhone).BindingContext;
            // The details are filled in after the page shows, so the container id is polled before
            // the other header fields are compared.
            AppTestHost.WaitUntil(() => details.ContainerID == "MSKU7012345");
            Assert.Equal(("DC482913", "CS104522", "5150", "03/04/2024", "03/05/2024", "Reefer trip Rotterdam-Santos"), (details.DataCorderSereialNumber,
                details.ControllerSereialNumber, details.ControllerVersion, details.FirstRecordDate, details.LastRecordDate, details.InterrogationComment));

            // The Data Manager is opened again to get off the details page before the text report
            // is started from it.
            page = AppTestHost.Open<Phone_DCXManager>("Data Manager");
            Bench.Tap(Bench.View<Image>(page, "DM_ViewDataActive"));
            var report = AppTestHost.Shown<TextViewReportPhone>();
            var picker = Bench.View<Picker>(report, "reportTypePicker");
            AppTestHost.OnMain(() => picker.SelectedItem = "Event");
            // Switching the picker reloads the report, so the expected line is polled instead of
            // read at once.
            AppTestHost.WaitUntil(() => Lines(report).Contains("09:10 Defrost Initiated By Timer"));
            AppTestHost.OnMain(() => picker.SelectedItem = "Sensor");
            AppTestHost.WaitUntil(() => Lines(report).Contains("01:00\t  2.48    3.90"));

            AppTestHost.OnMain(() => Bench.View<Entry>(report, "searchText").Text = "setpoint");
            var grid = Bench.View<SfDataGrid>(report, "textGrid");
            Bench.Tap(Bench.View<Image>(report, "nxtButton"));
            int first = AppTestHost.OnMain(() => grid.SelectedIndex);
            Bench.Tap(Bench.View<Image>(report, "nxtButton"));
            int second = AppTestHost.OnMain(() => grid.SelectedIndex);
            Bench.Tap(Bench.View<Image>(report, "prevButton"));
            // Two next taps must land on different rows in increasing order, and a previous tap
            // must go back to the first of them.
            Assert.True(first < second && AppTestHost.OnMain(() => grid.SelectedIndex) == first);
            Assert.All(new[] { first, second }, i => Assert.StartsWith("Setpoint:2.50", Lines(report)[i - 1]));

            Bench.LastDayOnly(report, "settingsPopup", "Supply");
            // Naming Supply leaves only the return reading on the last day's line (3.10), and the
            // first day's 01:00 line is gone.
            AppTestHost.WaitUntil(() => Lines(report).Contains("06:00\t  3.10"));
            Assert.DoesNotContain("01:00\t  3.90", Lines(report));

            Bench.Tap(Bench.View<Image>(report, "imgExcel"));
            // Both exports are started before either one is waited on. Each file is then found by
            // polling the folder for its name pattern.
            Bench.Tap(Bench.View<Image>(report, "imgPDF"));
            string xlsx = AppTestHost.WaitFor(() => Directory.GetFiles(Bench.Folder, "MSKU7012345-TextReport-*.xlsx").FirstOrDefault());
            string pdf = AppTestHost.WaitFor(() => Directory.GetFiles(Bench.Folder, "MSKU7012345-TextReport-*.pdf").FirstOrDefault());
            using (var zip = System.IO.Compression.ZipFile.OpenRead(xlsx))
                Assert.Contains("06:00\t  3.10", new StreamReader(zip.GetEntry("xl/sharedStrings.xml").Open()).ReadToEnd());
            // The PDF is polled until it has bytes, since reading four bytes from an empty file
            // would make GetString throw.
            AppTestHost.WaitUntil(() => new FileInfo(pdf).Length > 0);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf), 0, 4));
        }

        [Fact]
        public void PhoneTextSearchStartsAgainAfterAReloadToAShorterReport()
        {
            Bench.Tap(Bench.View<Image>(Open(), "DM_ViewDataActive"));
            var report = AppTestHost.Shown<TextViewReportPhone>();
            AppTestHost.OnMain(() => Bench.View<Picker>(report, "reportTypePicker").SelectedItem = "Sensor");
            AppTestHost.WaitUntil(() => Lines(report).Contains("01:00\t  2.48    3.90"));
            var grid = Bench.View<SfDataGrid>(report, "textGrid");
            AppTestHost.OnMain(() => Bench.View<Entry>(report, "searchText").Text = "setpoint");
            Bench.Tap(Bench.View<Image>(report, "nxtButton"));
            Bench.Tap(Bench.View<Image>(report, "nxtButton"));
            int second = AppTestHost.OnMain(() => grid.SelectedIndex);

            Bench.LastDayOnly(report, "settingsPopup");
            AppTestHost.WaitUntil(() => Lines(report).Contains("06:00\t  2.55    3.10"));
            // The last-day report has fewer lines than the second match's index, so a search
            // position kept from before the reload would point past its end.
            Assert.True(Lines(report).Count < second);
            // The search starts again from the top of the shorter report: previous finds nothing, next its first match.
            Bench.Tap(Bench.View<Image>(report, "prevButton"));
            Bench.Tap(Bench.View<Image>(report, "nxtButton"));
            Assert.StartsWith("Setpoint:2.50", Lines(report)[AppTestHost.OnMain(() => grid.SelectedIndex) - 1]);
        }

        [Fact]
        public void PhoneGraphShowsTheChosenSensorsAndItsSettingsAndLegendChangeThem()
        {
            var page = Open();
            Bench.Tap(Bench.View<Image>(page, "DM_GraphReportActive"));
            var graph = AppTestHost.Shown<GraphViewReportPhone>();
            var chart = AppTestHost.WaitFor(() => AppTestHost.Tree(graph).OfType<Syncfusion.SfChart.XForms.SfChart>().FirstOrDefault());
            // Series are added after the page shows, so the chart is polled until it has any.
            AppTestHost.WaitUntil(() => chart.Series.Count > 0);
            Assert.Equal(new[] {
                "SupAir 04 01:00=2.48 04 02:15=2.52 04 13:30=2.61 05 06:00=2.55 05 18:45=2.49",
                "RetAir 04 01:00=3.90 04 02:15=3.71 04 13:30=-0.35 05 06:00=3.10 05 18:45=2.98" }, ReportJobTests.Series(chart));
            // Unchecking SupAir's legend box hides that series, so Series, which keeps only
            // visible series, drops it.
            AppTestHost.OnMain(() => chart.Children.OfType<Syncfusion.XForms.Buttons.SfCheckBox>().First(c => ((Syncfusion.SfChart.XForms.ChartLegendItem)c.BindingContext).Label == "SupAir").IsChecked = false);
            Assert.Equal(new[] { "RetAir 04 01:00=3.90 04 02:15=3.71 04 13:30=-0.35 05 06:00=3.10 05 18:45=2.98" }, ReportJobTests.Series(chart));

            Bench.LastDayOnly(graph, "settingsPopup");
            // After the settings reload, both series are back, trimmed to the last day. The legend
            // uncheck does not outlast the reload.
            AppTestHost.WaitUntil(() => ReportJobTests.Series(chart).Count == 2 && ReportJobTests.Series(chart)[0] == "SupAir 05 06:00=2.55 05 18:45=2.49");
            Assert.Equal("RetAir 05 06:00=3.10 05 18:45=2.98", ReportJobTests.Series(chart)[1]);
        }

        [Fact]
        public void PhoneOpensASharedFileInDataManagerWithItsTextReport()
        {
            const string name = "MSKU7012345_20240310120000.dcx";
            Open();
            string shared = Path.Combine(Path.GetTempPath(), "shared-" + System.Environment.ProcessId + ".dcx");
            File.Copy(Bench.Sample, shared, true);
            // The first share's subject climbs out of the folder with "../" and must leave no file
            // above it. The second, with a plain name, is the one whose report opens.
            ReportJobTests.ShareIn(shared, "../" + name);
            ReportJobTests.ShareIn(shared, name);
            var report = AppTestHost.WaitFor(() => (AppTestHost.Main.Detail as NavigationPage)?.CurrentPage as TextViewReportPhone);
            Assert.Equal(name, report.Title);
            AppTestHost.WaitUntil(() => Lines(report).Contains("18:45\t  2.49    2.98"));
            // The copy saved under the subject's name must equal the sample byte for byte.
            Assert.Equal(File.ReadAllBytes(Bench.Sample), File.ReadAllBytes(Path.Combine(Bench.Folder, name)));
            Assert.False(File.Exists(Path.Combine(Bench.Folder, "..", name)));
        }
    }
}
