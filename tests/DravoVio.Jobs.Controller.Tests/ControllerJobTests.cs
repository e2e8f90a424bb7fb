using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using DravoVio.CommEngine;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.Droid.InterfaceImplementations;
using DravoVio.OnlineServices;
using DravoVio.ViewModel;
using Xunit;

namespace DravoVio.Jobs.Controller.Tests
{
    /// <summary>
    /// The jobs on a connected controller, each through the tablet page's own view model, against
    /// the controller stand-in (an ML5 Scroll unit, revision 6301): what the page reads, and what
    /// the stand-in holds after a send.
    /// </summary>
    public class ControllerJobTests : IDisposable
    {
        readonly Stand stand = new Stand();

        public void Dispose() => stand.Dispose();

        byte[] Block(int table, int block) => stand.Controller.ReadBlock(table, block);

        [Fact]
        public async Task StatusShowsModeTemperaturesAndAlarms()
        {
            // The status page's view model is internal to the app; the page creates it and calls OnAppearing.
            object page = Activator.CreateInstance(typeof(DravoVio.App).Assembly.GetType("DravoVio.ViewModel.StatusPageViewModel"), true);
            object Get(string name) => page.GetType().GetProperty(name).GetValue(page);
            page.GetType().GetMethod("OnAppearing").Invoke(page, null);
            try
            {
                await Stand.Until(() => (string)Get("AlarmHeader") == "Alarms: 2");
                Assert.Equal("Cooling", Get("ControlMode"));
                Assert.Equal("In Range", Get("ControlModeInRange"));
                Assert.Equal(new double?[] { -18.3, -16.9, -18 }, new[] { "SupplyTemperature", "ReturnTemperature", "SetPointTemperature" }.Select(p => (double?)Get(p)));
                var alarms = ((IEnumerable<AlarmModel>)Get("AlarmsList")).ToList();
                Assert.Equal(new[] { "AL028 Suction Pressure Low", "AL286 RTC Battery Low" }, alarms.Select(a => a.AlarmID + " " + a.AlarmDescription));
                Assert.Equal("icon_alarm_red128.png", alarms[0].AlarmType);

                // Tapping the second alarm.
                var tap = new Syncfusion.ListView.XForms.ItemTappedEventArgs();
                tap.GetType().GetProperty("ItemData").SetValue(tap, alarms[1]);
                ((ICommand)Get("AlarmSelected")).Execute(tap);
                Assert.Equal("Alarms: 2 of 2", Get("AlarmHeader"));

                // The cargo probe 4 alarm comes up too; the user leaves the page and comes back.
                var data = stand.Controller.DataFile;
                System.IO.File.WriteAllText(data, System.IO.File.ReadAllText(data).Replace("\"51\": \"u8 1\"", "\"50\": \"u8 1\", \"51\": \"u8 1\""));
                // Changing the expiry empties the cache, so the page reads the unit again.
                DravoVio.DomainObjects.TBCache.DataCache.CacheExpirySeconds = 0;
                DravoVio.DomainObjects.TBCache.DataCache.CacheExpirySeconds = 3;
                page.GetType().GetMethod("OnDisappearing").Invoke(page, null);
                page.GetType().GetMethod("OnAppearing").Invoke(page, null);
                await Stand.Until(() => (string)Get("AlarmHeader") == "Alarms: 3");
                Assert.Equal(new[] { "AL028", "AL275", "AL286" }, ((IEnumerable<AlarmModel>)Get("AlarmsList")).Select(a => a.AlarmID));
            }
            finally
            {
                // The page is left, so its refresh timer stops reading the unit.
                page.GetType().GetMethod("OnDisappearing").Invoke(page, null);
            }
        }

        [Fact]
        public async Task SystemValuesListTheUnitsReadings()
        {
            var page = new MonitorViewModel(stand.Messages, null);
            try
            {
                await Stand.Until(() => page.AnalogInputs.Count > 0 && !page.ShowBusyIndicator);
                Assert.Equal("28.50", page.AnalogInputs.Single(s => s.Acronym == "Ambient Temp").DisplayText);
                Assert.Equal("-18.30", page.AnalogInputs.Single(s => s.Acronym == "STS").DisplayText);

                await page.UpdateMonitorVariables(SensorType.DI);
                Assert.Equal("OFF", page.DiscretesInputs.Single(s => s.Acronym == "MDS").DisplayText);
                await page.UpdateMonitorVariables(SensorType.DO);
                Assert.Equal("ON", page.DiscretesOutputs.Single(s => s.Acronym == "In-Rng Relay").DisplayText);
                await page.UpdateMonitorVariables(SensorType.AO);
                Assert.Equal("42.00", page.AnalogOutputs.Single(s => s.Acronym == "EEV").DisplayText);
            }
            finally
            {
                // The page is left, so its refresh timer stops reading the unit.
                page.StopTimers();
            }
        }

