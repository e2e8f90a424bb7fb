/*
 * Covers the tablet's file details, text report, graph, exports, and a file shared in from another
 * app. Tests seed the folder with OpenTablet, pick a row with a right swipe, then tap a toolbar
 * image that opens a ReportPage or the details page. Report content is read back as trimmed lines
 * or as chart series text. Series and ShareIn are internal so the phone tests reuse them.
 * WithUsdaProbes builds, from the sample plus appended bytes, the file with probe readings that
 * the XML export needs.
 */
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

namespace DravoVio.Jobs.Files.Tests
{
    /// <summary>A DCX file's details, text and graph reports, export, and a file shared in.</summary>
    public class ReportJobTests
    {
        static DCXManager OpenTablet(params (string, byte[])[] files)
        {
            Bench.Start("tablet", files);
            var page = AppTestHost.Open<DCXManager>("Data Manager");
            var list = Bench.View<SfListView>(page, "listView");
            // As on the phone: one row per file passed, or a single row when none is passed.
            AppTestHost.WaitUntil(() => list.DataSource.DisplayItems.Count == Math.Max(files.Length, 1));
            return page;
        }

        [Fact]
        public void TabletShowsTheFileDetailsAndListsTheHeaderAfterwardsAndRefusesABrokenFile()
        {
            var page = OpenTablet((Bench.File1, null), ("BROKEN.dcx", new byte[] { 1, 2, 3 }));
            var list = Bench.View<SfListView>(page, "listView");
            // Selects a file by swiping its row right. The row is found by file name, not by
            // position, since the test does not fix the row order.
            void Pick(string name) => AppTestHost.OnMain(() => list.SwipeItem(list.DataSource.DisplayItems.First(f => ((DataManagerFileInfo)f).FileName == name), SwipeDirection.Right));
            Pick("BROKEN.dcx");
            Bench.Tap(Bench.View<Image>(page, "DM_FileDetailsActive"));
            // The three-byte file does not parse, so asking for its details raises this dialog,
            // which must be answered before the next pick.
            AppTestHost.Answer("Unable to load DCX file because it is corrupted.", "Ok");

            Pick(Bench.File1);
            Bench.Tap(Bench.View<Image>(page, "DM_FileDetailsActive"));
            var details = (FileDetailsViewModelBase)AppTestHost.Shown<DCXManagerFileDetails>().BindingContext;
            // The header is read after the page shows, so the container id is polled before the
            // other fields are compared.
            AppTestHost.WaitUntil(() => details.ContainerID == "MSKU7012345");
            Assert.Equal(("DC482913", "CS104522", "5150", "5150", "03/04/2024", "03/05/2024", "03/06/2024", "Reefer trip Rotterdam-Santos"),
                (details.DataCorderSereialNumber, details.ControllerSereialNumber, details.ControllerVersion, details.DataCorderVersion,
                details.FirstRecordDate, details.LastRecordDate, details.DownLoadDate, details.InterrogationComment));
            // Back in the list, the file's row shows the header just read, and the stored list holds it.
            AppTestHost.OnMain(() => AppTestHost.Main.Detail.Navigation.PopAsync());
            // The row is polled until it carries the header the details just read. The stored list
            // is then checked for the same container id.
            AppTestHost.WaitUntil(() => Bench.Rows(list).Contains("MSKU7012345 | 03/06/2024 | 03/04/2024 | 03/05/2024 | " + Bench.File1));
            Assert.Contains(Bench.Stored(l => l.Any(f => f.ContainerId == "MSKU7012345")), f => f.ContainerId == "MSKU7012345");
        }

        /// <summary>
        /// Taps View Data, takes the ReportPage shown and polls its tree until a TextViewReport
        /// appears inside it.
        /// </summary>
        static TextViewReport OpenText(DCXManager page)
        {
            Bench.Tap(Bench.View<Image>(page, "DM_ViewDataActive"));
            var shown = AppTestHost.Shown<ReportPage>();
            return AppTestHost.WaitFor(() => AppTestHost.Tree(shown).OfType<TextViewReport>().FirstOrDefault());
        }

