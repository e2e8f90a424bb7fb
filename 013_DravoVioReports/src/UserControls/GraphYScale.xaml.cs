/*
 * Lets the user pick how a graph's Y axis is scaled, either automatically or by user limits,
 * against the view model returned by GraphYScaleViewModel.GetInstance(). The constructor copies
 * the lower and upper limits into the text boxes and highlights the button for the current mode.
 * The button and list selection handlers write the choice back to IsUserScaleSelected. The popup
 * layout is kept bound to the same view model.
 */
using DravoVio.Reports.ViewModel;
using System;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.ListView.XForms;

namespace DravoVio.Reports.UserControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GraphYScale : ContentPage
    {
        /// <summary>
        /// Set once in the constructor and read by every handler below.
        /// </summary>
        GraphYScaleViewModel graphYScaleViewModel;
        public GraphYScale()
        {
            InitializeComponent();
            graphYScaleViewModel = GraphYScaleViewModel.GetInstance();
            this.BindingContext = graphYScaleViewModel;
            // Limits are copied into the boxes only here, so later view model changes are not
            // shown by these lines.
            this.txtLower.Text = graphYScaleViewModel.LowerLimit.ToString();
            this.txtUpper.Text = graphYScaleViewModel.UpperLimit.ToString();
            // The selected mode gets a 2-wide LawnGreen border and the other none, matching what
            // the click handlers do.
            if (graphYScaleViewModel.IsUserScaleSelected)
            {
                autoScale.BorderWidth = 0;
                autoScale.BorderColor = Color.Transparent;
                userScale.BorderColor = Color.LawnGreen;
                userScale.BorderWidth = 2;
            }
            else
            {
                userScale.BorderWidth = 0;
                userScale.BorderColor = Color.Transparent;
                autoScale.BorderWidth = 2;
                autoScale.BorderColor = Color.LawnGreen;
            }

        }
        private void ScaleListView_Loaded(object sender, ListViewLoadedEventArgs e)
        {

        }

        private void ScaleListView_SelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Only the first added item is read, and a ScaleType other than these two strings
            // leaves the flag unchanged.
            if ((e.AddedItems[0] as ScaleInfo).ScaleType == "Auto Scale")
            {
                graphYScaleViewModel.IsUserScaleSelected = false;
            }

            if ((e.AddedItems[0] as ScaleInfo).ScaleType == "User Scale")
            {
                graphYScaleViewModel.IsUserScaleSelected = true;
            }
        }
          
        private void autoScale_Clicked(object sender, EventArgs e)
        {
            userScale.BorderWidth = 0;
            userScale.BorderColor = Color.Transparent;
            autoScale.BorderWidth = 2;
            autoScale.BorderColor =Color.LawnGreen;
            graphYScaleViewModel.IsUserScaleSelected = false;
        }
                   
        private void userScale_Clicked(object sender, EventArgs e)
        {
            autoScale.BorderWidth = 0;
            autoScale.BorderColor = Color.Transparent;
            userScale.BorderColor = Color.LawnGreen;
            userScale.BorderWidth = 2;
            graphYScaleViewModel.IsUserScaleSelected = true;
        }
               
        void popupLayout_BindingContextChanged(object sender, System.EventArgs e)
        {
            // Resets the popup's context to this page's view model after each change.
            this.popupLayout.BindingContext = this.graphYScaleViewModel;
        }
    }
}
