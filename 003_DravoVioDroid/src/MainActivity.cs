/*
 * Hosts the Xamarin.Forms app in a single-task Android activity and handles files shared to it as
 * well as runtime permissions. OnCreate hooks up exception logging and limits TLS to 1.2 with a
 * certificate check. It also stores the screen size in density-independent units, fills the shared
 * IAndroidGlobals and gives ControllerManager a Wi-Fi settings launcher. It then loads the tablet
 * or phone App according to device idiom. A file shared through ACTION_SEND, at launch or through
 * OnNewIntent, is copied into the DCX download folder and announced over MessagingCenter for
 * navigation. Location, Wi-Fi and storage permissions are requested together, and the result
 * handler can prompt once more and then checks that location providers are on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Net;
using Android.Locations;
using DravoVio.CommonInterfaces;
using DravoVio.OnlineServices;
using Telvovel.DataLinePhone.Helpers;
using Xamarin.Forms;
using Plugin.CurrentActivity;
using DravoVio.Helpers;
using DravoVio.BaseViewModelCode.DataManager;
using App = DravoVio.App;

namespace DravoVio.Droid
{
    /// <summary>
    /// SingleTask means later shares reach the running instance through OnNewIntent. Handling
    /// ScreenSize and Orientation changes itself keeps the activity from being recreated on
    /// rotation. The intent filter accepts ACTION_SEND of application/octet-stream data.
    /// </summary>
    [Activity(Label = "DataLINEConnect", Icon = "@drawable/DataLINE_Connect_app_icon", Theme = "@style/MainTheme", MainLauncher = false, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, LaunchMode = LaunchMode.SingleTask)]
    [IntentFilter(new string[] { Intent.ActionSend }, Categories = new string[] { Intent.CategoryDefault }, DataMimeType = "application/octet-stream")]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        // Broadcast after a location permission result, whether permissions were granted or not,
        // unless the repeated-denial return or an exception cuts the handler short.
        private const string LOCATION_PERMISSION_GRANTED_MESSAGE = "LocationPermissionGranted";
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                // Set before base.OnCreate, which inflates the tab bar and toolbar from these
                // layouts.
                TabLayoutResource = Resource.Layout.Tabbar;
                ToolbarResource = Resource.Layout.Toolbar;

                base.OnCreate(bundle);
                // Starts CrossCurrentActivity tracking with this activity; MainApplication also
                // initializes it at application level.
                CrossCurrentActivity.Current.Init(this, bundle);
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

                //Handle Background unhandled Thread exception here
                AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironmentOnUnhandledException;

                // Sets the process-wide protocol to TLS 1.2 only and adds
                // ServerCertificateValidation to decide which server certificates are accepted.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; // Added here to avoid Exception caused by SSl version is not supported
                ServicePointManager.ServerCertificateValidationCallback += ServerCertificateValidation;
                // Converts pixels to density-independent units, for example 1080x1920 px at
                // density 3 gives 360x640, truncated to int for App.ScreenSize.
                var metrics = Resources.DisplayMetrics;
                double width = (metrics.WidthPixels / metrics.Density);
                double height = (metrics.HeightPixels / metrics.Density);
                App.ScreenSize = new Size((int)width, (int)height);

                // Forms.Init must run before DependencyService lookups and LoadApplication; the
                // IAndroidGlobals lookup resolves to the registered ApplicationGlobals.
                Forms.Init(this, bundle);
                var globals = DependencyService.Get<IAndroidGlobals>();
                globals.ApplicationContext = Application.ApplicationContext;
                globals.ActivityContext = this;
                // The stored delegate lets shared code open the device Wi-Fi settings page without
                // touching Android types.
                ControllerManager.Instance.OpenWiFiSettings = OpenDeviceWiFiSettings;
                // Tablets get landscape orientation and the DravoVio App, phones get portrait and
                // the phone App; any other idiom loads no application.
                if (Device.Idiom == TargetIdiom.Tablet)
                {
                    RequestedOrientation = ScreenOrientation.Landscape;
                    LoadApplication(new App());
                }
                else if (Device.Idiom == TargetIdiom.Phone)
                {
                    RequestedOrientation = ScreenOrientation.Portrait;
                    LoadApplication(new Telvovel.DataLinePhone.Views.App());
                }

                // A share carries the file name in the subject extra and the content URI in the
                // first ClipData item; the stream is opened through ContentResolver and handed
                // over for copying.
                if (Intent.Action == Intent.ActionSend)
                {
                    var fileName = Intent.GetStringExtra(Intent.ExtraSubject);
                    ClipData.Item item = Intent.ClipData.GetItemAt(0);
                    var stream = this.ContentResolver.OpenInputStream(Android.Net.Uri.Parse(item.Uri.ToString()));
                    OpenAttachedDCXFile(fileName, stream);
                }
                HasLocationPermission();
            }
            catch (Exception ex)
            {
                // Any exception ends the remaining startup steps and is only logged.
                LogHelper.WriteLog(LogType.Error, $"MainActivity - OnCreate - exception occured due to {ex.Message} {ex.StackTrace}");
            }
        }
        // Counts denial prompts: it starts at 1 and becomes 2 after the first Snackbar, so every
        // later denial returns early.
        int permissionCount = 1;
        // Handles shares delivered to the already running single-task activity, using the same
        // extraction as OnCreate.
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            if (intent.Action == Android.Content.Intent.ActionSend)
            {
                var fileName = intent.GetStringExtra(Intent.ExtraSubject);
                ClipData.Item item = intent.ClipData.GetItemAt(0);
                var stream = this.ContentResolver.OpenInputStream(Android.Net.Uri.Parse(item.Uri.ToString()));
                OpenAttachedDCXFile(fileName, stream);
            }
        }

        // Copies the shared stream to a file named after the share subject in the DCX download
        // folder, then passes a DataManagerFileInfo to navigation code through MessagingCenter.
        // Errors are logged and not rethrown.
        private void OpenAttachedDCXFile(string subject, Stream dcxStream)
        {
            try
            {
                string downloadFolder = DependencyService.Get<IFileOperations>().GetDcxDownloadPath();
                string filePath = System.IO.Path.Combine(downloadFolder, subject);
                // Rejects subjects that resolve outside the folder, such as names with .. segments
                // or absolute paths (Path.Combine returns a rooted subject unchanged), and closes
                // the stream before returning.
                if (!IsInsideFolder(downloadFolder, filePath))
                {
                    LogHelper.WriteLog(LogType.Error, $"MainActivity - OpenAttachedDCXFile - file name {subject} does not resolve to a file in the download folder");
                    dcxStream?.Close();
                    return;
                }
                DataManagerFileInfo fileInfo = new DataManagerFileInfo();
                fileInfo.FilePath = filePath;
                fileInfo.FileName = subject;

                // Deleting first means FileMode.Append starts from an empty file, so the result is
                // a fresh copy and not an extension of an older file.
                if (System.IO.File.Exists(filePath))
                {
                    System.IO.File.Delete(filePath);
                }
                using (var fileStrem = new System.IO.FileStream(filePath, System.IO.FileMode.Append, System.IO.FileAccess.Write))
                {
                    // The using block closes the destination file; the source stream is closed
                    // explicitly inside it.
                    dcxStream.CopyTo(fileStrem);
                    dcxStream.Flush();
                    dcxStream.Close();
                }
                // Subscribes just before sending, and the handler unsubscribes after the first
                // message, so each share navigates once. Without a source filter, it receives this
                // key from any sender.
                MessagingCenter.Subscribe<object, object>(this, "AttachedFileInfo", (s, attachedFile) =>
                 {
                     // The navigation target follows the device idiom, matching the App chosen in
                     // OnCreate.
                     if (global::Xamarin.Forms.Device.Idiom == TargetIdiom.Phone)
                     {
                         new NavigationToDCXManager().NaviagteToPhoneDCXManager(attachedFile);
                     }
                     else if (global::Xamarin.Forms.Device.Idiom == TargetIdiom.Tablet)
                     {
                         new NavigationToDCXManager().NaviagteToDCXManager(attachedFile);
                     }
                     MessagingCenter.Unsubscribe<object, object>(this, "AttachedFileInfo");
                 });
                MessagingCenter.Send<object, object>(this, "AttachedFileInfo", fileInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Error, $"MainActivity - OpenAttachedDCXFile - exception occured due to {ex.Message} {ex.StackTrace}");
            }
        }
        // Normalizes both paths and requires the file to lie strictly below the folder. The
        // trailing separator stops sibling prefixes: /data/dcx becomes /data/dcx/, so
        // /data/dcxother/a fails while /data/dcx/a passes. The length check rejects the folder
        // itself, and an empty folder stands for the current directory. The comparison is ordinal
        // and case-sensitive.
        private static bool IsInsideFolder(string folder, string path)
        {
            string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                root += System.IO.Path.DirectorySeparatorChar;
            }
            string fullPath = System.IO.Path.GetFullPath(path);
            return fullPath.Length > root.Length && fullPath.StartsWith(root, StringComparison.Ordinal);
        }

        // Accepts a server certificate only when the platform reports no SslPolicyErrors at all.
        private bool ServerCertificateValidation(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        // Logs exceptions raised through the Android environment without marking them handled.
        void AndroidEnvironmentOnUnhandledException(object sender, EventArgs e)
        {
            LogHelper.WriteLog(LogType.Error, $"Unhandled exception occured due to {sender} {e.ToString()}");
        }

        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
        }

        // Logs only the stack trace of the exception object, not its message.
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogHelper.WriteLog(LogType.Error, $"Current Domain Unhandled exception occured due to {(e.ExceptionObject as Exception).StackTrace}");
        }

        private const int LOCATION_PERMISSION_REQUEST_CODE = 1000;
        // For the location request code, indices 0 to 4 match the five permissions requested by
        // HasLocationPermission, and any denial triggers the prompt logic. It then looks for a
        // granted fine or coarse location entry and finally broadcasts the granted message. Any
        // exception in this block, such as a results array shorter than five, is swallowed.
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == LOCATION_PERMISSION_REQUEST_CODE)
            {
                try
                {
                    if ((grantResults != null && grantResults[0] == Android.Content.PM.Permission.Denied)
                        || (grantResults != null && grantResults[1] == Android.Content.PM.Permission.Denied)
                        || (grantResults != null && grantResults[2] == Android.Content.PM.Permission.Denied)
                        || (grantResults != null && grantResults[3] == Android.Content.PM.Permission.Denied)
                        || (grantResults != null && grantResults[4] == Android.Content.PM.Permission.Denied))
                    {
                        if (permissionCount > 1)
                        {
                            // Returning here also skips the location check, the granted message
                            // and the base call.
                            return;
                        }
                        var view = FindViewById(Android.Resource.Id.Content);

                        if (view != null)
                        {
                            // The Ok action calls HasLocationPermission, which requests the
                            // missing permissions again.
                            Snackbar.Make(view, "Wifi/Location permission required to communicate with the controller", Snackbar.LengthLong)
                                    .SetActionTextColor(GetColor(Android.Resource.Color.White))
                                    .SetAction("Ok", View =>
                                    {
                                        HasLocationPermission();
                                    }).Show();
                        }
                        permissionCount = permissionCount + 1;
                    }
                    // This runs even after a denial, so granting location while denying storage
                    // still reaches the provider check; one match is enough, hence the break.
                    for (int i = 0; i < permissions.Length; i++)
                    {
                        if (permissions[i] == Android.Manifest.Permission.AccessCoarseLocation || permissions[i] == Android.Manifest.Permission.AccessFineLocation)
                        {
                            if (grantResults[i] == Android.Content.PM.Permission.Granted)
                            {
                                OpenSettingsForLocation();
                                break;
                            }
                        }
                    }
                    MessagingCenter.Send<object>(this, LOCATION_PERMISSION_GRANTED_MESSAGE);
                }
                catch (Exception)
                {
                }
            }
            // Forwards every result to the base class, including those for the location request
            // code.
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        // On API 23 and above, requests all five permissions in one call when any is missing, and
        // the answer returns through OnRequestPermissionsResult. When all are held, it goes
        // straight to the provider check. Below API 23 it does nothing, since those versions grant
        // permissions at install.
        public void HasLocationPermission()
        {
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                if (CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted || CheckSelfPermission(Android.Manifest.Permission.AccessCoarseLocation) != Android.Content.PM.Permission.Granted || CheckSelfPermission(Android.Manifest.Permission.ChangeWifiState) != Android.Content.PM.Permission.Granted || CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted || CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted
                    )
                {
                    // This order fixes the grantResults indices that OnRequestPermissionsResult
                    // reads.
                    string[] permissions = { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation, Android.Manifest.Permission.ChangeWifiState, Android.Manifest.Permission.WriteExternalStorage, Android.Manifest.Permission.ReadExternalStorage };
                    RequestPermissions(permissions, LOCATION_PERMISSION_REQUEST_CODE);
                }
                else
                {
                    OpenSettingsForLocation();
                }
            }
        }

        // When neither the GPS nor the network provider is enabled, asks through
        // IMessageBoxService. A response of 0 opens the location source settings, and any other
        // response shows a toast. Being async void, its errors never reach the caller, but the try
        // block also catches those after the await.
        private async void OpenSettingsForLocation()
        {
            try
            {
                LocationManager locationManager = (LocationManager)Android.App.Application.Context.GetSystemService(Context.LocationService);
                if (locationManager != null)
                {
                    var providerStatus = locationManager.IsProviderEnabled(LocationManager.GpsProvider) || (locationManager.IsProviderEnabled(LocationManager.NetworkProvider));
                    if (!providerStatus)
                    {
                        var response = await DependencyService.Get<IMessageBoxService>().Show("DataLINE Connect", "Turn on Location services need to be on for this app to use of Wi-Fi", Common.IconType.Warning, Common.MessageBoxButtons.OkCancel);
                        if (response == 0)
                        {
                            var intent = new Android.Content.Intent(Android.Provider.Settings.ActionLocationSourceSettings);
                            // NewTask is needed to start an activity from the application context,
                            // and ClearTask clears that task first.
                            intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                            Application.StartActivity(intent);
                        }
                        else
                        {
                            DependencyService.Get<IToastMessage>().DisplayMessage("Wifi/Location permission required to communicate with the controller");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Error, $"MainActivity - OpenDeviceWiFiSettings - exception occured due to {ex.Message} {ex.StackTrace}");
            }
        }

        // Invoked through ControllerManager.OpenWiFiSettings; opens the system Wi-Fi settings from
        // the application context and logs any failure.
        private void OpenDeviceWiFiSettings()
        {
            try
            {
                Android.Content.Intent intent = new Android.Content.Intent(Android.Provider.Settings.ActionWifiSettings);
                intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                Application.StartActivity(intent);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Error, $"MainActivity - OpenDeviceWiFiSettings - exception occured due to {ex.Message} {ex.StackTrace}");
            }
        }
    }
}
