// Stand-in for Plugin.Permissions: answers from the permissions that the device has granted to the
// app (permissions.txt in the device root, kept by the Android stand-in); a request is granted, as a
// user who taps Allow, and stored there.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    /// <summary>
    /// Only five permissions are named here. The plugin's Permission enum also has others, such as
    /// Camera and Contacts.
    /// </summary>
    public enum Permission { Unknown, Location, LocationWhenInUse, LocationAlways, Storage }

    public enum PermissionStatus { Denied, Disabled, Granted, Restricted, Unknown }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
    }

    public class PermissionsImplementation
    {
        static string[] AndroidNames(Permission permission)
        {
            switch (permission)
            {
                case Permission.Storage:
                    return new[] { "android.permission.READ_EXTERNAL_STORAGE", "android.permission.WRITE_EXTERNAL_STORAGE" };
                default:
                    return new[] { "android.permission.ACCESS_COARSE_LOCATION", "android.permission.ACCESS_FINE_LOCATION" };
            }
        }

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            var granted = DeviceState.Lines("permissions.txt");
            return Task.FromResult(AndroidNames(permission).Any(granted.Contains) ? PermissionStatus.Granted : PermissionStatus.Denied);
        }

        /// <summary>
        /// Every requested permission is granted without asking. The plugin instead shows the
        /// system prompt and reports the user's answer.
        /// </summary>
        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            string file = DeviceState.PathOf("permissions.txt");
            var granted = DeviceState.Lines("permissions.txt").ToList();
            foreach (var name in permissions.SelectMany(AndroidNames).Where(n => !granted.Contains(n)))
                granted.Add(name);
            if (file != null)
                File.WriteAllLines(file, granted);
            return Task.FromResult(permissions.ToDictionary(p => p, p => PermissionStatus.Granted));
        }
    }
}
