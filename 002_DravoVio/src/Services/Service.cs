/*
 * Runs a client for a recorder's controller over HTTPS: login, controller and recorder
 * information, the controller's clock, a Wi-Fi scan list, and downloading a DCX trip-data file to
 * local storage. Every request goes through one static HttpClient whose default headers are
 * cleared and refilled by each method, so requests must not overlap if each is to carry its own
 * headers. Login stores the session id and token in ApplicationOptions, and every later request
 * sends them. A download starts with InitiateDownloadOperation, which picks the local file path.
 * DownloadDCXFile then polls the "next" endpoint until the controller reports completion, and
 * ReadFileInfo saves the finished file to that path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.Common.Interrogator;
using DravoVio.CommonInterfaces;
using Newtonsoft.Json;
using Xamarin.Forms;

[assembly: Dependency(typeof(DravoVio.Services.Service))]
namespace DravoVio.Services
{
    /// <summary>
    /// Registered with the Xamarin DependencyService by the assembly attribute above, so callers
    /// get it through DependencyService.Get rather than constructing it directly.
    /// </summary>
    public class Service : IService
    {
        #region DataMembers
        /// <summary>
        /// Static, so every Service instance shares one client, one connection handler and one set
        /// of default headers.
        /// </summary>
        private static HttpClient httpClient;
        /// <summary>
        /// Set only by the instance that creates the shared client. Later instances leave it null.
        /// </summary>
        private HttpClientHandler clientHandler;
        private IFileOperations fileOperations;
        /// <summary>
        /// Recomputed on every access, so a change to ApplicationOptions.IPToCommunicate or
        /// HttpsPortToCommunicate applies to the next request without rebuilding the client. The
        /// endpoint properties below all build on it.
        /// </summary>
        private static string Url_Base => "https://" + ApplicationOptions.IPToCommunicate + ":" + ApplicationOptions.HttpsPortToCommunicate;
        private static string Url_Login => Url_Base + "/api/login";
        private static string Url_InitiateDownload => Url_Base + "/api/interrogator/recorder/tripdata/init";
        private static string Url_DownloadDCX => Url_Base + "/api/interrogator/recorder/tripdata/next";
        private static string Url_DownloadFile => Url_Base + "/assets/download.dcx";
        private static string Url_Interrogator_Recorder => Url_Base + "/api/interrogator/recorder";
        private static string Url_Interrogator_Controller => Url_Base + "/api/interrogator/controller";
        private static string Url_DownloadDCX_Cancel => Url_Base + "/api/interrogator/recorder/tripdata/cancel";
        private static string Url_GetDateTime => Url_Base + "/api/interrogator/gettime";
        private static string Url_WifiAccessPointsList => Url_Base + "/api/interrogator/getscanlist";
        /// <summary>
        /// Raw text of the last "download-status-code" response header read by any method. It
        /// persists between calls and is compared with the integer value of a DCXDownloadStatus
        /// member written as decimal text.
        /// </summary>
        public string DownloadStatusCode = string.Empty;
        /// <summary>
        /// Local path of the DCX file for the current download. InitiateDownloadOperation resets
        /// and sets it, ReadFileInfo writes to it, and failure paths delete it.
        /// </summary>
        private string dcxFilePathUTC = string.Empty;
        /// <summary>
        /// True only while CancelDownloadOperation is waiting on the cancel request. The polling
        /// loop in DownloadDCXFile reads it to tell a cancel from a failure.
        /// </summary>
        private bool cancelDownloadOperation = false;
        #endregion

        /// <summary>
        /// The shared client is built only once, by the first instance, using the handler from the
        /// registered IHTTPClientHandlerCreationService. Every instance resolves its own
        /// IFileOperations.
        /// </summary>
        public Service()
        {
            if (httpClient == null)
            {
                clientHandler = DependencyService.Get<IHTTPClientHandlerCreationService>().GetInsecureHandler();
                httpClient = new HttpClient(clientHandler);
            }
            fileOperations = DependencyService.Get<IFileOperations>();
        }

        /// <summary>
        /// Sends one GET to the trip-data "next" endpoint and returns the response, whose status is
        /// remapped when the request ends early. A cancelled token or a timeout gives 206
        /// PartialContent, a sleep-triggered cancel gives 410 Gone, and any other exception gives
        /// 503 ServiceUnavailable. On every early end, the local DCX file is deleted.
        /// </summary>
        private async Task<HttpResponseMessage> DownloadOperation(CancellationToken token)
        {
            LogHelper.WriteLog(LogType.Debug, $"Start of {nameof(DownloadOperation)} method ");

            Uri uri = new Uri(Url_DownloadDCX);
            // A new HttpResponseMessage has status 200 OK and no headers, so the catch blocks must
            // overwrite the status to report a failure.
            HttpResponseMessage httpResponse = new HttpResponseMessage();

            // Clearing first stops headers set by an earlier call on the shared client, such as
            // Login's credentials or the initiate filters, from going out with this request.
            httpClient.DefaultRequestHeaders.Clear();
            var headers = httpClient.DefaultRequestHeaders;
            HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, uri);

            headers.Add("tok", ApplicationOptions.Token);
            headers.Add("session_id", ApplicationOptions.Session_Id);
            httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
            {
                NoCache = true
            };
            try
            {
                // Passing the caller's token lets a user cancel abort the request in flight, which
                // surfaces as TaskCanceledException.
                httpResponse = await httpClient.SendAsync(message, token).ConfigureAwait(false);
                if (httpResponse.StatusCode == HttpStatusCode.OK && httpResponse.Content != null)
                {
                    var responseHeaders = httpResponse.Headers;
                    string complete = await httpResponse.Content.ReadAsStringAsync();
                }
                else
                {
                    LogHelper.WriteLog(LogType.Debug, $"Status code: {httpResponse.StatusCode}");
                }

                
                // A cancel that arrives after the response also tells the controller to stop
                // producing trip data. The response is still returned with its real status, so the
                // caller's loop must check the token itself.
                if (token.IsCancellationRequested)
                {
                    await CancelDownloadOperation();
                }
                // When the app asked for the download to stop on sleep, a freshly cancelled token
                // is used to throw an OperationCanceledException. That exception lands in the
                // second catch, which maps it to 410 Gone and clears the flag, so the next
                // download is not cancelled too.
                if (ApplicationOptions.CancelDownloadOnSleep)
                {
                    var taskCancel = new CancellationTokenSource();
                    token = taskCancel.Token;
                    taskCancel.Cancel();
                    token.ThrowIfCancellationRequested();
                }
            }
            catch (TaskCanceledException)
            {
                // TaskCanceledException derives from OperationCanceledException, so this catch
                // must come before the general one to be reached. It catches both a user cancel
                // and an HttpClient timeout.
                LogHelper.WriteLog(LogType.Fatal, "Task cancelled Exception occured due to user invoke of Cancel operation");
                // Exception rised to cancel the DCX download, empty file will delete
                fileOperations.DeleteFile(dcxFilePathUTC);
                // The sleep flag is cleared once it has been consumed, so only one download
                // reports Gone per request to stop.
                if (ApplicationOptions.CancelDownloadOnSleep)
                {
                    httpResponse.StatusCode = HttpStatusCode.Gone;
                    ApplicationOptions.CancelDownloadOnSleep = false;
                }
                else
                {
                    httpResponse.StatusCode = HttpStatusCode.PartialContent;
                }

            }
            catch (OperationCanceledException)
            {
                // Exception rised to cancel the DCX download, empty file will delete
                fileOperations.DeleteFile(dcxFilePathUTC);

                if (ApplicationOptions.CancelDownloadOnSleep)
                {
                    httpResponse.StatusCode = HttpStatusCode.Gone;
                    ApplicationOptions.CancelDownloadOnSleep = false;
                }
                else
                {
                    httpResponse.StatusCode = HttpStatusCode.PartialContent;
                }
            }
            catch (Exception ex)
            {
                // Exception rised to cancel the DCX download, empty file will delete
                fileOperations.DeleteFile(dcxFilePathUTC);
                // Any other failure, such as a lost connection, becomes 503. DownloadDCXFile then
                // treats it as a non-cancel interruption and returns this response to the caller.
                string error = "Error: " + ex.HResult.ToString("X") + " Message: " + ex.Message;
                httpResponse.StatusCode = HttpStatusCode.ServiceUnavailable;
            }

            LogHelper.WriteLog(LogType.Debug, $"End of {nameof(DownloadOperation)} method ");
            return httpResponse;
        }

        /// <summary>
        /// Only logs the controller's download status. It finds the first "download-status-code"
        /// header and parses it into DCXDownloadStatus, and swallows any error so logging never
        /// breaks a download.
        /// </summary>
        private void LogDownloadStatuscode(HttpResponseMessage httpResponse)
        {
            string downloadStatus = string.Empty;

            if (httpResponse.Headers != null)
            {
                try
                {
                    foreach (KeyValuePair<string, IEnumerable<string>> h in httpResponse.Headers)
                    {
                        if (h.Key == "download-status-code")
                        {
                            downloadStatus = h.Value?.FirstOrDefault();
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
            try
            {
                // Enum.TryParse accepts either a member name or its integer as text. A missing or
                // unparsable header leaves the default value (zero), which is logged only if it
                // matches one of the listed members.
                Enum.TryParse(downloadStatus, out DCXDownloadStatus downloadStatusCode);
                if (downloadStatusCode == DCXDownloadStatus.DCX_DOWNLOAD_IN_PROGRESS)
                {
                    LogHelper.WriteLog(LogType.Debug, $"Download Statuscode: {DCXDownloadStatus.DCX_DOWNLOAD_IN_PROGRESS.ToString()}");
                }
                else if (downloadStatusCode == DCXDownloadStatus.DCX_DOWNLOAD_COMPLETE)
                {
                    LogHelper.WriteLog(LogType.Debug, $"Download Statuscode: {DCXDownloadStatus.DCX_DOWNLOAD_COMPLETE.ToString()}");
                }
                else if (downloadStatusCode == DCXDownloadStatus.DCX_DOWNLOAD_FAIL)
                {
                    LogHelper.WriteLog(LogType.Debug, $"Download Statuscode: {DCXDownloadStatus.DCX_DOWNLOAD_FAIL.ToString()}");
                }
                else if (downloadStatusCode == DCXDownloadStatus.DCX_DOWNLOAD_OOM)
                {
                    LogHelper.WriteLog(LogType.Debug, $"Download Statuscode: {DCXDownloadStatus.DCX_DOWNLOAD_OOM.ToString()}");
                }
                else if (downloadStatusCode == DCXDownloadStatus.DCX_DOWNLOAD_ERROR)
                {
                    LogHelper.WriteLog(LogType.Debug, $"Download Statuscode: {DCXDownloadStatus.DCX_DOWNLOAD_ERROR.ToString()}");
                }
                else if (downloadStatusCode == DCXDownloadStatus.DCX_DOWNLOAD_BUSY)
                {
                    LogHelper.WriteLog(LogType.Debug, $"Download Statuscode: {DCXDownloadStatus.DCX_DOWNLOAD_BUSY.ToString()}");
                }
                else if (downloadStatusCode == DCXDownloadStatus.DCX_DOWNLOAD_INVALID)
                {
                    LogHelper.WriteLog(LogType.Debug, $"Download Statuscode: {DCXDownloadStatus.DCX_DOWNLOAD_INVALID.ToString()}");
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs the whole transfer after a successful initiate call. The first "next" response
        /// decides the path: IN_PROGRESS polls once a second until COMPLETE, COMPLETE fetches the
        /// file at once, and any other status fails. The returned response is 200 only when the
        /// controller finished and the file was saved. On any other status, the local DCX file is
        /// deleted before returning.
        /// </summary>
        public async Task<HttpResponseMessage> DownloadDCXFile(System.Threading.CancellationToken cancellationToken)
        {
            HttpResponseMessage httpResponse = new HttpResponseMessage();
            try
            {
                httpResponse = await DownloadOperation(cancellationToken);
                var responseHeaders = httpResponse.Headers;

                // The header value is stored in the shared DownloadStatusCode field. If the header
                // is absent, the comparisons below see whatever an earlier call left there.
                foreach (var h in httpResponse.Headers)
                {
                    if (h.Key == "download-status-code")
                    {
                        DownloadStatusCode = h.Value?.FirstOrDefault();
                        break;
                    }
                }

                // For example, if IN_PROGRESS is the first status, the loop waits one second,
                // polls again, and repeats. It stops when a poll reports COMPLETE or when a poll
                // fails.
                if (DownloadStatusCode == ((int)DCXDownloadStatus.DCX_DOWNLOAD_IN_PROGRESS).ToString())
                {
                    HttpResponseMessage outputResp;
                    bool downloadInterrupted = false;

                    do
                    {
                        // The one-second delay is not passed the cancellation token, so a cancel
                        // is noticed only when the next poll runs.
                        await Task.Delay(1000);

                        // DownloadOperation maps cancellation and errors to non-200 codes, so any
                        // interruption shows up as a non-OK status here rather than as an
                        // exception.
                        outputResp = await DownloadOperation(cancellationToken);
                        if (outputResp.StatusCode == HttpStatusCode.OK)
                        {
                            var res = outputResp.Headers;
                            foreach (var h in outputResp.Headers)
                            {
                                if (h.Key == "download-status-code")
                                {
                                    DownloadStatusCode = h.Value?.FirstOrDefault();
                                    break;
                                }
                            }
                            // Any other status (failed, out of memory, error) ends the download.
                            if (DownloadStatusCode != ((int)DCXDownloadStatus.DCX_DOWNLOAD_IN_PROGRESS).ToString() && DownloadStatusCode != ((int)DCXDownloadStatus.DCX_DOWNLOAD_COMPLETE).ToString())
                                outputResp.StatusCode = HttpStatusCode.InternalServerError;
                        }
                        // A non-OK poll ends the loop. A cancel, through the flag or the token,
                        // marks the result 206 PartialContent and sends the cancel request to the
                        // controller. Any other failure returns the failing poll's response as the
                        // result.
                        if (outputResp.StatusCode != HttpStatusCode.OK)
                        {
                            downloadInterrupted = true;
                            if (cancelDownloadOperation || cancellationToken.IsCancellationRequested)
                            {
                                httpResponse.StatusCode = HttpStatusCode.PartialContent;
                                await CancelDownloadOperation();
                                break;
                            }
                            else
                            {
                                httpResponse = outputResp;
                                break;
                            }
                        }
                    } while (DownloadStatusCode != ((int)DCXDownloadStatus.DCX_DOWNLOAD_COMPLETE).ToString());

                    // Reached only after a COMPLETE poll. The file is fetched from the download
                    // asset, and the final result is the COMPLETE poll's response if the save
                    // succeeds, otherwise the fetch's error response.
                    if (!downloadInterrupted)
                    {
                        LogDownloadStatuscode(httpResponse);
                        var content = await outputResp.Content.ReadAsStringAsync();
                        var fileResponse = await ReadFileInfo(content);

                        httpResponse = fileResponse.StatusCode == HttpStatusCode.OK ? outputResp : fileResponse;
                    }
                }
                else if (DownloadStatusCode == ((int)DCXDownloadStatus.DCX_DOWNLOAD_COMPLETE).ToString())
                {
                    // The first response already reported COMPLETE, so the file is fetched without
                    // polling. A failed fetch replaces the result with the fetch's status.
                    var content = await httpResponse.Content.ReadAsStringAsync();
                    var fileResponse = await ReadFileInfo(content);
                    LogDownloadStatuscode(httpResponse);
                    if (fileResponse.StatusCode == HttpStatusCode.OK)
                        return httpResponse;
                    httpResponse = fileResponse;
                }
                else
                {
                    LogDownloadStatuscode(httpResponse);
                    // Statuses such as FAIL, OOM, ERROR, BUSY or INVALID come back with HTTP 200.
                    // They are turned into 500 so callers see a failure, but a non-200 status from
                    // DownloadOperation, such as 206 or 410, is kept.
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                        httpResponse.StatusCode = HttpStatusCode.InternalServerError;
                }

            }
            catch (TaskCanceledException exOptr)
            {
                // Exception rised to cancel the DCX download, empty file will delete
                fileOperations.DeleteFile(dcxFilePathUTC);
                // A cancel that escapes DownloadOperation keeps the status of whatever response
                // was last assigned. The check below then deletes the file only if that status is
                // not OK.
                LogHelper.WriteLog(LogType.Fatal, exOptr.Message);

            }
            catch (Exception ex)
            {
                fileOperations.DeleteFile(dcxFilePathUTC);
                LogHelper.WriteLog(LogType.Fatal, ex.Message);
            }

            // Any non-OK result means the local file is incomplete. It is deleted here, in a
            // guarded block, so a failed delete cannot hide the status being returned.
            if (httpResponse.StatusCode != HttpStatusCode.OK)
            {
                try
                {
                    fileOperations.DeleteFile(dcxFilePathUTC);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(LogType.Fatal, ex.Message);
                }

                LogHelper.WriteLog(LogType.Fatal, $"Response Statuscode {(int)httpResponse.StatusCode}: {httpResponse.StatusCode}");
            }
            else
            {
                LogHelper.WriteLog(LogType.Debug, $"Statuscode from the Controller {(int)httpResponse.StatusCode}: {httpResponse.StatusCode}");
            }

            return httpResponse;
        }

        /// <summary>
        /// Downloads the finished DCX file from the fixed asset URL and streams it into
        /// dcxFilePathUTC through IFileOperations. It returns the HTTP response, or 400 BadRequest
        /// if the request or the write throws.
        /// </summary>
        private async Task<HttpResponseMessage> ReadFileInfo(string filePath)
        {
            Uri uri = new Uri(Url_DownloadFile);
            HttpResponseMessage httpResponse = new HttpResponseMessage();

            httpClient.DefaultRequestHeaders.Clear();
            var headers = httpClient.DefaultRequestHeaders;
            HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, uri);

            headers.Add("tok", ApplicationOptions.Token);
            headers.Add("session_id", ApplicationOptions.Session_Id);
            httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
            {
                NoCache = true
            };
            try
            {
                // The file request uses GetAsync, which sends the default headers set above.
                httpResponse = await httpClient.GetAsync(uri);
                if (httpResponse.StatusCode == HttpStatusCode.OK && httpResponse.Content != null)
                {
                    var responseHeaders = httpResponse.Headers;

                    // The content stream is disposed once GetWriteStream has finished with it, so
                    // the write must complete inside this block.
                    using (var stream = await httpResponse.Content.ReadAsStreamAsync())
                    {
                        await fileOperations.GetWriteStream(dcxFilePathUTC, stream);
                    }
                }
            }
            catch (Exception ex)
            {
                string error = "Error: " + ex.HResult.ToString("X") + " Message: " + ex.Message;
                httpResponse.StatusCode = HttpStatusCode.BadRequest;
            }

            return httpResponse;
        }

        /// <summary>
        /// Fetches the controller's details as JSON and deserializes them into
        /// ControllerInformation. It returns null on a non-200 status, an empty body or any
        /// exception, logging each case, so callers must treat null as "unavailable".
        /// </summary>
        public async Task<ControllerInformation> GetInterrogatorControllerInformation()
        {
            LogHelper.WriteLog(LogType.Debug, $"Start of {nameof(GetInterrogatorControllerInformation)} method");
            ControllerInformation controllerInfo = null;
            HttpResponseMessage httpResponse = new HttpResponseMessage();
            Uri uri = new Uri(Url_Interrogator_Controller);

            try
            {
                httpClient.DefaultRequestHeaders.Clear();
                var headers = httpClient.DefaultRequestHeaders;
                HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, uri);

                headers.Add("tok", ApplicationOptions.Token);
                headers.Add("session_id", ApplicationOptions.Session_Id);
                httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
                {
                    NoCache = true
                };

                // This request has no timeout token, so it waits for as long as the client's own
                // timeout allows.
                httpResponse = await httpClient.SendAsync(message);

                if (httpResponse != null)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        var stringResponse = await httpResponse.Content.ReadAsStringAsync();

                        if (stringResponse != null)
                        {
                            // Newtonsoft returns null for a body of "null" or an empty string,
                            // which is logged as missing information.
                            controllerInfo = JsonConvert.DeserializeObject<ControllerInformation>(stringResponse);
                            if (controllerInfo == null)
                            {
                                LogHelper.WriteLog(LogType.Fatal, $"Not receieved the Controller information");
                            }
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(LogType.Fatal, $"Error status receieved from Controller {httpResponse.StatusCode}");
                    }
                }
                else
                {
                    LogHelper.WriteLog(LogType.Fatal, $"Empty Response from Controller");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Fatal, ex.Message);
            }

            LogHelper.WriteLog(LogType.Debug, $"End of {nameof(GetInterrogatorControllerInformation)} method");
            return controllerInfo;
        }

        /// <summary>
        /// Works like GetInterrogatorControllerInformation but reads the recorder endpoint into
        /// RecorderInformation. A non-OK status, a null deserialization result or an exception all
        /// give null, and each is logged.
        /// </summary>
        public async Task<RecorderInformation> GetInterrogatorRecorderInformation()
        {
            LogHelper.WriteLog(LogType.Debug, $"Start of {nameof(GetInterrogatorRecorderInformation)} method");

            RecorderInformation recorderInformation = null;
            HttpResponseMessage httpResponse = new HttpResponseMessage();
            Uri uri = new Uri(Url_Interrogator_Recorder);
            try
            {
                httpClient.DefaultRequestHeaders.Clear();
                var headers = httpClient.DefaultRequestHeaders;
                HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, uri);

                headers.Add("tok", ApplicationOptions.Token);
                headers.Add("session_id", ApplicationOptions.Session_Id);
                httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
                {
                    NoCache = true
                };
                httpResponse = await httpClient.SendAsync(message);
                if (httpResponse != null)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        var stringResponse = await httpResponse.Content.ReadAsStringAsync();

                        if (stringResponse != null)
                        {
                            recorderInformation = JsonConvert.DeserializeObject<RecorderInformation>(stringResponse);
                            if (recorderInformation == null)
                            {
                                LogHelper.WriteLog(LogType.Fatal, $"Not receieved the Recorder information");
                            }
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog(LogType.Fatal, $"GetInterrogatorRecorderInformation API Status {(int)httpResponse.StatusCode}: {httpResponse.StatusCode}");
                    }

                }
                else
                {
                    LogHelper.WriteLog(LogType.Fatal, $"HttpResponse is null");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Fatal, $"Exception occured while getting RecorderInformation data from Controller {ex.Message}");
            }

            LogHelper.WriteLog(LogType.Debug, $"End of {nameof(GetInterrogatorRecorderInformation)} method");
            return recorderInformation;
        }

        /// <summary>
        /// Asks the controller to prepare trip data of the given type. The type string is sent as
        /// both header name and header value, and the comment is sent as "download-header". On 200,
        /// it creates the local DCX file path from the container id and publishes it in
        /// CommonData.CurrentDCXFile, ready for DownloadDCXFile.
        /// </summary>
        public async Task<HttpResponseMessage> InitiateDownloadOperation(string interrogationType, string dcxFileComment)
        {
            LogHelper.WriteLog(LogType.Debug, $"Start of Initiate {nameof(DownloadOperation)} method for interrrogation type {interrogationType}");

            // The previous download's path is dropped first, so a failed initiate leaves no stale
            // path for later deletes or writes.
            dcxFilePathUTC = string.Empty;
            var uri = new Uri(Url_InitiateDownload);

            var httpResponse = new HttpResponseMessage();
            httpClient.DefaultRequestHeaders.Clear();
            var headers = httpClient.DefaultRequestHeaders;
            httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
            {
                NoCache = true
            };

            headers.Add("tok", ApplicationOptions.Token);
            headers.Add("session_id", ApplicationOptions.Session_Id);
            headers.Add(interrogationType, interrogationType);
            headers.Add("download-header", dcxFileComment);
            HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, uri);
            try
            {
                httpResponse = await httpClient.SendAsync(message);
                // Logs the controller's download-status header on every outcome, including errors.
                LogDownloadStatuscode(httpResponse);
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    dcxFilePathUTC = await fileOperations.CreateDCXFilePath(ApplicationOptions.ContainerID);
                    CommonData.CurrentDCXFile = dcxFilePathUTC;
                }
                else
                {
                    var res = httpResponse.Headers;
                    if (httpResponse.Headers != null)
                    {
                        foreach (var h in httpResponse.Headers)
                        {
                            if (h.Key == "download-status-code")
                            {
                                DownloadStatusCode = h.Value?.FirstOrDefault();
                                break;
                            }
                        }
                    }
                    // A 400 whose download status is BUSY means another download is already
                    // running. It is reported as 412 PreconditionFailed so callers can tell it
                    // apart from other bad requests.
                    if (httpResponse.StatusCode == HttpStatusCode.BadRequest && DownloadStatusCode == ((int)DCXDownloadStatus.DCX_DOWNLOAD_BUSY).ToString())
                    {
                        httpResponse.StatusCode = HttpStatusCode.PreconditionFailed;
                    }
                    LogHelper.WriteLog(LogType.Fatal, $"InitiateDownloadOperation API Statuscode {(int)httpResponse.StatusCode}: {httpResponse.StatusCode}");
                }

            }
            catch (Exception ex)
            {
                // Network or header failures, such as an interrogation type that is not a valid
                // header name, become 503 ServiceUnavailable.
                string error = "Error: " + ex.HResult.ToString("X") + " Message: " + ex.Message;
                httpResponse.StatusCode = HttpStatusCode.ServiceUnavailable;
                LogHelper.WriteLog(LogType.Fatal, $"Exception occured while initiate interrogator operation {ex.Message}");
            }

            LogHelper.WriteLog(LogType.Debug, $"End of Initiate {nameof(DownloadOperation)} method for interrrogation type {interrogationType}");
            return httpResponse;
        }

        /// <summary>
        /// Sends one "next" poll and discards the response. Errors are swallowed, and the result is
        /// true whatever happens.
        /// </summary>
        private async Task<bool> DownloadNextAPI()
        {
            try
            {
                var uri = new Uri(Url_DownloadDCX);
                var httpResponse = new HttpResponseMessage();

                httpClient.DefaultRequestHeaders.Clear();
                var headers = httpClient.DefaultRequestHeaders;
                HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, uri);

                headers.Add("tok", ApplicationOptions.Token);
                headers.Add("session_id", ApplicationOptions.Session_Id);
                httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
                {
                    NoCache = true
                };

                await httpClient.SendAsync(message).ConfigureAwait(false);
            }
            catch (Exception ex)
            {

            }
            return true;
        }

        /// <summary>
        /// The date-range form of the initiate call. It sends the type as the "by_date" header
        /// value, along with the start and end dates as given, and the file comment. On 200, it
        /// sets up the local file path the same way as the other overload.
        /// </summary>
        public async Task<HttpResponseMessage> InitiateDownloadOperation(string interrogationType, string startDate, string endDate, string dcxFileComment)
        {
            LogHelper.WriteLog(LogType.Debug, $"Start of Initiate {nameof(DownloadOperation)} method from Start date {startDate} to End date {endDate}");

            dcxFilePathUTC = string.Empty;

            var uri = new Uri(Url_InitiateDownload);

            var httpResponse = new HttpResponseMessage();
            httpClient.DefaultRequestHeaders.Clear();
            var headers = httpClient.DefaultRequestHeaders;

            headers.Add("tok", ApplicationOptions.Token);
            headers.Add("session_id", ApplicationOptions.Session_Id);
            // These headers are added before the try, so a header value the client rejects throws
            // to the caller instead of becoming 503.
            headers.Add("by_date", interrogationType);
            headers.Add("start_date", startDate);
            headers.Add("end_date", endDate);
            headers.Add("download-header", dcxFileComment);
            string jsonString = "";
            httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
            {
                NoCache = true
            };
            try
            {
                httpResponse = await httpClient.GetAsync(uri);

                LogDownloadStatuscode(httpResponse);

                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    dcxFilePathUTC = await fileOperations.CreateDCXFilePath(ApplicationOptions.ContainerID);
                    CommonData.CurrentDCXFile = dcxFilePathUTC;
                }
                else
                {
                    LogHelper.WriteLog(LogType.Fatal, $"Statuscode of InitiateDownloadOperation {(int)httpResponse.StatusCode}: {httpResponse.StatusCode.ToString()}");
                }
            }
            catch (Exception ex)
            {
                // jsonString only carries the error text for the log line below.
                jsonString = "Error: " + ex.HResult.ToString("X") + " Message: " + ex.Message;
                httpResponse.StatusCode = HttpStatusCode.ServiceUnavailable;
                LogHelper.WriteLog(LogType.Fatal, $"Exception occured while calling InitiateDownloadOperation {jsonString}");
            }

            LogHelper.WriteLog(LogType.Debug, $"End of Initiate {nameof(DownloadOperation)} method from Start date {startDate} to End date {endDate}");
            return httpResponse;
        }

        /// <summary>
        /// Authenticates with the user name and password sent as request headers. On 200, it copies
        /// the "session_id", "tok" and "wifi-changeover-time" response headers into
        /// ApplicationOptions, and every later request depends on them. A 30-second timeout gives
        /// 408 RequestTimeout, and other exceptions give 503.
        /// </summary>
        public async Task<HttpResponseMessage> Login(string userName, string password)
        {
            LogHelper.WriteLog(LogType.Debug, $"Start of Login API");
            var httpResponse = new HttpResponseMessage();
            var uri = new Uri(Url_Login);
            try
            {
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Add("ML5User", userName);
                httpClient.DefaultRequestHeaders.Add("ML5Password", password);

                HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, uri);
                httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
                {
                    NoCache = true
                };
                // After 30000 ms the token cancels the send, which HttpClient reports as
                // TaskCanceledException.
                CancellationTokenSource cts = new CancellationTokenSource();
                cts.CancelAfter(30000);

                httpResponse = await httpClient.SendAsync(message, cts.Token);
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    var content = await httpResponse.Content.ReadAsStringAsync();
                    var responseHeaders = httpResponse.Headers;
                    if (responseHeaders != null)
                    {
                        foreach (var h in responseHeaders)
                        {
                            // Headers are matched by exact name. A header that is missing leaves
                            // its previous ApplicationOptions value unchanged.
                            if (h.Key == "session_id")
                            {
                                ApplicationOptions.Session_Id = h.Value?.FirstOrDefault();
                            }
                            else if (h.Key == "tok")
                            {
                                ApplicationOptions.Token = h.Value?.FirstOrDefault();
                            }
                            else if (h.Key == "wifi-changeover-time")
                            {
                                // Convert.ToInt32 gives 0 for a null value and throws on
                                // non-numeric text. A throw lands in the general catch and turns a
                                // successful login into 503.
                                ApplicationOptions.LoginTimeout = Convert.ToInt32(h.Value?.FirstOrDefault());
                            }
                        }
                    }
                }
                else
                {
                    LogHelper.WriteLog(LogType.Fatal, $"Login API Statuscode {httpResponse.StatusCode}");
                }
            }
            catch (TaskCanceledException)
            {
                httpResponse.StatusCode = HttpStatusCode.RequestTimeout;
                LogHelper.WriteLog(LogType.Fatal, $"Unable to get the response from Controller for the login request");
                // Pending requests on the shared client are cancelled after a failed login, so
                // other in-flight calls on it fail as well.
                httpClient.CancelPendingRequests();
            }
            catch (Exception ex)
            {
                httpResponse.StatusCode = HttpStatusCode.ServiceUnavailable;
                httpClient.CancelPendingRequests();
                LogHelper.WriteLog(LogType.Fatal, $"Exception occured while calling Login REST API {ex.Message}");
            }

            LogHelper.WriteLog(LogType.Debug, $"End of Login API");
            return httpResponse;
        }

        /// <summary>
        /// Tells the controller to stop the current trip-data download. It raises
        /// cancelDownloadOperation for as long as the request is in flight, so a polling loop that
        /// sees a failed poll in that window treats it as a cancel. Errors are only logged, and the
        /// result is always true.
        /// </summary>
        public async Task<bool> CancelDownloadOperation()
        {
            LogHelper.WriteLog(LogType.Debug, $"Start of {nameof(CancelDownloadOperation)} method ");

            cancelDownloadOperation = true;
            HttpResponseMessage httpResponse = new HttpResponseMessage();
            Uri uri = new Uri(Url_DownloadDCX_Cancel);
            try
            {
                httpClient.DefaultRequestHeaders.Clear();
                var headers = httpClient.DefaultRequestHeaders;
                HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, uri);

                headers.Add("tok", ApplicationOptions.Token);
                headers.Add("session_id", ApplicationOptions.Session_Id);
                httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
                {
                    NoCache = true
                };

                httpResponse = await httpClient.SendAsync(message);

                if (httpResponse != null)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        LogHelper.WriteLog(LogType.Debug, $"Cancel Download API Statuscode {httpResponse.StatusCode.ToString()}");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Fatal, $"Exception occured while calling Cancel download API {ex.Message}");
            }

            LogHelper.WriteLog(LogType.Debug, $"End of {nameof(CancelDownloadOperation)} method ");
            // The flag is cleared on every exit path because exceptions are caught above. This
            // keeps a later download from being treated as cancelled.
            cancelDownloadOperation = false;
            return true;
        }

        /// <summary>
        /// Queries the controller's time endpoint and returns the raw response for the caller to
        /// read. Only an exception changes the status, to 503.
        /// </summary>
        public async Task<HttpResponseMessage> GetDateTime()
        {
            HttpResponseMessage httpResponse = new HttpResponseMessage();
            Uri uri = new Uri(Url_GetDateTime);

            try
            {
                httpClient.DefaultRequestHeaders.Clear();
                var headers = httpClient.DefaultRequestHeaders;
                HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, uri);

                headers.Add("tok", ApplicationOptions.Token);
                headers.Add("session_id", ApplicationOptions.Session_Id);
                httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
                {
                    NoCache = true
                };

                httpResponse = await httpClient.SendAsync(message);
                if (httpResponse != null)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        string responsestring = await httpResponse.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                httpResponse.StatusCode = HttpStatusCode.ServiceUnavailable;
            }

            return httpResponse;
        }

        /// <summary>
        /// Gets the access points the controller has scanned. It returns a possibly empty list and
        /// never throws, because exceptions return what was parsed up to that point.
        /// </summary>
        public async Task<List<WifiAccessInformation>> GetWifiScanList()
        {
            HttpResponseMessage httpResponse = new HttpResponseMessage();
            Uri uri = new Uri(Url_WifiAccessPointsList);
            List<WifiAccessInformation> accessPointList = new List<WifiAccessInformation>();
            try
            {
                httpClient.DefaultRequestHeaders.Clear();
                var headers = httpClient.DefaultRequestHeaders;
                HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, uri);

                headers.Add("tok", ApplicationOptions.Token);
                headers.Add("session_id", ApplicationOptions.Session_Id);
                httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
                {
                    NoCache = true
                };
                CancellationTokenSource cts = new CancellationTokenSource();
                // A 30-second limit on the scan request. A timeout is swallowed by the catch, and
                // an empty list is returned.
                cts.CancelAfter(30000);

                httpResponse = await httpClient.SendAsync(message, cts.Token);
                if (httpResponse != null)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        // The body is tab-separated text, one access point per line. Index starts
                        // at 1, which skips the first line.
                        string[] parsedResponse = (await httpResponse.Content.ReadAsStringAsync()).Split('\n');
                        for (int i = 1; i < parsedResponse.Length; i++)
                        {
                            string[] dataInfo = parsedResponse[i].Split('\t');

                            // A line needs at least five fields and an SSID with no NUL character.
                            // Only the first line for each SSID is kept. For example, the fields
                            // "m", "f", "-45", "[WPA2][ESS]" and "Lab" give strength -45, Flag
                            // "[WPA2]" and Ssid "Lab". A non-numeric third field throws in
                            // Convert.ToInt32, which ends the parse.
                            if ((dataInfo.Length > 4 && !dataInfo[4].Contains("\0")) && accessPointList.FirstOrDefault(x => x.Ssid == dataInfo[4]) == null)
                            {
                                WifiAccessInformation accessInfo = new WifiAccessInformation()
                                {
                                    MACAddress = dataInfo[0],
                                    SingalStrength = Convert.ToInt32(dataInfo[2]),
                                    Ssid = dataInfo[4],
                                    Flag = dataInfo[3].Replace("[ESS]", ""),
                                };
                                accessPointList.Add(accessInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // An empty list means no usable lines, a non-OK status or a failure before any line
            // was parsed.
            return accessPointList;
        }
    }
}
