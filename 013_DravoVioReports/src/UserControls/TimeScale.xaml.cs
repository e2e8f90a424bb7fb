using System;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DravoVio.Utilities;
using DravoVio.Reports.Helpers;
using DravoVio.Reports.ViewModel;
using Syncfusion.XForms.PopupLayout;

namespace DravoVio.Reports.UserControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeScale : ContentPage
    {
        /// <summary>
        /// Time Scale View Model
        /// </summary>
        private TimeScaleViewModel timeScaleViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeScale" /> class.
        /// </summary>   
        public TimeScale()
        {
            InitializeComponent();
            // The view model comes from GetInstance rather than being constructed here, so the
            // mode chosen on an earlier visit is what this constructor reads to restore the
            // highlight.
            timeScaleViewModel = TimeScaleViewModel.GetInstance();
            BindingContext = timeScaleViewModel;
            // The XAML gives userScale a green border by default, so both branches set both
            // buttons explicitly to keep exactly one highlighted.
            if (timeScaleViewModel.IsUserScaleSelected)
            {
                userInput.BorderWidth = 0;
                userInput.BorderColor = Color.Transparent;
                userScale.BorderWidth = 2;
                userScale.BorderColor = Color.LawnGreen;
            }
            else
            {
                userScale.BorderWidth = 0;
                userScale.BorderColor = Color.Transparent;
                userInput.BorderWidth = 2;
                userInput.BorderColor = Color.LawnGreen;
            }
        }

        /// <summary>
        /// Handles when user input clicked
        /// </summary>
        /// <param name="sender">User Input clicked</param>
        /// <param name="e">Event arguments</param>       
        private void userInput_Clicked(object sender, EventArgs e)
        {
            // The list's IsEnabled binds to IsUserScaleSelected and the numeric box's to
            // IsUserInputSelected, so both flags must be set as opposites or both inputs could be
            // enabled at once.
            timeScaleViewModel.IsUserScaleSelected = false;
            timeScaleViewModel.IsUserInputSelected = true;
            userScale.BorderWidth = 0;
            userScale.BorderColor = Color.Transparent;
            userInput.BorderWidth = 2;
            userInput.BorderColor = Color.LawnGreen;
        }             

        /// <summary>
        /// Handles when user scale clicked
        /// </summary>
        /// <param name="sender">User Scale clicked</param>
        /// <param name="e">Event arguments</param>
        private void userScale_Clicked(object sender, EventArgs e)
        {
            timeScaleViewModel.IsUserScaleSelected = true;
            timeScaleViewModel.IsUserInputSelected = false;
            userInput.BorderWidth = 0;
            userInput.BorderColor = Color.Transparent;
            userScale.BorderWidth = 2;
            userScale.BorderColor = Color.LawnGreen;
        }

        /// <summary>
        /// Set binding context on pop up
        /// </summary>
        /// <param name="sender">pop up </param>
        /// <param name="e">Event arguments</param>       
        private void popupLayout_BindingContextChanged(object sender, EventArgs e)
        {
            // Reassigning the popup's BindingContext from inside its own BindingContextChanged
            // handler keeps it on the shared view model whenever a parent context would replace
            // it.
            this.popupLayout.BindingContext = timeScaleViewModel;
        }
    }
}
