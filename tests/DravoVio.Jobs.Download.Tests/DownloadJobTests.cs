using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Common;
using DravoVio.Common.Interrogator;
using DravoVio.Reports.View;
using DravoVio.View;
using DravoVio.ViewModel;
using Syncfusion.ListView.XForms;
using Telvovel.DataLinePhone.Views;
using Xamarin.Forms;
using Xunit;

namespace DravoVio.Jobs.Download.Tests
{
    /// <summary>
    /// Tablet and phone Data Download: the recorder's data downloaded from the controller stand-in into a
    /// DCX file, from the Data Download page, through the file comment form, as a user runs it.
    /// </summary>
    public class DownloadJobTests
    {
        static T Find<T>(Element root, string automationId) where T : VisualElement => AppTestHost.OnMain(() =>
            AppTestHost.Tree(root).OfType<T>().First(v => v.AutomationId == automationId));

        static void Press(Element root, string automationId)
        {
            var button = Find<Button>(root, automationId);
            AppTestHost.WaitUntil(() => button.IsEnabled);
            AppTestHost.OnMain(() => ((IButtonController)button).SendClicked());
        }

        /// <summary>The file is the served one, byte for byte, in the download folder, and the stored list holds its header.</summary>
        static void AssertDownloaded(string fileName)
        {
            Assert.Equal(File.ReadAllBytes(Bench.Sample), File.ReadAllBytes(Path.Combine(Bench.DownloadFolder, fileName)));
            var stored = Assert.Single((List<DataManagerFileInfo>)new DataManagerStorageHelper().ReadFileList().Result);
            Assert.Equal((fileName, "MSKU7012345", "DC482913"), (stored.FileName, stored.ContainerId, stored.DCSerial));
            Assert.Equal((new DateTime(2024, 3, 6), new DateTime(2024, 3, 4), new DateTime(2024, 3, 5)),
                (stored.DownloadDate, stored.FirstRecordDate, stored.LastRecordDate));
            // The form's fields went to the controller as the file comment, each padded to its width (the
            // comment's trailing spaces, up to 230 characters, are dropped from an HTTP header value).
            string comment = "Bill of Lading #: " + "BL-778".PadRight(20) + " Origin: " + "ROTTERDAM".PadRight(12) + "Origin Date: " + "".PadRight(10)
                + " Destination: " + "".PadRight(4) + "Discharge Date: " + "".PadRight(10) + " Comment:";
            lock (Bench.Log)
                Assert.Equal($"https: download-header \"{comment}\"", Bench.Log.Last(l => l.StartsWith("https: download-header")));
        }

        [Fact]
        public void TabletDownloadsAllDataAndOpensItInDataManager()
        {
            Bench.Start("tablet");
            var page = AppTestHost.Open<Interrogator>("Data Download");
            var vm = (InterrogatorViewModel)page.BindingContext;
            AppTestHost.WaitUntil(() => vm.ContainerId == Bench.Container && vm.StartInterrogationButtonEnabled);
            Assert.Equal(("CTL00012345", "6301", 1440, -18.0), (vm.RecorderSerialNo, vm.SoftwareRevision, vm.NumberOfRecords, vm.Setpoint));

            var types = Find<ListView>(page, "IN_InterrogationType");
            AppTestHost.OnMain(() => types.NotifyRowTapped(vm.InterrogationTypeCollection.ToList().FindIndex(t => t.Code == "all"), null));
            AppTestHost.OnMain(() => Find<CheckBox>(page, "IN_ViewDataCheck").IsChecked = true);
            Press(page, "IN_Start");
            var form = Bench.Modal<DCXFileComment>();
            var comment = (DCXFileCommentViewModel)form.BindingContext;
            AppTestHost.OnMain(() => { comment.BillOfLading = "BL-778"; comment.Origin = "ROTTERDAM"; });
            Press(form, "DCXFileComment_Ok");

            AppTestHost.Answer("is downloaded successfully");
            var manager = AppTestHost.WaitFor(() => (AppTestHost.Main.Detail as NavigationPage)?.CurrentPage as DCXManager);
            var files = AppTestHost.OnMain(() => manager.FindByName<SfListView>("listView"));
            var chosen = AppTestHost.WaitFor(() => files.SelectedItem as DataManagerFileInfo);
            Assert.StartsWith(Bench.Container + "_", chosen.FileName);
            AssertDownloaded(chosen.FileName);
        }

