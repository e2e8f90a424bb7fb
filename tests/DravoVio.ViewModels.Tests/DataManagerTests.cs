using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using DravoVio.BaseViewModelCode.DataManager;
using Xunit;

namespace DravoVio.ViewModels.Tests
{
    public class DataManagerTests
    {
        /// <summary>
        /// Init has an empty body. Calling it only makes the TestServices static constructor run,
        /// so the services are registered before any test here uses them.
        /// </summary>
        static DataManagerTests() => TestServices.Init();

        /// <summary>
        /// Each file is downloaded at 23:59 on the given day of March 2024. Its last record falls
        /// on midnight of that same day, and its first record is always 1 February.
        /// </summary>
        static DataManagerFileInfo File(string container, string name, int downloadDay) => new DataManagerFileInfo
        {
            ContainerId = container, FileName = name, FilePath = "dl",
            DownloadDate = new DateTime(2024, 3, downloadDay, 23, 59, 0),
            FirstRecordDate = new DateTime(2024, 2, 1), LastRecordDate = new DateTime(2024, 3, downloadDay),
        };

        static FileInformationViewModelBase List(MessageBoxes boxes, params DataManagerFileInfo[] files) =>
            new FileInformationViewModelBase(boxes) { DataManagerFileInfoList = new ObservableCollection<DataManagerFileInfo>(files) };

        [Fact]
        public async Task FileListIsSavedAndReadBack()
        {
            var helper = new DataManagerStorageHelper();
            await helper.SaveFileList(new List<DataManagerFileInfo> { File("ABCU1234567", "a.dcx", 4), File("XYZU7654321", "b.dcx", 5) });
            // The second save has to replace the first list, not add to it, so the read gives back
            // only a.dcx.
            await helper.SaveFileList(new List<DataManagerFileInfo> { File("ABCU1234567", "a.dcx", 4) });

            var read = (List<DataManagerFileInfo>)await helper.ReadFileList();

            var only = Assert.Single(read);
            Assert.Equal("ABCU1234567", only.ContainerId);
            Assert.Equal(new DateTime(2024, 3, 4, 23, 59, 0), only.DownloadDate);
            // The full path is FilePath combined with FileName, here "dl" and "a.dcx".
            Assert.Equal(System.IO.Path.Combine("dl", "a.dcx"), only.GetFullPath());
        }

        [Fact]
        public void CustomSortOrdersByTheChosenColumnsAndDirections()
        {
            // The files are sorted by ContainerId ascending, then by DownloadDate descending. A
            // has "2" (day 4) and "4" (day 5), which gives 4, 2. B has "1" (day 4) and "3" (day
            // 6), which gives 3, 1.
            var vm = List(new MessageBoxes(), File("B", "1", 4), File("A", "2", 4), File("B", "3", 6), File("A", "4", 5));
            var sort = new CustomSortViewModelBase();
            sort.FirstSortColumn = sort.FirstSortParameters.First(c => c.ColumnName == "ContainerId");
            sort.SecondSortColumn = sort.SecondSortParameters.First(c => c.ColumnName == "DownloadDate");
            sort.SecondListSortDirection = ListSortDirection.Descending;

            vm.CustomSort(sort.FirstSortColumn, sort.SecondSortColumn, sort.ThirdSortColumn,
                sort.FirstListSortDirection, sort.SecondListSortDirection, sort.ThirdListSortDirection);

            Assert.Equal(new[] { "4", "2", "3", "1" }, vm.DataManagerFileInfoList.Select(f => f.FileName));
        }

        [Fact]
        public async Task SearchSelectsMatchesAndTellsWhenNothingMatches()
        {
            var boxes = new MessageBoxes();
            // The search selects both "ABCU…" and "abcu…", so the match ignores case.
            // "XABC0000000" lacks "ABCU" and stays unselected.
            var vm = List(boxes, File("ABCU1234567", "1", 4), File("XABC0000000", "2", 5), File("abcu9999999", "3", 6));
            var search = new SearchViewModelBase { SearchString = "abcu" };

            Assert.True(await vm.Serach(search.SearchString, search.SelectedDate, search.SelectedCriteria, search.SelectedSortColumn.ColumnName));
            Assert.Equal(new[] { "1", "3" }, vm.DataManagerFileInfoList.Where(f => f.Selected).Select(f => f.FileName));

            search.SelectedSortColumn = search.SortColumns.First(c => c.ColumnName == "DownloadDate");
            search.SelectedCriteria = search.SortCriteria.First(c => c.Criteria == Criteria.GreaterThanOrEqual);
            // File "2" was downloaded at 23:59:00, before the 23:59:59 given, yet it is selected.
            // So the comparison does not use the full time stamp. File "1", selected by the
            // earlier search, is no longer selected.
            Assert.True(await vm.Serach(null, new DateTime(2024, 3, 5, 23, 59, 59), search.SelectedCriteria, search.SelectedSortColumn.ColumnName));
            Assert.Equal(new[] { "2", "3" }, vm.DataManagerFileInfoList.Where(f => f.Selected).Select(f => f.FileName));
            Assert.Empty(boxes.Shown);

            // When nothing matches, Serach returns false, clears every selection and shows exactly
            // one message.
            Assert.False(await vm.Serach(null, new DateTime(2025, 1, 1), search.SortCriteria.First(c => c.Criteria == Criteria.Equals), "DownloadDate"));
            Assert.DoesNotContain(vm.DataManagerFileInfoList, f => f.Selected);
            Assert.Single(boxes.Shown);
        }

        [Fact]
        public void ImportAndDeleteResultsGoToTheirLists()
        {
            var vm = new FileImportResultViewModelBase();
            vm.PopulateResults(new List<FileImportStatus>
            {
                new FileImportStatus { FileName = "ok", Status = ImportStatus.ImportSuccessful },
                new FileImportStatus { FileName = "bad", Status = ImportStatus.ParsingFailed },
                new FileImportStatus { FileName = "cancelled", Status = ImportStatus.UserCanceled },
                new FileImportStatus { FileName = "gone", Status = ImportStatus.FileRemoved },
            });

            // FileRemoved counts as a success, and UserCanceled counts as a failure.
            Assert.Equal(new[] { "ok", "gone" }, vm.SuccessList.Select(s => s.FileName));
            Assert.Equal(new[] { "bad", "cancelled" }, vm.FailureList.Select(s => s.FileName));
            Assert.True(vm.SuccessResultVisibility && vm.FilureResultVisibility);
        }
    }
}
