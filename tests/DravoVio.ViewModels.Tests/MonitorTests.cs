using System.Collections.ObjectModel;
using System.Linq;
using DravoVio.BaseViewModelCode;
using DravoVio.Common;
using DravoVio.OnlineServices;
using Xunit;

namespace DravoVio.ViewModels.Tests
{
    public class MonitorTests
    {
        static MonitorTests() => TestServices.Init();

        [Fact]
        public void EachTabGetsItsKindOfSensorsInDemoMode()
        {
            ApplicationOptions.IsDemoMode = true;
            var vm = new MonitorViewModelBase(new MessageBoxes(), null);
            // Tab order of the monitor page: Sensors, Switches/Protectors, Outputs, Miscellaneous.
            var tabs = new (SensorType kind, System.Func<ObservableCollection<MonitorSensor>> list)[]
            {
                (SensorType.AI, () => vm.AnalogInputs), (SensorType.DI, () => vm.DiscretesInputs),
                (SensorType.DO, () => vm.DiscretesOutputs), (SensorType.AO, () => vm.AnalogOutputs),
            };
            for (int tab = 0; tab < 4; tab++)
            {
                // As the page does when a tab is shown.
                vm.SelectedSensorType = vm.GetSensorTypeByTabIndex(tab);
                vm.InitializeDemoMode();
                Assert.NotEmpty(tabs[tab].list());
                Assert.All(tabs[tab].list(), s => Assert.Equal(tabs[tab].kind, s.TypeofSensor));
            }
            Assert.Equal(SensorType.AI, vm.GetSensorTypeByTabIndex(-1));

            // A tab changed through the tab command is filled as well, so Record can list its sensors.
            var other = new MonitorViewModelBase(new MessageBoxes(), null);
            other.TabChangedCommand.Execute(2);
            Assert.NotEmpty(other.DiscretesOutputs);
        }
    }
}
