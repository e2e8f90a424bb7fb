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
using Xunit.Abstractions;

namespace DravoVio.Jobs.Files.Tests
{
    public class DataManagerJobTests
    {
        readonly ITestOutputHelper output;
        public DataManagerJobTests(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void Explore()
        {
            Bench.Start("tablet", (Bench.File1, null), ("BROKEN.dcx", new byte[] { 1, 2, 3 }));
            var page = Bench.Open<DCXManager>("Data Manager");
            var list = Bench.View<SfListView>(page, "listView");
            Bench.WaitUntil(() => list.DataSource.DisplayItems.Count == 2);
            output.WriteLine(Bench.OnMain(() => string.Join("\n", list.Children.Select(c => string.Join(" | ", Bench.Tree(c).OfType<Label>().Select(l => l.Text))))));
        }
    }
}
