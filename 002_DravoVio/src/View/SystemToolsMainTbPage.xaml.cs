/*
 * Lets the user view system tools data and edit the container setpoint through a modal number
 * control. The page binds to a SystemToolsGeneralViewModel. Focusing the setpoint entry drops its
 * focus and runs DisplaySetpointControl. That method opens the control only when the entry text
 * parses as a float. ShowSetPointControl pushes the control and awaits a TaskCompletionSource
 * handed to it, and DisplaySetpointControl pops it afterwards. A changed value is written to
 * ContainerInformation and raises the view model's change flags.
 */
using DravoVio.Helpers;
using DravoVio.UserControls;
using DravoVio.ViewModel;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SystemToolsMainTbPage : ContentPage
    {
        private SystemToolsGeneralViewModel _systemToolsGeneralViewModel = null;

        public SystemToolsMainTbPage()
        {
            InitializeComponent();
            /// <summary>
            /// Instantiate view model in global
            /// </summary>
            if (_systemToolsGeneralViewModel == null)
            {
                // The field is still null here, so each page instance gets its own view model.
                _systemToolsGeneralViewModel = new SystemToolsGeneralViewModel(new MessageBoxService());
            }

            /// <summary>
            /// For Binding view model
            /// </summary>
            this.BindingContext = _systemToolsGeneralViewModel;
        }

        /// <summary>
        /// For Setpoint control 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void txtSetPoint_Focused(object sender, FocusEventArgs e)
        {
            ((Entry)sender).Unfocus();
            await DisplaySetpointControl();
        }

        private void btnISOTripHeader_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ISOTripHeader());
        }

        /// <summary>
        /// For display setpoint controller
        /// </summary>
        /// <returns></returns>
        private async Task<bool> DisplaySetpointControl()
        {
            try
            {
                float entryCheck = 0;
                // The parsed value is not used; the parse only gates the control, so text such as
                // "12.5" opens it while empty or non-numeric text leaves everything unchanged and
                // still returns true.
                if (float.TryParse(txtSetPoint.Text, out entryCheck))
                {
                    NumberControlResponse numberControlResponse = await ShowSetPointControl();
                    if (numberControlResponse.IsOkClicked)
                    {
                        // Writing only on a real change keeps ContentChanged and SetPointChanged
                        // false when OK is pressed on the same value.
                        if (_systemToolsGeneralViewModel.ContainerInformation.Setpoint != numberControlResponse.Value)
                        {
                            _systemToolsGeneralViewModel.ContainerInformation.Setpoint = numberControlResponse.Value;
                            _systemToolsGeneralViewModel.ContentChanged = true;
                            _systemToolsGeneralViewModel.SetPointChanged = true;
                        }
                    }
                    // The modal pushed by ShowSetPointControl is popped here whether OK was
                    // clicked or not.
                    await Navigation.PopModalAsync();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including in navigation, is logged and reported as false.
                LogHelper.WriteLog(LogType.Error, ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// For create,push and pop the number controller
        /// </summary>
        /// <returns></returns>
        private async Task<NumberControlResponse> ShowSetPointControl()
        {
            // NumberControl receives this source, and the await below finishes only when the
            // source is completed with the user's response.
            TaskCompletionSource<NumberControlResponse> tcs = new TaskCompletionSource<NumberControlResponse>();
            NumberControl numberControl = new NumberControl(tcs);
            NumberControlViewModel numberControlViewModel = ((NumberControlViewModel)(numberControl.BindingContext));
            numberControlViewModel.Title = "SETPOINT :";
            if (_systemToolsGeneralViewModel.ContainerInformation.Setpoint != null)
            {
                // Invariant culture gives 5.5 as "5.5" rather than "5,5"; with a null setpoint
                // ControlValue keeps the control's own default.
                numberControlViewModel.ControlValue = _systemToolsGeneralViewModel.ContainerInformation.Setpoint.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            await Navigation.PushModalAsync(numberControl);
            return await tcs.Task;
        }

        /// <summary>
        /// Dropping focus at once keeps this entry read-only.
        /// </summary>
        private void txtPCDateTime_Focused(object sender, FocusEventArgs e)
        {
            ((Entry)sender).Unfocus();
        }
    }
}
