/*
 * Provides a request/reply channel over one TCP socket, optionally wrapped in TLS, which every
 * instance shares through a static TcpClient. ConnectAsync and TryConnection open the socket and
 * record the outcome in DeviceConnected, while DisconnectAsync, DisConnect and Dispose tear it
 * down. Each write goes through WriteDataAsync, which first calls InitializeWriteStream to check
 * the socket and reconnects to the configured address and port when it finds the socket closed.
 * Replies are read by ReadDataAsync from whatever bytes are waiting. ReadData, WriteData and
 * WriteAndReadData frame requests, retry where they loop, validate replies and map the outcome to
 * a status code, and ReadData raises ConnectionStateChanged with Disconnected when its last
 * attempt threw.
 */
using DravoVio.CommonInterfaces;
using System;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using static DravoVio.Common.CCNHelper;
using System.IO;
using DravoVio.Common;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.TcpSocketConnection))]
namespace DravoVio.Droid.InterfaceImplementations
{
    public class TcpSocketConnection : ITCPSocketConnection, IConnection
    {
        /// <summary>
        /// Static, so every instance of this class shares one TcpClient. Disconnect and reconnect
        /// paths replace it with a new instance, while the dispose paths leave it null until
        /// WriteDataAsync, ConnectAsync or a later constructor creates another.
        /// </summary>
        private static TcpClient backingTcpClient = null;
        /// <summary>
        /// Zero selects the raw network stream in InitializeWriteStream and WriteDataAsync. Any
        /// other value wraps that stream in a BufferedStream of this size, whose data only reaches
        /// the socket on the FlushAsync after each write.
        /// </summary>
        private readonly int bufferSize;
        /// <summary>
        /// Set only after a TLS handshake succeeds. While it is non-null, both ReadStream and
        /// WriteStream go through it instead of the plain stream.
        /// </summary>
        private SslStream _secureStream;
        private Stream _writeStream;
        /// <summary>
        /// ReadDataAsync checks this before it reads, and the busy-wait in
        /// CancelReadRequestWhenTimeOut checks it on each pass, so setting it stops both early.
        /// </summary>
        private bool _cancelProcess;
        /// <summary>
        /// CancelReadTask cancels this source and then replaces it with a new one, so a later read
        /// starts with an uncancelled token.
        /// </summary>
        private CancellationTokenSource _readCancellationTokenSource;
        private bool _deviceConnected;
        /// <summary>
        /// Stays true for the whole of the byte-sized ReadData, so an overlapping call gets
        /// NetConnectionError instead of interleaving its request and reply on the shared socket.
        /// </summary>
        private bool readInprocess = false;
        static StreamWriter LogFileWriter = null;

        /// <summary>
        /// Resolved from the dependency service on every access rather than cached.
        /// </summary>
        static ILogger logger => Xamarin.Forms.DependencyService.Get<ILogger>();
        public event EventHandler<ConnectionStateEventArgs> ConnectionStateChanged;
        public TcpSocketConnection()

        {
            // Only the first instance creates the client, or the next one after a dispose path has
            // left it null. Later instances reuse the existing client.
            if (backingTcpClient == null)
                backingTcpClient = new TcpClient();

        }

