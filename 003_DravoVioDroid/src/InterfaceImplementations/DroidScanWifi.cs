/*
 * Wraps Android's Wi-Fi manager and connectivity service behind IScanWifi, so shared code can
 * scan, connect, disconnect and toggle Wi-Fi. The constructor stores the manager in a static field
 * and registers a nested broadcast receiver for scan-result and Wi-Fi-state broadcasts. When a
 * scan finishes, the receiver rebuilds the static network list and raises its own event, which
 * this class forwards as Changed. Wi-Fi state changes go out through MessagingCenter under
 * "WifiStateChanged" instead. Connecting uses a network request on Android 10 and above and a
 * saved WifiConfiguration on older versions.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.Net.Wifi;
using Android.OS;
using DravoVio.Common;
using DravoVio.Common.WiFi;
using DravoVio.CommonInterfaces;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Application = Android.App.Application;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.DroidScanWifi))]
namespace DravoVio.Droid.InterfaceImplementations
{
	public class DroidScanWifi : IScanWifi
	{
		/// <summary>
		/// Static so the nested receiver can read ScanResults. Each new instance replaces it, as do
		/// ConnectWifi and DisConnect.
		/// </summary>
		private static WifiManager wifi;
		private WifiReceiver wifiReceiver;

		public bool CanAutoReconnect { get; set; } = true;

		/// <summary>
		/// Shared by every instance and the receiver. The constructor resets it, and each non-empty
		/// scan replaces it with a new sorted instance.
		/// </summary>
		public static ObservableCollection<WiFiModel> WiFiNetworksColl { get; set; }

		public DroidScanWifi()
        {
			WiFiNetworksColl = new ObservableCollection<WiFiModel>();

			wifi = (WifiManager)Application.Context.GetSystemService("wifi");

			wifiReceiver = new WifiReceiver();

			// The same receiver instance is registered twice, once per action, so a single
			// OnReceive handles both broadcasts.
			Application.Context.RegisterReceiver(wifiReceiver, new IntentFilter(WifiManager.ScanResultsAvailableAction));

			Application.Context.RegisterReceiver(wifiReceiver, new IntentFilter(WifiManager.WifiStateChangedAction));

			wifiReceiver.Changed += WifiReceiver_Changed;
		}

		public event EventHandler Changed;

		public delegate void ChangedEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Passes the network list as the sender, so handlers read the results from sender rather
		/// than from the event args.
		/// </summary>
		protected virtual void OnChanged(EventArgs e)
		{
			Changed?.Invoke(WiFiNetworksColl, e);
		}



		/// <summary>
		/// Returns at once with an emptied list when Wi-Fi is off. Otherwise it starts a scan and
		/// waits 3 seconds so the receiver can fill the list. The property is read after the wait,
		/// so the caller gets whichever instance the receiver last assigned.
		/// </summary>
		public async Task<ObservableCollection<WiFiModel>> ScanWifiNetworks()
		{
			try
			{
				if (!wifi.IsWifiEnabled)
				{
					WiFiNetworksColl.Clear();

					return WiFiNetworksColl;
				}
				else
				{
					wifi.SetWifiEnabled(true);

					wifi.StartScan();
				}
			}
			catch (Exception)
			{
			}

			await Task.Delay(3000);

			return WiFiNetworksColl;
		}

		/// <summary>
		/// The returned value only says whether the scan was started. Results arrive later through
		/// Changed.
		/// </summary>
		public bool ScanWifiNetworksWithNoDelay()
		{
			if (!wifi.IsWifiEnabled)
			{
				wifi.SetWifiEnabled(true);
			}
			return wifi.StartScan();

		}

		private void WifiReceiver_Changed(object sender, EventArgs e)
		{
			OnChanged(e);
		}

		/// <summary>
		/// Only detaches the forwarding handler. The broadcast registration stays until
		/// UnregisterBroadCastReceiverEvent is called.
		/// </summary>
		public void UnRegisterEvent()
        {
			if (wifiReceiver != null)
			{
				wifiReceiver.Changed -= WifiReceiver_Changed;			
			}
		}

		/// <summary>
		/// One unregister call removes the receiver for both intent filters registered in the
		/// constructor.
		/// </summary>
		public void UnregisterBroadCastReceiverEvent()
		{
			if(wifiReceiver != null)
			{
				Application.Context.UnregisterReceiver(wifiReceiver);
			}
		}

		public async Task<bool> ConnectWifi(string SelectedSsid, string password, bool canDelay = true)
		{
			bool connectionStatus = false;
			try
			{
				var ssid = SelectedSsid;
				var pass = password;

				#region For Android 10 and Above

				// SDK 29 is Android 10.
				if ((int)Build.VERSION.SdkInt >= 29)
				{
					var specifier = new WifiNetworkSpecifier.Builder()
																   .SetSsid(SelectedSsid)
																   .SetWpa2Passphrase(password)
																   .Build();

					var request = new NetworkRequest.Builder()
													 .AddTransportType(TransportType.Wifi)
													 .SetNetworkSpecifier(specifier)
												  .Build();

					var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Android.Content.Context.ConnectivityService);
					connectivityManager.RequestNetwork(request, new ConnectivityManager.NetworkCallback());
					// True here means the request was issued, not that a connection was made. The
					// callback passed above has no overrides, so the outcome is not observed.
					connectionStatus = true;
					return connectionStatus;
				}
				#endregion

				#region For Android below Android 10

				else
				{
					var wifiConfig = new WifiConfiguration();
					// WifiConfiguration expects quoted strings, so SSID MyNet becomes "MyNet" with
					// the quotes included. The same quoted form is used to match saved networks
					// below.
					wifiConfig.Ssid = string.Format("\"{0}\"", ssid);

					wifiConfig.AllowedAuthAlgorithms.Set(Convert.ToInt32(AuthAlgorithmType.Open));

					wifiConfig.AllowedProtocols.Set(Convert.ToInt32(ProtocolType.Wpa));
					wifiConfig.AllowedProtocols.Set(Convert.ToInt32(ProtocolType.Rsn));

					wifiConfig.AllowedKeyManagement.Set(Convert.ToInt32(KeyManagementType.WpaPsk));

					wifiConfig.AllowedPairwiseCiphers.Set(Convert.ToInt32(PairwiseCipherType.Ccmp));
					wifiConfig.AllowedPairwiseCiphers.Set(Convert.ToInt32(PairwiseCipherType.Tkip));

					wifiConfig.AllowedGroupCiphers.Set(Convert.ToInt32(GroupCipherType.Wep40));
					wifiConfig.AllowedGroupCiphers.Set(Convert.ToInt32(GroupCipherType.Wep104));
					wifiConfig.AllowedGroupCiphers.Set(Convert.ToInt32(GroupCipherType.Ccmp));
					wifiConfig.AllowedGroupCiphers.Set(Convert.ToInt32(GroupCipherType.Tkip));

					wifiConfig.PreSharedKey = string.Format("\"{0}\"", pass);



					WifiManager wifiManager = (WifiManager)Application.Context.GetSystemService(Android.Content.Context.WifiService);
					wifi = wifiManager;

					if (!wifi.IsWifiEnabled)
					{
						wifi.SetWifiEnabled(true);
					}

					// Any configured network with the same SSID is removed before the new one is added. This means
					// the lookup below only finds a match if a removal failed.
					foreach (WifiConfiguration item in wifi.ConfiguredNetworks.Where(cn => cn.Ssid == wifiConfig.Ssid).ToList())
					{
						wifi.RemoveNetwork(item.NetworkId);
					}

					WifiConfiguration currentWifiConfig = wifi.ConfiguredNetworks.FirstOrDefault(cn => cn.Ssid == wifiConfig.Ssid);
					int networkId;

					if (currentWifiConfig != null)
					{
						networkId = currentWifiConfig.NetworkId;
					}
					// AddNetwork returns -1 on failure, and the next check then falls back to the
					// saved network's id.
					networkId = wifi.AddNetwork(wifiConfig);
					wifi.UpdateNetwork(wifiConfig);

					if (networkId == -1 && currentWifiConfig != null)
					{
						networkId = currentWifiConfig.NetworkId;
					}

					// If ConnectionInfo is null, no connect is attempted and connectionStatus
					// stays false.
					var oldNetworkInfo = wifi.ConnectionInfo;
					if (oldNetworkInfo != null)
					{
						if (oldNetworkInfo.NetworkId != networkId)
						{
							wifi.Disconnect();
							// Passing true disables the other saved networks, so the device tries
							// only this one when it reconnects.
							wifi.EnableNetwork(networkId, true);
							connectionStatus = wifi.Reconnect();
						}
						else if (oldNetworkInfo.NetworkId == networkId)
						{
							//It is already connected
							var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Android.Content.Context.ConnectivityService);
							// Returns the live connection state of the active network rather than
							// the reconnect result, and skips the delay below.
							NetworkInfo addNetWorkInfo = connectivityManager?.ActiveNetworkInfo;

							if (addNetWorkInfo != null && addNetWorkInfo.IsConnected)
							{
								return true;
							}
							else
							{
								return false;
							}
						}
					}
				}       


				wifi.CreateWifiLock(WifiMode.Full, "myLockId");

				//all of these time delays are necessary 
				if (canDelay)
					await Task.Delay(3000);

				#endregion

				// On the legacy path this is the result of Reconnect, or false if no reconnect was
				// attempted.
				return connectionStatus;
			}
			catch (Exception ex)
			{
				//ignored
				return false;
			}
		}


		/// <summary>
		/// Waits 1 second, then reports true only while Xamarin.Essentials lists Wi-Fi among the
		/// active connection profiles. Any exception yields false.
		/// </summary>
		public async Task<bool> GetWifiConnectionStatus()
		{
			try
			{
				await Task.Delay(1000);

				var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Android.Content.Context.ConnectivityService);

				if (Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi))
				{
					return true;
				}


			}
			catch (Exception ex)
			{
				//ignored
				return false;
			}
			return false;
		}

		/// <summary>
		/// Disconnects and then removes the saved network whose quoted SSID matches, so the network
		/// is not rejoined automatically. Errors are swallowed.
		/// </summary>
		public void DisConnect(string accessPoint)
		{
			try
			{
				if (wifi == null)
					wifi = (WifiManager)Application.Context.GetSystemService(Android.Content.Context.WifiService);

				if (wifi != null)
				{
					wifi.Disconnect();
					string formattedAccesspoint = string.Format("\"{0}\"", accessPoint);
					WifiConfiguration currentWifiConfig = wifi.ConfiguredNetworks.FirstOrDefault(cn => cn.Ssid == formattedAccesspoint);

					if (currentWifiConfig != null)
					{
						wifi.DisableNetwork(currentWifiConfig.NetworkId);
						wifi.RemoveNetwork(currentWifiConfig.NetworkId);
					}
				}
			}
			catch (Exception ex)
			{
				//ignored
			}
		}

		/// <summary>
		/// Returns an empty string when there is no manager, and null when the manager has no
		/// connection info.
		/// </summary>
		public string GetConnectedSSID()
		{
			if (wifi != null)
			{
				return wifi.ConnectionInfo?.SSID;
			}
			else
			{
				return string.Empty;
			}
		}

		public bool IsWiFiEnabled()
		{
			if (wifi != null)
			{
				return wifi.IsWifiEnabled;
			}
			else
			{
				return false;
			}
		}

		public bool EnableWiFi()
		{
			if (wifi != null)
			{
				// Because of short-circuiting, this returns false when Wi-Fi is already on. It is
				// true only when Wi-Fi was off and enabling succeeded.
				return !wifi.IsWifiEnabled && wifi.SetWifiEnabled(true);
			}
			else
			{
				return false;
			}
		}

		public bool DisableWiFi()
		{
			if (wifi != null)
			{
				return wifi.SetWifiEnabled(false);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Turns system broadcasts into the shared network list, its Changed event, and
		/// MessagingCenter messages.
		/// </summary>
		public class WifiReceiver : BroadcastReceiver
		{
			public delegate void ChangedEventHandler(object sender, EventArgs e);
			public event ChangedEventHandler Changed;

			public bool IsWifiEnabled { get; set; }

			public override void OnReceive(Context context, Intent intent)
			{
				try
				{
					var action = intent.Action;

					if (action == WifiManager.WifiStateChangedAction)
					{
						// Only the Disabled and Enabled states are acted on. Enabling, disabling
						// and unknown states leave IsWifiEnabled unchanged and send no message.
						int wifiStateExtra = intent.GetIntExtra(WifiManager.ExtraWifiState, (int)Android.Net.WifiState.Unknown);

						switch (wifiStateExtra)
						{
							case (int)Android.Net.WifiState.Disabled:
								IsWifiEnabled = false;
								MessagingCenter.Send<object, string>(this, "WifiStateChanged", "Disabled");
								break;
							case (int)Android.Net.WifiState.Enabled:
								IsWifiEnabled = true;
								MessagingCenter.Send<object, string>(this, "WifiStateChanged", "Enabled");
								break;
						}
					}
					else if (action == WifiManager.ScanResultsAvailableAction)
					{
						if (WiFiNetworksColl != null)
						{
							WiFiNetworksColl.Clear();
						}

						// Reads results through the outer class's static manager, not through the
						// context passed in.
						foreach (var v in wifi.ScanResults)
						{
							WiFiModel wifiModel = new WiFiModel();
							wifiModel.Ssid = v.Ssid;
							wifiModel.SignalStrength = v.Level;

							// Any WEP, PSK or EAP marker in the capabilities string counts as
							// secure; anything else is open.
							if (v.Capabilities.Contains("WEP"))
							{
								wifiModel.Capabilities = "secure"; 
							}
							else if (v.Capabilities.Contains("PSK"))
							{ 
								wifiModel.Capabilities = "secure"; 
							}
							else if (v.Capabilities.Contains("EAP"))
							{
								wifiModel.Capabilities = "secure"; 
							}
							else
							{ 
								wifiModel.Capabilities = "open"; 
							}


							var data = WiFiNetworksColl.FirstOrDefault(cn => cn.Ssid == wifiModel.Ssid);  // Skip networks that are already added
							// Keeps the first result seen per SSID and drops hidden networks with
							// empty SSIDs, so several access points broadcasting one SSID give a
							// single entry.
							if (data == null && !string.IsNullOrEmpty(wifiModel.Ssid))
							{
								WiFiNetworksColl.Add(wifiModel);
							}
						}

						// An empty scan leaves the cleared list in place and raises no event.
						if (WiFiNetworksColl.Count > 0)
						{
							// Sorts strongest first: levels are negative dBm, so -40 comes before
							// -70. Holders of the previous instance keep the unsorted list.
							WiFiNetworksColl = new ObservableCollection<WiFiModel>(WiFiNetworksColl.OrderByDescending(item => item.SignalStrength).ToList());

							if (Changed != null)
							{
								Changed(this, EventArgs.Empty);
							}
						}
					}
				}
				catch (Exception ex)
				{
					//ignored
				}
			}
		}
	}
}
