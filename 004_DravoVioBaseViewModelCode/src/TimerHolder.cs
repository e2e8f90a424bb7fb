/*
 * Runs a callback repeatedly through Device.StartTimer until Stop clears Enabled. The next tick
 * then skips the callback and returns false, which ends that timer for good.
 */
using System;
using Xamarin.Forms;

namespace DravoVio.BaseViewModelCode
{
    public class TimerHolder
    {
        #region Properties

        public bool Enabled
        {
            get;
            set;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The interval is in milliseconds.
        /// </summary>
        public TimerHolder(double interval, Action callBack)
        {
            Enabled = true;
            Device.StartTimer(TimeSpan.FromMilliseconds(interval), () =>
            {
                if (Enabled)
                    callBack();
                return Enabled;
            });
        }

        #endregion

        #region Methods

        public void Stop()
        {
            Enabled = false;
        }

        #endregion
    }
}
