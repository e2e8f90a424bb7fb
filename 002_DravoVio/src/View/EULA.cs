/*
 * Sets up the EULA page with an EULAViewModel as binding context and scrolls down when
 * ScrollDownCommand runs; the constructor's startup flag reaches the view model and chooses the
 * scroll target.
 */
using System;
using DravoVio.ViewModel;
using Xamarin.Forms;

namespace DravoVio.View
{
    public partial class EULA : ContentPage
    {
        private bool _isStartUp;
        public EULA(bool isStartUp = false)
        {
            InitializeComponent();
            this.BindingContext = new EULAViewModel(isStartUp);
            // Kept so ScrollDownCommand can scroll to btnAccept instead of LastChild.
            _isStartUp = isStartUp;
        }

        private async void ScrollDownCommand(object sender, EventArgs args)
        {
            try
            {
                // On Android the scroll goes to a y offset equal to the full content height rather
                // than to an element.
                if (Device.RuntimePlatform == Device.Android)
                {
                    var scrollContentHeight = scrollView.ContentSize.Height;
                    await scrollView.ScrollToAsync(0, scrollContentHeight, true);
                }
                else if (_isStartUp)
                {
                    await scrollView.ScrollToAsync(btnAccept, ScrollToPosition.MakeVisible, true);
                }
                else
                    await scrollView.ScrollToAsync(LastChild, ScrollToPosition.MakeVisible, true);
            }
            catch (Exception)
            {

            }
        }
    }
}
