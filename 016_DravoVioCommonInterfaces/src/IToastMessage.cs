/*
 * Shows a short message to the user.
 */
namespace DravoVio.CommonInterfaces
{
    public interface IToastMessage
    {
        void DisplayMessage(string message);
    }
}
