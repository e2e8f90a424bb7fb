// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: LoadApplication shows the
// app's pages on this host. Pages are not drawn; the platform follows which pages are on screen (the
// main page or the top modal, and the current pages inside them) and sends them Appearing and
// Disappearing as Android's renderers do, hands alerts, action sheets and prompts to the host
// (DeviceHost.Screen) and returns its answer, and sends the app Start, Sleep and Resume from the
// activity's life cycle as Xamarin.Forms does. The back key goes to the top modal or the main page.
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Support.V7.App;
using DeviceHost;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AppCompatActivity
    {
        enum State { Uninitialized, OnCreate, OnStart, OnResume, OnPause, OnStop, OnRestart, OnDestroy }

        Application application;
        PagePlatform platform;
        bool activityCreated;
        State previousState;
        State currentState;

        /// <summary>
        /// TabLayoutResource and ToolbarResource are only stored in this stub and nothing reads
        /// them, whereas Xamarin.Forms inflates these layouts for the tabs and the toolbar.
        /// </summary>
        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            activityCreated = true;
            SetState(State.OnCreate);
        }

        protected void LoadApplication(Application application)
        {
            if (!activityCreated)
                throw new System.InvalidOperationException("Activity OnCreate was not called prior to loading the application. Did you forget a base.OnCreate call?");
            this.application = application ?? throw new System.ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.SetCurrentApplication(application);
            platform?.Detach();
            platform = new PagePlatform(application);
            MessagingCenter.Subscribe<Page, bool>(this, Page.BusySetSignalName, (page, busy) => Screen.Busy += busy ? 1 : -1);
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) =>
                Screen.Open(new Dialog("alert", args.Title, args.Message, new[] { args.Accept, args.Cancel },
                    button => args.SetResult(button != null && button == args.Accept))));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) =>
                Screen.Open(new Dialog("action sheet", args.Title, null, args.Buttons.Concat(new[] { args.Destruction, args.Cancel }),
                    button => args.SetResult(button ?? args.Cancel))));
            // The prompt's answer differs from Xamarin.Forms on Android, which returns the text in
            // the entry. Here a dismissal (null) or the cancel button gives null, the accept
            // button gives InitialValue unchanged, and any other string is taken as the typed
            // text.
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, args) =>
                Screen.Open(new Dialog("prompt", args.Title, args.Message, new[] { args.Accept, args.Cancel },
                    text => args.SetResult(text == null || text == args.Cancel ? null : text == args.Accept ? args.InitialValue : text))));
        }

        protected override void OnStart()
        {
            base.OnStart();
            SetState(State.OnStart);
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            SetState(State.OnRestart);
        }

        protected override void OnResume()
        {
            base.OnResume();
            SetState(State.OnResume);
        }

        protected override void OnPause()
        {
            base.OnPause();
            SetState(State.OnPause);
        }

        protected override void OnStop()
        {
            base.OnStop();
            SetState(State.OnStop);
        }

        protected override void OnDestroy()
        {
            platform?.Detach();
            MessagingCenter.Unsubscribe<Page, bool>(this, Page.BusySetSignalName);
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            MessagingCenter.Unsubscribe<Page, PromptArguments>(this, Page.PromptSignalName);
            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            var page = application?.MainPage;
            var modals = page?.Navigation.ModalStack;
            if (modals != null && modals.Count > 0)
            {
                if (!modals[modals.Count - 1].SendBackButtonPressed())
                    page.Navigation.PopModalAsync();
                return;
            }
            if (page != null && page.SendBackButtonPressed())
                return;
            base.OnBackPressed();
        }

        void SetState(State state)
        {
            previousState = currentState;
            currentState = state;
            if (application == null)
                return;
            if (previousState == State.OnCreate && currentState == State.OnStart)
                application.SendStart();
            else if (previousState == State.OnRestart && currentState == State.OnStart)
                application.SendResume();
            else if (previousState == State.OnPause && currentState == State.OnStop)
                application.SendSleep();
        }
    }

    /// <summary>Follows the pages on screen after each action of the main thread.</summary>
    internal class PagePlatform
    {
        readonly Application application;
        List<Page> shown = new List<Page>();

        public PagePlatform(Application application)
        {
            this.application = application;
            MainLoop.AfterEach += Refresh;
        }

        public void Detach() => MainLoop.AfterEach -= Refresh;

        void Refresh()
        {
            var main = application.MainPage;
            var modals = main?.Navigation.ModalStack;
            var now = new List<Page>();
            Collect(modals != null && modals.Count > 0 ? modals[modals.Count - 1] : main, now);
            foreach (var page in Enumerable.Reverse(shown).Except(now))
                page.SendDisappearing();
            shown = now;
            foreach (var page in now)
            {
                page.IsPlatformEnabled = true;
                page.SendAppearing();
            }
        }

        static void Collect(Page page, List<Page> pages)
        {
            if (page == null)
                return;
            pages.Add(page);
            if (page is FlyoutPage flyout)
            {
                Collect(flyout.Flyout, pages);
                Collect(flyout.Detail, pages);
            }
            else if (page is IPageContainer<Page> container)
            {
                Collect(container.CurrentPage, pages);
            }
        }
    }
}