        /// <summary>
        /// Reads the report's DataObjects directly, not through the grid. Line i matches grid row i
        /// + 1, which is why Found subtracts one.
        /// </summary>
        static List<string> Lines(TextViewReport report) => AppTestHost.OnMain(() => report.DataObjects.Select(o => o.StringData?.TrimEnd()).ToList());

        [Fact]
        public void TabletTextReportShowsEachTypeAndItsSettingsAndSearchChangeIt()
        {
            var report = OpenText(OpenTablet());
            // Each type the picker offers: its title and a line of the file's data.
            var picker = Bench.View<Picker>(report, "reportTypePicker");
            // Each picker entry maps to one line that must appear once it is selected. The key
            // order must equal the picker's item order, because Assert.Equal compares the two as
            // sequences.
            var lines = new Dictionary<string, string>
            {
                ["Sensor"] = "13:30\t  2.61   -0.35", ["Sensor Data"] = "13:30\t  2.61   -0.35    SP=2.50",
                ["Event"] = "09:10 Defrost Initiated By Timer", ["Sensor and Event"] = "Supply               Snapshot             High",
                ["Cold Treatment Summary"] = "03/04/2024 00:00 Cold treatment initialized", ["TripWise Summary"] = "Report Revision 1.0",
                ["Controller Pretrips"] = "No pretrip data available.", ["Alarm Summary"] = "No Alarms Reported",
                ["Raw Data"] = "00:05 Initial Trip Start Entered",
            };
            Assert.Equal(lines.Keys, AppTestHost.OnMain(() => picker.Items.ToList()));
            foreach (var type in lines)
            {
                AppTestHost.OnMain(() => picker.SelectedItem = type.Key);
                AppTestHost.WaitUntil(() => Lines(report).Contains(type.Value));
                // The first line of every report type names that type and the container id.
                Assert.Contains(type.Key + " Report for MSKU7012345", Lines(report)[0]);
            }

            // Search (in the sensor report): next finds each match in turn, previous goes back.
            AppTestHost.OnMain(() => picker.SelectedItem = "Sensor");
            AppTestHost.WaitUntil(() => Lines(report).Contains("01:00\t  2.48    3.90"));

            var grid = Bench.View<SfDataGrid>(report, "textGrid");
            AppTestHost.OnMain(() => Bench.View<Entry>(report, "searchText").Text = "setpoint");
            // Turns the grid's selected row into the line index used by Lines.
            int Found() => AppTestHost.OnMain(() => grid.SelectedIndex - 1);
            Bench.Tap(Bench.View<Image>(report, "nxtButton"));
            int first = Found();
            Bench.Tap(Bench.View<Image>(report, "nxtButton"));
            int second = Found();
            Bench.Tap(Bench.View<Image>(report, "prevButton"));
            Assert.Equal((20, 29, 20), (first, second, Found()));
            Assert.All(new[] { first, second }, i => Assert.StartsWith("Setpoint:2.50", Lines(report)[i]));

            // The settings: the last day only, and the supply sensor only.
            Bench.LastDayOnly(report, "settingsPopup", "Return");
            AppTestHost.WaitUntil(() => Lines(report).Contains("06:00\t  2.55"));
            // The filter keeps the range line, the column header and the timed readings. With one
            // day and one sensor, only the two readings of day 5 remain, each with a single value.
            Assert.Equal(new[] { "03/05/2024 to 03/05/2024", "Time    SupAir", "06:00\t  2.55", "18:45\t  2.49" },
                Lines(report).Where(l => l != null && (l.Contains(" to ") || l.StartsWith("Time") || l.Contains(":") && l.Contains("\t"))).Select(l => l.Trim()));
        }

