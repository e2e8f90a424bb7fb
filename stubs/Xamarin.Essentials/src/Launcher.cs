// Stand-in for Xamarin.Essentials.Launcher: a link that is opened is handed to the host to show.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task<bool> TryOpenAsync(string uri)
        {
            HostOutbox.Show("Open " + uri);
            return Task.FromResult(true);
        }
    }
}
