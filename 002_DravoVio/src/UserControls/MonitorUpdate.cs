/*
 * A reusable view exposes bindable play/pause flags, play/pause commands and an integer counter,
 * and lets the user edit that counter in a modal number dialog. Focusing the entry hands off to
 * DisplayNumberControl, which calls ShowNumberControl to push a NumberControl page. That page
 * receives a TaskCompletionSource, so the await ends only when it sets a result. The counter is
 * then written back if OK was chosen and the value changed, and the modal is popped.
 */
using DravoVio.ViewModel;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.UserControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MonitorUpdate : ContentView
    {
        /// <summary>
        /// Holds the most recently opened dialog; each ShowNumberControl call replaces it with a
        /// new instance.
        /// </summary>
        private NumberControl numberControl;

        public MonitorUpdate()
        {
            InitializeComponent();
        }

        #region Bindable Property

        public bool EnablePlayButton
        {
            get { return (bool)GetValue(EnablePlayButtonProperty); }
            set { SetValue(EnablePlayButtonProperty, value); }
        }

        /// <summary>
        /// Both enable flags default to false and bind TwoWay, so a change made inside the control
        /// reaches the host.
        /// </summary>
        public static readonly BindableProperty EnablePlayButtonProperty =
            BindableProperty.Create("EnablePlayButton",
                typeof(bool),
                typeof(MonitorUpdate),
                false,BindingMode.TwoWay);


        public bool EnablePauseButton
        {
            get { return (bool)GetValue(EnablePauseButtonProperty); }
            set { SetValue(EnablePauseButtonProperty, value); }
        }

        public static readonly BindableProperty EnablePauseButtonProperty =
            BindableProperty.Create("EnablePauseButton",
                typeof(bool),
                typeof(MonitorUpdate),
                false, BindingMode.TwoWay);


        public int UpdatedValue
        {
            get { return (int)GetValue(UpdatedValueProperty); }
            set { SetValue(UpdatedValueProperty, value); }
        }

        /// <summary>
        /// Without a binding, the counter starts at 10, and the dialog would show "10".
        /// </summary>
        public static readonly BindableProperty UpdatedValueProperty =
            BindableProperty.Create("UpdatedValue",
                typeof(int),
                typeof(MonitorUpdate),
                10,BindingMode.TwoWay);

        //Buttons commands
        public static readonly BindableProperty PlayButtonCommandProperty =
            BindableProperty.Create("PlayButtonCommand",
                typeof(System.Windows.Input.ICommand),
                typeof(MonitorUpdate),
                null, BindingMode.OneWay);

        /// <summary>
        /// The play and pause commands bind OneWay, so the host supplies them and the control only
        /// reads them.
        /// </summary>
        public System.Windows.Input.ICommand PlayButtonCommand
        {
            get { return ((System.Windows.Input.ICommand)(GetValue(PlayButtonCommandProperty))); }
            set { SetValue(PlayButtonCommandProperty, value); }
        }

        public static readonly BindableProperty PauseButtonCommandProperty =
BindableProperty.Create("PauseButtonCommand",
    typeof(System.Windows.Input.ICommand),
    typeof(MonitorUpdate),
    null, BindingMode.OneWay);

        public System.Windows.Input.ICommand PauseButtonCommand
        {
            get { return ((System.Windows.Input.ICommand)(GetValue(PauseButtonCommandProperty))); }
            set { SetValue(PauseButtonCommandProperty, value); }
        }
        #endregion

        /// <summary>
        /// async void is required for an event handler, so failures are caught and logged here
        /// rather than thrown to the caller.
        /// </summary>
        private async void Entry_Focused(object sender, FocusEventArgs e)
        {

            try
            {
                Entry m_Ent = (Entry)sender;
                // Dropping focus right away means a later tap raises Focused again and reopens the
                // dialog.
                m_Ent.Unfocus();
                await DisplayNumberControl();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Error, ex.Message);
            }
        }

        /// <summary>
        /// Returns false only when the outer catch runs; unparsable text or a failed inner step
        /// still returns true.
        /// </summary>
        private async Task<bool> DisplayNumberControl()
        {
            try
            {
                float number = 0;
                // The dialog opens only when numberCtrl's text parses as a float; otherwise the
                // method returns without showing anything.
                if (float.TryParse(numberCtrl.Text, out number))
                {
                    try
                    {
                        NumberControlResponse numberControlRespose = await ShowNumberControl();
                        // A Cancel, or OK with an unchanged value, leaves the counter as it is;
                        // for example, 10 changed to 15 with OK sets UpdatedValue to 15.
                        if (numberControlRespose.IsOkClicked && (UpdatedValue != numberControlRespose.Value))
                        {
                            // Writing from inside the control passes the value back to the host,
                            // because the property binds TwoWay by default.
                            UpdatedValue = Convert.ToInt32(numberControlRespose.Value);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(LogType.Error, ex.Message);
                    }
                    // Runs even if the inner block failed, so the pushed dialog is still closed.
                    await Navigation.PopModalAsync();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Error, ex.Message);
                return false;
            }
            return true;
        }

        private async Task<NumberControlResponse> ShowNumberControl()
        {
            var taskStatus = new TaskCompletionSource<NumberControlResponse>();
            // The dialog completes taskStatus, and that result is the only thing that ends the
            // wait below.
            numberControl = new NumberControl(taskStatus);
            NumberControlViewModel numberControlViewModel = numberControl.BindingContext as NumberControlViewModel;
            numberControlViewModel.Title = "Refresh Counter :";
            // The dialog starts with the current counter as text.
            numberControlViewModel.ControlValue = this.UpdatedValue.ToString();
            await Navigation.PushModalAsync(numberControl);
            // The modal stays open here; DisplayNumberControl pops it after the result arrives.
            return await taskStatus.Task;
        }
    }
}
