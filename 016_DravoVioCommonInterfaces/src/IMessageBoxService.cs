using System.Threading.Tasks;
using DravoVio.Common;

namespace DravoVio.CommonInterfaces
{
    /// <summary>
    /// A message box; the result is 0 for Ok/Yes and 1 for the second button.
    /// </summary>
    public interface IMessageBoxService
    {
        Task<int> Show(string title, string messageText, IconType Icon);
        Task<int> Show(string title, string messageText, IconType Icon, MessageBoxButtons msgBoxButtons);
    }
}
