// Stand-in for Plugin.CurrentActivity: the current activity is the one in front (DeviceHost.Activities),
// or the one last given to Init.
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }

        void Init(Application application);

        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
    }

    internal class CurrentActivityImplementation : ICurrentActivity
    {
        Activity activity;

        public Activity Activity
        {
            get => DeviceHost.Activities.Current ?? activity;
            set => activity = value;
        }

        public void Init(Application application)
        {
        }

        public void Init(Activity activity, Bundle bundle) => this.activity = activity;
    }
}
