// Stand-in for Android.App as 003 uses it: Application (whose static Context is the app), Activity
// with its life cycle (driven by DeviceHost.Activities on the main thread) and the attributes that
// declare them.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using DeviceHost;

namespace Android.App
{
    public class Application : Context
    {
        public Application()
        {
            Created();
        }

        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Created();
        }

        public static Context Context { get; private set; }

        internal static Application Current { get; private set; }

        void Created()
        {
            _ = DeviceRoot.Path;
            Current = this;
            Context = this;
        }

        public override Context ApplicationContext => this;

        public virtual void OnCreate()
        {
        }
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }

        public Application Application => Application.Current;

        public ScreenOrientation RequestedOrientation { get; set; }

        public bool IsFinishing { get; internal set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            OnCreate(savedInstanceState);
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public virtual void OnBackPressed() => Finish();

        public void Finish() => MainLoop.Post(() => Activities.Finish(this));

        /// <summary>The views are not rebuilt: every id finds the activity's content view.</summary>
        public Android.Views.View FindViewById(int id) => new Android.Views.ViewGroup();

        public void RequestPermissions(string[] permissions, int requestCode) =>
            Activities.RequestPermissions(this, permissions, requestCode);

        internal bool Stopped { get; private set; }

        internal void PerformCreate()
        {
            // Saved state is always null here, so an activity never gets a Bundle back, unlike
            // Android, which passes the saved state to OnCreate when it recreates an activity.
            OnCreate(null);
            OnStart();
        }

        internal void PerformRestart()
        {
            if (!Stopped)
                return;
            Stopped = false;
            OnRestart();
            OnStart();
        }

        internal void PerformResume() => OnResume();

        internal void PerformPause() => OnPause();

        internal void PerformStop()
        {
            if (Stopped)
                return;
            Stopped = true;
            OnStop();
        }

        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);

        internal void PerformDestroy() => OnDestroy();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public bool NoHistory { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }

        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }

        public string[] Categories { get; set; }

        public string DataMimeType { get; set; }
    }
}
