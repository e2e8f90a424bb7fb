/*
 * Calls the controller's REST API to log in, start a DCX download with or without a date range,
 * download the file, cancel the download, and read the date and time, the Wi-Fi scan list and the
 * controller and recorder details. Most calls return the raw HttpResponseMessage for the caller to
 * read.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using DravoVio.Common.Interrogator;

namespace DravoVio.CommonInterfaces
{
    /// <summary>
    /// The controller's REST API.
    /// </summary>
    public interface IService
    {
        Task<HttpResponseMessage> Login(string userName, string password);
        Task<HttpResponseMessage> InitiateDownloadOperation(string interrogationType, string dcxFileComment);
        Task<HttpResponseMessage> InitiateDownloadOperation(string interrogationType, string startDate, string endDate, string dcxFileComment);
        /// <summary>
        /// The token lets a caller stop a file download while it runs.
        /// </summary>
        Task<HttpResponseMessage> DownloadDCXFile(CancellationToken cancellationToken);
        Task<bool> CancelDownloadOperation();
        Task<HttpResponseMessage> GetDateTime();
        Task<List<WifiAccessInformation>> GetWifiScanList();
        Task<ControllerInformation> GetInterrogatorControllerInformation();
        Task<RecorderInformation> GetInterrogatorRecorderInformation();
    }
}