        [Fact]
        public void TabletTextSearchStartsAgainAfterAReloadToAShorterReport()
        {
            var report = OpenText(OpenTablet());
            var picker = Bench.View<Picker>(report, "reportTypePicker");
            AppTestHost.OnMain(() => picker.SelectedItem = "Sensor");
            AppTestHost.WaitUntil(() => Lines(report).Contains("01:00\t  2.48    3.90"));
            var grid = Bench.View<SfDataGrid>(report, "textGrid");
            AppTestHost.OnMain(() => Bench.View<Entry>(report, "searchText").Text = "setpoint");
            Bench.Tap(Bench.View<Image>(report, "nxtButton"));
            Bench.Tap(Bench.View<Image>(report, "nxtButton"));
            Assert.Equal(29, AppTestHost.OnMain(() => grid.SelectedIndex - 1));

            Bench.LastDayOnly(report, "settingsPopup");
            AppTestHost.WaitUntil(() => Lines(report).Contains("06:00\t  2.55    3.10"));
            // The reloaded report has fewer than 29 lines, so the old match position lies past its
            // end.
            Assert.True(Lines(report).Count < 29);
            // The search starts again from the top of the shorter report: previous finds nothing, next its first match.
            Bench.Tap(Bench.View<Image>(report, "prevButton"));
            Bench.Tap(Bench.View<Image>(report, "nxtButton"));
            Assert.StartsWith("Setpoint:2.50", Lines(report)[AppTestHost.OnMain(() => grid.SelectedIndex) - 1]);
        }

        /// <summary>The lines a chart holds: each visible series' label and its readings (the gaps left out), first day first.</summary>
        internal static List<string> Series(Syncfusion.SfChart.XForms.SfChart chart) => AppTestHost.OnMain(() => chart.Series
            .Where(x => x.IsVisible && x.IsVisibleOnLegend)
            .Select(x => x.Label + " " + string.Join(" ", ((IEnumerable<GraphSensorData>)x.ItemsSource).Where(p => p.SensorValue != null)
                .Select(p => $"{p.SensorDateTime:dd HH:mm}={p.SensorValue:0.00}"))).ToList());

        [Fact]
        public void TabletGraphShowsTheChosenSensorsAndItsSettingsAndLegendChangeThem()
        {
            var page = OpenTablet();
            Bench.Tap(Bench.View<Image>(page, "DM_GraphReportActive"));
            var shown = AppTestHost.Shown<ReportPage>();
            var graph = AppTestHost.WaitFor(() => AppTestHost.Tree(shown).OfType<LineGraphReport>().FirstOrDefault());
            // The chart is looked up by name inside the LineGraphReport found in the page's tree.
            var chart = Bench.View<Syncfusion.SfChart.XForms.SfChart>(graph, "lineChart");
            AppTestHost.WaitUntil(() => chart.Series.Count > 0);
            Assert.Equal(new[] {
                "SupAir 04 01:00=2.48 04 02:15=2.52 04 13:30=2.61 05 06:00=2.55 05 18:45=2.49",
                "RetAir 04 01:00=3.90 04 02:15=3.71 04 13:30=-0.35 05 06:00=3.10 05 18:45=2.98" }, Series(chart));

            // The legend's check box of a sensor hides its line.
            AppTestHost.OnMain(() => chart.Children.OfType<Syncfusion.XForms.Buttons.SfCheckBox>().First(c => ((Syncfusion.SfChart.XForms.ChartLegendItem)c.BindingContext).Label == "RetAir").IsChecked = false);
            Assert.Equal(new[] { "SupAir 04 01:00=2.48 04 02:15=2.52 04 13:30=2.61 05 06:00=2.55 05 18:45=2.49" }, Series(chart));

            // The settings: the last day only, and the return sensor only.
            Bench.LastDayOnly(graph, "popupLayout", "Supply");
            // Naming Supply leaves RetAir alone. The legend's earlier uncheck of RetAir does not
            // carry over once the settings reload the chart.
            AppTestHost.WaitUntil(() => Series(chart).Count == 1 && Series(chart)[0].StartsWith("RetAir"));
            Assert.Equal(new[] { "RetAir 05 06:00=3.10 05 18:45=2.98" }, Series(chart));
        }

