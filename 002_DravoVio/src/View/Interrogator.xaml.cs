/*
 * Shows the interrogation list page and keeps its data fresh. On appearing it loads demo data or,
 * while connected to a controller, downloads data through the view model, and a repeating timer
 * reruns that same load. The timer stops when the page disappears. It is turned off for the rest
 * of the page's life when the controller connection is gone, the retry count reaches three or
 * reconnecting fails. Menu, connection and sleep notifications reach the view model only between
 * appearing and disappearing.
 */
using System;
using Xamarin.Forms;
using DravoVio.OnlineServices;
using DravoVio.DataPlugin;
using DravoVio.Common;
using DravoVio.BaseViewModelCode;
using Xamarin.Essentials;
using Utilities;
using DravoVio.ViewModel;
using Xamarin.Forms.Xaml;
namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Interrogator : ContentPage
    {
        /// <summary>
        /// Period handed to the refresh timer in the constructor.
        /// </summary>
        private const int AUTO_REFRESH_DELAY = 30000;

        private readonly InterrogatorViewModel interrogatorViewModel;

        /// <summary>
        /// Refreshes the recorder and controller information while the page is shown.
        /// </summary>
        private readonly TimerWrapper _timer;

        /// <summary>
        /// Counts failed system-type checks and exceptions during a load. No code here resets it,
        /// so once it reaches 3 the next load attempt turns auto-refresh off.
        /// </summary>
        private int reattemptCounter;

        /// <summary>
        /// Set by the timer tick so the load skips the busy indicator and tells LoadData it is a
        /// background refresh. The load's finally block clears it.
        /// </summary>
        private volatile bool isFromTimer;

        /// <summary>
        /// Checked before every timer start, so a load that finishes after the page has gone does
        /// not restart refreshing.
        /// </summary>
        private volatile bool isPageDisappeared;

        /// <summary>
        /// No code in this class clears it once set, so every later timer start is blocked.
        /// </summary>
        private volatile bool isTimerTurnedOff;

        public Interrogator()
        {
            InitializeComponent();
            interrogatorViewModel = new InterrogatorViewModel(new Helpers.MessageBoxService());
            // The view model is given StartTimer so it can restart refreshing under the same
            // guards the page uses.
            interrogatorViewModel.StartTimerAfterDownload = StartTimer;
            interrogationTypeList.ItemTemplate = new DataTemplate(typeof(LoadDataTemplate));
            _timer = new TimerWrapper(AUTO_REFRESH_DELAY, RefreshTimerTick);
            BindingContext = interrogatorViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            isPageDisappeared = false;
            // Opening the menu, losing the controller or locking the screen during a download
            // cancels it.
            MessagingCenter.Subscribe<MainPage>(this, "IconClick", interrogatorViewModel.OnHamburgerMenuOpen);
            MessagingCenter.Subscribe<App, string>(this, "Connection", interrogatorViewModel.OnConnectionLost);
            App.SetOnSleepCallback(() => interrogatorViewModel.OnScreenLock(null));
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            isPageDisappeared = true;
            _timer.Stop();
            MessagingCenter.Unsubscribe<MainPage>(this, "IconClick");
            MessagingCenter.Unsubscribe<App, string>(this, "Connection");
            // Clearing the callback keeps a screen lock from reaching this view model after the
            // page has left.
            App.SetOnSleepCallback(null);
        }

        private void StartTimer()
        {
            if (!isPageDisappeared && !isTimerTurnedOff && !_timer.Enabled)
                _timer.Start();
        }

        /// <summary>
        /// A refresh waits while a download is running.
        /// </summary>
        private void RefreshTimerTick()
        {
            if (interrogatorViewModel.IsDownloadInprogress)
                return;
            // ContentPage_Appearing reads this flag and resets it in its finally block.
            isFromTimer = true;
            ContentPage_Appearing(this, EventArgs.Empty);
        }

        async private void  ContentPage_Appearing(object sender, EventArgs e)
        {
            if (ApplicationOptions.IsDemoMode)
            {
                this.interrogatorViewModel.LoadDemoData();
            }
            else
            {
                // A lost controller connection or three failures (counter at 3) end auto-refresh
                // instead of loading.
                if (ApplicationOptions.IsConnectedToController && this.reattemptCounter < 3)
                {
                    if (!isFromTimer)
                    {
                        ((ViewModelBase)this.interrogatorViewModel).ShowBusyIndicator = true;
                    }
                    try
                    {
                        // A successful system-type refresh or an already connected state is enough
                        // to go straight on to LoadData.
                        if (await DravoVio.OnlineServices.MLControllerInfo.RefreshSystemType()
                            || CommonData.ConnState == ConnectionState.Connected)
                        {

                        }
                        else if (this.reattemptCounter < 3)
                        {
                            // Example: on a user-started load with the counter at 0, a failed
                            // check makes it 1, starts the timer and returns without loading. A
                            // timer-driven load goes on to LoadData despite the failure.
                            this.reattemptCounter += 1;
                            if (!isFromTimer)
                            {
                                if (!isPageDisappeared && !isTimerTurnedOff
                                    && !this._timer.Enabled)
                                    this._timer.Start();
                                return;
                            }
                        }
                        else
                        {
                            // Reconnects with the stored credentials. A null or unsuccessful
                            // result turns auto-refresh off without loading.
                            Tuple<bool, string, Common.IconType> loginSuccessInfo
                                = await ControllerManager.Instance.ConnectToController(
                                    ApplicationOptions.UserName,
                                    ApplicationOptions.Password);

                            if (loginSuccessInfo == null || !loginSuccessInfo.Item1)
                            {
                                this.isTimerTurnedOff = true;
                                if (this._timer != null)
                                    this._timer.Stop();
                                return;
                            }
                        }
                        await interrogatorViewModel.LoadData(isFromTimer);
                    }
                    catch (Exception ex)
                    {
                        // An exception counts toward the same three-attempt limit as a failed
                        // system-type check.
                        this.reattemptCounter += 1;
                        LogHelper.WriteLog(LogType.Exception, "EXIT - DataDownload CodeBehind- LoadData - " + ex.Message + "\n" + ex.StackTrace);
                    }
                    finally
                    {
                        // This also runs after the early returns. Every path therefore hides the
                        // busy indicator and resets isFromTimer, and the timer restarts unless the
                        // page is gone, refreshing is off or the timer is already running.
                        if (ApplicationOptions.IsConnectedToController && !this.isPageDisappeared && !this.isTimerTurnedOff
                            && !this._timer.Enabled)
                            this._timer.Start();
                        ((ViewModelBase)this.interrogatorViewModel).ShowBusyIndicator = false;
                        this.isFromTimer = false;
                    }
                }
                else
                {
                    this.isTimerTurnedOff = true;
                    if (this._timer != null)
                        this._timer.Stop();
                }
            }
        }

        /// <summary>
        /// List cell that shows each item's DisplayText centred, in black, on a transparent
        /// background.
        /// </summary>
        public class LoadDataTemplate : ViewCell
        {
            public LoadDataTemplate()
            {
                Label label = new Label
                {
                    BackgroundColor = Color.Transparent,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                label.SetBinding(Label.TextProperty, new Binding("DisplayText"));
                label.TextColor = Color.Black;
                label.VerticalOptions = LayoutOptions.Center;
                this.View = label;
            }
        }
    }
}