        [Fact]
        public async Task GeneralSendsSetpointSyncsClockAndStartsATrip()
        {
            // As the System Configuration page opens its General tab.
            var page = new SystemToolsGeneralViewModel(stand.Messages);
            Assert.True(await MLControllerInfo.RefreshSystemType());
            page.ContainerInformation.InitializeContainerInfo(false);
            await page.DoDataRefresh(false, false, true);
            var info = page.ContainerInformation;
            Assert.Equal("ABCU1234567", info.ContainerId);
            Assert.Equal(-18.0f, info.Setpoint);
            Assert.Equal(12340, info.CompressorHourMeter);
            Assert.Equal("69NT40-561-001", info.ControllerName);
            Assert.Equal("6301", info.DataCorderSoftwareRevision);
            Assert.StartsWith(DateTime.Now.ToString("MM/dd/yyyy"), page.DCDateTime);

            // The number pad's OK, then Send.
            info.Setpoint = -20.5f;
            page.ContentChanged = page.SetPointChanged = true;
            await stand.Tap(page.SendControllerInformationCommand, MessageResource.ControllerInformationSentMessage);
            await Stand.Holds(-20.5f, () => BitConverter.ToSingle(Block(15, 2), 30));

            // The DataCorder clock takes the tablet's time.
            await stand.Tap(page.SynchronizeWithPCDateCommand, MessageResource.DataCorderDateTimeUpdatedMessage);
            await Stand.Holds(DateTime.Now.ToString("yyMMddHHmm"), () => { var c = Block(3, 1); return $"{c[5]:00}{c[3]:00}{c[4]:00}{c[0]:00}{c[1]:00}"; });

            // A new trip with its comment.
            page.TripCommentEnabled = true;
            page.TripComment = "FROZEN FISH";
            await stand.Tap(page.StartNewTripCommand, MessageResource.TripEventSuccessMessage);
            await Stand.Holds("\u000fQFROZEN FISH\0", () => Encoding.ASCII.GetString(Block(4, 1), 0, 14));
            Assert.Equal(new byte[] { (byte)DateTime.Now.Month, (byte)DateTime.Now.Day }, Block(5, 3).Take(2));

            // The next trip's command goes out alone, with no tail of the comment sent before it.
            var frames = new List<string>();
            stand.Controller.Log = frame => { lock (frames) frames.Add(frame); };
            await stand.Tap(page.StartNewTripCommand, MessageResource.TripEventSuccessMessage);
            await Stand.Holds("tcp: write 4/1 <- 0E-02-02", () => { lock (frames) return frames.LastOrDefault(f => f.StartsWith("tcp: write 4/1")); });

            // The page's next refresh (after the 3 s the blocks read stay cached) shows the setpoint sent.
            await Task.Delay(3100);
            page.ContentChanged = false;
            await page.DoDataRefresh(false, false, true);
            Assert.Equal(-20.5f, info.Setpoint);
        }

        [Fact]
        public async Task IsoTripHeaderIsReadEditedAndSent()
        {
            var page = new ISOTripHeaderViewModel(stand.Messages);
            await page.LoadInitialData();
            Assert.Equal("ROTTERDAM", page.ISOTripHeader.Origin);
            Assert.Equal("BK4471200", page.ISOTripHeader.Booking);

            page.ISOTripHeader.Origin = "HAMBURG";
            await stand.Tap(page.SendCommand, MessageResource.ISOHeaderSentSuccessMessage);
            await Stand.Holds(true, () => Encoding.Latin1.GetString(Block(5, 7)).Contains("\u00aaHAMBURG\u00aaFRESHFARM BV\u00aa"));

            var again = new ISOTripHeaderViewModel(stand.Messages);
            await again.LoadInitialData();
            Assert.Equal("HAMBURG", again.ISOTripHeader.Origin);
        }

