/*
 * Wraps Device.StartTimer in a repeating timer that can be stopped. Each Start creates a fresh
 * TimerHolder whose Enabled flag the tick checks, and stopping only clears that flag. The platform
 * timer then ends at its next tick without calling back. Changing Interval or CallBack while
 * running restarts the timer.
 */
using System;
using Xamarin.Forms;

namespace DravoVio.OnlineServices
{
    public class DeviceTimerWrapper
    {
        double _interval;
        Action _callBack;

        /// <summary>
        /// One scheduled timer; the value the tick lambda returns decides whether the platform
        /// schedules another tick.
        /// </summary>
        class TimerHolder
        {
            public bool Enabled { get; set; }
            public TimerHolder(double interval, Action callBack)
            {
                this.Enabled = true;
                Device.StartTimer(TimeSpan.FromMilliseconds(interval), () =>
                {
                    // A stopped holder neither calls back nor reschedules, so a holder replaced by
                    // Start cannot fire again.
                    if (this.Enabled)
                    {
                        callBack();
                    }
                    return this.Enabled;
                });
            }
            public void Stop()
            {
                this.Enabled = false;
            }
        }

        TimerHolder timer;

        public double Interval
        {
            get { return _interval; }
            set
            {
                _interval = value;
                if (Enabled)
                {
                    Start();
                }
            }
        }
        public Action CallBack
        {
            get { return _callBack; }
            set
            {
                _callBack = value;
                if (Enabled)
                {
                    Start();
                }
            }
        }
        /// <summary>
        /// The setters do not start anything here because no timer exists yet; Start must be
        /// called.
        /// </summary>
        public DeviceTimerWrapper(double interval, Action callBack)
        {
            Interval = interval;
            CallBack = callBack;
        }
        public bool Enabled
        {
            get { return this.timer != null; }
        }
        public void Start()
        {
            // Stops any running holder first, so at most one holder's callback stays live.
            Stop();
            timer = new TimerHolder(Interval, CallBack);
        }
        public void Stop()
        {
            if (timer != null)
            {
                timer.Stop();
                timer = null;
            }
        }
        /// <summary>
        /// Unlike Stop, this also clears the interval and callback, so a later Start schedules with
        /// an interval of -1.
        /// </summary>
        public void Dispose()
        {
            _interval = -1;
            _callBack = null;
            
            if(timer != null)
            {
                timer.Stop();
                timer = null;
            }
        }

    }
}
