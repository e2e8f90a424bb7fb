/*
 * Code-behind for the options page: it binds a ProgramOptionsViewModel, locks the demo-mode switch
 * once demo mode is on, and keeps the Wi-Fi switch and network list in step with Wi-Fi state and
 * Android location permission. OnAppearing subscribes to "WifiStateChanged" messages and, when
 * Wi-Fi is enabled in the options, restarts the view model's timer. OnDisappearing rereads
 * settings, unsubscribes and stops the timer. Both return early in demo mode. Network items are
 * filtered by SSID against the search bar text.
 */
using DravoVio.Common;
using DravoVio.Common.WiFi;
using DravoVio.CommonInterfaces;
using DravoVio.Helpers;
using DravoVio.ViewModel;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Syncfusion.DataSource;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProgramOptions : ContentPage
	{
		private ProgramOptionsViewModel _programOptionsViewModel;
		private ILocationService _locationService;
		SearchBar searchBar;
		public ProgramOptions()
		{
			InitializeComponent();
			MessageBoxService messageBoxService = new MessageBoxService();
			this._programOptionsViewModel = new ProgramOptionsViewModel(messageBoxService);
			_locationService = DependencyService.Get<ILocationService>();
			BindingContext = this._programOptionsViewModel;
			// On Android the switch is disabled before IsChecked is set, so if StateChanged fires,
			// the handler's IsEnabled guard returns at once.
			DemoMode.StateChanged += DemoMode_StateChanged;
			if (ApplicationOptions.IsDemoMode)
			{
				if (Device.RuntimePlatform == Device.Android)
				{
					DemoMode.IsEnabled = false;
				}
				else
				{
					DemoMode.InputTransparent = true;
				}
				DemoMode.IsChecked = true;
				this._programOptionsViewModel.InitializeDemoMode();
			}
		}

		private void DemoMode_StateChanged(object sender, StateChangedEventArgs e)
		{
			if (!DemoMode.IsEnabled)
			{
				return;
			}
			// Locks the switch so demo mode cannot be turned off from this page. Android disables
			// it, while other platforms only stop it taking touches.
			if (Device.RuntimePlatform == Device.Android)
			{
				DemoMode.IsEnabled = false;
			}
			else
			{
				DemoMode.InputTransparent = true;
			}
			ApplicationOptions.IsDemoMode = true;
			this._programOptionsViewModel.InitializeDemoMode();
			// Demo mode is started in the view model, the main page and the app, in that order.
			MainPage.InitializeDemoMode("DEMO123456Z");
			(Xamarin.Forms.Application.Current as App).InitializeDemoMode();
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();
			ApplicationOptions.IsSettingPageActive = true;
			if (ApplicationOptions.IsDemoMode)
			{
				return;
			}
			this._programOptionsViewModel.WifiSwitchOnOff =
				this._programOptionsViewModel.Instance.IsWiFiEnabled();

			// Handlers run on the main thread because they change bound view-model state. Messages
			// other than "Enabled" and "Disabled" are ignored.
			MessagingCenter.Subscribe<object, String>(this, "WifiStateChanged", (sender, msg) =>
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					if (msg == "Enabled")
					{
						// On Android, Wi-Fi turning on only shows the switch on when location
						// permission is not denied.
						if (Device.RuntimePlatform == Device.Android)
						{
							checkLocationPermissionStatus();
						}
						else
						{
							this._programOptionsViewModel.WifiSwitchOnOff = true;
						}
					}
					else if (msg == "Disabled")
					{
						this._programOptionsViewModel.WifiSwitchOnOff = false;
						this._programOptionsViewModel.WifiNetworks.Clear();
					}
				});
			});

			if (ApplicationOptions.IsWifiEnabled)
			{
				// StopTimer is called before StartTimer on each appearance.
				this._programOptionsViewModel?.StopTimer();
				this._programOptionsViewModel?.StartTimer();
			}
			if (Device.RuntimePlatform == Device.Android)
			{
				// A denied location permission forces the switch off and empties the network list.
				if (await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location) == PermissionStatus.Denied)
				{
					this._programOptionsViewModel.WifiSwitchOnOff = false;
					this._programOptionsViewModel.WifiNetworks.Clear();
				}
			}
		}

		/// <summary>
		/// Async void, so callers do not wait for the permission result.
		/// </summary>
		async void checkLocationPermissionStatus()
		{
			if (await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location) == PermissionStatus.Denied)
			{
				this._programOptionsViewModel.WifiSwitchOnOff = false;
				_locationService.LocationServiceEnable(true);
			}
			else
			{
				this._programOptionsViewModel.WifiSwitchOnOff = true;
			}
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			ApplicationOptions.IsSettingPageActive = false;
			if (ApplicationOptions.IsDemoMode)
			{
				return;
			}
			this._programOptionsViewModel.ReadSettings();
			MessagingCenter.Unsubscribe<object, String>(this, "WifiStateChanged");
			// Detaches the view model's handler from the Wi-Fi instance's Changed event.
			this._programOptionsViewModel.Instance.Changed -= this._programOptionsViewModel.WifiInstance_Changed;
			this._programOptionsViewModel?.StopTimer();
		}

		private void OnFilterTextChanged(object sender, TextChangedEventArgs e)
		{
			// Only stores the search bar; FilterFiles reads its text later.
			this.searchBar = sender as SearchBar;
		}

		private bool FilterFiles(object obj)
		{
			// Matching is a case-insensitive substring test, so "home" matches the SSID
			// "MyHOME-5G". A missing bar or null text keeps every item.
			if (this.searchBar == null || this.searchBar.Text == null || (obj as WiFiModel).Ssid.ToLower().Contains(this.searchBar.Text.ToLower()))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private void DataSource_FilterChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			ObservableCollection<WiFiModel> source = new ObservableCollection<WiFiModel>();
			foreach (var item in (sender as DataSource).DisplayItems)
			{
				source.Add(item as WiFiModel);
			}
		}
	}
}
