// Part of the Android stand-in (not an Android API): the device's main (UI) thread. It runs the
// actions posted to it one by one, as Android's main looper does; await continuations on it come back
// to it. An exception that nothing catches goes to AndroidEnvironment.UnhandledExceptionRaiser and,
// unless a handler marks it handled, ends the loop as it would end the app (Crash holds it).
using System;
using System.Collections.Generic;
using System.Threading;

namespace DeviceHost
{
    public static class MainLoop
    {
        static readonly Queue<Action> queue = new Queue<Action>();
        static Thread thread;

        /// <summary>Run after each action, for the platform to follow what the action changed.</summary>
        internal static event Action AfterEach;

        public static Exception Crash { get; private set; }

        public static bool IsMainThread => Thread.CurrentThread == thread;

        /// <summary>Starts the main thread (once).</summary>
        public static void Start()
        {
            lock (queue)
            {
                if (thread != null)
                    return;
                thread = new Thread(Loop) { IsBackground = true, Name = "main" };
                thread.Start();
            }
        }

        public static void Post(Action action)
        {
            Start();
            lock (queue)
            {
                queue.Enqueue(action);
                Monitor.PulseAll(queue);
            }
        }

        public static void PostDelayed(Action action, TimeSpan delay)
        {
            Timer timer = null;
            timer = new Timer(_ => { timer.Dispose(); Post(action); }, null, delay, Timeout.InfiniteTimeSpan);
        }

        /// <summary>Runs the function on the main thread and returns its result to the caller.</summary>
        public static T Invoke<T>(Func<T> function)
        {
            if (IsMainThread)
                return function();
            T result = default;
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        result = function();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                while (!done.Wait(100))
                {
                    if (Crash != null)
                        throw new InvalidOperationException("The app has crashed.", Crash);
                }
            }
            if (error != null)
                throw new InvalidOperationException(error.Message, error);
            return result;
        }

        public static void Invoke(Action action) => Invoke<object>(() => { action(); return null; });

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainLoopContext());
            while (Crash == null)
            {
                Action action;
                lock (queue)
                {
                    while (queue.Count == 0)
                        Monitor.Wait(queue);
                    action = queue.Dequeue();
                }
                try
                {
                    action();
                    AfterEach?.Invoke();
                }
                catch (Exception e)
                {
                    if (!Android.Runtime.AndroidEnvironment.Raise(e))
                        Crash = e;
                }
            }
        }

        sealed class MainLoopContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainLoop.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
