using Xamarin.Forms;
using System;
using DravoVio.CommEngine;
using DravoVio.Common;
using DravoVio.Common.Resources;
using Xunit;
namespace DravoVio.Jobs.Start.Tests
{
    public class DebugTests
    {
        [Fact]
        public void Dbg()
        {
            Run.Start("tablet");
            var c = ConnectionManager.GetConnection;
            string before = $"{ApplicationOptions.IPToCommunicate}:{ApplicationOptions.PortNumberToCommunicate}/{ApplicationOptions.HttpsPortToCommunicate} {CommonData.CommType} {c?.GetType()} {c?.DeviceConnected}";
            Run.TapTile(Run.Shown<DravoVio.View.LaunchPad>(), "Settings");
            var s = Run.Shown<DravoVio.View.ProgramOptions>();
            var list = s.FindByName<Xamarin.Forms.ListView>("AccessPointList");
            Run.WaitFor(() => list.ItemsSource as object);
            System.Threading.Thread.Sleep(4000);
            Run.Tap(list, n => ((DravoVio.Common.WiFi.WiFiModel)n).Ssid == Run.Container);
            Run.OnMain(() => Run.ById<Xamarin.Forms.Entry>(s, "PO_Password").Text = Run.Passcode);
            Run.OnMain(() => ((Xamarin.Forms.IButtonController)s.FindByName<Xamarin.Forms.Button>("btnConnect")).SendClicked());
            Run.Answer(MessageResource.CP_Connected);
            c = ConnectionManager.GetConnection;
            var t = c.TryConnection().Result;
            throw new Exception(before + $" | {ApplicationOptions.IPToCommunicate}:{ApplicationOptions.PortNumberToCommunicate} {CommonData.CommType} {c?.GetType()} {c?.DeviceConnected} try={t} {c.DeviceConnected}");
        }
    }
}
