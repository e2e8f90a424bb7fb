using System.Net.Http;
using System.Net.Security;
using DravoVio.Common;
using DravoVio.Services;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.HTTPClientHandlerCreationService))]
namespace DravoVio.Droid.InterfaceImplementations
{
    /// <summary>
    /// The handler for the controller's REST API. The controller serves HTTPS with its own
    /// certificate, which no authority has signed, so the handler accepts any certificate from the
    /// controller's address; other hosts still need a valid one.
    /// </summary>
    public class HTTPClientHandlerCreationService : IHTTPClientHandlerCreationService
    {
        public HttpClientHandler GetInsecureHandler()
        {
            return new HttpClientHandler
            {
                ServerCertificateCustomValidationCallback = (message, certificate, chain, errors) =>
                    errors == SslPolicyErrors.None || message.RequestUri.Host == ApplicationOptions.IPToCommunicate
            };
        }
    }
}
