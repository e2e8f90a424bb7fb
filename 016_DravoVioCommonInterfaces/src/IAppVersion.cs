/*
 * Gives the app's version, its build and the operating system's version as text.
 */
namespace DravoVio.CommonInterfaces
{
    public interface IAppVersion
    {
        string GetVersion();
        string GetBuild();
        string GetOsVersion();
    }
}
