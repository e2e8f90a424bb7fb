// Stand-in for the controller device (not part of the app): its memory of table/blocks and what it
// answers over REST, loaded from one plain data file (controller.json) and reloaded when that file changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace ControllerStub
{
    /// <summary>
    /// One loaded data file. Blocks are keyed by (table, block); each value in the file is
    /// "type values" at a byte offset: u8, u16 (little-endian), i16, u16be, f32, ascii, hex, iso.
    /// </summary>
    public sealed class ControllerData
    {
        public string User, Password;
        public int WifiChangeoverTime;
        public JsonArray WifiNetworks;
        public JsonObject Recorder, Controller;
        public bool DownloadBusy, DownloadFails;
        public int DownloadInProgressPolls;
        public int UnknownBlockSize;
        public readonly Dictionary<(int, int), byte[]> Blocks = new Dictionary<(int, int), byte[]>();
        /// <summary>Device-side copies after a write: (from T, B, offset, length) to (T, B, offset).</summary>
        public readonly List<int[]> Copies = new List<int[]>();

        static readonly Regex CopyRule = new Regex(@"^(\d+)/(\d+)@(\d+)\+(\d+)\s*->\s*(\d+)/(\d+)@(\d+)$");

        public static ControllerData Load(string path)
        {
            var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            var root = JsonNode.Parse(File.ReadAllText(path), null, options).AsObject();
            var data = new ControllerData
            {
                User = (string)root["user"],
                Password = (string)root["password"],
                WifiChangeoverTime = (int?)root["wifiChangeoverTime"] ?? 1800,
                WifiNetworks = root["wifiNetworks"]?.AsArray() ?? new JsonArray(),
                Recorder = root["recorder"]?.AsObject() ?? new JsonObject(),
                Controller = root["controller"]?.AsObject() ?? new JsonObject(),
                DownloadBusy = (bool?)root["download"]?["busy"] ?? false,
                DownloadFails = (bool?)root["download"]?["fail"] ?? false,
                DownloadInProgressPolls = (int?)root["download"]?["inProgressPolls"] ?? 1,
                UnknownBlockSize = (int?)root["unknownBlockSize"] ?? 0,
            };
            foreach (var rule in root["copies"]?.AsArray() ?? new JsonArray())
            {
                var m = CopyRule.Match((string)rule);
                if (!m.Success)
                    throw new FormatException("copy rule: " + rule);
                var numbers = new int[7];
                for (int i = 0; i < 7; i++)
                    numbers[i] = int.Parse(m.Groups[i + 1].Value, CultureInfo.InvariantCulture);
                data.Copies.Add(numbers);
            }
            foreach (var block in root["blocks"]?.AsObject() ?? new JsonObject())
            {
                var tb = block.Key.Split('/');
                var fields = new List<(int, byte[])>();
                int size = 0;
                foreach (var field in block.Value.AsObject())
                {
                    if (field.Key == "size")
                    {
                        size = Math.Max(size, (int)field.Value);
                        continue;
                    }
                    int offset = int.Parse(field.Key, CultureInfo.InvariantCulture);
                    byte[] bytes = Encode((string)field.Value);
                    fields.Add((offset, bytes));
                    size = Math.Max(size, offset + bytes.Length);
                }
                var content = new byte[size];
                foreach (var (offset, bytes) in fields)
                    Array.Copy(bytes, 0, content, offset, bytes.Length);
                data.Blocks[(int.Parse(tb[0], CultureInfo.InvariantCulture), int.Parse(tb[1], CultureInfo.InvariantCulture))] = content;
            }
            return data;
        }

        /// <summary>Encodes one "type values" entry the way the device stores it.</summary>
        public static byte[] Encode(string entry)
        {
            int space = entry.IndexOf(' ');
            string type = space < 0 ? entry : entry.Substring(0, space);
            string rest = space < 0 ? "" : entry.Substring(space + 1);
            if (type == "ascii")
                return Encoding.ASCII.GetBytes(rest);
            if (type == "iso")
                return IsoHeader(rest.Split('|'));
            var output = new List<byte>();
            foreach (var item in rest.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                switch (type)
                {
                    case "u8": output.Add((byte)int.Parse(item, CultureInfo.InvariantCulture)); break;
                    case "hex": output.Add(Convert.ToByte(item, 16)); break;
                    case "u16": output.AddRange(BitConverter.GetBytes(ushort.Parse(item, CultureInfo.InvariantCulture))); break;
                    case "i16": output.AddRange(BitConverter.GetBytes(short.Parse(item, CultureInfo.InvariantCulture))); break;
                    case "u16be":
                        ushort word = ushort.Parse(item, CultureInfo.InvariantCulture);
                        output.Add((byte)(word >> 8));
                        output.Add((byte)word);
                        break;
                    case "f32": output.AddRange(BitConverter.GetBytes(float.Parse(item, CultureInfo.InvariantCulture))); break;
                    default: throw new FormatException("unknown value type: " + entry);
                }
            }
            return output.ToArray();
        }

        /// <summary>ISO trip header: FF FF FF preamble, FF control byte, each field then AA, padded with AA to 128.</summary>
        static byte[] IsoHeader(string[] fields)
        {
            var header = new List<byte> { 0xFF, 0xFF, 0xFF, 0xFF };
            foreach (var field in fields)
            {
                foreach (char c in field)
                    header.Add((byte)c);
                header.Add(0xAA);
            }
            while (header.Count < 128)
                header.Add(0xAA);
            return header.GetRange(0, 128).ToArray();
        }
    }
}
