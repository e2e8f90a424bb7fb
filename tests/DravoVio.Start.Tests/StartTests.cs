using System;
using System.IO;
using DeviceHost;
using Host;
using Xamarin.Forms.Internals;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DravoVio.Start.Tests
{
    /// <summary>
    /// The app started as the host starts it (the Android stand-in on a device root in a temp folder):
    /// the licence on first start, accepted through its own button, then the main page; a second start
    /// skips the licence. The device and Xamarin.Forms are one per process, so the two editions run one
    /// after the other, each on a freshly installed app (its data folders emptied).
    /// </summary>
    public class StartTests
    {
        static StartTests()
        {
            Environment.SetEnvironmentVariable("DRAVOVIO_DEVICE_ROOT", Path.Combine(Path.GetTempPath(), "dravovio-start-" + Environment.ProcessId));
        }

        static AppHost FirstStart(string idiom)
        {
            foreach (var folder in new[] { DeviceRoot.AppHome, DeviceRoot.ExternalStorage })
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                Directory.CreateDirectory(Path.Combine(folder, "Documents"));
            }
            // A network in range, so that the phone's first page ends its Wi-Fi scan.
            File.WriteAllText(Path.Combine(DeviceRoot.Path, "wifi.txt"), "HOME;-60;[WPA2-PSK-CCMP][ESS];\n");
            var host = new AppHost();
            host.Start(idiom);
            Assert.Contains("== License Agreement ==", host.Screen());
            Assert.Equal("", host.Do("tap Accept"));
            return host;
        }

        static string SecondStart(string idiom)
        {
            var host = new AppHost();
            host.Start(idiom);
            string screen = host.Screen();
            host.Quit();
            Assert.DoesNotContain("License Agreement", screen);
            return screen;
        }

        [Fact]
        public void TabletShowsTheLicenceOnceThenTheMainPageWithMenuAndTiles()
        {
            var host = FirstStart("tablet");
            string screen = host.Screen();
            host.Quit();
            Assert.Contains("== DataLINE Connect™ ==", screen);
            // The licence's underlined headings are drawn by the Android head's underline renderer.
            Assert.Equal(typeof(DravoVio.Droid.UnderLineLabelRenderer), Registrar.Registered.GetHandlerType(typeof(DravoVio.UserControls.UnderLineLabel)));
            Assert.Contains("Menu:\n  - Home\n  - Status", screen.Replace("\r", ""));
            Assert.Contains("Probe Calibration", screen);
            Assert.Contains("Menu:", SecondStart("tablet"));
        }

        [Fact]
        public void PhoneShowsTheLicenceOnceThenTheMainPageWithItsMenu()
        {
            var host = FirstStart("phone");
            string screen = host.Screen();
            host.Quit();
            Assert.Contains("== Wi-Fi Settings ==", screen);
            Assert.Equal(typeof(DravoVio.Droid.UnderLineLabelRenderer), Registrar.Registered.GetHandlerType(typeof(Telvovel.DataLinePhone.Views.UnderLineLabel)));
            Assert.Contains("Menu:\n  - *Wi-Fi Settings\n  - Status", screen.Replace("\r", ""));
            Assert.Contains("== Wi-Fi Settings ==", SecondStart("phone"));
        }
    }
}
