/*
 * Enables location services; the flag says whether this is done at device level.
 */
namespace DravoVio.CommonInterfaces
{
    public interface ILocationService
    {
        void LocationServiceEnable(bool isDeviceLevel);
    }
}
