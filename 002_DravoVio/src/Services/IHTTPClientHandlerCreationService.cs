using System.Net.Http;

namespace DravoVio.Services
{
    // Service to create an insecure HTTP Client handler.
    public interface IHTTPClientHandlerCreationService
    {
        /// <summary>
        /// Returns a handler created by the platform implementation of this interface.
        /// </summary>
        HttpClientHandler GetInsecureHandler();
    }
}