        [Fact]
        public void PhoneDownloadsAllDataIntoTheStoredListOrTellsItIsBusy()
        {
            Bench.Start("phone");
            var page = AppTestHost.Open<DataDownloadPage>("Data Download");
            var vm = page.BindingContext;
            var types = Find<SfListView>(page, "InterrogationTypeList");
            AppTestHost.OnMain(() => types.TapItem(((IEnumerable)types.ItemsSource).Cast<InterrogationType>().First(t => t.Code == "all")));
            Press(page, "StartDownloadButton");
            var form = Bench.Modal<FileCommentDialog>();
            AppTestHost.OnMain(() => { Bench.Set(form.BindingContext, "BillOfLading", "BL-778"); Bench.Set(form.BindingContext, "Origin", "ROTTERDAM"); });
            Press(form, "AcceptButton");

            var done = AppTestHost.Answer("is downloaded successfully");
            string fileName = done.Message.Split(' ')[2];
            AppTestHost.WaitUntil(() => (bool)AppTestHost.Get(vm, "StartDownloadButtonEnabled") && !(bool)AppTestHost.Get(vm, "IsIndicatorVisible"));
            AssertDownloaded(fileName);

            // Another download runs on the controller: init answers 400 with download-status-code 9.
            Bench.Download("\"busy\": true");
            Press(page, "StartDownloadButton");
            Press(Bench.Modal<FileCommentDialog>(), "AcceptButton");
            AppTestHost.Answer("Other download operation is in progress");

            // The start request fails on the app's side (a comment the request cannot carry): the download
            // ends there, and the file of the download before is not reported again as downloaded.
            Bench.Download("\"busy\": false");
            Press(page, "StartDownloadButton");
            form = Bench.Modal<FileCommentDialog>();
            AppTestHost.OnMain(() => Bench.Set(form.BindingContext, "Origin", "ZÜRICH"));
            Press(form, "AcceptButton");
            AppTestHost.Answer("Failed to download the DCX file");
        }

        /// <summary>A download that cannot finish ends with its message, leaves no file and lets the user start again.</summary>
        [Fact]
        public void TabletDownloadThatIsBusyStoppedOrFailsEndsWithItsMessage()
        {
            Bench.Start("tablet");
            var page = AppTestHost.Open<Interrogator>("Data Download");
            var vm = (InterrogatorViewModel)page.BindingContext;
            AppTestHost.WaitUntil(() => vm.StartInterrogationButtonEnabled);

            void Start()
            {
                Press(page, "IN_Start");
                Press(Bench.Modal<DCXFileComment>(), "DCXFileComment_Ok");
            }

            // Another download runs on the controller: init answers 400 with download-status-code 9.
            Bench.Download("\"busy\": true");
            Start();
            AppTestHost.Answer("Other download operation is in progress");

            // Stop while the controller is still collecting: the cancel reaches the controller.
            Bench.Download("\"inProgressPolls\": 1000");
            Start();
            AppTestHost.WaitUntil(() => vm.IsDownloadInprogress);
            Press(page, "IN_Stop");
            AppTestHost.Answer("Cancel operation is successful");
            lock (Bench.Log)
                Assert.Contains("https: GET /api/interrogator/recorder/tripdata/cancel", Bench.Log);

            // The controller reports that the download failed, midway or at its first poll: it ends, not polled forever.
            foreach (int polls in new[] { 2, 0 })
            {
                Bench.Download($"\"inProgressPolls\": {polls}, \"fail\": true");
                Start();
                AppTestHost.Answer("Failed to download the DCX file");
            }

            // The controller has no file to give when the app fetches the finished download (it went away
            // once the app polled), after polls or at the first: it fails, not "downloaded successfully".
            var log = Bench.Controller.Log;
            Bench.Controller.Log = line => { log(line); if (line.EndsWith("/tripdata/next") && File.Exists(Bench.Sample)) File.Move(Bench.Sample, Bench.Sample + ".away"); };
            try
            {
                foreach (int polls in new[] { 2, 0 })
                {
                    Bench.Download($"\"inProgressPolls\": {polls}");
                    Start();
                    AppTestHost.Answer("Failed to download the DCX file");
                    File.Move(Bench.Sample + ".away", Bench.Sample);
                }
            }
            finally
            {
                Bench.Controller.Log = log;
                if (File.Exists(Bench.Sample + ".away"))
                    File.Move(Bench.Sample + ".away", Bench.Sample);
            }

            AppTestHost.WaitUntil(() => vm.StartInterrogationButtonEnabled && !vm.IsDownloadInprogress);

            // The controller cannot be reached (nothing listens at its HTTPS port): the session check says so.
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ApplicationOptions.HttpsPortToCommunicate;
            ApplicationOptions.HttpsPortToCommunicate = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            try
            {
                Start();
                AppTestHost.Answer("Unable to Connect to controller");
            }
            finally
            {
                ApplicationOptions.HttpsPortToCommunicate = port;
            }
            Assert.Empty(Directory.GetFiles(Bench.DownloadFolder, "*.dcx"));
        }
    }
}