        [Fact]
        public async Task DataCorderConfigurationIsReadSentAndSaved()
        {
            // The standard configurations are listed once the recorder's own configuration is read.
            Assert.True(await MLControllerInfo.RefreshSystemType());
            var recorder = new DravoVio.OnlineServices.Configuration.DataCoderConfiguration();
            new DravoVio.OnlineServices.Configuration.ConfigurationData().GetStandardDataCoderConfiguration(ref recorder);
            Assert.Equal(9, recorder.DCSensorConfig.CfgOptionNum);
            Assert.Equal(60, recorder.LoggingInterval);

            var page = new DataCorderConfigurationBaseViewModel(stand.Messages);
            Assert.True(await page.LoadInitialData(true, false, true));
            Assert.Equal(60, page.LoggingInterval);
            Assert.Equal(new[] { "Supply", "Return", "USDA 1", "USDA 2", "USDA 3", "Cargo" },
                page.CustomDataCorderSensors.Where(s => s.Enabled).Select(s => s.SensorName));

            // Custom: the ambient temperature joins the recorded sensors.
            var ambient = page.CustomControllerSensors.Single(s => s.SensorName == "Ambient Air Temp");
            page.OnCustomDataCorderItemsChecked(new Xamarin.Forms.Switch { BindingContext = ambient, IsToggled = true });
            await stand.Tap(page.SendCommand, MessageResource.ST_DCCfgSuccessMsg);
            await Stand.Holds(true, () => Block(5, 2).Skip(12).Take(8).Contains((byte)ambient.SensorID));

            page.ConfigurationName = "FISH AND AMBIENT";
            await stand.Tap(page.SaveCommand, MessageResource.ST_CustomConfigSavedSuccessMessage);
            Assert.Contains("FISH AND AMBIENT", page.CustomDataCorderConfigurations.Select(c => c.ConfigName));
        }

        [Fact]
        public async Task ControllerConfigurationSendsTheChosenModel()
        {
            // The page's tabs are built together; the General tab loads first.
            var general = new SystemToolsGeneralViewModel(stand.Messages);
            var page = new ControllerConfigurationViewModel(stand.Messages);
            Assert.True(await MLControllerInfo.RefreshSystemType());
            general.ContainerInformation.InitializeContainerInfo(false);
            await page.LoadInitialData(false, true);
            Assert.Equal("69NT40-561-001", page.ModelNumber);

            var model = page.ControllerConfigurationModels.Single(m => m.ModelName == "69NT40-561-002");
            await page.ConfigModelDoubleTapped(model);
            await stand.Tap(page.SendControllerConfigurationCommand, $"{MessageResource.Status_CTRLConfigSuccess}{Environment.NewLine}{MessageResource.ST_CTRLCfgSuccessMsg}{Environment.NewLine}{MessageResource.ST_DCCfgSuccessMsg}");
            await Stand.Holds("69NT40-561-002", () => Encoding.ASCII.GetString(Block(18, 14), 0, 14));
            Assert.Equal(model.Words.Take(7).SelectMany(w => BitConverter.GetBytes((ushort)w)), Block(18, 5).Take(14));

            await page.LoadInitialData(false, true);
            Assert.Equal("69NT40-561-002", page.ModelNumber);

            page.CustomConfigName = "MY 561";
            await stand.Tap(page.SaveCustomControllerConfigurationCommand, MessageResource.ST_CustomConfigSavedSuccessMessage);
            Assert.Contains("MY 561", page.ControllerConfigurationModels.Select(m => m.ModelName));
        }

        [Fact]
        public async Task ControllerParametersAreListedAndSent()
        {
            Assert.True(await MLControllerInfo.RefreshSystemType());
            var page = new ControllerParmsViewModel(stand.Messages);
            await page.LoadIntialData(false, true);
            var defrost = page.ControllerParametersList.Single(p => p.ParamName == "Defrost Interval");
            Assert.Equal("12 Hours", defrost.DisplayText);

            // The picker's choice.
            defrost.NewSendValue = defrost.Values.Single(v => v.DisplayText == "6 Hours");
            await stand.Tap(page.SendControllerParametersCommand, MessageResource.CP_ControllerParametersSendSuccessMessage);
            await Stand.Holds((byte)1, () => Block(18, 2)[0]);

            await page.LoadIntialData(false, true);
            Assert.Equal("6 Hours", page.ControllerParametersList.Single(p => p.ParamName == "Defrost Interval").DisplayText);
        }

