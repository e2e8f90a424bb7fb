// Stand-in for the controller device (not part of the app): starts ControllerStandIn until Ctrl+C.
// Options: --tcp-port N (2167), --https-port N (8443), --data FILE (controller.json beside the program), --dcx FILE.
using System;
using System.Threading;

namespace ControllerStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int tcpPort = 2167, httpsPort = 8443;
            string dataFile = null, dcxFile = null;
            const string usage = "usage: ControllerStandIn [--tcp-port N] [--https-port N] [--data FILE] [--dcx FILE]";
            if (args.Length % 2 != 0)
            {
                Console.Error.WriteLine(usage);
                return 2;
            }
            for (int i = 0; i < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--tcp-port": tcpPort = int.Parse(args[i + 1]); break;
                    case "--https-port": httpsPort = int.Parse(args[i + 1]); break;
                    case "--data": dataFile = args[i + 1]; break;
                    case "--dcx": dcxFile = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine(usage);
                        return 2;
                }
            }
            using var controller = new ControllerStandIn(dataFile, dcxFile, tcpPort, httpsPort) { Log = Console.WriteLine };
            controller.Start();
            Console.WriteLine($"controller stand-in on 127.0.0.1: TCP (CCN blocks) port {controller.TcpPort}, HTTPS (REST) port {controller.HttpsPort}");
            Console.WriteLine($"data: {controller.DataFile}; DCX for downloads: {controller.DcxFile ?? "none (--dcx FILE)"}");
            var done = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => done.Set();
            done.Wait();
            return 0;
        }
    }
}
