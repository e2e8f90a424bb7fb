// Stand-in for the controller device (not part of the app), on 127.0.0.1 only:
// - TCP: the CCN block protocol (read block 0x0B answered with the block's bytes, write block 0x0C stored, no reply);
// - HTTPS: the REST API (login, interrogator info, DCX download, Wi-Fi scan list), with a self-signed certificate made at start.
// Its memory starts from the data file and changes when the app writes; the data file is reloaded when it changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace ControllerStub
{
    public sealed class ControllerStandIn : IDisposable
    {
        // Download status codes as the app reads them from the download-status-code header.
        const int InProgress = 1, Complete = 2, Fail = 3, Idle = 7, Busy = 9;

        readonly object gate = new object();
        readonly int requestedTcpPort, requestedHttpsPort;
        readonly List<TcpClient> clients = new List<TcpClient>();
        CancellationTokenSource stop;
        TcpListener listener;
        WebApplication web;
        ControllerData data;
        DateTime dataStamp;
        TimeSpan clockOffset;
        int calibrationMask;
        string token, sessionId;
        int downloadState = Idle, pollsLeft;

        public string DataFile { get; }
        public string DcxFile { get; }
        public int TcpPort { get; private set; }
        public int HttpsPort { get; private set; }
        /// <summary>Where to print each frame and request; null prints nothing.</summary>
        public Action<string> Log { get; set; }

        /// <param name="dataFile">the data file; null takes controller.json beside the program</param>
        /// <param name="dcxFile">the DCX file served by a download; null serves none</param>
        /// <param name="tcpPort">0 takes a free port</param>
        /// <param name="httpsPort">0 takes a free port</param>
        public ControllerStandIn(string dataFile = null, string dcxFile = null, int tcpPort = 0, int httpsPort = 0)
        {
            DataFile = Path.GetFullPath(dataFile ?? Path.Combine(AppContext.BaseDirectory, "controller.json"));
            DcxFile = dcxFile == null ? null : Path.GetFullPath(dcxFile);
            requestedTcpPort = tcpPort;
            requestedHttpsPort = httpsPort;
        }

        public void Start()
        {
            Data();
            stop = new CancellationTokenSource();
            listener = new TcpListener(IPAddress.Loopback, requestedTcpPort);
            listener.Start();
            TcpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            _ = AcceptLoop(stop.Token);

            var certificate = MakeCertificate();
            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.Services.AddSingleton<IHostLifetime, NoSignals>();
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, requestedHttpsPort, o =>
            {
                o.Protocols = HttpProtocols.Http1;
                o.UseHttps(certificate);
            }));
            web = builder.Build();
            ((IApplicationBuilder)web).Run(Rest);
            web.StartAsync().GetAwaiter().GetResult();
            var address = web.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            HttpsPort = new Uri(address).Port;
        }

        public void Stop()
        {
            if (stop == null)
                return;
            stop.Cancel();
            listener.Stop();
            lock (clients)
                clients.ForEach(c => c.Close());
            web.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)web).Dispose();
            stop = null;
        }

        public void Dispose() => Stop();

        /// <summary>Leaves Ctrl+C and SIGTERM to the process that holds the stand-in (the host would otherwise take them).</summary>
        sealed class NoSignals : IHostLifetime
        {
            public Task WaitForStartAsync(CancellationToken cancellationToken) => Task.CompletedTask;
            public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        }

        static X509Certificate2 MakeCertificate()
        {
            using var rsa = RSA.Create(2048);
            var request = new CertificateRequest("CN=controller stand-in", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddIpAddress(IPAddress.Loopback);
            names.AddDnsName("localhost");
            request.CertificateExtensions.Add(names.Build());
            using var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
        }

        /// <summary>The data as last loaded; reloaded (and the device's memory reset) when the file has changed.</summary>
        ControllerData Data()
        {
            lock (gate)
            {
                var stamp = File.GetLastWriteTimeUtc(DataFile);
                if (data == null || stamp != dataStamp)
                {
                    try
                    {
                        data = ControllerData.Load(DataFile);
                        clockOffset = TimeSpan.Zero;
                        Log?.Invoke("data loaded from " + DataFile);
                    }
                    catch (Exception e) when (data != null)
                    {
                        Log?.Invoke("data file not loaded, keeping the previous data: " + e.Message);
                    }
                    dataStamp = stamp;
                }
                return data;
            }
        }

        #region CCN block protocol over TCP

        /// <summary>CRC-16/ARC (reflected polynomial 0xA001, initial value 0), as the CCN frames carry it low byte first.</summary>
        public static ushort Crc(byte[] bytes, int count)
        {
            ushort crc = 0;
            for (int i = 0; i < count; i++)
            {
                crc ^= bytes[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        async Task AcceptLoop(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync(token);
                }
                catch (Exception)
                {
                    return;
                }
                lock (clients)
                    clients.Add(client);
                _ = Serve(client, token);
            }
        }

        async Task Serve(TcpClient client, CancellationToken token)
        {
            client.NoDelay = true;
            var stream = client.GetStream();
            var buffer = new List<byte>();
            var chunk = new byte[4096];
            try
            {
                int count;
                while ((count = await stream.ReadAsync(chunk, 0, chunk.Length, token)) > 0)
                {
                    buffer.AddRange(chunk.Take(count));
                    byte[] frame;
                    while ((frame = TakeFrame(buffer)) != null)
                    {
                        byte[] reply = Handle(frame);
                        if (reply != null)
                            await stream.WriteAsync(reply, 0, reply.Length, token);
                    }
                }
            }
            catch (Exception)
            {
            }
            lock (clients)
                clients.Remove(client);
            client.Close();
        }

        /// <summary>
        /// Takes one request frame off the buffer: Dest 00 EF 00 Len 00 00 Fn 00 Table Block [payload] CRClo CRChi,
        /// where Len = 3 + payload length. Bytes that do not start a frame with a good CRC are dropped.
        /// </summary>
        byte[] TakeFrame(List<byte> buffer)
        {
            while (buffer.Count >= 13)
            {
                int length = buffer[4] + 10;
                if (buffer[2] == 0xEF && buffer[4] >= 3)
                {
                    if (buffer.Count < length)
                        return null;
                    byte[] frame = buffer.GetRange(0, length).ToArray();
                    if (Crc(frame, length - 2) == (frame[length - 2] | frame[length - 1] << 8))
                    {
                        buffer.RemoveRange(0, length);
                        return frame;
                    }
                }
                Log?.Invoke("tcp: dropped byte " + buffer[0].ToString("X2"));
                buffer.RemoveAt(0);
            }
            return null;
        }

        /// <summary>Read block (0x0B): one reply; write block (0x0C): stored, no reply, as TcpSocketConnection.WriteData reads none.</summary>
        byte[] Handle(byte[] frame)
        {
            byte address = frame[0], function = frame[7], table = frame[9], block = frame[10];
            if (function == 0x0B)
            {
                byte[] payload = ReadBlock(table, block);
                Log?.Invoke($"tcp: read {table}/{block} -> {(payload == null ? "no reply" : payload.Length + " bytes")}");
                if (payload == null)
                    return null;
                var reply = new byte[13 + payload.Length];
                reply[0] = 0xEF;
                reply[2] = address;
                reply[4] = (byte)(3 + payload.Length);
                reply[7] = 0x0B;
                reply[9] = table;
                reply[10] = block;
                payload.CopyTo(reply, 11);
                ushort crc = Crc(reply, reply.Length - 2);
                reply[reply.Length - 2] = (byte)crc;
                reply[reply.Length - 1] = (byte)(crc >> 8);
                return reply;
            }
            if (function == 0x0C)
            {
                byte[] payload = frame.Skip(11).Take(frame.Length - 13).ToArray();
                Log?.Invoke($"tcp: write {table}/{block} <- {BitConverter.ToString(payload)}");
                WriteBlock(table, block, payload);
            }
            return null;
        }

        /// <summary>A copy of the block as the device holds it now (what a read of it answers); null if it has none.</summary>
        public byte[] ReadBlock(int table, int block)
        {
            var d = Data();
            lock (gate)
            {
                if (table == 3 && block == 1)
                {
                    // DataCorder clock: h m s M D YY, running from the last time set.
                    var now = DateTime.Now + clockOffset;
                    return new byte[] { (byte)now.Hour, (byte)now.Minute, (byte)now.Second, (byte)now.Month, (byte)now.Day, (byte)(now.Year % 100) };
                }
                if (d.Blocks.TryGetValue((table, block), out var content))
                    return (byte[])content.Clone();
                return d.UnknownBlockSize > 0 ? new byte[d.UnknownBlockSize] : null;
            }
        }

        /// <summary>Overwrites the block from byte 0 (a longer stored tail stays), then does what the device does on that write.</summary>
        void WriteBlock(int table, int block, byte[] payload)
        {
            var d = Data();
            lock (gate)
            {
                Store(d, table, block, 0, payload);
                foreach (var copy in d.Copies.Where(c => c[0] == table && c[1] == block && c[2] + c[3] <= payload.Length))
                    Store(d, copy[4], copy[5], copy[6], payload.Skip(copy[2]).Take(copy[3]).ToArray());

                if (table == 18 && block == 1 && payload.Length >= 2)
                {
                    // Setpoint write (hundredths of a degree C) becomes the setpoint the controller reports.
                    Store(d, 15, 2, 30, BitConverter.GetBytes(BitConverter.ToInt16(payload, 0) / 100f));
                }
                else if (table == 3 && block == 1 && payload.Length >= 6)
                {
                    try
                    {
                        var set = new DateTime(2000 + payload[5], payload[3], payload[4], payload[0], payload[1], 0);
                        clockOffset = set - DateTime.Now;
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                else if (table == 4 && block == 1 && payload.Length >= 3 && payload[0] == 0x0E)
                {
                    // New trip: last trip start (M D YY h m) is now, no records yet.
                    var now = DateTime.Now + clockOffset;
                    Store(d, 5, 3, 0, new byte[] { (byte)now.Month, (byte)now.Day, (byte)(now.Year % 100), (byte)now.Hour, (byte)now.Minute });
                    Store(d, 5, 3, 7, new byte[] { 0, 0 });
                }
                else if (table == 8 && block == 1 && payload.Length >= 1)
                {
                    Calibrate(d, payload);
                }
            }
        }

        // Probe calibration results in T8/B2: flag offsets and offset-value offsets of USDA1, USDA2, USDA3, Cargo.
        static readonly int[] UsdaFlags = { 22, 31, 40, 49 };
        static readonly int[] SupplyFlags = { 58, 4 }, ReturnFlags = { 67, 13 };

        /// <summary>Probe calibration commands sent to T8/B1 (byte 0 is the command); a finished one shows 4 (passed).</summary>
        void Calibrate(ControllerData d, byte[] command)
        {
            const byte passed = 4;
            switch (command[0])
            {
                case 3 when command.Length >= 2:
                    calibrationMask = command[1];
                    break;
                case 9 when command.Length >= 13:
                    for (int i = 0; i < 4; i++)
                        if ((calibrationMask & (4 << i)) != 0)
                            Store(d, 8, 2, UsdaFlags[i] + 1, BitConverter.GetBytes(BitConverter.ToInt16(command, 5 + 2 * i) / 100f));
                    break;
                case 6:
                    for (int i = 0; i < 4; i++)
                        if ((calibrationMask & (4 << i)) != 0)
                            Store(d, 8, 2, UsdaFlags[i], new[] { passed });
                    break;
                case 7:
                case 12:
                    foreach (int flag in UsdaFlags.Concat(SupplyFlags).Concat(ReturnFlags))
                        if (d.Blocks.TryGetValue((8, 2), out var cal) && flag < cal.Length && cal[flag] != 0)
                            cal[flag] = passed;
                    break;
                case 10:
                    foreach (int flag in SupplyFlags)
                        Store(d, 8, 2, flag, new[] { passed });
                    break;
                case 11:
                    foreach (int flag in ReturnFlags)
                        Store(d, 8, 2, flag, new[] { passed });
                    break;
            }
        }

        static void Store(ControllerData d, int table, int block, int offset, byte[] bytes)
        {
            d.Blocks.TryGetValue((table, block), out var content);
            if (content == null || content.Length < offset + bytes.Length)
            {
                var grown = new byte[offset + bytes.Length];
                content?.CopyTo(grown, 0);
                content = grown;
            }
            bytes.CopyTo(content, offset);
            d.Blocks[(table, block)] = content;
        }

        #endregion

        #region HTTPS REST API

        async Task Rest(HttpContext context)
        {
            var request = context.Request;
            var response = context.Response;
            string path = request.Path.Value ?? "";
            var d = Data();
            Log?.Invoke("https: GET " + path);

            if (path == "/api/login")
            {
                if (request.Headers["ML5User"] == d.User && request.Headers["ML5Password"] == d.Password)
                {
                    lock (gate)
                    {
                        token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
                        sessionId = RandomNumberGenerator.GetInt32(100000, 999999).ToString(CultureInfo.InvariantCulture);
                    }
                    response.Headers["tok"] = token;
                    response.Headers["session_id"] = sessionId;
                    response.Headers["wifi-changeover-time"] = d.WifiChangeoverTime.ToString(CultureInfo.InvariantCulture);
                    await response.WriteAsync("{\"login\":\"ok\"}");
                }
                else
                {
                    response.StatusCode = 401;
                }
                return;
            }

            if (token == null || request.Headers["tok"] != token || request.Headers["session_id"] != sessionId)
            {
                response.StatusCode = 401;
                return;
            }

            switch (path)
            {
                case "/api/interrogator/gettime":
                    await response.WriteAsync((DateTime.Now + clockOffset).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                    break;
                case "/api/interrogator/recorder":
                    response.ContentType = "application/json";
                    await response.WriteAsync(d.Recorder.ToJsonString());
                    break;
                case "/api/interrogator/controller":
                    var controller = d.Controller.DeepClone().AsObject();
                    var status = ReadBlock(15, 2);
                    if (status != null && status.Length >= 34)
                        controller["Setpoint"] = Math.Round(BitConverter.ToSingle(status, 30) * 100).ToString(CultureInfo.InvariantCulture);
                    response.ContentType = "application/json";
                    await response.WriteAsync(controller.ToJsonString());
                    break;
                case "/api/interrogator/recorder/tripdata/init":
                    Log?.Invoke("https: download-header \"" + request.Headers["download-header"] + "\"");
                    lock (gate)
                    {
                        if (d.DownloadBusy || DcxFile == null || !File.Exists(DcxFile))
                        {
                            response.StatusCode = 400;
                            response.Headers["download-status-code"] = (d.DownloadBusy ? Busy : Fail).ToString(CultureInfo.InvariantCulture);
                            return;
                        }
                        downloadState = InProgress;
                        pollsLeft = d.DownloadInProgressPolls;
                    }
                    break;
                case "/api/interrogator/recorder/tripdata/next":
                    lock (gate)
                    {
                        if (downloadState == InProgress && pollsLeft-- <= 0)
                            downloadState = d.DownloadFails ? Fail : Complete;
                        if (downloadState == Idle)
                            response.StatusCode = 400;
                        response.Headers["download-status-code"] = downloadState.ToString(CultureInfo.InvariantCulture);
                    }
                    break;
                case "/api/interrogator/recorder/tripdata/cancel":
                    lock (gate)
                        downloadState = Idle;
                    break;
                case "/assets/download.dcx":
                    if (downloadState != Complete || DcxFile == null || !File.Exists(DcxFile))
                    {
                        response.StatusCode = 404;
                        return;
                    }
                    response.ContentType = "application/octet-stream";
                    await response.Body.WriteAsync(File.ReadAllBytes(DcxFile));
                    break;
                case "/api/interrogator/getscanlist":
                    // wpa_supplicant-style list: a header line, then bssid, frequency, signal, flags, ssid split by tabs, \n line ends.
                    var list = new StringBuilder("bssid / frequency / signal level / flags / ssid\n");
                    foreach (var network in d.WifiNetworks)
                        list.Append($"{network["bssid"]}\t{network["frequency"]}\t{network["signal"]}\t{network["flags"]}\t{network["ssid"]}\n");
                    await response.WriteAsync(list.ToString());
                    break;
                default:
                    response.StatusCode = 404;
                    break;
            }
        }

        #endregion
    }
}
