using System;
using System.IO;
using System.Threading.Tasks;
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Common;
using Xunit;

namespace DravoVio.ViewModels.Tests
{
    public class FileDetailsTests
    {
        static FileDetailsTests() => TestServices.Init();

        [Fact]
        public async Task DetailsOfADcxFileInTheChosenDateFormat()
        {
            // sample.dcx must be copied beside the test assembly.
            string sample = Path.Combine(AppContext.BaseDirectory, "sample.dcx");
            var vm = new FileDetailsViewModelBase();
            // SelectedDateFormat is static and shared by every test, so it is set right before
            // each read.
            ApplicationOptions.SelectedDateFormat = DateFormat.MMddyyyy;

            Assert.True(await vm.PopulateFileDetails(sample));
            Assert.Equal(("sample.dcx", 618L, "MSKU7012345", "DC482913", "CS104522"), (vm.FileFullPath, vm.FileSize, vm.ContainerID, vm.DataCorderSereialNumber, vm.ControllerSereialNumber));
            Assert.Equal(("03/04/2024", "03/05/2024", "03/06/2024"), (vm.FirstRecordDate, vm.LastRecordDate, vm.DownLoadDate));
            Assert.Equal(("DataLine Tablet", "Reefer trip Rotterdam-Santos"), (vm.DownloadedBy, vm.InterrogationComment));

            // The same file is read again in the other format, so only the rendering of the dates
            // changes.
            ApplicationOptions.SelectedDateFormat = DateFormat.DDMMYYYY;
            await vm.PopulateFileDetails(sample);
            Assert.Equal("04/03/2024", vm.FirstRecordDate);

            string foreign = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dcx");
            // These bytes are not DCX content. The read fails, and the fields fall back to dashes.
            File.WriteAllBytes(foreign, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 0x0D });
            Assert.False(await vm.PopulateFileDetails(foreign));
            Assert.Equal("----------", vm.ContainerID);
            File.Delete(foreign);
        }
    }
}
