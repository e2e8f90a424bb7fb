/*
 * Builds the two swipe action views for a list on a phone page, one opening the swiped data file
 * as a table and one as a graph. Each template produces a padded layout holding a centred 25x25
 * icon. Tapping the layout runs a command that is looked up on the list view's binding context,
 * and the template's own binding context is passed as the parameter. The icon path is adjusted per
 * platform, and the caller supplies a handler for the icon's binding context changes.
 */
using System;
using DravoVio.Common;
using DravoVio.Reports.ViewModel;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View.Phone
{
    public partial class Phone_DCXManager : ContentPage
    {
        // Swipe template that opens the selected data file as a table.
        private DataTemplate CreateLeftSwipeTemplate()
        {
            // The factory lambda runs each time the template is instantiated, so every swipe view
            // gets its own layout, gesture and image.
            return new DataTemplate(() => CreateSwipeTemplateContent(
                "leftImage",
                "BindingContext.TextViewDataCommand",
                leftImage_BindingContextChanged,
                "dm_viewdata.png"));
        }

        // Swipe template that opens the selected data file as a graph.
        private DataTemplate CreateRightSwipeTemplate()
        {
            return new DataTemplate(() => CreateSwipeTemplateContent(
                "rightImage",
                "BindingContext.GraphViewDataCommand",
                rightImage_BindingContextChanged,
                "dm_viewgraph.png"));
        }

        private StackLayout CreateSwipeTemplateContent(string imageName, string commandPath, EventHandler bindingContextChanged, string imageFile)
        {
            var layout = new StackLayout { Padding = new Thickness(10) };

            var tapGesture = new TapGestureRecognizer();
            // The source is listView, so the command path resolves against the list view's binding
            // context rather than against the row.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: listView));
            // "." binds the parameter to the template's own binding context.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            layout.GestureRecognizers.Add(tapGesture);

            var image = new Image
            {
                StyleId = imageName,
                BackgroundColor = Color.Transparent
            };
            image.BindingContextChanged += bindingContextChanged;
            image.HeightRequest = 25;
            image.WidthRequest = 25;
            image.HorizontalOptions = LayoutOptions.Center;
            image.VerticalOptions = LayoutOptions.Center;

            string imagePath = GetPlatformImagePath(imageFile);
            // On an unrecognised platform the image gets no source, but the layout and its tap
            // gesture still work.
            if (imagePath != null)
            {
                image.Source = ImageSource.FromFile(imagePath);
            }

            layout.Children.Add(image);
            return layout;
        }

        private static string GetPlatformImagePath(string imageFile)
        {
            switch (Device.RuntimePlatform)
            {
                // "dm_viewdata.png" becomes "Assets/dm_viewdata.png" on UWP, while Android and iOS
                // use the bare file name.
                case Device.UWP:
                    return "Assets/" + imageFile;
                case Device.Android:
                case Device.iOS:
                    return imageFile;
                default:
                    return null;
            }
        }
    }
}