        [Fact]
        public async Task ProbeCalibrationRunsAndIsCancelled()
        {
            var page = new ProbeCalibrationViewModel(stand.Messages);
            await page.LoadData();
            Assert.Equal(new[] { "USDA1", "USDA2", "USDA3", "CARGO" }, page.ProbeDataCollection.Select(p => p.Name.ToUpperInvariant()));
            Assert.Equal(-18.1f, page.ProbeDataCollection[0].UnCalibrated);
            Assert.Equal("CTL00012345", page.CTRLSerialNo);

            // Auto: the unit calibrates its probes and reports them passed.
            await stand.Tap(page.StartCommand, MessageResource.PC_CalibSuccessMsg, page.SelectedCalibrationItem);
            await Stand.Holds((byte)4, () => Block(8, 2)[22]);

            // External, cancelled before the offsets go out: the probe keeps its offset.
            page.SelectedCalibrationItem = page.CalibrationModes.Single(m => m.CalibrationType == "External");
            page.USDA1Selected = true;
            page.USDA1Offset = 0.2f;
            page.StartCommand.Execute(page.SelectedCalibrationItem);
            await Task.Delay(300);
            await stand.Tap(page.CancelCommand, MessageResource.PC_ClibCancelledMsg);
            Assert.Equal(0.1f, BitConverter.ToSingle(Block(8, 2), 23));
        }

        [Fact]
        public async Task ExternalCalibrationOfOneProbeLeavesTheOthersOffsetsEmpty()
        {
            var page = new ProbeCalibrationViewModel(stand.Messages);
            await page.LoadData();
            page.SelectedCalibrationItem = page.CalibrationModes.Single(m => m.CalibrationType == "External");
            page.USDA1Selected = true;
            page.USDA1Offset = 0.2f;
            // The user empties the offset of a probe not chosen.
            page.USDA2Offset = null;
            await stand.Tap(page.StartCommand, MessageResource.PC_CalibSuccessMsg, page.SelectedCalibrationItem);
        }

        [Fact]
        public async Task SystemValuesRefreshAgainAfterAnUnreadableValueIsEdited()
        {
            var page = new MonitorViewModel(stand.Messages, null);
            await Stand.Until(() => page.AnalogInputs.Count > 0 && !page.ShowBusyIndicator);
            Xamarin.Forms.Device.PlatformServices = new TickingPlatformServices();
            var sts = page.AnalogInputs.Single(s => s.Acronym == "STS");

            // An edit of a value shown as unreadable.
            page.SensorBeforeEditCommand.Execute(sts);
            sts.DisplayText = "XXXX";
            page.SensorUpdatedCommand.Execute(sts);
            try
            {
                await Stand.Until(() => sts.DisplayText == "-18.30", 15);
            }
            finally
            {
                page.StopTimers();
            }
        }

        [Fact]
        public async Task AReadTheUnitLeavesUnansweredOnceIsAskedAgain()
        {
            // The unit answers no block it holds no data for (unknownBlockSize 0), and answers it by the time the app asks again.
            string saved = File.ReadAllText(stand.Controller.DataFile);
            File.WriteAllText(stand.Controller.DataFile, saved.Replace("\"unknownBlockSize\": 200", "\"unknownBlockSize\": 0"));
            stand.Controller.Log = frame => { if (frame == "tcp: read 15/3 -> no reply") File.WriteAllText(stand.Controller.DataFile, saved); };
            var response = await ConnectionManager.GetConnection.ReadData(48, 15, 3, new byte[255], (byte)255, 3, 50);
            Assert.Equal(StatusCodes.Success, response.StatusCode);
            Assert.Equal(new byte[200], response.ResponseData);
        }

        [Fact]
        public async Task ConnectingAgainOverTheOpenSocketToAUnitGoneIsNoConnection()
        {
            // The socket is still open when the unit goes; a connect over it finds no unit.
            var socket = (TcpSocketConnection)ConnectionManager.GetConnection;
            stand.Controller.Stop();
            await socket.ConnectAsync(ApplicationOptions.IPToCommunicate, ApplicationOptions.PortNumberToCommunicate);
            Assert.False(socket.DeviceConnected);
        }

        /// <summary>The platform services with the device's timers ticking.</summary>
        class TickingPlatformServices : DravoVio.Dcx.Tests.TestPlatformServices, Xamarin.Forms.Internals.IPlatformServices
        {
            public new void StartTimer(TimeSpan interval, Func<bool> callback) =>
                Task.Run(async () => { do await Task.Delay(interval); while (callback()); });
        }
    }
}
