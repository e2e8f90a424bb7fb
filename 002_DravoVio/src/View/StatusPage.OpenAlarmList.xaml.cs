/*
 * Declares part of StatusPage, a XAML-compiled Xamarin.Forms page; this part only adds a
 * constructor that builds the page.
 */
using System.Timers;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using Plugin.Connectivity;
using Syncfusion.SfBusyIndicator.XForms;

using DravoVio.DomainObjects;
using DravoVio.BaseViewModelCode;
using DravoVio.View;
using System.Runtime.CompilerServices;
using Application = Xamarin.Forms.Application;

namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class StatusPage : ContentPage
    {
        public StatusPage()
        {
            // InitializeComponent builds the XAML-defined controls; named elements are null until
            // it runs.
            InitializeComponent();
        }
    }
}
