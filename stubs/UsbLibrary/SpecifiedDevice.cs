// Stand-in for the anemometer behind the UsbLibrary port: a text file, named by the environment
// variable ANEMOMETER_DEVICE, that says what the device holds. '#' starts a comment.
//     id 0416 5018             vendor and product id, hex
//     live key=value ...       a live reading, answered in turn to "R0"
//     record key=value ...     a stored record, all of them answered to "R1"
// Values are the raw integers that a report carries; a missing key is 0. "C0" erases the stored
// records: their lines are taken out of the file. Each answer is a 65-byte report, sent from a
// background thread: [0] the report id 0, [1] the command letter, [2] '0' or '1', then the fields,
// multi-byte values low byte first.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace UsbLibrary
{
    public class SpecifiedDevice
    {
        /// <summary>Live fields: report offset and width in bytes.</summary>
        private static readonly Dictionary<string, int[]> LiveFields = new Dictionary<string, int[]>
        {
            { "vel", new[] { 3, 2 } }, { "velunit", new[] { 5, 1 } }, { "veldec", new[] { 6, 1 } },
            { "mode", new[] { 7, 1 } }, { "hold", new[] { 8, 1 } }, { "area", new[] { 19, 4 } },
            { "areaunit", new[] { 23, 1 } }, { "areadec", new[] { 24, 1 } }, { "mam", new[] { 25, 1 } },
            { "mult", new[] { 26, 1 } }, { "flow", new[] { 35, 4 } }, { "flowunit", new[] { 39, 1 } },
            { "flowdec", new[] { 40, 1 } }, { "v23", new[] { 41, 1 } }, { "temp", new[] { 51, 2 } },
            { "tempunit", new[] { 53, 1 } }, { "rh", new[] { 54, 2 } }, { "angle", new[] { 56, 2 } },
        };

        /// <summary>Record fields: offset within a 16-byte record slot and width in bytes.</summary>
        private static readonly Dictionary<string, int[]> RecordFields = new Dictionary<string, int[]>
        {
            { "vel", new[] { 0, 2 } }, { "area", new[] { 2, 4 } }, { "areaunit", new[] { 6, 1 } },
            { "areadec", new[] { 7, 1 } }, { "temp", new[] { 8, 2 } }, { "rh", new[] { 10, 2 } },
            { "angle", new[] { 12, 2 } },
        };

        private readonly UsbHidPort port;
        private readonly string path;
        private int nextLive;

        internal SpecifiedDevice(UsbHidPort port, string path)
        {
            this.port = port;
            this.path = path;
        }

        internal static bool HasId(string path, int vendorId, int productId)
        {
            foreach (string[] words in Lines(path))
            {
                if (words[0] == "id" && words.Length == 3)
                    return int.Parse(words[1], NumberStyles.HexNumber) == vendorId
                        && int.Parse(words[2], NumberStyles.HexNumber) == productId;
            }
            return false;
        }

        /// <summary>
        /// Takes a 65-byte output report, command letter at [1] and '0' or '1' at [2], and
        /// answers it from a background thread. Throws when the device has been pulled out.
        /// </summary>
        public void SendData(byte[] data)
        {
            string command = "" + (char)data[1] + (char)data[2];
            List<string[]> lines = Lines(path);
            List<byte[]> replies = new List<byte[]>();
            if (command == "R0")
            {
                List<string[]> live = lines.Where(w => w[0] == "live").ToList();
                if (live.Count > 0)
                {
                    byte[] report = Report('0');
                    Encode(report, 0, live[nextLive % live.Count], LiveFields);
                    nextLive = (nextLive + 1) % live.Count;
                    replies.Add(report);
                }
            }
            else if (command == "R1")
            {
                List<string[]> records = lines.Where(w => w[0] == "record").ToList();
                // The first report holds the count and three records, each later one four.
                byte[] report = Report('1');
                Put(report, 3, 2, records.Count);
                int slot = 1;
                foreach (string[] record in records)
                {
                    if (slot == 4)
                    {
                        replies.Add(report);
                        report = Report('1');
                        slot = 0;
                    }
                    Encode(report, 3 + 16 * slot, record, RecordFields);
                    slot++;
                }
                replies.Add(report);
            }
            else if (command == "C0")
            {
                File.WriteAllLines(path, File.ReadAllLines(path)
                    .Where(l => Words(l).FirstOrDefault() != "record").ToArray());
                byte[] report = Report('0');
                report[1] = (byte)'C';
                replies.Add(report);
            }
            port.DataSent();
            new Thread(delegate ()
            {
                foreach (byte[] reply in replies)
                    port.DataReceived(reply);
            }) { IsBackground = true }.Start();
        }

        private static byte[] Report(char kind)
        {
            byte[] report = new byte[65];
            report[1] = (byte)'R';
            report[2] = (byte)kind;
            return report;
        }

        private static void Encode(byte[] report, int start, string[] words, Dictionary<string, int[]> fields)
        {
            foreach (string word in words.Skip(1))
            {
                string[] pair = word.Split('=');
                int[] field;
                if (pair.Length != 2 || !fields.TryGetValue(pair[0], out field))
                    throw new FormatException("Unknown field in the device file: " + word);
                Put(report, start + field[0], field[1], int.Parse(pair[1], CultureInfo.InvariantCulture));
            }
        }

        /// <summary>Writes a value low byte first; a negative one in two's complement.</summary>
        private static void Put(byte[] report, int offset, int width, int value)
        {
            for (int i = 0; i < width; i++)
                report[offset + i] = (byte)(value >> (8 * i));
        }

        /// <summary>The words of the device file's non-empty lines.</summary>
        private static List<string[]> Lines(string path)
        {
            return File.ReadAllLines(path).Select(Words).Where(w => w.Length > 0).ToList();
        }

        /// <summary>A line's words, its comment left out.</summary>
        private static string[] Words(string line)
        {
            return line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
