/*
 * Shows the license agreement page, binding a view model built with the same startup flag, and
 * scrolls the agreement to its end on request, choosing how by platform and by whether the page
 * opened at startup.
 */
using System;
using System.Linq;
using Telvovel.DataLinePhone.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Telvovel.DataLinePhone.Views
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class EULA : ContentPage
    {
        /// <summary>
        /// Read by the scroll handler to pick its target element; it is true when the page is
        /// created without an argument.
        /// </summary>
        private bool _isStartUp;
        public EULA(bool isStartUp = true)
        {
            InitializeComponent();
            _isStartUp = isStartUp;
            var viewModel = new EULAViewModel(isStartUp);
            BindingContext = viewModel;
        }

        private async void ScrollDownCommand(object sender, EventArgs args)
        {
            // Any exception from scrolling is caught and dropped, so this async void handler never
            // passes it on.
            try
            {
                // Android scrolls to a position at the full content height, while other platforms
                // scroll so the chosen element's top sits at the start of the view.
                if (Device.RuntimePlatform == "Android")
                {
                    var maxScrollingHeight = scrollView.ContentSize.Height;
                    await scrollView.ScrollToAsync(0, maxScrollingHeight, true);
                }
                else
                {
                    if (_isStartUp)
                    {
                        var lastChild = parentView.Children.LastOrDefault();
                        await scrollView.ScrollToAsync(lastChild, ScrollToPosition.Start, true);
                    }
                    else
                    {
                        await scrollView.ScrollToAsync(LastChild, ScrollToPosition.Start, true);
                    }
                }
            }
            catch (Exception)
            {
                //Ignored
            }
        }
    }
}
