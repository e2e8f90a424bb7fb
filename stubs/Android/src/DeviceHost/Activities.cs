// Part of the Android stand-in (not an Android API): Android's part in running the app. It creates
// the app's [Application] and starts its launcher activity, starts activities for intents (with
// their launch mode and NoHistory), drives their life cycle on the main thread, grants the
// permissions the app requests (as a user who taps Allow; kept in permissions.txt in the device
// root), delivers broadcasts, and hands intents for other apps (settings screens, a file to open)
// to the host to show.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace DeviceHost
{
    public static class Activities
    {
        static readonly List<Activity> stack = new List<Activity>();
        static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(BroadcastReceiver, IntentFilter)>();

        /// <summary>The activity in front, or null.</summary>
        public static Activity Current => stack.LastOrDefault(a => !a.IsFinishing);

        public static bool InBackground { get; private set; }

        /// <summary>Starts the app as Android does: its [Application] class, then its main launcher activity.</summary>
        public static void Launch(Assembly app)
        {
            MainLoop.Invoke(() =>
            {
                var appType = app.GetTypes().First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
                var application = (Application)Activator.CreateInstance(appType, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
                application.OnCreate();
                var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                Start(new Intent(application, launcher) { Action = "android.intent.action.MAIN" });
            });
        }

        /// <summary>Starts the activity that the intent names, or hands the intent to the host.</summary>
        public static void Start(Intent intent) => MainLoop.Post(() => StartNow(intent));

        static void StartNow(Intent intent)
        {
            if (intent.ComponentType == null)
            {
                Screen.Show(Describe(intent));
                return;
            }
            var attribute = intent.ComponentType.GetCustomAttribute<ActivityAttribute>();
            var previous = Current;
            var existing = stack.FirstOrDefault(a => a.GetType() == intent.ComponentType && !a.IsFinishing);
            if (existing != null && attribute != null && attribute.LaunchMode != LaunchMode.Multiple)
            {
                if (previous != existing)
                    previous?.PerformPause();
                stack.Remove(existing);
                stack.Add(existing);
                existing.PerformNewIntent(intent);
                if (previous != existing)
                {
                    existing.PerformRestart();
                    existing.PerformResume();
                    Leave(previous);
                }
                return;
            }
            previous?.PerformPause();
            var activity = (Activity)Activator.CreateInstance(intent.ComponentType, true);
            activity.Intent = intent;
            stack.Add(activity);
            activity.PerformCreate();
            activity.PerformResume();
            Leave(previous);
        }

        static void Leave(Activity previous)
        {
            if (previous == null)
                return;
            previous.PerformStop();
            if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                Finish(previous);
        }

        internal static void Finish(Activity activity)
        {
            bool wasCurrent = activity == Current;
            activity.IsFinishing = true;
            if (wasCurrent)
            {
                activity.PerformPause();
                activity.PerformStop();
                var next = Current;
                next?.PerformRestart();
                next?.PerformResume();
            }
            activity.PerformDestroy();
            stack.Remove(activity);
        }

        /// <summary>The user leaves the app (home key); Foreground brings it back.</summary>
        public static void Background() => MainLoop.Invoke(() =>
        {
            InBackground = true;
            Current?.PerformPause();
            Current?.PerformStop();
        });

        public static void Foreground() => MainLoop.Invoke(() =>
        {
            InBackground = false;
            Current?.PerformRestart();
            Current?.PerformResume();
        });

        /// <summary>The back key.</summary>
        public static void Back() => MainLoop.Invoke(() => Current?.OnBackPressed());

        /// <summary>The app is closed: every activity is stopped and destroyed.</summary>
        public static void Quit() => MainLoop.Invoke(() =>
        {
            while (Current != null)
                Finish(Current);
        });

        internal static void Register(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers)
                receivers.Add((receiver, filter));
        }

        internal static void Unregister(BroadcastReceiver receiver)
        {
            lock (receivers)
                receivers.RemoveAll(r => r.receiver == receiver);
        }

        internal static void Broadcast(Intent intent)
        {
            MainLoop.Post(() =>
            {
                List<BroadcastReceiver> targets;
                lock (receivers)
                    targets = receivers.Where(r => r.filter.Action == intent.Action).Select(r => r.receiver).ToList();
                foreach (var receiver in targets)
                    receiver.OnReceive(Application.Context, intent);
            });
        }

        static string PermissionsFile => Path.Combine(DeviceRoot.Path, "permissions.txt");

        internal static bool Granted(string permission) =>
            File.Exists(PermissionsFile) && File.ReadAllLines(PermissionsFile).Contains(permission);

        internal static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            MainLoop.Post(() =>
            {
                File.AppendAllLines(PermissionsFile, permissions.Where(p => !Granted(p)));
                activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => Permission.Granted).ToArray());
            });
        }

        static string Describe(Intent intent)
        {
            var shown = intent.Target ?? intent;
            string what = shown.Data != null ? $" {shown.Data} ({shown.Type})" : "";
            return intent.Target != null ? $"Choose an app to open{what}" : $"Opened {intent.Action}{what}";
        }
    }
}
