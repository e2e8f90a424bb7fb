/*
 * Offers two independent repeating timers. Start and Stop recreate a TimerHolder from Interval and
 * CallBack, while Start1 and Stop1 use Device.StartTimer with a CancellationTokenSource shared by
 * every instance. Each constructor prepares only one of the two paths.
 */
using System;
using System.Threading;
using Xamarin.Forms;

namespace DravoVio.BaseViewModelCode
{
    public class TimerWrapper
    {
        #region Fields

        private double _interval;
        private Action _callBack;

        private readonly Action _callback;
        TimerHolder timer;

        /// <summary>
        /// Static, so Stop1 on any instance cancels the Start1 timers of every instance.
        /// </summary>
        static CancellationTokenSource _cancellationTokenSource;
        private readonly TimeSpan _timeSpan;

        #endregion

        #region Properties

        public double Interval
        {
            get
            {
                return _interval;
            }
            set
            {
                // Changing Interval or CallBack while the timer runs restarts it with the new
                // value; when stopped, the value is only stored.
                _interval = value;
                if (Enabled)
                    Start();
            }
        }

        public Action CallBack
        {
            get
            {
                return _callBack;
            }
            set
            {
                _callBack = value;
                if (Enabled)
                    Start();
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Enabled is false at this point, so the setters only store the values and the caller must
        /// call Start.
        /// </summary>
        public TimerWrapper(double interval, Action callBack)
        {
            Interval = interval;
            CallBack = callBack;
        }

        public TimerWrapper(TimeSpan timeSpan, Action callback)
        {
            _timeSpan = timeSpan;
            _callback = callback;
            // Creates the shared source only when none exists yet, so a later instance does not
            // replace one that is in use.
            Interlocked.CompareExchange(ref _cancellationTokenSource, new CancellationTokenSource(), null);
        }

        #endregion

        #region Methods

        public bool Enabled
        {
            get
            {
                return timer != null;
            }
        }

        public void Start()
        {
            // Stopping first keeps only one holder firing per wrapper, and the old holder ends on
            // its next tick.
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
        #endregion

        public void Start1()
        {
            // Captures the current source, so after Stop1 swaps in a new one this timer still sees
            // the cancelled source and ends.
            var cts = _cancellationTokenSource;
            Device.StartTimer(_timeSpan, () =>
            {
                if (cts.IsCancellationRequested)
                    return false;                    

                if (_callback != null)
                    _callback.Invoke();
                return true;
            });
        }

        public void Stop1()
        {
            try
            {
                // Swaps in a fresh source before cancelling the old one, so Start1 calls made
                // afterwards keep running. Exceptions are ignored.
                var cts = Interlocked.Exchange(ref _cancellationTokenSource, new CancellationTokenSource());
                cts.Cancel();
            }
            catch (Exception)
            {

            }
        }  
    }  
}
