// The host example (not part of the product): `dotnet run --project stubs/Host -- tablet|phone` starts the
// app as Android does, prints its screen and takes one command a line (see AppHost.Help).
using System;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string idiom = args.Length > 0 ? args[0] : "tablet";
            if (idiom != "tablet" && idiom != "phone")
            {
                Console.Error.WriteLine("usage: Host tablet|phone");
                return 2;
            }
            // This machine's controller is the stand-in on its default ports: the settings file that the app
            // writes on its first start points there (a later start reads what the file holds).
            DravoVio.Common.ApplicationOptions.IPToCommunicate = "127.0.0.1";
            DravoVio.Common.ApplicationOptions.HttpsPortToCommunicate = 8443;
            var host = new AppHost();
            host.Start(idiom);
            Console.WriteLine(host.Screen());
            Console.WriteLine(AppHost.Help);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                    break;
                string result = host.Do(line);
                if (result.Length > 0)
                    Console.WriteLine(result);
                Console.WriteLine(host.Screen());
            }
            host.Quit();
            return 0;
        }
    }
}
