using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ControllerStub;
using DravoVio.CommEngine;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.Tests;
using DravoVio.DomainObjects;
using DravoVio.Droid.InterfaceImplementations;
using Xamarin.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DravoVio.Jobs.Controller.Tests
{
    /// <summary>
    /// The tablet connected to the controller stand-in over the Android head's TCP socket: the
    /// stand-in runs in-process on 127.0.0.1 with its shipped data, the app's controller address
    /// settings point at it, and the socket is opened as ControllerManager opens it after login.
    /// The Android head's socket and files are registered as its DependencyService attributes do.
    /// </summary>
    public sealed class Stand : IDisposable
    {
        public readonly ControllerStandIn Controller;
        public readonly MessageBoxes Messages = new MessageBoxes();
        readonly string Home;

        public Stand()
        {
            Device.PlatformServices = new DravoVio.Dcx.Tests.TestPlatformServices();
            Device.SetIdiom(TargetIdiom.Tablet);
            DependencyService.Register<ILogger, NullLogger>();
            DependencyService.Register<ITCPSocketConnection, TcpSocketConnection>();
            DependencyService.Register<IFileOperations, FileOperations>();
            DependencyService.RegisterSingleton<IMessageBoxService>(Messages);

            // The app's own folder (its Personal folder, where custom configurations are kept) and
            // the controller's data, fresh for each test.
            Home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "jobs-controller-" + Guid.NewGuid().ToString("N"))).FullName;
            Environment.SetEnvironmentVariable("HOME", Home);
            Directory.CreateDirectory(Path.Combine(Home, "Documents"));
            string data = Path.Combine(Home, "controller.json");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "controller.json"), data);
            Controller = new ControllerStandIn(data);
            Controller.Start();

            ApplicationOptions.IPToCommunicate = "127.0.0.1";
            ApplicationOptions.PortNumberToCommunicate = Controller.TcpPort;
            // Connected as the Settings page leaves the app; nothing has read the unit's type yet.
            ApplicationOptions.IsConnectedToController = true;
            CommonData.ConnState = ConnectionState.NotConnected;
            CommonData.CommType = CommunicationType.INTERNET;
            ConnectionManager.GetConnection.TryConnection().Wait();
            // Nothing cached from an earlier stand-in.
            TBCache.DataCache.CacheExpirySeconds = 0;
            TBCache.DataCache.CacheExpirySeconds = 3;
        }

        public void Dispose()
        {
            Controller.Dispose();
            Directory.Delete(Home, true);
        }

        /// <summary>Runs a command as a button tap does and waits for the message box it ends with.</summary>
        public async Task Tap(System.Windows.Input.ICommand command, string message, object parameter = null)
        {
            lock (Messages.Shown)
                Messages.Shown.Clear();
            command.Execute(parameter);
            try
            {
                await Until(() => { lock (Messages.Shown) return Messages.Shown.Contains(message); });
            }
            catch (TimeoutException)
            {
                lock (Messages.Shown)
                    throw new TimeoutException("Shown instead: " + string.Join(" | ", Messages.Shown));
            }
        }

        /// <summary>
        /// What the stand-in holds once it has taken the writes sent (a write has no reply, so the
        /// send returns before the device has it).
        /// </summary>
        public static async Task Holds<T>(T expected, Func<T> actual)
        {
            for (var end = DateTime.Now.AddSeconds(5); DateTime.Now < end && !Equals(expected, actual()); await Task.Delay(20))
            {
            }
            Xunit.Assert.Equal(expected, actual());
        }

        /// <summary>Waits for what an async void command or load leaves behind.</summary>
        public static async Task Until(Func<bool> done, int seconds = 30)
        {
            for (var end = DateTime.Now.AddSeconds(seconds); !done(); await Task.Delay(50))
                if (DateTime.Now > end)
                    throw new TimeoutException();
        }
    }

    /// <summary>The message box: records each message and answers OK (0), or the queued answers.</summary>
    public class MessageBoxes : IMessageBoxService
    {
        public readonly List<string> Shown = new List<string>();
        public readonly Queue<int> Answers = new Queue<int>();
        public Task<int> Show(string title, string messageText, IconType Icon) => Show(title, messageText, Icon, MessageBoxButtons.OK);
        public Task<int> Show(string title, string messageText, IconType Icon, MessageBoxButtons msgBoxButtons)
        {
            lock (Shown)
                Shown.Add(messageText);
            return Task.FromResult(Answers.Count > 0 ? Answers.Dequeue() : 0);
        }
    }

}