        /// <summary>
        /// The sample with the USDA probes: a config record with sensors 200 to 204 and a daily record of 06-03-2024 with
        /// readings at 08:00 (2.44, 4.00, 2.50, 2.60, 2.70) and 20:00 (2.48, 3.90, 2.52, 2.62, 2.72).
        /// </summary>
        static byte[] WithUsdaProbes() => File.ReadAllBytes(Bench.Sample).Concat(new byte[]
        {
            0x51, 0x51, 0x51, 0x5A, 0x5A, 0x01, 0x00, 0x34, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x01, 0x3C,
        }).Concat(System.Text.Encoding.ASCII.GetBytes("MSKU7012345CS104522CA000207")).Concat(new byte[]
        {
            0x05, 0xC8, 0xA4, 0x01, 0x02, 0xC9, 0xA4, 0x01, 0x05, 0xCA, 0xA4, 0x01, 0x08, 0xCB, 0xA4, 0x01, 0x0B, 0xCC, 0xA4, 0x01, 0x0E,
            0x51, 0x51, 0x51, 0x5A, 0x5A, 0x02, 0x00, 0x33, 0x00, 0x06, 0x03, 0xE8, 0x07, 0x06, 0x03, 0x18, 0xFA, 0x00, 0x00, 0x00, 0x00, 0x00, 0x28, 0x00,
            0x64, 0x00, 0x08, 0x13, 0x05, 0xA4, 0xF4, 0x00, 0xA4, 0x90, 0x01, 0xA4, 0xFA, 0x00, 0xA4, 0x04, 0x01, 0xA4, 0x0E, 0x01,
            0x64, 0x00, 0x14, 0x13, 0x05, 0xA4, 0xF8, 0x00, 0xA4, 0x86, 0x01, 0xA4, 0xFC, 0x00, 0xA4, 0x06, 0x01, 0xA4, 0x10, 0x01,
        }).ToArray();

        /// <summary>
        /// Polls the folder until a file named with the container id and the extension exists, and
        /// returns the first match.
        /// </summary>
        static string Exported(string extension) => AppTestHost.WaitFor(() => Directory.GetFiles(Bench.Folder, "MSKU7012345-*" + extension).FirstOrDefault());

