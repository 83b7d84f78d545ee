// Stand-in for the USB kit board, for running the drivers in ABPSensorSolteNo on Linux.
// It runs socat to make a pseudo-terminal linked as /dev/ttyACM0 (or the PortLink given), links
// /dev/serial/by-id/usb-Renesas_<name>-if00 to it, and removes both links when it stops.
// It answers as the drivers expect:
// - "3A ...": a lone 3A. The command's last byte names the family and so the frame layout.
// - "3B": the 415-byte info block (or InfoLength bytes), built from the part number, serial number, range, offset,
//   unit, reference and coefficients it is given.
// - "3C ...": a lone 3C, then a frame "41 <payload> <timestamp> 42" every 200 ms until "3E".
//   The payload goes out as given, cut or padded with zeros to the family's length, and the
//   16-bit timestamp is the interval since the frame before in half milliseconds (400), which
//   the drivers halve into milliseconds. With SendsFrames off it streams nothing, and only what
//   is handed to SendHex goes out.
// It computes nothing of the drivers' own. The tests start it in their process; a person starts
// it alone with: mono KitBoard.exe name=ABP payload="20 00 66 60" [part=... serial=... range=...
// offset=... unit=... reference=... coefficients=c0,c1,...], and stops it with Enter.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ABP.Stubs
{
    /// <summary>
    /// A kit board on a pseudo-terminal.
    /// </summary>
    public class KitBoard : IDisposable
    {
        #region Variable Declaration
        private const string strSerialFolder = "/dev/serial";
        private const string strByIdFolder = "/dev/serial/by-id";
        private const int iFrameInterval = 200;

        private string strPortLink = "/dev/ttyACM0";
        private bool isSendingFrames = true;
        private int infoLength = 415;
        private string name;
        private byte[] payload;
        private string partNumber = string.Empty;
        private string serialNumber = string.Empty;
        private float range;
        private float offset;
        private string unit = string.Empty;
        private string reference = string.Empty;
        private float[] coefficients = new float[0];

        private Process socat;
        private Stream toDriver;
        private BlockingCollection<byte[]> received = new BlockingCollection<byte[]>();
        private Thread listener;
        private Thread worker;
        private byte family;
        private bool isStreaming;
        #endregion

        /// <summary>
        /// A board for a device named name (the by-id link's middle part) that streams payload,
        /// given as hex bytes such as "20 00 66 60".
        /// </summary>
        public KitBoard(string name, string payload)
        {
            this.name = name;
            this.payload = HexBytes(payload);
        }

        #region Properties
        /// <summary>The port's link under /dev, /dev/ttyACM0 unless set before Start.</summary>
        public string PortLink { get { return strPortLink; } set { strPortLink = value; } }
        /// <summary>Bytes in the info block, 415 unless set longer.</summary>
        public int InfoLength { get { return infoLength; } set { infoLength = value; } }
        /// <summary>Whether "3C" starts the frames every 200 ms (the default).</summary>
        public bool SendsFrames { get { return isSendingFrames; } set { isSendingFrames = value; } }
        /// <summary>Part number in the info block (bytes 0-14).</summary>
        public string PartNumber { get { return partNumber; } set { partNumber = value; } }
        /// <summary>Serial number in the info block (bytes 16-26).</summary>
        public string SerialNumber { get { return serialNumber; } set { serialNumber = value; } }
        /// <summary>Range float in the info block (bytes 27-30).</summary>
        public float Range { get { return range; } set { range = value; } }
        /// <summary>Offset float in the info block (bytes 31-34).</summary>
        public float Offset { get { return offset; } set { offset = value; } }
        /// <summary>Unit in the info block (bytes 35-38).</summary>
        public string Unit { get { return unit; } set { unit = value; } }
        /// <summary>Pressure reference in the info block (byte 40).</summary>
        public string Reference { get { return reference; } set { reference = value; } }
        /// <summary>
        /// Coefficient floats in the order the family's info block holds them: for TS24B (init
        /// ending 00) offset 0-3, span 0-3 and shape 0-3 at bytes 130, 210 and 290; otherwise 59
        /// floats from byte 70 on (offset, span, spline knots and segments, central value, TC
        /// knots and segments).
        /// </summary>
        public float[] Coefficients { get { return coefficients; } set { coefficients = value; } }
        #endregion

        #region Methods
        /// <summary>
        /// Makes the pseudo-terminal and the links, then answers until Dispose.
        /// </summary>
        public void Start()
        {
            string strByIdLink = ByIdLink();
            DeleteLink(strPortLink);
            DeleteLink(strByIdLink);
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + strPortLink + " STDIO")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            toDriver = socat.StandardInput.BaseStream;
            for (int wait = 0; wait < 50 && !File.Exists(strPortLink); wait++)
            {
                Thread.Sleep(100);
            }
            Directory.CreateDirectory(strByIdFolder);
            if (symlink("../../" + Path.GetFileName(strPortLink), strByIdLink) != 0)
            {
                throw new IOException("Cannot link " + strByIdLink + ", errno " + Marshal.GetLastWin32Error());
            }
            listener = new Thread(Listen) { IsBackground = true };
            worker = new Thread(Work) { IsBackground = true };
            listener.Start();
            worker.Start();
        }

        /// <summary>
        /// Ends socat (which removes /dev/ttyACM0) and removes the by-id link and the folders
        /// left empty.
        /// </summary>
        public void Dispose()
        {
            if (socat == null)
            {
                return;
            }
            lock (received)
            {
                toDriver.Close();
            }
            if (!socat.WaitForExit(3000))
            {
                socat.Kill();
            }
            listener.Join();
            worker.Join();
            DeleteLink(ByIdLink());
            DeleteLink(strPortLink);
            foreach (string strFolder in new[] { strByIdFolder, strSerialFolder })
            {
                if (Directory.Exists(strFolder) && !Directory.EnumerateFileSystemEntries(strFolder).Any())
                {
                    Directory.Delete(strFolder);
                }
            }
            socat = null;
        }

        /// <summary>
        /// Hands on each piece the driver writes, until socat ends.
        /// </summary>
        private void Listen()
        {
            Stream fromDriver = socat.StandardOutput.BaseStream;
            byte[] buffer = new byte[1024];
            int count;
            try
            {
                while ((count = fromDriver.Read(buffer, 0, buffer.Length)) > 0)
                {
                    received.Add(buffer.Take(count).ToArray());
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                received.CompleteAdding();
            }
        }

        /// <summary>
        /// Answers each command (the pieces that come within 50 ms of each other), and sends a
        /// frame whenever the line stays quiet for a frame interval while streaming.
        /// </summary>
        private void Work()
        {
            byte[] piece;
            while (!received.IsCompleted)
            {
                if (received.TryTake(out piece, iFrameInterval))
                {
                    List<byte> command = new List<byte>(piece);
                    while (received.TryTake(out piece, 50))
                    {
                        command.AddRange(piece);
                    }
                    Answer(command);
                }
                else if (isStreaming && isSendingFrames)
                {
                    ushort timeStamp = iFrameInterval * 2;
                    byte[] frame = new byte[PayloadLength() + 4];
                    frame[0] = 0x41;
                    Array.Copy(payload, 0, frame, 1, Math.Min(payload.Length, frame.Length - 4));
                    frame[frame.Length - 3] = (byte)(timeStamp >> 8);
                    frame[frame.Length - 2] = (byte)timeStamp;
                    frame[frame.Length - 1] = 0x42;
                    Send(frame);
                }
            }
        }

        /// <summary>
        /// Answers one command by its first byte.
        /// </summary>
        private void Answer(List<byte> command)
        {
            switch (command[0])
            {
                case 0x3A:
                    family = command[command.Count - 1];
                    isStreaming = false;
                    Send(new byte[] { 0x3A });
                    break;
                case 0x3B:
                    Send(InfoBlock());
                    break;
                case 0x3C:
                    Send(new byte[] { 0x3C });
                    isStreaming = true;
                    break;
                case 0x3E:
                    isStreaming = false;
                    break;
            }
        }

        /// <summary>
        /// Payload bytes in a frame of the family: MPR and FMA (07) 7, TS24B and AirFlow (00, 01)
        /// 5, HPM (08) 8, the others (ABP, FSA, HSC, SSC, HIH) 4.
        /// </summary>
        private int PayloadLength()
        {
            switch (family)
            {
                case 0x07:
                    return 7;
                case 0x00:
                case 0x01:
                    return 5;
                case 0x08:
                    return 8;
                default:
                    return 4;
            }
        }

        /// <summary>
        /// The info block (415 bytes): texts one character a byte, floats 4 bytes little-endian.
        /// </summary>
        private byte[] InfoBlock()
        {
            byte[] block = new byte[infoLength];
            PutText(block, 0, 15, partNumber);
            PutText(block, 16, 11, serialNumber);
            Array.Copy(BitConverter.GetBytes(range), 0, block, 27, 4);
            Array.Copy(BitConverter.GetBytes(offset), 0, block, 31, 4);
            PutText(block, 35, 4, unit);
            PutText(block, 40, 1, reference);
            int[] starts = family == 0x00 ? new[] { 130, 210, 290 } : new[] { 70 };
            int blockLength = family == 0x00 ? 4 : 59;
            for (int i = 0; i < coefficients.Length && i < starts.Length * blockLength; i++)
            {
                Array.Copy(BitConverter.GetBytes(coefficients[i]), 0, block, starts[i / blockLength] + 4 * (i % blockLength), 4);
            }
            return block;
        }

        private static void PutText(byte[] block, int start, int length, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            Array.Copy(bytes, 0, block, start, Math.Min(length, bytes.Length));
        }

        /// <summary>
        /// Writes hex bytes such as "41 20 00 42" to the driver as they are.
        /// </summary>
        public void SendHex(string hex)
        {
            Send(HexBytes(hex));
        }

        private static byte[] HexBytes(string hex)
        {
            return hex.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b, 16)).ToArray();
        }

        /// <summary>
        /// Writes to the driver; after Dispose (or when socat has ended) nothing is sent.
        /// </summary>
        private void Send(byte[] bytes)
        {
            lock (received)
            {
                try
                {
                    toDriver.Write(bytes, 0, bytes.Length);
                    toDriver.Flush();
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
                {
                    isStreaming = false;
                }
            }
        }

        private string ByIdLink()
        {
            return strByIdFolder + "/usb-Renesas_" + name + "-if00";
        }

        private static void DeleteLink(string strLink)
        {
            unlink(strLink);
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string linkPath);

        [DllImport("libc", SetLastError = true)]
        private static extern int unlink(string path);
        #endregion

        #region Run alone
        /// <summary>
        /// Starts a board from name=value arguments and stops it on Enter.
        /// </summary>
        public static void Main(string[] args)
        {
            Dictionary<string, string> values = args.Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(a => a[0], a => a.Length > 1 ? a[1] : string.Empty);
            string value;
            KitBoard board = new KitBoard(values["name"], values["payload"]);
            if (values.TryGetValue("part", out value)) board.PartNumber = value;
            if (values.TryGetValue("serial", out value)) board.SerialNumber = value;
            if (values.TryGetValue("range", out value)) board.Range = float.Parse(value, CultureInfo.InvariantCulture);
            if (values.TryGetValue("offset", out value)) board.Offset = float.Parse(value, CultureInfo.InvariantCulture);
            if (values.TryGetValue("unit", out value)) board.Unit = value;
            if (values.TryGetValue("reference", out value)) board.Reference = value;
            if (values.TryGetValue("coefficients", out value)) board.Coefficients = value.Split(',').Select(c => float.Parse(c, CultureInfo.InvariantCulture)).ToArray();
            board.Start();
            Console.WriteLine("Board " + board.ByIdLink() + " -> " + board.PortLink + " is up; Enter stops it.");
            Console.ReadLine();
            board.Dispose();
        }
        #endregion
    }
}
