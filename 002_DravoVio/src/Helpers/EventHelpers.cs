/*
 * The event is static, so any EventHelper instance raises it to every subscriber with itself as
 * sender, and nothing happens when there are none.
 */
using System;
using Xamarin.Forms;

namespace DravoVio.Helpers
{
    public delegate void TokenChangedEventHandler(object sender, EventArgs e);
    public class EventHelper
    {
        public static event TokenChangedEventHandler TokenChangedEvent;

        public void EventInvokingCode(EventArgs eventArgs)
        {
            if (TokenChangedEvent != null)
            {
                TokenChangedEvent(this, eventArgs);
            }
        }
    }
}