        /// <summary>
        /// Connects the shared client and, when secure is true, performs a TLS handshake on the
        /// stream. Failures are not thrown: they are reported through DeviceConnected, which
        /// TryConnection turns into a status code.
        /// </summary>
        public async Task ConnectAsync(string address, int port, bool secure = false)
        {
            LogHelper.WriteLog(LogType.FunctionEntry, "Start of ConnectAsync method", "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");
            try
            {
                if (backingTcpClient == null)
                    backingTcpClient = new TcpClient();

                await backingTcpClient.ConnectAsync(address, port);
                // Builds _writeStream from the freshly connected socket. If IsSocketConnected
                // reports the socket as closed, it instead disposes the shared client and clears
                // both streams.
                InitializeWriteStream();
                if (secure)
                {
                    // Passing true leaves the inner stream open when the SslStream is disposed.
                    // The callback decides whether the server's certificate is accepted.
                    var secureStream = new SslStream(_writeStream, true, (sender, cert, chain, sslPolicy) =>
                    {
                        return ServerValidationCallback(sender, cert, chain, sslPolicy);

                    });
                    // Runs a synchronous handshake that expects the connect address as the server
                    // name, offers no client certificates, allows TLS 1.0 to 1.2 and skips the
                    // revocation check. A rejected certificate makes it throw
                    // AuthenticationException, which the general catch handles by leaving
                    // DeviceConnected false.
                    secureStream.AuthenticateAsClient(address, null, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
                    _secureStream = secureStream;
                    
                }
                DeviceConnected = true;
            }
            catch (SocketException socketException)
            {
                // A socket that reports it is already connected is torn down and the whole connect
                // is repeated on the fresh client. That nested call sets DeviceConnected from its
                // own outcome.
                if (socketException.SocketErrorCode == SocketError.IsConnected)
                {
                    await DisconnectAsync();
                    await ConnectAsync(address, port, secure);
                }
                else if (socketException.SocketErrorCode != SocketError.NetworkUnreachable)
                {
                    // Reached for every socket error except IsConnected and NetworkUnreachable.
                    // NetworkUnreachable leaves DeviceConnected at its previous value.
                    DeviceConnected = false;
                }
                LogHelper.WriteLog(LogType.Error, string.Format(@"Socket Exception occured at ConnectAsync {0}", socketException.Message), "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");

            }
            catch (Exception ex)
            {
                DeviceConnected = false;
                LogHelper.WriteLog(LogType.Error, string.Format(@"Exception occured at ConnectAsync {0}", ex.Message), "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");
            }
            LogHelper.WriteLog(LogType.FunctionEntry, "End of ConnectAsync method", "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");
        }

        /// <summary>
        /// The flags are checked in a fixed order, and the first one set rejects the certificate.
        /// For example, a chain error together with a name mismatch is logged as a name mismatch.
        /// The server is accepted only when none of the three flags is set.
        /// </summary>
        private bool ServerValidationCallback(object sender, X509Certificate certificate,
  X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) != 0)
            {
                Console.WriteLine("Server name mismatch. End communication ...\n");
                return false;
            }
            else if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNotAvailable) != 0)
            {
                Console.WriteLine("Server's certificate not available. End communication ...\n");
                return false;
            }
            else if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) != 0)
            {
                Console.WriteLine("Server's certificate validation failed. End communication ...\n");
                return false;
            }
            else
            {
                Console.WriteLine("Server's authentication succeeded ...\n");
                return true;
            }
            
            
        }

        /// <summary>
        /// Runs on a thread-pool task. It closes the socket if it is still connected, drops the TLS
        /// stream, puts a fresh client in place of the shared one so ConnectAsync can be called
        /// again, and closes the static log writer.
        /// </summary>
        public Task DisconnectAsync()
        {
            return Task.Run(async () =>
            {
                try
                {
                    // Throws NullReferenceException when a dispose path has already left the
                    // shared client null. The first catch below still marks the device
                    // disconnected in that case.
                    if (backingTcpClient.Client.Connected)
                    {
                        backingTcpClient.Close();                   
                    }
                                                                
                    _secureStream = null;
                    backingTcpClient = null;
                    // A closed TcpClient cannot connect again, so a new one is created for the
                    // next ConnectAsync.
                    backingTcpClient = new TcpClient();
                    DeviceConnected = false;

                    if (LogFileWriter != null)
                    {
                        LogFileWriter.Close();
                        LogFileWriter = null;
                    }
                }
                catch (NullReferenceException ex)
                {
                    LogHelper.WriteLog(LogType.Error, string.Format(@"Exception occured while disconnecting the Tcpsocket {0}", ex.Message), "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");
                    DeviceConnected = false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(LogType.Error, string.Format(@"Exception occured while disconnecting the Tcpsocket {0}", ex.Message), "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");
                }
            });
        }

        /// <summary>
        /// Reads go through TLS when a handshake has succeeded. Otherwise they come straight from
        /// the client's NetworkStream, never through the BufferedStream used for writing.
        /// </summary>
        private Stream ReadStream
        {
            get
            {

                if (_secureStream != null)
                    return _secureStream;
                else
                    return backingTcpClient.GetStream();
            }
        }

        /// <summary>
        /// Writes prefer the TLS stream. Otherwise they use _writeStream, which
        /// InitializeWriteStream rebuilds before every write.
        /// </summary>
        private Stream WriteStream
        {
            get
            {

                if (_secureStream != null)
                    return _secureStream;
                else
                    return _writeStream;
            }
        }

        /// <summary>
        /// The as-cast yields null for an endpoint that is not IP-based, and RemoteAddress and
        /// RemotePort then throw NullReferenceException.
        /// </summary>
        private System.Net.IPEndPoint RemoteEndpoint
        {
            get
            {
                return backingTcpClient.Client.RemoteEndPoint as System.Net.IPEndPoint;
            }
        }

        private string RemoteAddress
        {
            get
            {
                return this.RemoteEndpoint.Address.ToString();
            }
        }

        private int RemotePort
        {
            get
            {
                return this.RemoteEndpoint.Port;
            }
        }

        public bool DeviceConnected
        {
            get { return _deviceConnected; }
            set { _deviceConnected = value; }
        }

        public bool CancelProcess
        {
            get
            {
                return _cancelProcess;
            }
            set
            {
                _cancelProcess = value;
            }
        }

        /// <summary>
        /// Poll waits up to 1000 microseconds and reports readable either when data is waiting or
        /// when the peer has closed the connection. So readable with zero bytes available means
        /// closed. Example: after the peer closes, Poll is true and Available is 0, giving false.
        /// With pending data, Available is above 0, giving true. A socket whose Connected is false
        /// gives false either way.
        /// </summary>
        public static bool IsSocketConnected(Socket s)
        {
            bool part1 = s.Poll(1000, SelectMode.SelectRead);
            bool part2 = (s.Available == 0);
            if ((part1 && part2 )||!s.Connected)
                return false;
            else
                return true;
        }

        #region Disposable

        /// <summary>
        /// Releases the write stream and the shared client through Dispose(true), suppresses
        /// finalization, then closes the static log writer. The log lines around it go to the
        /// dependency-service logger, not to that writer.
        /// </summary>
        public void Dispose()
        {
            WriteToLog($"WriteDataAsync(): Start of Dispose method {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
            Dispose(true);
            GC.SuppressFinalize(this);
            try
            {
                if (LogFileWriter != null)
                {
                    LogFileWriter.Close();                    
                    LogFileWriter = null;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.StackTrace);
            }
            WriteToLog($"WriteDataAsync(): End of Dispose method {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
        }

        /// <summary>
        /// Dispose(false) touches no managed objects, so finalization releases nothing here.
        /// </summary>
        ~TcpSocketConnection()
        {
            Dispose(false);
        }

        /// <summary>
        /// Called before every write. When the socket is alive, it returns the shared client with
        /// _writeStream rebuilt. When it is not, it disposes and clears everything and returns
        /// null, which WriteDataAsync treats as the signal to reconnect.
        /// </summary>
        TcpClient InitializeWriteStream()
        {
            WriteToLog($"InitializeWriteStream(): Start of InitializeWriteStream method {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
            if (IsSocketConnected(backingTcpClient.Client))
            {
                _writeStream = bufferSize == 0 ? backingTcpClient.GetStream() : new BufferedStream(backingTcpClient.GetStream(), bufferSize);

            }
            else
            {
                try
                {
                    WriteToLog($"Close the existing connection");
                    if (backingTcpClient != null)
                    {
                        // Dispose(true) disposes _writeStream and the shared client and nulls the
                        // client field. The lines after it also drop the TLS stream, so ReadStream
                        // and WriteStream cannot reach the old connection.
                        Dispose(true);
                        backingTcpClient?.Dispose();
                        _writeStream = null;
                        _secureStream = null;
                        backingTcpClient = null;

                    }
                }
                catch (ObjectDisposedException)
                {
                    WriteToLog("Object disposed exception in InitializeWriteStream");
                }
                catch (Exception ex)
                {
                    WriteToLog($"Exception in InitializeWriteStream {ex.StackTrace} {ex.Message} {ex.InnerException}");
                }

            }
            WriteToLog($"InitializeWriteStream(): End of InitializeWriteStream method {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
            // Null here tells the caller that the socket was found closed.
            return backingTcpClient;
        }

        /// <summary>
        /// Only the disposing path does any work. It does not clear _secureStream;
        /// InitializeWriteStream clears that field itself.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_writeStream != null)
                    _writeStream.Dispose();

                if (backingTcpClient != null)
                {
                    backingTcpClient.Dispose();
                    backingTcpClient = null;
                }
            }
        }

        #endregion

        /// <summary>
        /// Sends one buffer. It first checks and rebuilds the stream, reconnecting over plain TCP
        /// to the configured address and port if the old socket was closed. It then writes with a
        /// one-second cancellation and flushes. Any exception, including that timeout, yields false
        /// instead of propagating.
        /// </summary>
        async Task<bool> WriteDataAsync(byte[] data)
        {
            try
            {
                // The token source starts its 1000 ms timer immediately, so time spent on a
                // reconnect below counts against the write's one second.
                CancellationTokenSource writeCancellationToken = new CancellationTokenSource(1000);
                if (InitializeWriteStream() == null)
                {
                    WriteToLog("Instance is null");
                    backingTcpClient = new TcpClient();
                    // This reconnect performs no TLS handshake and does not touch DeviceConnected.
                    await backingTcpClient.ConnectAsync(ApplicationOptions.IPToCommunicate, ApplicationOptions.PortNumberToCommunicate);
                    _writeStream = bufferSize == 0 ? backingTcpClient.GetStream() : new BufferedStream(backingTcpClient.GetStream(), bufferSize);
                }

                WriteToLog($"WriteDataAsync(): After initializing stream and before invoke WriteAsync: {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
                await WriteStream.WriteAsync(data, 0, data.Length, writeCancellationToken.Token);
                WriteToLog($"WriteDataAsync(): After invoke WriteAsync: {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
                // Flushing pushes any BufferedStream contents to the socket. Without it, a
                // buffered request would not be sent.
                await WriteStream.FlushAsync();
                WriteToLog($"WriteDataAsync(): End, After invoke FlushAsync: {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
            }
            catch (Exception ex)
            {
                WriteToLog($"WriteDataAsync(): Exception: {ex.ToString()}, {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:fff")} ");
                return false;

            }

            return true;
        }


        /// <summary>
        /// Returns the bytes waiting on the socket, waiting about one second for the first ones to
        /// arrive. It returns null when cancelled, when nothing arrives or on error. It reads only
        /// what Available reports at that moment, so a reply that arrives in pieces can come back
        /// partial.
        /// </summary>
        async Task<byte[]> ReadDataAsync()
        {
            WriteToLog($"ReadDataAsync(): Start: {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
            try
            {
                if (CancelProcess)
                {
                    WriteToLog($"WriteAsync(): Process cancelled, End with {false}: {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
                    return null;
                }

                int offSet = 0;
                int readCount = 0;
                if (backingTcpClient.Available == 0)
                {
                    WriteToLog($"ReadDataAsync(): Bytes available 0, Before waiting: {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
                    // Example: the loop sleeps 200 ms and then rechecks Available. If nothing
                    // arrives, it exits after about five sleeps once the one-second deadline
                    // passes, and the check below falls through to return null.
                    DateTime timeOutTime = DateTime.Now.AddSeconds(1);
                    do
                    {
                        await Task.Delay(200);

                        WriteToLog($"ReadDataAsync(): Bytes available:{backingTcpClient.Available} ... hence waiting...: {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
                    }
                    while (backingTcpClient.Available == 0 && DateTime.Now < timeOutTime);
                    WriteToLog($"ReadDataAsync(): After waiting: {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
                }
                if (backingTcpClient.Available > 0)
                {
                    var readCancellationToken = new CancellationTokenSource(2000);
                    int bytesAvailable = backingTcpClient.Available;
                    byte[] readBytes = new byte[bytesAvailable];
                    // ReadAsync can return fewer bytes than Available counted, notably under TLS,
                    // where Available counts raw encrypted bytes on the socket. readCount is the
                    // real length, and the copy below trims the result to it.
                    readCount = await ReadStream.ReadAsync(readBytes, offSet, bytesAvailable,readCancellationToken.Token);
                    var tempArryForBitConverter = new byte[readCount];
                    Array.Copy(readBytes, offSet, tempArryForBitConverter, 0, readCount);
                    WriteToLog($"ReadAsync(): After ReadStream.ReadAsync():Time Stamp: {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}, ReadCount: {readCount}, BytesAvailable:{bytesAvailable}, Bytes: {BitConverter.ToString(tempArryForBitConverter)}");

                    await ReadStream.FlushAsync();
                    return tempArryForBitConverter;
                }
            }
            catch (Exception ex)
            {
                // The stream is flushed and disposed before the error is logged. If either of
                // those calls throws, the exception leaves this method.
                await ReadStream.FlushAsync();
                ReadStream.Dispose();
                WriteToLog($"ReadAsync(): End {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}: Read Error  :{ex?.ToString()}");
            }

            return null;
        }

        /// <summary>
        /// Busy-waits on the calling thread for up to timeOut milliseconds, stopping early if the
        /// token is cancelled or CancelProcess is set. Unless the token was cancelled, it then
        /// cancels the current read and raises Disconnected. Example: a timeOut of 500 with neither
        /// signal set spins the full 500 ms and then cancels.
        /// </summary>
        private void CancelReadRequestWhenTimeOut(int timeOut, CancellationToken waitThreadCancelSource)
        {
            DateTime timeToWait = DateTime.Now.AddMilliseconds(timeOut);
            do
            {
            } while ((timeToWait > DateTime.Now) && !waitThreadCancelSource.IsCancellationRequested && !_cancelProcess);

            if (!waitThreadCancelSource.IsCancellationRequested)
            {
                CancelReadTask();
                if (ConnectionStateChanged != null)
                {
                    ConnectionStateChanged.Invoke(null, new ConnectionStateEventArgs(ConnectionState.Disconnected));
                }
            }
        }

        /// <summary>
        /// Replaces the source only after cancelling it, so anyone holding the old token sees
        /// cancellation while the field holds a fresh source. A null or already-cancelled source is
        /// left as it is, and any exception is ignored.
        /// </summary>
        public void CancelReadTask()
        {
            try
            {
                if (_readCancellationTokenSource != null)
                {
                    if (!_readCancellationTokenSource.IsCancellationRequested)
                    {
                        _readCancellationTokenSource.Cancel();
                        _readCancellationTokenSource = new CancellationTokenSource();
                    }
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Drops any connection believed to be live and reconnects over plain TCP to the configured
        /// address and port, returning Success only if DeviceConnected ends up true.
        /// </summary>
        public async Task<StatusCodes> TryConnection()
        {
            LogHelper.WriteLog(LogType.FunctionEntry, "Start of TCPSocket TryConnection method", "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");


            try
            {
                if (DeviceConnected)
                {
                    try
                    {
                        LogHelper.WriteLog(LogType.FunctionEntry, "Calling DisconnectAsync API method from TryConnection:Start", "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");
                        // The finally block installs a fresh client whether or not Close and
                        // Dispose throw, because a closed client cannot connect again.
                        backingTcpClient.Close();
                        backingTcpClient.Dispose();
                        LogHelper.WriteLog(LogType.FunctionEntry, "Called DisconnectAsync API method from TryConnection:End", "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(LogType.Error, string.Format(@"Exception During DisconnectionAsync method {0}", ex.Message), "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");
                    }
                    finally
                    {
                        backingTcpClient = null;
                        backingTcpClient = new TcpClient();
                    }
                }

                // secure keeps its default of false, so this path never negotiates TLS.
                await ConnectAsync(ApplicationOptions.IPToCommunicate, ApplicationOptions.PortNumberToCommunicate);

            }
            catch (Exception ex)
            {
                DeviceConnected = false;
                LogHelper.WriteLog(LogType.Error, string.Format(@"Exception occured at TryConnection method {0} {1}", ex.Message, ex.Source), "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");
                return StatusCodes.NetConnectionError;
            }

            LogHelper.WriteLog(LogType.FunctionEntry, "End of TCPSocket TryConnection method", "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");
            // ConnectAsync reports a failed connect through DeviceConnected, not by throwing.
            return DeviceConnected ? StatusCodes.Success : StatusCodes.NetConnectionError;
        }

        /// <summary>
        /// Builds the request with ConvertoWriteRequest and sends it, making up to four attempts.
        /// BufferSize is not used. Table 1, block 20 is refused without touching the socket.
        /// </summary>
        public async Task<StatusCodes> WriteData(byte DestAddr, byte TableNum, byte BlockNum, byte[] MsgBuffer, byte BufferSize)
        {
            bool writeStatus = false;
            try
            {
                if (TableNum == 1 && BlockNum == 20)
                    return StatusCodes.NetConnectionError;

                byte[] ccnRequest = ConvertoWriteRequest(DestAddr, TableNum, BlockNum, MsgBuffer);
                int retryCount = 0;
                do
                {
                    retryCount++;
                    writeStatus = await WriteDataAsync(ccnRequest);
                    // Example: after four failed writes retryCount is 4, so TryConnection
                    // reconnects. The loop then ends because retryCount is no longer below 4, and
                    // the call returns NetConnectionError with the fresh connection left for the
                    // next call.
                    if (!writeStatus && retryCount == 4)
                    {
                        await TryConnection();
                    }
                }
                while (!writeStatus && retryCount < 4);
            }
            catch (Exception)
            {
                return StatusCodes.NetConnectionError;
            }

            WriteToLog($"WriteData(): End {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
            return writeStatus ? StatusCodes.Success : StatusCodes.NetConnectionError;
        }

        /// <summary>
        /// Sends a 13-byte read request for one table and block and makes up to four attempts until
        /// a validated reply arrives. RetryCount, RetryDelay, MsgBuffer and BufferSize are not
        /// used.
        /// </summary>
        public async Task<CCNResponse> ReadData(byte DestAddr, byte TableNum, byte BlockNum, byte[] MsgBuffer, byte BufferSize, int RetryCount, int RetryDelay)
        {
            CCNResponse response = new CCNResponse();
            if (readInprocess)
            {
                response.StatusCode = StatusCodes.NetConnectionError;
                return response;
            }

            readInprocess = true;
            // Bytes 0 to 10 hold the destination address, fixed header bytes, and the table and
            // block at indices 9 and 10. Bytes 11 and 12 take the first two bytes of
            // BitConverter's encoding of the CRC over those eleven bytes, so their order follows
            // the platform's byte order.
            byte[] request = new byte[13];
            request[0] = DestAddr;
            request[1] = 0;
            request[2] = 239;
            request[3] = 0;
            request[4] = 3;
            request[5] = 0;
            request[6] = 0;
            request[7] = 11;
            request[8] = 0;
            request[9] = TableNum;
            request[10] = BlockNum;
            byte[] crcBytes = BitConverter.GetBytes(GetCCNCRC(request, 11, 0));
            request[11] = crcBytes[0];
            request[12] = crcBytes[1];

            byte[] actualData = null;
            int retryCount = 0;
            bool gotException = false;
            do
            {
                try
                {
                    retryCount++;
                    gotException = false;
                    WriteToLog($"ReadData(): Start with Table:{TableNum}, Block:{BlockNum}, WriteData: {BitConverter.ToString(request)}, {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
                    // Early returns must clear readInprocess, or every later call would be
                    // refused.
                    if (TableNum == 1 && BlockNum == 20)
                    {
                        response.StatusCode = StatusCodes.NetConnectionError;
                        readInprocess = false;
                        return response;
                    }

                    // A failed write sets nothing and simply uses up an attempt.
                    if (await WriteDataAsync(request))
                    {
                        byte[] readResponse = await ReadDataAsync();
                        // Accepts only replies of at least 11 bytes whose indices 9 and 10 echo
                        // the requested table and block. A reply for another block, such as a late
                        // answer to an earlier request, counts as Failure, and the loop tries
                        // again.
                        if (readResponse != null && readResponse.Count() >= 11 && readResponse[9] == TableNum && readResponse[10] == BlockNum)
                        {
                            actualData = ValidateResponse(readResponse);
                            if (actualData != null)
                            {
                                response.ResponseData = actualData;
                                response.BufferSize = (byte)response.ResponseData.Length;
                                response.StatusCode = StatusCodes.Success;
                                // In a do-while, continue jumps to the loop condition. A non-null
                                // actualData therefore ends the loop here, while a null result
                                // from ValidateResponse leads to another attempt.
                                continue;
                            }

                            response.StatusCode = StatusCodes.NetConnectionError;
                            continue;
                        }

                        response.StatusCode = StatusCodes.Failure;
                        LogHelper.WriteLog(LogType.FunctionEntry, "Mismatch between request and response from Controller", "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio.Android\\InterfaceImplementations\\TcpSocketConnection.cs");
                    }
                }
                catch (ObjectDisposedException disposedException)
                {
                    WriteToLog($"ObjectDisposedException: {disposedException.ToString()}, {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:fff")} ");
                    // A disposed stream or client triggers a full disconnect and reconnect before
                    // the next attempt.
                    await DisconnectAsync();
                    await TryConnection();
                }
                catch (TaskCanceledException canceledException)
                {
                    // Timeouts are logged and retried but, unlike the exceptions in the last
                    // catch, never lead to raising Disconnected.
                    WriteToLog($"TaskCanceledException: {canceledException.ToString()}, {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:fff")} ");
                }
                catch (Exception ex)
                {
                    WriteToLog($"Exception: {ex.ToString()}, {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:fff")} ");
                    // gotException is reset at the start of each attempt, so Disconnected is
                    // raised only when the last attempt threw.
                    gotException = true;
                }
            }
            while (actualData == null && retryCount < 4);

            // After four attempts without validated data, the status becomes NetConnectionError,
            // replacing any Failure left by a mismatched reply.
            if (actualData == null)
            {
                response.StatusCode = StatusCodes.NetConnectionError;
            }

            if (gotException)
            {
                RaiseConnectionDisconnected();
            }

            readInprocess = false;
            WriteToLog($"ReadData(): End :{DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
            WriteToLog("");
            return response;
        }

        /// <summary>
        /// Uses the same request and retry loop as the byte-sized overload, but without the
        /// in-progress guard and without checking that the reply echoes the table and block. The
        /// read result goes straight to ValidateResponse, even when it is null.
        /// </summary>
        public async Task<CCNResponse> ReadData(byte DestAddr, byte TableNum, byte BlockNum, byte[] MsgBuffer, short BufferSize, int RetryCount, int RetryDelay)
        {
            byte[] request = new byte[13];
            request[0] = DestAddr;
            request[1] = 0;
            request[2] = 239;
            request[3] = 0;
            request[4] = 3;
            request[5] = 0;
            request[6] = 0;
            request[7] = 11;
            request[8] = 0;
            request[9] = TableNum;
            request[10] = BlockNum;
            byte[] crcBytes = BitConverter.GetBytes(GetCCNCRC(request, 11, 0));
            request[11] = crcBytes[0];
            request[12] = crcBytes[1];

            CCNResponse response = new CCNResponse();
            byte[] actualData = null;
            int retryCount = 0;
            bool gotException = false;
            do
            {
                try
                {
                    if (TableNum == 1 && BlockNum == 20)
                    {
                        response.StatusCode = StatusCodes.NetConnectionError;
                        return response;
                    }

                    retryCount++;
                    gotException = false;
                    if (await WriteDataAsync(request))
                    {
                        actualData = ValidateResponse(await ReadDataAsync());
                        if (actualData != null)
                        {
                            response.ResponseData = actualData;
                            response.BufferSize = (byte)response.ResponseData.Length;
                            response.StatusCode = StatusCodes.Success;
                            continue;
                        }

                        response.StatusCode = StatusCodes.NetConnectionError;
                        continue;
                    }

                    response.StatusCode = StatusCodes.NetConnectionError;
                }
                catch (Exception)
                {
                    // Every exception type counts here, including timeouts and disposed objects,
                    // and none of them triggers a reconnect.
                    gotException = true;
                }
            }
            while (actualData == null && retryCount < 4);

            if (actualData == null)
            {
                response.StatusCode = StatusCodes.NetConnectionError;
            }

            if (gotException)
            {
                RaiseConnectionDisconnected();
            }

            return response;
        }

        /// <summary>
        /// Makes one attempt only: a 150 ms pause, the write, a 50 ms pause, the read, then
        /// validation. The status stays NetConnectionError unless validated data comes back, and an
        /// exception is logged and returns the same response.
        /// </summary>
        public async Task<CCNResponse> WriteAndReadData(byte DestAddr, byte TableNum, byte BlockNum, byte[] arbyMsgBuf, byte iBufferSize)
        {
            CCNResponse response = new CCNResponse() { StatusCode = StatusCodes.NetConnectionError };
            try
            {
                WriteToLog($"WriteAndReadData(): Start with Table:{TableNum}, Block:{BlockNum}, WriteData: {BitConverter.ToString(arbyMsgBuf)}, {DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")}");
                byte[] ccnRequest = ConvertoWriteRequest(DestAddr, TableNum, BlockNum, arbyMsgBuf);
                await Task.Delay(150);
                if (await WriteDataAsync(ccnRequest))
                {
                    await Task.Delay(50);
                    byte[] readResponse = await ReadDataAsync();
                    if (readResponse != null)
                    {
                        readResponse = ValidateResponse(readResponse);
                    }

                    if (readResponse != null)
                    {
                        response.ResponseData = readResponse;
                        response.BufferSize = (byte)response.ResponseData.Length;
                        response.StatusCode = StatusCodes.Success;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return response;
            }

            return response;
        }

        /// <summary>
        /// Sender is null, so handlers cannot tell which instance raised the event.
        /// </summary>
        private void RaiseConnectionDisconnected()
        {
            if (ConnectionStateChanged != null)
            {
                ConnectionStateChanged.Invoke(null, new ConnectionStateEventArgs(ConnectionState.Disconnected));
            }
        }

        private void WriteToLog(string txt)
        {
            logger.Info(txt);
        }

        /// <summary>
        /// Performs the same teardown as DisconnectAsync but starts it without awaiting. Success is
        /// therefore returned before the socket is closed, and errors only reach the log.
        /// </summary>
        public StatusCodes DisConnect()
        {
            Task.Run(() =>
            {
                try
                {
                    if (backingTcpClient.Client.Connected)
                    {
                        backingTcpClient.Close();
                    }

                    _secureStream = null;
                    backingTcpClient = null;
                    backingTcpClient = new TcpClient();
                    DeviceConnected = false;

                    if (LogFileWriter != null)
                    {
                        LogFileWriter.Close();
                        LogFileWriter = null;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex.StackTrace);
                }
            });

            return StatusCodes.Success;
        }
    }
}
