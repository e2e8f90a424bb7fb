using System.Threading.Tasks;

namespace DravoVio.CommonInterfaces
{
    /// <summary>
    /// The settings file that ApplicationOptions is loaded from and saved to.
    /// </summary>
    public interface ISettingsFile
    {
        Task<bool> CreateSettings();
        Task<bool> WriteSettings();
    }
}
