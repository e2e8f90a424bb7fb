/*
 * Lets background code queue work on the UI thread and await it, and runs a repeating timer that
 * can be stopped. Helper wraps Device.BeginInvokeOnMainThread in a TaskCompletionSource, so the
 * returned task completes or faults once the queued work ends. TimerHolder starts a Device timer
 * that keeps firing until Stop clears Enabled.
 */
using Xamarin.Forms;
using System;
using System.Threading.Tasks;

namespace Telvovel.DataLinePhone.Utilities
{

    internal static class Helper
    {

        public static Task<int> BeginInvokeOnMainThreadAsyncInt(Action action)
        {
            var tcs = new TaskCompletionSource<int>();
            
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    int iReturn=0;
                    action();
                    // The result is always 0, so the task only signals completion; an exception
                    // from action faults the task for the awaiter.
                    tcs.SetResult(iReturn);
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });

            return tcs.Task;
        }


        public static Task<T> BeginInvokeOnMainThreadAsync<T>(Func<Task<T>> a)
        {
            var tcs = new TaskCompletionSource<T>();

            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    // The dispatcher does not await this async lambda, so this try/catch is what
                    // carries a failure of a into the returned task.
                    var result = await a();
                    tcs.SetResult(result);
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });

            return tcs.Task;
        }


    }

    public class TimerHolder
    {
        public TimerHolder(double interval, Action callBack)
        {
            Enabled = true;
            Device.StartTimer(TimeSpan.FromMilliseconds(interval), () =>
            {
                if (Enabled)
                {
                    callBack();
                }

                // Returning false ends the timer, so after Stop the callback is skipped on the
                // next tick and not rescheduled.
                return Enabled;
            });
        }
        public bool Enabled { get; set; }

        public void Stop()
        {
            Enabled = false;
        }
    }

}
