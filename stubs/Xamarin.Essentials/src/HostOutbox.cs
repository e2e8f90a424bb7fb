// Part of the Xamarin.Essentials stand-in (not in the real package): what the app opens outside
// itself (an e-mail, a link) is handed here, for the host to show.
using System;
using System.Collections.Generic;

namespace Xamarin.Essentials
{
    public static class HostOutbox
    {
        public static readonly List<string> Items = new List<string>();

        public static event Action<string> Shown;

        internal static void Show(string text)
        {
            lock (Items)
                Items.Add(text);
            Shown?.Invoke(text);
        }
    }
}
