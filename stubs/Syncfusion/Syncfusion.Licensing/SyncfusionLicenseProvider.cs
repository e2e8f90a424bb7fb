// Stand-in for Syncfusion.Licensing: the apps register a placeholder key at start; nothing is checked here.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey)
        {
        }
    }
}