        [Fact]
        public void TabletExportsTheTextReportToExcelPdfAndXml()
        {
            const string usda = "MSKU7012345_20240307080000.dcx";
            var page = OpenTablet((Bench.File1, null), (usda, WithUsdaProbes()));
            var list = Bench.View<SfListView>(page, "listView");
            // File1, which has no probe readings, is picked first for the refused XML export.
            AppTestHost.OnMain(() => list.SwipeItem(list.DataSource.DisplayItems.First(f => ((DataManagerFileInfo)f).FileName == Bench.File1), SwipeDirection.Right));
            var report = OpenText(page);
            // A file without the USDA probes has no lines for the USDA temperature log: nothing is written.
            Bench.Tap(Bench.View<Image>(report, "XmlButton"));
            AppTestHost.Answer("Unable to export the data into Xml file", "Ok");
            // After the refusal no .xml file at all may be in the folder.
            Assert.Empty(Directory.GetFiles(Bench.Folder, "*.xml"));

            AppTestHost.OnMain(() => AppTestHost.Main.Detail.Navigation.PopAsync());
            // Back in the list, the probe file is picked and its text report opened from the page
            // now shown.
            AppTestHost.OnMain(() => list.SwipeItem(list.DataSource.DisplayItems.First(f => ((DataManagerFileInfo)f).FileName == usda), SwipeDirection.Right));
            report = OpenText(AppTestHost.Shown<DCXManager>());
            Bench.Tap(Bench.View<Image>(report, "excelButton"));
            // The completion dialog is answered before the exported workbook is read.
            AppTestHost.Answer("Exporting the data into Excel file is completed", "Ok");
            using (var xlsx = System.IO.Compression.ZipFile.OpenRead(Exported(".xlsx")))
            {
                Assert.NotNull(xlsx.GetEntry("xl/worksheets/sheet1.xml"));
                string strings = new StreamReader(xlsx.GetEntry("xl/sharedStrings.xml").Open()).ReadToEnd();
                Assert.Contains("Sensor Report for MSKU7012345", strings);
                // The 20:00 line carries five readings, the two sensors plus the three appended
                // probes.
                Assert.Contains("20:00\t  2.48    3.90    2.52    2.62    2.72", strings);
            }
            Bench.Tap(Bench.View<Image>(report, "pdfButton"));
            string pdf = Exported(".pdf");
            // As on the phone, the PDF must have bytes before its first four are read.
            AppTestHost.WaitUntil(() => new FileInfo(pdf).Length > 0);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf), 0, 4));

            Bench.Tap(Bench.View<Image>(report, "XmlButton"));
            AppTestHost.Answer("Exporting the data into Xml file is completed", "Ok");
            var xml = System.Xml.Linq.XDocument.Load(Exported(".xml"));
            Assert.Equal("MSKU7012345", xml.Root.Element("header").Element("containerNum").Value);
            // XElement.Value joins all descendant text. A child holding three nested values
            // therefore reads as one run, which is why the last three readings appear together as
            // 2.502.602.70.
            Assert.Equal(new[] { "2024-03-06 08:00:00 2.50 2.44 4.00 2.502.602.70", "2024-03-06 20:00:00 2.50 2.48 3.90 2.522.622.72" },
                xml.Root.Element("data").Elements("dataLine").Select(l => string.Join(" ", l.Elements().Select(e => e.Value))));
        }

        /// <summary>Another app shares a file in: Android's Send intent, the file's name as its subject.</summary>
        internal static void ShareIn(string file, string subject)
        {
            // The Send intent targets MainActivity and carries the file as a raw file URI in its
            // ClipData, with an empty label.
            var intent = new Android.Content.Intent(Android.App.Application.Context, typeof(DravoVio.Droid.MainActivity))
            {
                Action = Android.Content.Intent.ActionSend,
                ClipData = Android.Content.ClipData.NewRawUri("", Android.Net.Uri.FromFile(new Java.IO.File(file))),
            };
            // The subject is the name the file is saved under in the download folder.
            intent.PutExtra(Android.Content.Intent.ExtraSubject, subject);
            DeviceHost.Activities.Start(intent);
        }

        [Fact]
        public void TabletOpensASharedFileInDataManagerWithItsTextReport()
        {
            const string name = "MSKU7012345_20240310120000.dcx";
            OpenTablet();
            string shared = Path.Combine(Path.GetTempPath(), "shared-" + Environment.ProcessId + ".dcx");
            File.Copy(Bench.Sample, shared, true);

            // A name that would land outside the download folder is refused.
            ShareIn(shared, "../" + name);
            // With a plain name the file is saved, added to the list and opened in a report titled
            // with that name.
            ShareIn(shared, name);
            var page = AppTestHost.WaitFor(() => (AppTestHost.Main.Detail as NavigationPage)?.CurrentPage as ReportPage);
            var report = AppTestHost.WaitFor(() => AppTestHost.Tree(page).OfType<TextViewReport>().FirstOrDefault());
            Assert.Equal(name, page.Title);
            Assert.Contains("18:45\t  2.49    2.98", Lines(report));
            // The saved copy must equal the sample byte for byte, and nothing may be written one
            // folder up.
            Assert.Equal(File.ReadAllBytes(Bench.Sample), File.ReadAllBytes(Path.Combine(Bench.Folder, name)));
            Assert.False(File.Exists(Path.Combine(Bench.Folder, "..", name)));
            // The shared file's name must also join the Data Manager list of the page at the
            // navigation root.
            Assert.Contains(name, AppTestHost.OnMain(() => ((DCXManagerViewModel)((NavigationPage)AppTestHost.Main.Detail).RootPage.BindingContext).DataManagerFileInfoList.Select(f => f.FileName).ToList()));
        }
    }
}
