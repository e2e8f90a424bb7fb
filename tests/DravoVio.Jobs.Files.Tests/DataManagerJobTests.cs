/*
 * Drives the tablet Data Manager page through its list view and its view model. Each test seeds
 * the download folder with Bench.Start, may write a stored file list with DataManagerStorageHelper
 * before the page opens, then opens the page with AppTestHost and waits for the list to fill
 * before acting. List state is read on the main thread through AppTestHost.OnMain. The row order
 * and the marks checked after each step depend on the taps made before it, so the steps inside a
 * test must keep their order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Reports.View;
using DravoVio.Reports.ViewModel;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xunit;
using SelectionMode = Syncfusion.ListView.XForms.SelectionMode;

namespace DravoVio.Jobs.Files.Tests
{
    /// <summary>The tablet Data Manager's list, its sorting, multi-select, share and delete.</summary>
    public class DataManagerJobTests
    {
        /// <summary>
        /// Builds a stored entry whose three dates come from one day number. For example, day 6
        /// gives a download on day 6, a first record on day 4 and a last record on day 5. A day
        /// below 3 makes the DateTime constructor throw for the first record date.
        /// </summary>
        static DataManagerFileInfo Stored(string container, string name, int month, int day) => new DataManagerFileInfo
        {
            ContainerId = container, FileName = name, FilePath = Bench.Folder, DCSerial = "DC482913",
            DownloadDate = new DateTime(2024, month, day), FirstRecordDate = new DateTime(2024, month, day - 2), LastRecordDate = new DateTime(2024, month, day - 1),
        };

        /// <summary>Two downloaded files in the stored list, as the download left them, and a third file only in the folder, whose header does not parse.</summary>
        static SfListView OpenList(out DCXManagerViewModel model)
        {
            Bench.Start("tablet", (Bench.File1, null), (Bench.File2, null), ("BROKEN.dcx", new byte[] { 1, 2, 3 }));
            // The stored list is written before the page opens, so the page starts with header
            // values for File1 and File2 only; BROKEN.dcx has no stored entry.
            new DataManagerStorageHelper().SaveFileList(new List<DataManagerFileInfo> { Stored("MSKU7012345", Bench.File1, 3, 6), Stored("ABCU1234567", Bench.File2, 2, 3) }).Wait();
            var page = AppTestHost.Open<DCXManager>("Data Manager");
            var list = Bench.View<SfListView>(page, "listView");
            // Three rows means the two stored files and the unstored one have all been picked up
            // before the model is taken from the page.
            AppTestHost.WaitUntil(() => list.DataSource.DisplayItems.Count == 3);
            model = (DCXManagerViewModel)page.BindingContext;
            return list;
        }

        [Fact]
        public void TabletSyncLeavesAStoredListItCannotReadAsItWas()
        {
            Bench.Start("tablet", (Bench.File1, null), (Bench.File2, null));
            new DataManagerStorageHelper().SaveFileList(new List<DataManagerFileInfo> { Stored("MSKU7012345", Bench.File1, 3, 6), Stored("ABCU1234567", Bench.File2, 2, 3) }).Wait();
            // This is the stored list's own file, the one the test cuts and then compares byte for
            // byte.
            string path = Path.Combine(DeviceHost.DeviceRoot.AppHome, "Documents", "DataLINE", "DATA_MGR_FILE_INFO.DMGR");
            // The stored list cut short, as a write stopped half way leaves it: the sync does not write placeholders over it.
            byte[] cut = File.ReadAllBytes(path).Take((int)new FileInfo(path).Length / 2).ToArray();
            File.WriteAllBytes(path, cut);
            // The sync runs on a pool thread and is waited on, so the comparison below only sees
            // the file once the sync has returned.
            System.Threading.Tasks.Task.Run(() => new DravoVio.Reports.Helpers.DataManagerSyncHelper().DoDCXFilesSync()).Wait();
            Assert.Equal(cut, File.ReadAllBytes(path));
        }

        /// <summary>
        /// Reads the names in display order, so sorting and deletion show up exactly as the list
        /// presents them.
        /// </summary>
        static string[] Names(SfListView list) => AppTestHost.OnMain(() => list.DataSource.DisplayItems.Cast<DataManagerFileInfo>().Select(f => f.FileName).ToArray());

        [Fact]
        public void TabletListsTheFolderSortsByEachColumnAndSelectsManyAfterALongPress()
        {
            var list = OpenList(out var model);
            // The folder's files, in the stored order; the file that was never parsed shows no header values.
            Assert.Equal(new[] { "Container Id | Date | First Record | Last Record | File Name",
                "MSKU7012345 | 03/06/2024 | 03/04/2024 | 03/05/2024 | " + Bench.File1,
                "ABCU1234567 | 02/03/2024 | 02/01/2024 | 02/02/2024 | " + Bench.File2,
                " | ---------- | ---------- | ---------- | BROKEN.dcx" }, Bench.Rows(list));

            // Each column's header sorts by it, the direction turning at each tap.
            var page = AppTestHost.Shown<DCXManager>();
            Bench.TapText(page, "Container Id");
            // Descending by container id: MSKU7012345, then ABCU1234567, then the file with no id.
            Assert.Equal(new[] { Bench.File1, Bench.File2, "BROKEN.dcx" }, Names(list));
            Bench.TapText(page, "Date");
            // The next column sorts the other way: the unparsed file comes first, then the file
            // stored with month 2, then month 3. The direction therefore carries over from one
            // column to the next instead of restarting.
            Assert.Equal(new[] { "BROKEN.dcx", Bench.File2, Bench.File1 }, Names(list));
            Bench.TapText(page, "First Record");
            Assert.Equal(new[] { Bench.File1, Bench.File2, "BROKEN.dcx" }, Names(list));
            Bench.TapText(page, "Last Record");
            Assert.Equal(new[] { "BROKEN.dcx", Bench.File2, Bench.File1 }, Names(list));
            Bench.TapText(page, "File Name");
            Assert.Equal(new[] { Bench.File1, "BROKEN.dcx", Bench.File2 }, Names(list));

            // A long press turns on multi-select: taps then mark several files, and only delete and share stay on.
            AppTestHost.OnMain(() => list.HoldItem(list.DataSource.DisplayItems[0]));
            Assert.Equal(SelectionMode.Multiple, AppTestHost.OnMain(() => list.SelectionMode));
            // After the File Name sort the rows are File1, BROKEN.dcx, File2, so tapping rows 0
            // and 2 marks File1 and File2.
            AppTestHost.OnMain(() => list.TapItem(list.DataSource.DisplayItems[0]));
            AppTestHost.OnMain(() => list.TapItem(list.DataSource.DisplayItems[2]));
            Assert.Equal(new[] { Bench.File1, Bench.File2 }, model.DataManagerFileInfoList.Where(f => f.Selected).Select(f => f.FileName));
            Assert.True(model.DeleteButtonEnable && model.ShareButtonEnable);
            // With several files marked, the single-file actions (details and view data) must be
            // off.
            Assert.False(model.DetailsButtonEnable || model.ViewDataButtonEnable);
            // Another long press turns it off again.
            AppTestHost.OnMain(() => list.HoldItem(list.DataSource.DisplayItems[0]));
            Assert.Equal(SelectionMode.None, AppTestHost.OnMain(() => list.SelectionMode));
            Assert.DoesNotContain(model.DataManagerFileInfoList, f => f.Selected);
        }

        /// <summary>
        /// Right after OpenList the rows are in stored order, so this marks File1 and File2 and
        /// leaves BROKEN.dcx unmarked.
        /// </summary>
        static void MarkBoth(SfListView list)
        {
            AppTestHost.OnMain(() => list.HoldItem(list.DataSource.DisplayItems[0]));
            AppTestHost.OnMain(() => list.TapItem(list.DataSource.DisplayItems[0]));
            AppTestHost.OnMain(() => list.TapItem(list.DataSource.DisplayItems[1]));
        }

        [Fact]
        public void TabletDeletesTheMarkedFilesAfterTheConfirmationAndCancelKeepsThem()
        {
            var list = OpenList(out var model);
            MarkBoth(list);
            var page = AppTestHost.Shown<DCXManager>();
            Bench.Tap(Bench.View<Image>(page, "DM_DeleteActive"));
            // The dialog is matched by its text. Cancel must leave all three files both in the
            // folder and in the list.
            AppTestHost.Answer("delete", "Cancel");
            Assert.Equal(3, Directory.GetFiles(Bench.Folder).Length);
            Assert.Equal(3, Names(list).Length);

            Bench.Tap(Bench.View<Image>(page, "DM_DeleteActive"));
            AppTestHost.Answer("delete", "Yes");
            // Deletion finishes after the answer, so the list is polled until only one row is
            // left.
            AppTestHost.WaitUntil(() => Names(list).Length == 1);
            Assert.Equal(new[] { "BROKEN.dcx" }, Names(list));
            // Folder, list and stored list must all lose the same two files, leaving only the
            // unmarked one.
            Assert.Equal(new[] { "BROKEN.dcx" }, Directory.GetFiles(Bench.Folder).Select(Path.GetFileName));
            Assert.Equal(new[] { "BROKEN.dcx" }, Bench.Stored(l => l.Count == 1).Select(f => f.FileName));
        }

        [Fact]
        public void TabletSharesTheMarkedFilesByEMail()
        {
            var list = OpenList(out var model);
            MarkBoth(list);
            // The outbox count is taken before the tap so that skipping the earlier items reads
            // only the mail this tap sends.
            int sent = Xamarin.Essentials.HostOutbox.Items.Count;
            Bench.Tap(Bench.View<Image>(AppTestHost.Shown<DCXManager>(), "DM_ShareActive"));
            var mail = AppTestHost.WaitFor(() => Xamarin.Essentials.HostOutbox.Items.Skip(sent).FirstOrDefault());
            // Attachments appear in mark order, each as a full path under the download folder.
            Assert.Equal($"E-mail \"DCXFiles\" with {Path.Combine(Bench.Folder, Bench.File1)}, {Path.Combine(Bench.Folder, Bench.File2)}", mail);
        }
    }
}
