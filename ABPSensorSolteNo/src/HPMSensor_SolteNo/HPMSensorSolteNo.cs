/*
 * Talks to a sensor over a serial port. It finds the port through Windows device captions, sends
 * short commands written as hex text, and after a fixed wait treats whatever bytes are buffered as
 * the reply. A session runs Sensor_Initialize (open the port, do the handshake, read a 415-byte
 * calibration block into float and text fields), then Sensor_Config, then any number of
 * Sensor_Read calls, and ends with Sensor_Close; SetSensorDataRate and SetAvgRate change what the
 * next Sensor_Config sends and how later frames are grouped. Bytes travel as text of the form "3A
 * 0B " in both directions, converted by HexToByte and ByteToHex. Sensor_Read parses 12-byte frames
 * from the buffered bytes, keeps an unfinished frame and frames still waiting to be averaged in
 * fields between calls, and returns only the samples parsed in that call. Failures come back as
 * numeric codes, and exceptions go to a per-user daily log through WriteLog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO.Ports;
using ABPSensor_SolteNo;
using System.Management;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Security.AccessControl;
using System.Security.Principal;

namespace HPMSensor_SolteNo
{
    /// <summary>
    /// Holds no locks. The port, the sample lists, avgFrames and strPartialFrame are shared by
    /// every call on an instance, so two overlapping calls would work on the same buffers.
    /// </summary>
    public class HPMSensorSolteNo
    {
        /// <summary>
        /// OpenPort replaces this on each initialize, and Sensor_Close or a failed initialize
        /// disposes it. The other public methods use whatever instance is here without checking
        /// IsOpen, so a write on a closed or disposed port throws and the caller's catch turns it
        /// into that method's error code.
        /// </summary>
        SerialPort comPort = new SerialPort();
        /// <summary>
        /// Sent as the first byte of the init command; a reply of exactly this one byte is taken as
        /// the sensor's acknowledgement in writeInitializeCommand.
        /// </summary>
        const string initCommand = "3A";
        /// <summary>
        /// Sent alone to ask for the calibration block that GetAllEPPROMData parses.
        /// </summary>
        const string infoCommand = "3B";
        /// <summary>
        /// Starts the config command built by CreateConfigCommand and is searched for in the
        /// sensor's reply to it.
        /// </summary>
        const string configCommand = "3C";
        /// <summary>
        /// Sent alone by Sensor_Close, which does not wait for any reply.
        /// </summary>
        const string stopCommand = "3E";
        /// <summary>
        /// Appended to the common application data path to form the log folder; the leading
        /// backslash makes it a subfolder of that path.
        /// </summary>
        const string strSensorCommonFolder = @"\SensorEvalKit002";
        private PressureRangeData RangeData { get; set; }
        /// <summary>
        /// Single-precision value read from calibration reply bytes 27 to 30; FindPressureValue
        /// uses it as its scale. It stays 0 until a calibration read succeeds.
        /// </summary>
        private float DRangeData { get; set; }
        /// <summary>
        /// Single-precision value read from calibration reply bytes 31 to 34.
        /// </summary>
        private float DOffset { get; set; }

        /// <summary>
        /// Text fields decoded one character per byte from the calibration reply. They stay null
        /// until a calibration read succeeds, and GetAllDeviceDetails returns them.
        /// </summary>
        private string StrPartNumber { get; set; }
        private string StrSerialNumber { get; set; }
        private string StrPressureUnit { get; set; }
        private string StrPressureReference { get; set; }

        /// <summary>
        /// 0 means one pass per frame. A positive value is the number of frames summed and then
        /// divided by it in AddReadValues.
        /// </summary>
        private int iAvgRate;
        // Frames taken so far towards the next average, kept across reads.
        private List<string[]> avgFrames = new List<string[]>();
        // The start of a frame that was still arriving at the last read.
        private string strPartialFrame = string.Empty;
        /// <summary>
        /// Set only through SetSensorDataRate and read by the next Sensor_Config, where 0 to 6
        /// become the bytes 00 to 06 and any other value becomes 00.
        /// </summary>
        private int SensorDataRate { get; set; }
        /// <summary>
        /// Defaults to false, so Sensor_Config sends 01 as the mode byte until this is set to true.
        /// </summary>
        public bool IsNormalDataRate { get; set; }
        /// <summary>
        /// Four floats from reply bytes 70 to 85, four bytes each. Within each group the highest
        /// index is the most significant byte.
        /// </summary>
        private float fOffsetCoeffient0 { get; set; }
        private float fOffsetCoeffient1 { get; set; }
        private float fOffsetCoeffient2 { get; set; }
        private float fOffsetCoeffient3 { get; set; }

        private float fOffsetCorrected { get; set; }

        /// <summary>
        /// Four floats from reply bytes 86 to 101, four bytes each, stored in the same byte order
        /// as the offset group.
        /// </summary>
        private float fSpanCoeffient0 { get; set; }
        private float fSpanCoeffient1 { get; set; }
        private float fSpanCoeffient2 { get; set; }
        private float fSpanCoeffient3 { get; set; }

        private float fSpanCorrected { get; set; }

        /// <summary>
        /// Spline set k takes its Kp from bytes 102+4k to 105+4k and its four coefficients from the
        /// 16 bytes starting at 122+16k. For set 0 that is 102 to 105 and 122 to 137; for set 4 it
        /// is 118 to 121 and 186 to 201.
        /// </summary>
        private float fSplineCoeffient0_0 { get; set; }
        private float fSplineCoeffient1_0 { get; set; }
        private float fSplineCoeffient2_0 { get; set; }
        private float fSplineCoeffient3_0 { get; set; }
        private float fSplineKp_0 { get; set; }

        private float fSplineCoeffient0_1 { get; set; }
        private float fSplineCoeffient1_1 { get; set; }
        private float fSplineCoeffient2_1 { get; set; }
        private float fSplineCoeffient3_1 { get; set; }
        private float fSplineKp_1 { get; set; }

        private float fSplineCoeffient0_2 { get; set; }
        private float fSplineCoeffient1_2 { get; set; }
        private float fSplineCoeffient2_2 { get; set; }
        private float fSplineCoeffient3_2 { get; set; }
        private float fSplineKp_2 { get; set; }

        private float fSplineCoeffient0_3 { get; set; }
        private float fSplineCoeffient1_3 { get; set; }
        private float fSplineCoeffient2_3 { get; set; }
        private float fSplineCoeffient3_3 { get; set; }
        private float fSplineKp_3 { get; set; }

        private float fSplineCoeffient0_4 { get; set; }
        private float fSplineCoeffient1_4 { get; set; }
        private float fSplineCoeffient2_4 { get; set; }
        private float fSplineCoeffient3_4 { get; set; }
        private float fSplineKp_4 { get; set; }

        private float fSplineCoeffient0_Final { get; set; }
        private float fSplineCoeffient1_Final { get; set; }
        private float fSplineCoeffient2_Final { get; set; }
        private float fSplineCoeffient3_Final { get; set; }
        private float fSplineKp_Final { get; set; }

        /// <summary>
        /// TC shape set k takes its Kp from bytes 206+4k to 209+4k and its four coefficients from
        /// the 16 bytes starting at 226+16k. For set 4 that ends at byte 305.
        /// </summary>
        private float fTCShapeCoeffient0_0 { get; set; }
        private float fTCShapeCoeffient1_0 { get; set; }
        private float fTCShapeCoeffient2_0 { get; set; }
        private float fTCShapeCoeffient3_0 { get; set; }
        private float fTCShapeKp_0 { get; set; }

        private float fTCShapeCoeffient0_1 { get; set; }
        private float fTCShapeCoeffient1_1 { get; set; }
        private float fTCShapeCoeffient2_1 { get; set; }
        private float fTCShapeCoeffient3_1 { get; set; }
        private float fTCShapeKp_1 { get; set; }

        private float fTCShapeCoeffient0_2 { get; set; }
        private float fTCShapeCoeffient1_2 { get; set; }
        private float fTCShapeCoeffient2_2 { get; set; }
        private float fTCShapeCoeffient3_2 { get; set; }
        private float fTCShapeKp_2 { get; set; }

        private float fTCShapeCoeffient0_3 { get; set; }
        private float fTCShapeCoeffient1_3 { get; set; }
        private float fTCShapeCoeffient2_3 { get; set; }
        private float fTCShapeCoeffient3_3 { get; set; }
        private float fTCShapeKp_3 { get; set; }

        private float fTCShapeCoeffient0_4 { get; set; }
        private float fTCShapeCoeffient1_4 { get; set; }
        private float fTCShapeCoeffient2_4 { get; set; }
        private float fTCShapeCoeffient3_4 { get; set; }
        private float fTCShapeKp_4 { get; set; }

        /// <summary>
        /// Single-precision value read from calibration reply bytes 202 to 205, which sit between
        /// the last spline set and the first TC shape Kp.
        /// </summary>
        private float fTCShapeCentral { get; set; }
        /// <summary>
        /// Number of samples added since the last Sensor_Read began; its finally resets this to 0.
        /// </summary>
        private int LocalArraySize { get; set; }
        /// <summary>
        /// AddReadValues fills these during one Sensor_Read, which copies them out and then
        /// replaces them with empty lists. They are null until a Sensor_Config has read its reply
        /// or a first Sensor_Read has run its finally.
        /// </summary>
        private List<int> LocalTemperatureADC { get; set; }
        private List<double> LocalTemperatureData { get; set; }
        private List<int> LocalPressureADC { get; set; }
        private List<double> LocalPressureData { get; set; }
        private List<int> LocalTimeStampData { get; set; }
        /// <summary>
        /// This affects only frames parsed after the call.
        /// </summary>
        public void SetAvgRate(int iAvgRate)
        {
            // Frames already kept in avgFrames are not cleared here, so they count towards the new
            // rate.
            this.iAvgRate = iAvgRate;
        }

        /// <summary>
        /// Blocks the calling thread for about 8 s on success: 4 s for the handshake reply and 4 s
        /// for the calibration reply. It takes about 12 s when the handshake is retried before it
        /// succeeds.
        /// </summary>
        public int Sensor_Initialize(string PartNo)
        {
            // The result codes are: 2 means no port opened, 1 means the command could not be built,
            // the sensor rejected it twice or its calibration reply could not be read, 3 means the
            // sensor echoed the command, and 0 means the sensor was initialized and calibration
            // was read. An exception leaves whatever value was set last.
            int result = 2;

            try
            {
                if (OpenPort())
                {
                    // This line and the next are written even when nothing fails, so the error log
                    // also records each initialize attempt.
                    WriteLog(null, "Port open");
                    // PartNo is passed along but does not change the command, so every part number
                    // gets the same six bytes.
                    string CMDInit = CreateInitializeCommand(PartNo);
                    WriteLog(null, "Part Number: " + PartNo + " Command:" + CMDInit);

                    if (!string.IsNullOrEmpty(CMDInit))
                    {
                        // writeInitializeCommand may send the command twice; result holds the code
                        // from its last attempt.
                        result = writeInitializeCommand(0, CMDInit);
                        WriteLog(null, "Part Number: " + PartNo + " Init Command:" + result.ToString());
                        if (result == 0)
                        {
                            // The calibration read adds another 4 s wait. Its parse errors end up
                            // in the catch below, and the result is then 1.
                            result = 1;
                            GetAllEPPROMData();
                            result = 0;
                        }
                    }
                    else
                    {
                        result = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception during the handshake arrives before result is reassigned, so it
                // returns 2, the same code as a missing port. One thrown during the calibration
                // read returns 1.
                WriteLog(ex, "Sensor_Initialize");
            }

            // The port is released only on code 1. After 2, 3 or another exception the current
            // comPort is left as it is.
            if (result == 1)
            {
                comPort.Close();
                comPort.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Writes the command, waits a fixed 4 s, and takes every byte buffered by then as the
        /// whole reply; bytes that arrive later stay in the port buffer for the next read. Passing
        /// iRetry 0 allows one more attempt, and 1 allows none.
        /// </summary>
        private int writeInitializeCommand(int iRetry, string strCommand)
        {
            byte[] commandByte = HexToByte(strCommand);
            comPort.Write(commandByte, 0, commandByte.Length);
            Thread.Sleep(4 * 1000);
            // When nothing has arrived, BytesToRead is 0, the array is empty, ByteToHex returns
            // "", and the reply matches neither accepted form.
            int iBytesCount = comPort.BytesToRead;
            byte[] resultByte = new byte[iBytesCount];
            comPort.Read(resultByte, 0, iBytesCount);

            string result = ByteToHex(resultByte);
            // Trim only removes the trailing space from ByteToHex. A reply such as "3A 00", or one
            // with bytes before 3A, therefore does not count as an acknowledgement.
            if (result.Trim().Equals(initCommand))
            {
                return 0;
            }
            else if (result.Trim().Equals(strCommand))
            {
                return 3;
            }
            else if (iRetry == 0)
            {
                // The retry passes 1, so recursion goes at most one level deep and the failure
                // path costs about 8 s.
                return writeInitializeCommand(1, strCommand);
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Uses the same fixed 4 s wait as the handshake. It returns one token per reply byte plus
        /// a final empty token from the trailing space: {0x3A, 0x05} gives "3A", "05", "". A
        /// 415-byte reply therefore gives 416 entries, and no reply gives a single empty entry.
        /// </summary>
        private string[] writeReadEPPROMCommand(string strCommand)
        {
            byte[] commandByte = HexToByte(strCommand);
            comPort.Write(commandByte, 0, commandByte.Length);
            Thread.Sleep(4 * 1000);
            int iBytesCount = comPort.BytesToRead;
            byte[] resultByte = new byte[iBytesCount];
            comPort.Read(resultByte, 0, iBytesCount);
            return ByteToHex(resultByte).Split(' ');
        }

        /// <summary>
        /// Returns true with comPort open at 128000 baud, 8 data bits, one stop bit and no parity.
        /// It returns false when there are no port names, no caption matches, or every matching
        /// port fails to open. Exceptions from the WMI query are not caught here, so
        /// Sensor_Initialize then returns 2.
        /// </summary>
        private bool OpenPort()
        {
            String[] portNames = SerialPort.GetPortNames();
            if (portNames.Count() > 0)
            {
                // Only devices whose caption contains "(COM" are listed; such a caption pairs a
                // device name with its port name.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
                {
                    var portCaptions = searcher.Get().Cast<ManagementBaseObject>().ToList().Select(p => p["Caption"].ToString());
                    if (portCaptions.Count() > 0)
                    {
                        // Each substring is checked against every caption before the next
                        // substring is tried. A device matching an earlier substring therefore
                        // wins over devices matching later ones, and among several matches the
                        // first in query order is taken. ToLower makes the match case-insensitive.
                        string strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("renesas"));
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("arduino"));
                        }
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("gen"));
                        }
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("fabula"));
                        }
                        // With no match, strPortCaption is null, and the method returns false
                        // without touching comPort.
                        if (!string.IsNullOrEmpty(strPortCaption))
                        {
                            for (int iPort = 0; iPort < portNames.Count(); iPort++)
                            {
                                // The caption names its port in brackets, as in "(COM12)", so
                                // "COM1" does not match it. Ports are tried in GetPortNames order.
                                if (strPortCaption.ToLower().Contains("(" + portNames[iPort].ToLower() + ")"))
                                {
                                    try
                                    {
                                        // A port left open by an earlier initialize is closed
                                        // before it is replaced.
                                        if (comPort.IsOpen)
                                        {
                                            comPort.Close();
                                        }
                                        // Each attempt builds a fresh instance and sets every
                                        // setting below; nothing is carried over from the previous
                                        // instance.
                                        comPort = new SerialPort();
                                        comPort.BaudRate = 128000;
                                        comPort.DataBits = 8;
                                        comPort.StopBits = StopBits.One;
                                        comPort.Parity = Parity.None;
                                        comPort.PortName = portNames[iPort];
                                        // Open throws when the port is missing or held by another
                                        // process. The catch then disposes this instance, and the
                                        // loop goes on to the remaining port names.
                                        comPort.Open();
                                        return true;
                                    }
                                    catch
                                    {
                                        // If no later port opens, comPort is left holding this
                                        // disposed instance.
                                        comPort.Dispose();
                                        comPort.Close();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The result does not depend on partNumber; every call gives the same text, which
        /// HexToByte turns into six bytes.
        /// </summary>
        private string CreateInitializeCommand(string partNumber)
        {
            try
            {
                return initCommand + " 00 00 00 00 08";
            }
            catch (Exception ex)
            {
                WriteLog(ex, "CreateInitializeCommand");
                return string.Empty;
            }
        }

        /// <summary>
        /// Drops spaces and reads each pair of characters as one hex byte, so "3C 10 00 03" gives
        /// {0x3C, 0x10, 0x00, 0x03}. An odd number of digits throws ArgumentOutOfRangeException at
        /// the last pair, and a non-hex pair throws FormatException; both reach the caller.
        /// </summary>
        private byte[] HexToByte(string msg)
        {
            msg = msg.Replace(" ", "");
            byte[] comBuffer = new byte[msg.Length / 2];
            for (int i = 0; i < msg.Length; i += 2)
                comBuffer[i / 2] = Convert.ToByte(msg.Substring(i, 2), 16);
            return comBuffer;
        }

        /// <summary>
        /// Each byte becomes two uppercase hex digits and a space, including after the last byte:
        /// {0x0A, 0x3C} gives "0A 3C ", and an empty array gives "". The Split(' ') in
        /// writeReadEPPROMCommand, the echo check in writeInitializeCommand and the frame pattern
        /// in AddReadValues all depend on this shape.
        /// </summary>
        private string ByteToHex(byte[] comByte)
        {
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            foreach (byte data in comByte)
            {
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' ')); //last 3 spaces
            }

            return builder.ToString().ToUpper();
        }

        private string GetPressureOffset()
        {
            return "";
        }
        private string GetEnggUnits()
        {
            return "";
        }
        private string GetOffsetCoeffientsUnits()
        {
            return "";
        }

        /// <summary>
        /// Returns 58 entries: 4 offset, 4 span, and 25 each for the spline and TC shape sets (four
        /// coefficients and one Kp at each of five indexes), each boxed as float. Every value is 0
        /// until a calibration read succeeds. DRangeData, DOffset and fTCShapeCentral are not
        /// included, and the offset and span keys use short names unlike the rest.
        /// </summary>
        public Hashtable GetAllCoeffientsUnits()
        {
            Hashtable hsResult = new Hashtable();
            hsResult.Add("offset0", fOffsetCoeffient0);
            hsResult.Add("offset1", fOffsetCoeffient1);
            hsResult.Add("offset2", fOffsetCoeffient2);
            hsResult.Add("offset3", fOffsetCoeffient3);

            hsResult.Add("span0", fSpanCoeffient0);
            hsResult.Add("span1", fSpanCoeffient1);
            hsResult.Add("span2", fSpanCoeffient2);
            hsResult.Add("span3", fSpanCoeffient3);

            hsResult.Add("fSplineCoeffient0_0", fSplineCoeffient0_0);
            hsResult.Add("fSplineCoeffient0_1", fSplineCoeffient0_1);
            hsResult.Add("fSplineCoeffient0_2", fSplineCoeffient0_2);
            hsResult.Add("fSplineCoeffient0_3", fSplineCoeffient0_3);
            hsResult.Add("fSplineCoeffient0_4", fSplineCoeffient0_4);
            hsResult.Add("fSplineCoeffient1_0", fSplineCoeffient1_0);
            hsResult.Add("fSplineCoeffient1_1", fSplineCoeffient1_1);
            hsResult.Add("fSplineCoeffient1_2", fSplineCoeffient1_2);
            hsResult.Add("fSplineCoeffient1_3", fSplineCoeffient1_3);
            hsResult.Add("fSplineCoeffient1_4", fSplineCoeffient1_4);
            hsResult.Add("fSplineCoeffient2_0", fSplineCoeffient2_0);
            hsResult.Add("fSplineCoeffient2_1", fSplineCoeffient2_1);
            hsResult.Add("fSplineCoeffient2_2", fSplineCoeffient2_2);
            hsResult.Add("fSplineCoeffient2_3", fSplineCoeffient2_3);
            hsResult.Add("fSplineCoeffient2_4", fSplineCoeffient2_4);
            hsResult.Add("fSplineCoeffient3_0", fSplineCoeffient3_0);
            hsResult.Add("fSplineCoeffient3_1", fSplineCoeffient3_1);
            hsResult.Add("fSplineCoeffient3_2", fSplineCoeffient3_2);
            hsResult.Add("fSplineCoeffient3_3", fSplineCoeffient3_3);
            hsResult.Add("fSplineCoeffient3_4", fSplineCoeffient3_4);
            hsResult.Add("fSplineKp_0", fSplineKp_0);
            hsResult.Add("fSplineKp_1", fSplineKp_1);
            hsResult.Add("fSplineKp_2", fSplineKp_2);
            hsResult.Add("fSplineKp_3", fSplineKp_3);
            hsResult.Add("fSplineKp_4", fSplineKp_4);

            hsResult.Add("fTCShapeCoeffient0_0", fTCShapeCoeffient0_0);
            hsResult.Add("fTCShapeCoeffient0_1", fTCShapeCoeffient0_1);
            hsResult.Add("fTCShapeCoeffient0_2", fTCShapeCoeffient0_2);
            hsResult.Add("fTCShapeCoeffient0_3", fTCShapeCoeffient0_3);
            hsResult.Add("fTCShapeCoeffient0_4", fTCShapeCoeffient0_4);
            hsResult.Add("fTCShapeCoeffient1_0", fTCShapeCoeffient1_0);
            hsResult.Add("fTCShapeCoeffient1_1", fTCShapeCoeffient1_1);
            hsResult.Add("fTCShapeCoeffient1_2", fTCShapeCoeffient1_2);
            hsResult.Add("fTCShapeCoeffient1_3", fTCShapeCoeffient1_3);
            hsResult.Add("fTCShapeCoeffient1_4", fTCShapeCoeffient1_4);
            hsResult.Add("fTCShapeCoeffient2_0", fTCShapeCoeffient2_0);
            hsResult.Add("fTCShapeCoeffient2_1", fTCShapeCoeffient2_1);
            hsResult.Add("fTCShapeCoeffient2_2", fTCShapeCoeffient2_2);
            hsResult.Add("fTCShapeCoeffient2_3", fTCShapeCoeffient2_3);
            hsResult.Add("fTCShapeCoeffient2_4", fTCShapeCoeffient2_4);
            hsResult.Add("fTCShapeCoeffient3_0", fTCShapeCoeffient3_0);
            hsResult.Add("fTCShapeCoeffient3_1", fTCShapeCoeffient3_1);
            hsResult.Add("fTCShapeCoeffient3_2", fTCShapeCoeffient3_2);
            hsResult.Add("fTCShapeCoeffient3_3", fTCShapeCoeffient3_3);
            hsResult.Add("fTCShapeCoeffient3_4", fTCShapeCoeffient3_4);
            hsResult.Add("fTCShapeKp_0", fTCShapeKp_0);
            hsResult.Add("fTCShapeKp_1", fTCShapeKp_1);
            hsResult.Add("fTCShapeKp_2", fTCShapeKp_2);
            hsResult.Add("fTCShapeKp_3", fTCShapeKp_3);
            hsResult.Add("fTCShapeKp_4", fTCShapeKp_4);

            return hsResult;
        }

        /// <summary>
        /// Every value is null until a calibration read succeeds; the four keys are fixed.
        /// </summary>
        public Hashtable GetAllDeviceDetails()
        {
            Hashtable hsResult = new Hashtable();
            hsResult.Add("PartNumber", StrPartNumber);
            hsResult.Add("PressureUnit", StrPressureUnit);
            hsResult.Add("SerialNumber", StrSerialNumber);
            hsResult.Add("PressureReference", StrPressureReference);
            return hsResult;
        }

        /// <summary>
        /// Parses the text as a 32-bit pattern and reinterprets those bits as an IEEE single, so
        /// "3F800000" gives 1.0f. GetBytes and ToSingle use the same machine byte order, so the
        /// pattern survives the round trip. An empty string makes uint.Parse throw FormatException,
        /// and that is how a short calibration reply aborts GetAllEPPROMData.
        /// </summary>
        private float HexToFloatConverter(string hexString)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(uint.Parse(hexString, System.Globalization.NumberStyles.AllowHexSpecifier)), 0);
        }

        private void GetSerialNumberFromEPPROM()
        {

        }

        private void GetPartNumberFromEPPROM()
        {

        }

        /// <summary>
        /// Sends infoCommand, then picks values from fixed byte positions in the reply. Each float
        /// is stored lowest byte first, so its four bytes are joined from the highest index down:
        /// bytes 00 00 80 3F at positions 27 to 30 become "3F800000", and DRangeData becomes 1.0.
        /// Only a reply of 416 entries fills the range text; any other length leaves it empty, and
        /// the conversion below throws before any field is written, so the previous calibration
        /// stays.
        /// </summary>
        private void GetAllEPPROMData()
        {
            string[] strSensorRangeData = writeReadEPPROMCommand(infoCommand);
            string strDRangeData = string.Empty;
            string strDOffset = string.Empty;
            string strOffsetCoeffient0 = string.Empty;
            string strOffsetCoeffient1 = string.Empty;
            string strOffsetCoeffient2 = string.Empty;
            string strOffsetCoeffient3 = string.Empty;
            string strSpanCoeffient0 = string.Empty;
            string strSpanCoeffient1 = string.Empty;
            string strSpanCoeffient2 = string.Empty;
            string strSpanCoeffient3 = string.Empty;
            string strSplineCoeffient0_0 = string.Empty;
            string strSplineCoeffient1_0 = string.Empty;
            string strSplineCoeffient2_0 = string.Empty;
            string strSplineCoeffient3_0 = string.Empty;
            string strSplineKp_0 = string.Empty;
            string strSplineCoeffient0_1 = string.Empty;
            string strSplineCoeffient1_1 = string.Empty;
            string strSplineCoeffient2_1 = string.Empty;
            string strSplineCoeffient3_1 = string.Empty;
            string strSplineKp_1 = string.Empty;
            string strSplineCoeffient0_2 = string.Empty;
            string strSplineCoeffient1_2 = string.Empty;
            string strSplineCoeffient2_2 = string.Empty;
            string strSplineCoeffient3_2 = string.Empty;
            string strSplineKp_2 = string.Empty;
            string strSplineCoeffient0_3 = string.Empty;
            string strSplineCoeffient1_3 = string.Empty;
            string strSplineCoeffient2_3 = string.Empty;
            string strSplineCoeffient3_3 = string.Empty;
            string strSplineKp_3 = string.Empty;
            string strSplineCoeffient0_4 = string.Empty;
            string strSplineCoeffient1_4 = string.Empty;
            string strSplineCoeffient2_4 = string.Empty;
            string strSplineCoeffient3_4 = string.Empty;
            string strSplineKp_4 = string.Empty;
            string strTCShapeCoeffient0_0 = string.Empty;
            string strTCShapeCoeffient1_0 = string.Empty;
            string strTCShapeCoeffient2_0 = string.Empty;
            string strTCShapeCoeffient3_0 = string.Empty;
            string strTCShapeKp_0 = string.Empty;
            string strTCShapeCoeffient0_1 = string.Empty;
            string strTCShapeCoeffient1_1 = string.Empty;
            string strTCShapeCoeffient2_1 = string.Empty;
            string strTCShapeCoeffient3_1 = string.Empty;
            string strTCShapeKp_1 = string.Empty;
            string strTCShapeCoeffient0_2 = string.Empty;
            string strTCShapeCoeffient1_2 = string.Empty;
            string strTCShapeCoeffient2_2 = string.Empty;
            string strTCShapeCoeffient3_2 = string.Empty;
            string strTCShapeKp_2 = string.Empty;
            string strTCShapeCoeffient0_3 = string.Empty;
            string strTCShapeCoeffient1_3 = string.Empty;
            string strTCShapeCoeffient2_3 = string.Empty;
            string strTCShapeCoeffient3_3 = string.Empty;
            string strTCShapeKp_3 = string.Empty;
            string strTCShapeCoeffient0_4 = string.Empty;
            string strTCShapeCoeffient1_4 = string.Empty;
            string strTCShapeCoeffient2_4 = string.Empty;
            string strTCShapeCoeffient3_4 = string.Empty;
            string strTCShapeKp_4 = string.Empty;

            string strTCShapeCentral = string.Empty;

            // The block runs only for exactly 416 entries, which is 415 reply bytes plus the empty
            // token from the trailing space.
            if (strSensorRangeData.Length > 32 && strSensorRangeData.Length == 416)
            {
                for (int rangeDataIndex = 30; rangeDataIndex >= 27; rangeDataIndex--)
                {
                    strDRangeData += strSensorRangeData[rangeDataIndex];
                }
            }

            // This is the first field assignment and the point where a reply of the wrong length
            // throws. The exception travels to Sensor_Initialize, which then returns 1.
            DRangeData = HexToFloatConverter(strDRangeData);

            if (strSensorRangeData.Length > 32 && strSensorRangeData.Length == 416)
            {
                for (int rangeOffsetIndex = 34; rangeOffsetIndex >= 31; rangeOffsetIndex--)
                {
                    strDOffset += strSensorRangeData[rangeOffsetIndex];
                }
            }

            // This guard needs only 206 entries, but any reply shorter than 416 has already thrown
            // at DRangeData.
            if (strSensorRangeData.Length > 205)
            {
                for (int rangeCentralIndex = 205; rangeCentralIndex >= 202; rangeCentralIndex--)
                {
                    strTCShapeCentral += strSensorRangeData[rangeCentralIndex];
                }
            }
            DOffset = HexToFloatConverter(strDOffset);

            // The helpers append to whatever the ref strings already hold, which is why each
            // string starts as string.Empty above. They are reached only with 416 entries, since
            // any other length has already thrown.
            OffsetCoeffients(strSensorRangeData, ref strOffsetCoeffient0, ref strOffsetCoeffient1, ref strOffsetCoeffient2, ref strOffsetCoeffient3);
            SpanCoeffients(strSensorRangeData, ref strSpanCoeffient0, ref strSpanCoeffient1, ref strSpanCoeffient2, ref strSpanCoeffient3);
            SplineCoeffients_Index0(strSensorRangeData, ref strSplineCoeffient0_0, ref strSplineCoeffient1_0, ref strSplineCoeffient2_0, ref strSplineCoeffient3_0, ref strSplineKp_0);
            SplineCoeffients_Index1(strSensorRangeData, ref strSplineCoeffient0_1, ref strSplineCoeffient1_1, ref strSplineCoeffient2_1, ref strSplineCoeffient3_1, ref strSplineKp_1);
            SplineCoeffients_Index2(strSensorRangeData, ref strSplineCoeffient0_2, ref strSplineCoeffient1_2, ref strSplineCoeffient2_2, ref strSplineCoeffient3_2, ref strSplineKp_2);
            SplineCoeffients_Index3(strSensorRangeData, ref strSplineCoeffient0_3, ref strSplineCoeffient1_3, ref strSplineCoeffient2_3, ref strSplineCoeffient3_3, ref strSplineKp_3);
            SplineCoeffients_Index4(strSensorRangeData, ref strSplineCoeffient0_4, ref strSplineCoeffient1_4, ref strSplineCoeffient2_4, ref strSplineCoeffient3_4, ref strSplineKp_4);
            TCShapeCoeffients_Index0(strSensorRangeData, ref strTCShapeCoeffient0_0, ref strTCShapeCoeffient1_0, ref strTCShapeCoeffient2_0, ref strTCShapeCoeffient3_0, ref strTCShapeKp_0);
            TCShapeCoeffients_Index1(strSensorRangeData, ref strTCShapeCoeffient0_1, ref strTCShapeCoeffient1_1, ref strTCShapeCoeffient2_1, ref strTCShapeCoeffient3_1, ref strTCShapeKp_1);
            TCShapeCoeffients_Index2(strSensorRangeData, ref strTCShapeCoeffient0_2, ref strTCShapeCoeffient1_2, ref strTCShapeCoeffient2_2, ref strTCShapeCoeffient3_2, ref strTCShapeKp_2);
            TCShapeCoeffients_Index3(strSensorRangeData, ref strTCShapeCoeffient0_3, ref strTCShapeCoeffient1_3, ref strTCShapeCoeffient2_3, ref strTCShapeCoeffient3_3, ref strTCShapeKp_3);
            TCShapeCoeffients_Index4(strSensorRangeData, ref strTCShapeCoeffient0_4, ref strTCShapeCoeffient1_4, ref strTCShapeCoeffient2_4, ref strTCShapeCoeffient3_4, ref strTCShapeKp_4);

            // HexString2Ascii treats its end index as exclusive. That gives the part number from
            // bytes 0 to 14, the serial number from 16 to 26, the pressure unit from 35 to 38, and
            // the reference from byte 40 alone.
            StrPartNumber = HexString2Ascii(strSensorRangeData, 0, 15);
            StrSerialNumber = HexString2Ascii(strSensorRangeData, 16, 27);
            StrPressureUnit = HexString2Ascii(strSensorRangeData, 35, 39);
            StrPressureReference = HexString2Ascii(strSensorRangeData, 40, 41);

            // A 416-entry reply passes every helper guard, so each string parsed from here on
            // holds eight hex digits.
            fOffsetCoeffient0 = HexToFloatConverter(strOffsetCoeffient0);
            fOffsetCoeffient1 = HexToFloatConverter(strOffsetCoeffient1);
            fOffsetCoeffient2 = HexToFloatConverter(strOffsetCoeffient2);
            fOffsetCoeffient3 = HexToFloatConverter(strOffsetCoeffient3);

            fSpanCoeffient0 = HexToFloatConverter(strSpanCoeffient0);
            fSpanCoeffient1 = HexToFloatConverter(strSpanCoeffient1);
            fSpanCoeffient2 = HexToFloatConverter(strSpanCoeffient2);
            fSpanCoeffient3 = HexToFloatConverter(strSpanCoeffient3);

            fSplineCoeffient0_0 = HexToFloatConverter(strSplineCoeffient0_0);
            fSplineCoeffient1_0 = HexToFloatConverter(strSplineCoeffient1_0);
            fSplineCoeffient2_0 = HexToFloatConverter(strSplineCoeffient2_0);
            fSplineCoeffient3_0 = HexToFloatConverter(strSplineCoeffient3_0);
            fSplineKp_0 = HexToFloatConverter(strSplineKp_0);


            fSplineCoeffient0_1 = HexToFloatConverter(strSplineCoeffient0_1);
            fSplineCoeffient1_1 = HexToFloatConverter(strSplineCoeffient1_1);
            fSplineCoeffient2_1 = HexToFloatConverter(strSplineCoeffient2_1);
            fSplineCoeffient3_1 = HexToFloatConverter(strSplineCoeffient3_1);
            fSplineKp_1 = HexToFloatConverter(strSplineKp_1);

            fSplineCoeffient0_2 = HexToFloatConverter(strSplineCoeffient0_2);
            fSplineCoeffient1_2 = HexToFloatConverter(strSplineCoeffient1_2);
            fSplineCoeffient2_2 = HexToFloatConverter(strSplineCoeffient2_2);
            fSplineCoeffient3_2 = HexToFloatConverter(strSplineCoeffient3_2);
            fSplineKp_2 = HexToFloatConverter(strSplineKp_2);

            fSplineCoeffient0_3 = HexToFloatConverter(strSplineCoeffient0_3);
            fSplineCoeffient1_3 = HexToFloatConverter(strSplineCoeffient1_3);
            fSplineCoeffient2_3 = HexToFloatConverter(strSplineCoeffient2_3);
            fSplineCoeffient3_3 = HexToFloatConverter(strSplineCoeffient3_3);
            fSplineKp_3 = HexToFloatConverter(strSplineKp_3);

            fSplineCoeffient0_4 = HexToFloatConverter(strSplineCoeffient0_4);
            fSplineCoeffient1_4 = HexToFloatConverter(strSplineCoeffient1_4);
            fSplineCoeffient2_4 = HexToFloatConverter(strSplineCoeffient2_4);
            fSplineCoeffient3_4 = HexToFloatConverter(strSplineCoeffient3_4);
            fSplineKp_4 = HexToFloatConverter(strSplineKp_4);

            fTCShapeCoeffient0_0 = HexToFloatConverter(strTCShapeCoeffient0_0);
            fTCShapeCoeffient1_0 = HexToFloatConverter(strTCShapeCoeffient1_0);
            fTCShapeCoeffient2_0 = HexToFloatConverter(strTCShapeCoeffient2_0);
            fTCShapeCoeffient3_0 = HexToFloatConverter(strTCShapeCoeffient3_0);
            fTCShapeKp_0 = HexToFloatConverter(strTCShapeKp_0);

            fTCShapeCoeffient0_1 = HexToFloatConverter(strTCShapeCoeffient0_1);
            fTCShapeCoeffient1_1 = HexToFloatConverter(strTCShapeCoeffient1_1);
            fTCShapeCoeffient2_1 = HexToFloatConverter(strTCShapeCoeffient2_1);
            fTCShapeCoeffient3_1 = HexToFloatConverter(strTCShapeCoeffient3_1);
            fTCShapeKp_1 = HexToFloatConverter(strTCShapeKp_1);

            fTCShapeCoeffient0_2 = HexToFloatConverter(strTCShapeCoeffient0_2);
            fTCShapeCoeffient1_2 = HexToFloatConverter(strTCShapeCoeffient1_2);
            fTCShapeCoeffient2_2 = HexToFloatConverter(strTCShapeCoeffient2_2);
            fTCShapeCoeffient3_2 = HexToFloatConverter(strTCShapeCoeffient3_2);
            fTCShapeKp_2 = HexToFloatConverter(strTCShapeKp_2);

            fTCShapeCoeffient0_3 = HexToFloatConverter(strTCShapeCoeffient0_3);
            fTCShapeCoeffient1_3 = HexToFloatConverter(strTCShapeCoeffient1_3);
            fTCShapeCoeffient2_3 = HexToFloatConverter(strTCShapeCoeffient2_3);
            fTCShapeCoeffient3_3 = HexToFloatConverter(strTCShapeCoeffient3_3);
            fTCShapeKp_3 = HexToFloatConverter(strTCShapeKp_3);

            fTCShapeCoeffient0_4 = HexToFloatConverter(strTCShapeCoeffient0_4);
            fTCShapeCoeffient1_4 = HexToFloatConverter(strTCShapeCoeffient1_4);
            fTCShapeCoeffient2_4 = HexToFloatConverter(strTCShapeCoeffient2_4);
            fTCShapeCoeffient3_4 = HexToFloatConverter(strTCShapeCoeffient3_4);
            fTCShapeKp_4 = HexToFloatConverter(strTCShapeKp_4);
            fTCShapeCentral = HexToFloatConverter(strTCShapeCentral);
        }

        /// <summary>
        /// Sends configCommand with DataRate and the stored SensorDataRate and IsNormalDataRate,
        /// waits 5 s, and checks the whole buffered reply. It returns 0 when the reply holds a 3C
        /// standing alone between markers, and 11 otherwise. Exceptions are swallowed and also give
        /// 11.
        /// </summary>
        public int Sensor_Config(int DataRate)
        {
            int result = 11;

            try
            {
                // DataRate must be 0 to 255 to fit one byte. For example, 256 gives the
                // three-digit text "100", HexToByte throws on the odd digit count, and the method
                // returns 11 before anything is written.
                byte[] commandByte = HexToByte(CreateConfigCommand(DataRate, SensorDataRate, IsNormalDataRate));
                comPort.Write(commandByte, 0, commandByte.Length);
                Thread.Sleep(5 * 1000);
                int iBytesCount = comPort.BytesToRead;
                byte[] resultByte = new byte[iBytesCount];
                comPort.Read(resultByte, 0, iBytesCount);

                string resultString = ByteToHex(resultByte);
                // Once a reply has been read, the sample lists, kept frames and partial frame are
                // cleared whether or not the sensor accepted the settings, so nothing parsed
                // before this call reaches the next Sensor_Read.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                avgFrames.Clear();
                strPartialFrame = string.Empty;

                // Splitting on "41" and "42" isolates the text between markers. Since the hex
                // pairs are separated by spaces, these only match whole bytes. "41 3C 42 " splits
                // into "", " 3C " and " ", and the trimmed middle piece matches; a reply of only
                // "3C " matches as well.
                if (!string.IsNullOrEmpty(resultString.Split(new string[] { "41", "42" }, StringSplitOptions.None).FirstOrDefault(s => s.Trim().Equals(configCommand))))
                {
                    result = 0; //Configured successfully!
                }

            }
            catch
            { }

            return result;
        }

        /// <summary>
        /// Does not wait for data. It returns 0 with arrays of the samples parsed in this call, or
        /// 12 with null arrays and ArraySize "0" after an exception. The six len outputs are always
        /// 0.
        /// </summary>
        public int Sensor_Read(out int[] TimeStamp, out int[] TemperatureADC, out double[] TemperatureData, out int[] PressureADC, out double[] PressureData, out string ArraySize, out int len, out int len2, out int len3, out int len4, out int len5, out int len6)
        {
            TimeStamp = null;
            TemperatureADC = null;
            TemperatureData = null;
            PressureADC = null;
            PressureData = null;
            ArraySize = "0";
            len = len2 = len3 = len4 = len5 = len6 = 0;

            int result = 12;
            try
            {
                // Only bytes already buffered are read, so each call returns whatever frames have
                // arrived since the previous read. A frame split across two reads is joined from
                // the part kept at the last read and the rest read now.
                int iBytesCount = comPort.BytesToRead;
                byte[] resultBytes = new byte[iBytesCount];
                comPort.Read(resultBytes, 0, iBytesCount);

                // strPartialFrame is consumed here, and AddReadValues sets it again from this
                // combined text.
                string resultString = strPartialFrame + ByteToHex(resultBytes);
                AddReadValues(resultString);

                // ToArray copies the lists, so replacing them in the finally does not affect the
                // arrays returned.
                TimeStamp = LocalTimeStampData.ToArray();
                TemperatureADC = LocalTemperatureADC.ToArray();
                TemperatureData = LocalTemperatureData.ToArray();
                PressureADC = LocalPressureADC.ToArray();
                PressureData = LocalPressureData.ToArray();

                // ArraySize holds the same count as the length of each array, written as text.
                ArraySize = Convert.ToString(LocalArraySize);
                result = 0;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Sensor_Read");
            }
            finally
            {
                // The finally runs on success and failure alike, so no sample is returned twice,
                // and samples parsed before an exception are dropped. On a first call made before
                // Sensor_Config, this is also where the lists are first created.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                LocalArraySize = 0;
            }

            return result;
        }

        /// <summary>
        /// Turns every complete frame in result into one sample, or every iAvgRate frames into one
        /// sample, and appends it to the Local lists and LocalArraySize. Group 1 of each match
        /// holds the ten data bytes and the closing 42, so after Split the data bytes sit at
        /// indexes 0 to 9 and 42 sits at index 10.
        /// </summary>
        private void AddReadValues(string result)
        {
            // A frame is "41", ten data bytes and "42", so a data byte 0x41 does not cut it. The
            // text after the last whole frame is kept for the next read.
            MatchCollection frames = Regex.Matches(result, "41 ((?:[0-9A-F]{2} ){10}42)");
            // Example: "41 " followed by ten pairs, then "42 41 00 ", holds one frame and keeps "
            // 41 00 " to be joined to the next read. With no match, the whole text is kept.
            strPartialFrame = frames.Count > 0 ? result.Substring(frames[frames.Count - 1].Index + frames[frames.Count - 1].Length) : result;
            string[] strFrames = frames.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            int valuesCount = strFrames.Count();
            for (int i = 0; i < valuesCount; i++)
            {
                string strFrame = strFrames[i].Trim();
                // Group 1 always ends in 42 and splits into 11 parts, so both checks pass for
                // every match.
                if (strFrame.EndsWith("42"))
                {
                    string[] splitrowValue = strFrame.Split(' ');
                    if (splitrowValue.Count() == 11)
                    {
                        double iSumPressureRaw = 0;
                        double iSumPressureActual = 0;
                        double iSumTemperatureRaw = 0;
                        double iSumTemperatureActual = 0;
                        int iSumTimeStamp = 0;

                        double avgPressureRaw = 0;
                        double avgPressureActual = 0;
                        double avgTemperatureRaw = 0;
                        double avgTemperatureActual = 0;
                        int iTimeStamp = 0;
                        // With iAvgRate 0 the row is summed once. Otherwise frames are kept,
                        // across reads too, until iAvgRate of them are in; then their sums give
                        // one sample.
                        if (iAvgRate == 0)
                        {
                            // The sums start at 0 for each frame, so a single pass leaves that
                            // frame's own values in them.
                            AvgTempPressure(splitrowValue, ref iSumPressureActual, ref iSumTemperatureActual, ref iSumTimeStamp);
                        }
                        else
                        {
                            // Frames are stored as their split bytes and summed only once the
                            // count is reached. A negative iAvgRate also reaches this branch: it
                            // sums the kept frames at once and then takes the undivided branch
                            // below, so it behaves like 0.
                            avgFrames.Add(splitrowValue);
                            if (avgFrames.Count < iAvgRate)
                            {
                                continue;
                            }
                            foreach (string[] avgFrame in avgFrames)
                            {
                                AvgTempPressure(avgFrame, ref iSumPressureActual, ref iSumTemperatureActual, ref iSumTimeStamp);
                            }
                            avgFrames.Clear();
                        }

                        // Example with iAvgRate 2 and pressure counts 1001 and 1004: the sum 2005
                        // divided by 2 gives 1002.5.
                        if (iAvgRate > 0)
                        {
                            avgPressureRaw = Convert.ToInt32(iSumPressureRaw / iAvgRate);
                            avgPressureActual = (iSumPressureActual / iAvgRate);

                            avgTemperatureRaw = Convert.ToInt32(iSumTemperatureRaw / iAvgRate);
                            avgTemperatureActual = (iSumTemperatureActual / iAvgRate);
                            // The sample spans all its frames, so its interval is their sum.
                            iTimeStamp = iSumTimeStamp;
                        }
                        else
                        {
                            avgPressureRaw = Convert.ToInt32(iSumPressureRaw);
                            avgPressureActual = (iSumPressureActual);

                            avgTemperatureRaw = Convert.ToInt32(iSumTemperatureRaw);
                            avgTemperatureActual = (iSumTemperatureActual);
                            iTimeStamp = iSumTimeStamp;
                        }

                        // Convert.ToInt32 rounds halves to even, so an average of 1002.5 is stored
                        // as 1002 in LocalPressureADC while LocalPressureData keeps 1002.5. Both
                        // lists hold averaged counts; neither is passed through FindPressureValue.
                        LocalPressureADC.Add(Convert.ToInt32(avgPressureActual));
                        LocalPressureData.Add(avgPressureActual);
                        ConvertToPresentage(Convert.ToInt32(avgPressureActual));
                        // The temperature lists get the averaged count in the same way: rounded to
                        // an int in one list and kept as a double in the other.
                        LocalTemperatureADC.Add(Convert.ToInt32(avgTemperatureActual));
                        LocalTemperatureData.Add(avgTemperatureActual);
                        // With iAvgRate 0, each timestamp is the frame's own value; with a
                        // positive rate, it is the sum over the group's frames.
                        LocalTimeStampData.Add(iTimeStamp);
                        LocalArraySize++;
                    }
                }
            }
        }

        /// <summary>
        /// Adds one frame's values to the running sums. Data bytes 3 and 4 form a 16-bit count with
        /// the high byte first, and so do bytes 5 and 6. Bytes 8 and 9 form the 16-bit time value,
        /// and the other data bytes are not read.
        /// </summary>
        private void AvgTempPressure(string[] splitrowValue, ref double iSumPressureActual, ref double iSumTemperatureActual, ref int iSumTimeStamp)
        {
            #region Pressure Calculation

            var iPressureHigh = int.Parse(splitrowValue[3], NumberStyles.HexNumber);
            var iPressureLow = int.Parse(splitrowValue[4], NumberStyles.HexNumber);

            // Example: bytes 03 E9 give 3 * 256 + 233 = 1001.
            int absolutePressureRawValue = iPressureHigh * 256 + iPressureLow;
            iSumPressureActual = iSumPressureActual + absolutePressureRawValue;

            #endregion

            #region Temperature Calculation

            var iTemperatureHigh = int.Parse(splitrowValue[5], NumberStyles.HexNumber);
            var iTemperatureLow = int.Parse(splitrowValue[6], NumberStyles.HexNumber);
            int iTempValue = iTemperatureHigh * 256 + iTemperatureLow;

            iSumTemperatureActual = iSumTemperatureActual + iTempValue;

            #endregion

            #region Timestamp Calculation

            // Convert.ToInt32 rounds the halved value to even: bytes 00 07 give 3.5 and then 4,
            // while 00 05 give 2.5 and then 2.
            int timestamp = Convert.ToInt32(Convert.ToInt32(UInt64.Parse(splitrowValue[8] + splitrowValue[9], NumberStyles.HexNumber)) * 0.5); // Sampling time = 0.5s so multiply with 0.5

            iSumTimeStamp = iSumTimeStamp + timestamp;

            #endregion
        }

        /// <summary>
        /// Scales linearly so that 0 counts give 0 and 13107 counts give 80; for example, 6553
        /// gives about 40.0.
        /// </summary>
        private double ConvertToPresentage(int pressureRaw)
        {
            return ((pressureRaw) * 80) / (13107d);
        }

        /// <summary>
        /// Converts tokens start to end - 1 into one char each, using each byte value as a
        /// character code, so tokens "31" and "32" become "12". An end equal to start gives "". An
        /// index past the array, or a token that is not hex such as the final empty one, throws.
        /// </summary>
        public static string HexString2Ascii(string[] hexString, int start, int end)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = start; i <= (end - 1); i++)
            {
                sb.Append(Convert.ToChar(int.Parse(hexString[i], System.Globalization.NumberStyles.HexNumber)));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the hex as a 14-bit two's-complement value: anything above 8192 has 16384
        /// subtracted. So "3FFF" gives -1 and "2001" gives -8191, while "2000" (8192) stays
        /// positive.
        /// </summary>
        private int SignExtendTemperature(string hexString)
        {
            var iDecimalData = int.Parse(hexString, System.Globalization.NumberStyles.HexNumber);
            double result = 0;

            if (iDecimalData > Math.Pow(2, 14) / 2)
            {
                result = iDecimalData - Convert.ToInt32(Math.Pow(2, 14));
            }
            else
            {
                result = iDecimalData;
            }

            return (int)result;
        }

        /// <summary>
        /// Reads the hex as a 24-bit two's-complement value: anything above 8388608 has 16777216
        /// subtracted. So "FFFFFF" gives -1, while "800000" stays 8388608.
        /// </summary>
        private double SignExtendPressure(string hexString)
        {
            var intValue = int.Parse(hexString, System.Globalization.NumberStyles.HexNumber);
            double result = 0;

            if (intValue > Math.Pow(2, 24) / 2)
            {
                result = intValue - Math.Pow(2, 24);
            }
            else
            {
                result = (double)(intValue);
            }

            return result;
        }

        /// <summary>
        /// Maps counts linearly: 1638 counts give DRangeData, and each further 13107 counts add one
        /// more DRangeData. With DRangeData 10, 8192 counts give 6554 * 10 / 13107 + 10 = 15.000
        /// after rounding to three places. Before a calibration read, DRangeData is 0 and every
        /// input gives 0.
        /// </summary>
        private double FindPressureValue(int pressureRawData)
        {
            double calResult = ((pressureRawData - 1638d) * (double)(DRangeData));
            double denominator = 13107d;
            var finalResult = ((calResult / denominator) + (double)(DRangeData));

            return (Math.Round(finalResult, 3, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Maps 0 to 2047 counts linearly onto -50 to 150; for example, 1023 gives 49.95 after
        /// rounding to two places.
        /// </summary>
        private double FindTemperatureValue(int tempratureRawData)
        {
            var finalResult = tempratureRawData / 2047d * 200 - 50;
            return (Math.Round(finalResult, 2, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Builds four bytes: configCommand, the sample rate, a mode byte (00 for normal, 01
        /// otherwise) and the data-rate byte. Example: rate 16, normal mode and sensor rate 3 give
        /// "3C 10 00 03".
        /// </summary>
        private string CreateConfigCommand(int sampleDataRate, int sensorDataRate, bool isNormalMode)
        {
            // The rate is written as 2 hex digits. 9 gives "09", 16 gives "10" and 10 gives "0A".
            string hexSampleDataRate = sampleDataRate.ToString("X2");
            return configCommand + " " + hexSampleDataRate + " " + (isNormalMode ? "00" : "01") + " " + GetDataRateHex(isNormalMode, sensorDataRate);
        }

        /// <summary>
        /// Maps 0 to 6 onto "00" to "06" in both modes, so isNormalMode does not change the byte.
        /// Any other value, negative ones included, falls through to "00".
        /// </summary>
        private string GetDataRateHex(bool isNormalMode, int sensorDataRate)
        {
            if (isNormalMode)
            {
                if (sensorDataRate == 0)
                {
                    return "00";
                }
                else if (sensorDataRate == 1)
                {
                    return "01";
                }
                else if (sensorDataRate == 2)
                {
                    return "02";
                }
                else if (sensorDataRate == 3)
                {
                    return "03";
                }
                else if (sensorDataRate == 4)
                {
                    return "04";
                }
                else if (sensorDataRate == 5)
                {
                    return "05";
                }
                else if (sensorDataRate == 6)
                {
                    return "06";
                }
            }
            else
            {
                if (sensorDataRate == 0)
                {
                    return "00";
                }
                else if (sensorDataRate == 1)
                {
                    return "01";
                }
                else if (sensorDataRate == 2)
                {
                    return "02";
                }
                else if (sensorDataRate == 3)
                {
                    return "03";
                }
                else if (sensorDataRate == 4)
                {
                    return "04";
                }
                else if (sensorDataRate == 5)
                {
                    return "05";
                }
                else if (sensorDataRate == 6)
                {
                    return "06";
                }
            }

            return "00";
        }


        /// <summary>
        /// Joins reply bytes 70 to 73, 74 to 77, 78 to 81 and 82 to 85 into the four ref strings,
        /// each group read from its highest index down. For any length other than 416, the strings
        /// are left as passed.
        /// </summary>
        static void OffsetCoeffients(string[] strRange, ref string strOffsetCoeffient0, ref string strOffsetCoeffient1, ref string strOffsetCoeffient2, ref string strOffsetCoeffient3)
        {
            string strStoredData = string.Empty;
            for (int j = 0; j < strRange.Length; j++)
            {
                strStoredData = strStoredData + j.ToString() + ":" + strRange[j] + "  ";
            }

            if (strRange.Length > 147 && strRange.Length == 416)
            {
                for (int offsetCoeffient0Index = 73; offsetCoeffient0Index >= 70; offsetCoeffient0Index--)
                {
                    strOffsetCoeffient0 += strRange[offsetCoeffient0Index];
                }

                for (int offsetCoeffient1Index = 77; offsetCoeffient1Index >= 74; offsetCoeffient1Index--)
                {
                    strOffsetCoeffient1 += strRange[offsetCoeffient1Index];
                }

                for (int offsetCoeffient2Index = 81; offsetCoeffient2Index >= 78; offsetCoeffient2Index--)
                {
                    strOffsetCoeffient2 += strRange[offsetCoeffient2Index];
                }

                for (int offsetCoeffient3Index = 85; offsetCoeffient3Index >= 82; offsetCoeffient3Index--)
                {
                    strOffsetCoeffient3 += strRange[offsetCoeffient3Index];
                }
            }
        }

        /// <summary>
        /// Joins reply bytes 86 to 89, 90 to 93, 94 to 97 and 98 to 101 into the four ref strings,
        /// highest index first, and only when the reply has exactly 416 entries.
        /// </summary>
        static void SpanCoeffients(string[] strRange, ref string strSpanCoeffient0, ref string strSpanCoeffient1, ref string strSpanCoeffient2, ref string strSpanCoeffient3)
        {
            if (strRange.Length > 227 && strRange.Length == 416)
            {
                for (int spanCoeffient0Index = 89; spanCoeffient0Index >= 86; spanCoeffient0Index--)
                {
                    strSpanCoeffient0 += strRange[spanCoeffient0Index];
                }

                for (int spanCoeffient1Index = 93; spanCoeffient1Index >= 90; spanCoeffient1Index--)
                {
                    strSpanCoeffient1 += strRange[spanCoeffient1Index];
                }

                for (int spanCoeffient2Index = 97; spanCoeffient2Index >= 94; spanCoeffient2Index--)
                {
                    strSpanCoeffient2 += strRange[spanCoeffient2Index];
                }

                for (int spanCoeffient3Index = 101; spanCoeffient3Index >= 98; spanCoeffient3Index--)
                {
                    strSpanCoeffient3 += strRange[spanCoeffient3Index];
                }
            }
        }

        /// <summary>
        /// Takes Kp from bytes 102 to 105 and the four coefficients from bytes 122 to 137, four
        /// bytes each, highest index first, appending to the ref strings.
        /// </summary>
        static void SplineCoeffients_Index0(string[] strRange, ref string strSplineCoeffient0, ref string strSlineCoeffient1, ref string strSlineCoeffient2, ref string strSplineCoeffient3, ref string strSplineKp)
        {
            if (strRange.Length > 200)
            {
                for (int spline_Kp_Index = 105; spline_Kp_Index >= 102; spline_Kp_Index--)
                {
                    strSplineKp += strRange[spline_Kp_Index];
                }

                for (int spline_0_0_Index = 125; spline_0_0_Index >= 122; spline_0_0_Index--)
                {
                    strSplineCoeffient0 += strRange[spline_0_0_Index];
                }

                for (int spline_1_0_Index = 129; spline_1_0_Index >= 126; spline_1_0_Index--)
                {
                    strSlineCoeffient1 += strRange[spline_1_0_Index];
                }

                for (int spline_2_0_Index = 133; spline_2_0_Index >= 130; spline_2_0_Index--)
                {
                    strSlineCoeffient2 += strRange[spline_2_0_Index];
                }

                for (int spline_3_0_Index = 137; spline_3_0_Index >= 134; spline_3_0_Index--)
                {
                    strSplineCoeffient3 += strRange[spline_3_0_Index];
                }
            }
        }

        /// <summary>
        /// Takes Kp from bytes 106 to 109 and the four coefficients from bytes 138 to 153, four
        /// bytes each, highest index first.
        /// </summary>
        static void SplineCoeffients_Index1(string[] strRange, ref string strSlineCoeffient0, ref string strSplineCoeffient1, ref string strSplineCoeffient2, ref string strSplineCoeffient3, ref string strSplineKp)
        {
            if (strRange.Length > 200)
            {
                for (int spline_Kp_Index = 109; spline_Kp_Index >= 106; spline_Kp_Index--)
                {
                    strSplineKp += strRange[spline_Kp_Index];
                }

                for (int spline_0_1_Index = 141; spline_0_1_Index >= 138; spline_0_1_Index--)
                {
                    strSlineCoeffient0 += strRange[spline_0_1_Index];
                }

                for (int spline_1_1_Index = 145; spline_1_1_Index >= 142; spline_1_1_Index--)
                {
                    strSplineCoeffient1 += strRange[spline_1_1_Index];
                }

                for (int spline_2_1_Index = 149; spline_2_1_Index >= 146; spline_2_1_Index--)
                {
                    strSplineCoeffient2 += strRange[spline_2_1_Index];
                }

                for (int spline_3_1_Index = 153; spline_3_1_Index >= 150; spline_3_1_Index--)
                {
                    strSplineCoeffient3 += strRange[spline_3_1_Index];
                }
            }
        }

        /// <summary>
        /// Takes Kp from bytes 110 to 113 and the four coefficients from bytes 154 to 169, four
        /// bytes each, highest index first.
        /// </summary>
        static void SplineCoeffients_Index2(string[] strRange, ref string strSplineCoeffient0, ref string strSplineCoeffient1, ref string strSplineCoeffient2, ref string strSplineCoeffient3, ref string strSplineKp)
        {
            if (strRange.Length > 200)
            {
                for (int spline_Kp_Index = 113; spline_Kp_Index >= 110; spline_Kp_Index--)
                {
                    strSplineKp += strRange[spline_Kp_Index];
                }

                for (int spline_0_2_Index = 157; spline_0_2_Index >= 154; spline_0_2_Index--)
                {
                    strSplineCoeffient0 += strRange[spline_0_2_Index];
                }

                for (int spline_1_2_Index = 161; spline_1_2_Index >= 158; spline_1_2_Index--)
                {
                    strSplineCoeffient1 += strRange[spline_1_2_Index];
                }

                for (int spline_2_2_Index = 165; spline_2_2_Index >= 162; spline_2_2_Index--)
                {
                    strSplineCoeffient2 += strRange[spline_2_2_Index];
                }

                for (int spline_3_2_Index = 169; spline_3_2_Index >= 166; spline_3_2_Index--)
                {
                    strSplineCoeffient3 += strRange[spline_3_2_Index];
                }
            }
        }

        /// <summary>
        /// Takes Kp from bytes 114 to 117 and the four coefficients from bytes 170 to 185, four
        /// bytes each, highest index first.
        /// </summary>
        static void SplineCoeffients_Index3(string[] strRange, ref string strSplineCoeffient0, ref string strSplineCoeffient1, ref string strSplineCoeffient2, ref string strSplineCoeffient3, ref string strSplineKp)
        {
            if (strRange.Length > 200)
            {
                for (int spline_Kp_Index = 117; spline_Kp_Index >= 114; spline_Kp_Index--)
                {
                    strSplineKp += strRange[spline_Kp_Index];
                }

                for (int spline_0_3_Index = 173; spline_0_3_Index >= 170; spline_0_3_Index--)
                {
                    strSplineCoeffient0 += strRange[spline_0_3_Index];
                }

                for (int spline_1_3_Index = 177; spline_1_3_Index >= 174; spline_1_3_Index--)
                {
                    strSplineCoeffient1 += strRange[spline_1_3_Index];
                }

                for (int spline_2_3_Index = 181; spline_2_3_Index >= 178; spline_2_3_Index--)
                {
                    strSplineCoeffient2 += strRange[spline_2_3_Index];
                }

                for (int spline_3_3_Index = 185; spline_3_3_Index >= 182; spline_3_3_Index--)
                {
                    strSplineCoeffient3 += strRange[spline_3_3_Index];
                }
            }
        }

        /// <summary>
        /// Takes Kp from bytes 118 to 121 and the four coefficients from bytes 186 to 201, four
        /// bytes each, highest index first.
        /// </summary>
        static void SplineCoeffients_Index4(string[] strRange, ref string strSplineCoeffient0, ref string strSplineCoeffient1, ref string strSplineCoeffient2, ref string strSplineCoeffient3, ref string strSplineKp)
        {
            if (strRange.Length > 200)
            {
                for (int spline_Kp_Index = 121; spline_Kp_Index >= 118; spline_Kp_Index--)
                {
                    strSplineKp += strRange[spline_Kp_Index];
                }

                for (int spline_0_4_Index = 189; spline_0_4_Index >= 186; spline_0_4_Index--)
                {
                    strSplineCoeffient0 += strRange[spline_0_4_Index];
                }

                for (int spline_1_4_Index = 193; spline_1_4_Index >= 190; spline_1_4_Index--)
                {
                    strSplineCoeffient1 += strRange[spline_1_4_Index];
                }

                for (int spline_2_4_Index = 197; spline_2_4_Index >= 194; spline_2_4_Index--)
                {
                    strSplineCoeffient2 += strRange[spline_2_4_Index];
                }

                for (int spline_3_4_Index = 201; spline_3_4_Index >= 198; spline_3_4_Index--)
                {
                    strSplineCoeffient3 += strRange[spline_3_4_Index];
                }
            }
        }

        /// <summary>
        /// Takes Kp from bytes 206 to 209 and the four coefficients from bytes 226 to 241, four
        /// bytes each, highest index first.
        /// </summary>
        static void TCShapeCoeffients_Index0(string[] strRange, ref string strTCShapeCoeffient0, ref string strTCShapeCoeffient1, ref string strTCShapeCoeffient2, ref string strTCShapeCoeffient3, ref string strTCShapeKp)
        {
            if (strRange.Length > 200)
            {
                for (int tcshape_Kp_Index = 209; tcshape_Kp_Index >= 206; tcshape_Kp_Index--)
                {
                    strTCShapeKp += strRange[tcshape_Kp_Index];
                }

                for (int tcshape_0_0_Index = 229; tcshape_0_0_Index >= 226; tcshape_0_0_Index--)
                {
                    strTCShapeCoeffient0 += strRange[tcshape_0_0_Index];
                }

                for (int tcshape_1_0_Index = 233; tcshape_1_0_Index >= 230; tcshape_1_0_Index--)
                {
                    strTCShapeCoeffient1 += strRange[tcshape_1_0_Index];
                }

                for (int tcshape_2_0_Index = 237; tcshape_2_0_Index >= 234; tcshape_2_0_Index--)
                {
                    strTCShapeCoeffient2 += strRange[tcshape_2_0_Index];
                }

                for (int tcshape_3_0_Index = 241; tcshape_3_0_Index >= 238; tcshape_3_0_Index--)
                {
                    strTCShapeCoeffient3 += strRange[tcshape_3_0_Index];
                }
            }
        }

        /// <summary>
        /// Takes Kp from bytes 210 to 213 and the four coefficients from bytes 242 to 257, four
        /// bytes each, highest index first.
        /// </summary>
        static void TCShapeCoeffients_Index1(string[] strRange, ref string strTCShapeCoeffient0, ref string strTCShapeCoeffient1, ref string strTCShapeCoeffient2, ref string strTCShapeCoeffient3, ref string strTCShapeKp)
        {
            if (strRange.Length > 200)
            {
                for (int tcshape_Kp_Index = 213; tcshape_Kp_Index >= 210; tcshape_Kp_Index--)
                {
                    strTCShapeKp += strRange[tcshape_Kp_Index];
                }

                for (int tcshape_0_1_Index = 245; tcshape_0_1_Index >= 242; tcshape_0_1_Index--)
                {
                    strTCShapeCoeffient0 += strRange[tcshape_0_1_Index];
                }

                for (int tcshape_1_1_Index = 249; tcshape_1_1_Index >= 246; tcshape_1_1_Index--)
                {
                    strTCShapeCoeffient1 += strRange[tcshape_1_1_Index];
                }

                for (int tcshape_2_1_Index = 253; tcshape_2_1_Index >= 250; tcshape_2_1_Index--)
                {
                    strTCShapeCoeffient2 += strRange[tcshape_2_1_Index];
                }

                for (int tcshape_3_1_Index = 257; tcshape_3_1_Index >= 254; tcshape_3_1_Index--)
                {
                    strTCShapeCoeffient3 += strRange[tcshape_3_1_Index];
                }
            }
        }

        /// <summary>
        /// Takes Kp from bytes 214 to 217 and the four coefficients from bytes 258 to 273, four
        /// bytes each, highest index first.
        /// </summary>
        static void TCShapeCoeffients_Index2(string[] strRange, ref string strTCShapeCoeffient0, ref string strTCShapeCoeffient1, ref string strTCShapeCoeffient2, ref string strTCShapeCoeffient3, ref string strTCShapeKp)
        {
            if (strRange.Length > 200)
            {
                for (int tcshape_Kp_Index = 217; tcshape_Kp_Index >= 214; tcshape_Kp_Index--)
                {
                    strTCShapeKp += strRange[tcshape_Kp_Index];
                }

                for (int tcshape_0_2_Index = 261; tcshape_0_2_Index >= 258; tcshape_0_2_Index--)
                {
                    strTCShapeCoeffient0 += strRange[tcshape_0_2_Index];
                }

                for (int tcshape_1_2_Index = 265; tcshape_1_2_Index >= 262; tcshape_1_2_Index--)
                {
                    strTCShapeCoeffient1 += strRange[tcshape_1_2_Index];
                }

                for (int tcshape_2_2_Index = 269; tcshape_2_2_Index >= 266; tcshape_2_2_Index--)
                {
                    strTCShapeCoeffient2 += strRange[tcshape_2_2_Index];
                }

                for (int tcshape_3_2_Index = 273; tcshape_3_2_Index >= 270; tcshape_3_2_Index--)
                {
                    strTCShapeCoeffient3 += strRange[tcshape_3_2_Index];
                }
            }
        }

        /// <summary>
        /// Takes Kp from bytes 218 to 221 and the four coefficients from bytes 274 to 289, four
        /// bytes each, highest index first.
        /// </summary>
        static void TCShapeCoeffients_Index3(string[] strRange, ref string strTCShapeCoeffient0, ref string strTCShapeCoeffient1, ref string strTCShapeCoeffient2, ref string strTCShapeCoeffient3, ref string strTCShapeKp)
        {
            if (strRange.Length > 200)
            {
                for (int tcshape_Kp_Index = 221; tcshape_Kp_Index >= 218; tcshape_Kp_Index--)
                {
                    strTCShapeKp += strRange[tcshape_Kp_Index];
                }

                for (int tcshape_0_3_Index = 277; tcshape_0_3_Index >= 274; tcshape_0_3_Index--)
                {
                    strTCShapeCoeffient0 += strRange[tcshape_0_3_Index];
                }

                for (int tcshape_1_3_Index = 281; tcshape_1_3_Index >= 278; tcshape_1_3_Index--)
                {
                    strTCShapeCoeffient1 += strRange[tcshape_1_3_Index];
                }

                for (int tcshape_2_3_Index = 285; tcshape_2_3_Index >= 282; tcshape_2_3_Index--)
                {
                    strTCShapeCoeffient2 += strRange[tcshape_2_3_Index];
                }

                for (int tcshape_3_3_Index = 289; tcshape_3_3_Index >= 286; tcshape_3_3_Index--)
                {
                    strTCShapeCoeffient3 += strRange[tcshape_3_3_Index];
                }
            }
        }

        /// <summary>
        /// Takes Kp from bytes 222 to 225 and the four coefficients from bytes 290 to 305, four
        /// bytes each, highest index first; 305 is the highest reply index any helper reads.
        /// </summary>
        static void TCShapeCoeffients_Index4(string[] strRange, ref string strTCShapeCoeffient0, ref string strTCShapeCoeffient1, ref string strTCShapeCoeffient2, ref string strTCShapeCoeffient3, ref string strTCShapeKp)
        {
            if (strRange.Length > 200)
            {
                for (int tcshape_Kp_Index = 225; tcshape_Kp_Index >= 222; tcshape_Kp_Index--)
                {
                    strTCShapeKp += strRange[tcshape_Kp_Index];
                }

                for (int tcshape_0_4_Index = 293; tcshape_0_4_Index >= 290; tcshape_0_4_Index--)
                {
                    strTCShapeCoeffient0 += strRange[tcshape_0_4_Index];
                }

                for (int tcshape_1_4_Index = 297; tcshape_1_4_Index >= 294; tcshape_1_4_Index--)
                {
                    strTCShapeCoeffient1 += strRange[tcshape_1_4_Index];
                }

                for (int tcshape_2_4_Index = 301; tcshape_2_4_Index >= 298; tcshape_2_4_Index--)
                {
                    strTCShapeCoeffient2 += strRange[tcshape_2_4_Index];
                }

                for (int tcshape_3_4_Index = 305; tcshape_3_4_Index >= 302; tcshape_3_4_Index--)
                {
                    strTCShapeCoeffient3 += strRange[tcshape_3_4_Index];
                }
            }
        }

        /// <summary>
        /// Writes the single stop byte without waiting for a reply, returning 0 if the write
        /// succeeded and 11 otherwise. The port is released either way, so Sensor_Initialize must
        /// run again before any further command.
        /// </summary>
        public int Sensor_Close()
        {
            int result = 11;
            try
            {
                byte[] commandByte = HexToByte(stopCommand);
                comPort.Write(commandByte, 0, commandByte.Length);
                result = 0;
            }
            catch
            { }
            finally
            {
                // The port is let go even when the stop command cannot be written.
                comPort.Dispose();
                comPort.Close();
            }

            return result;

        }

        /// <summary>
        /// Only stores the values; they reach the sensor with the next Sensor_Config.
        /// </summary>
        public void SetSensorDataRate(int sensorDataRate, bool isNormalDataRate)
        {
            SensorDataRate = sensorDataRate;
            IsNormalDataRate = isNormalDataRate;
        }
        /// <summary>
        /// Appends a block to a log file under the common application data folder. A null ex writes
        /// only the time and methodName, which is how progress lines such as "Port open" are
        /// logged. Any exception while logging is swallowed, so logging never changes a caller's
        /// result.
        /// </summary>
        protected static void WriteLog(Exception ex, string methodName)
        {
            try
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + strSensorCommonFolder;
                // The name holds the user name and the day as ddMMyy, so each user gets a new file
                // each day.
                string fileName = "ErrorLog_" + Environment.UserName + "_" + DateTime.Now.ToString("ddMMyy") + ".txt";
                string fullFilePath = folder + @"\" + fileName;

                // When the folder is first created, the built-in Users group is given Modify on
                // it, so local accounts other than the creator can add their own log files there.
                SecurityIdentifier usersSid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                if (!Directory.Exists(folder))
                {
                    DirectoryInfo directoryInfo = Directory.CreateDirectory(folder);
                    DirectorySecurity security = directoryInfo.GetAccessControl();
                    FileSystemAccessRule accessRule = new FileSystemAccessRule(usersSid, FileSystemRights.Modify, AccessControlType.Allow);
                    bool result;
                    security.ModifyAccessRule(AccessControlModification.Add, accessRule, out result);
                    directoryInfo.SetAccessControl(security);
                }
                if (!File.Exists(fullFilePath))
                {
                    using (FileStream fileStream = new FileStream(fullFilePath, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fileStream.Close();
                    }
                }

                using (StreamWriter writer = new StreamWriter(fullFilePath, true))
                {
                    writer.WriteLine("*************************Start*****************************");
                    // hh with tt gives a 12-hour clock with an AM or PM marker.
                    writer.WriteLine("Log Time : " + DateTime.Now.ToString("dd/MM/yy hh:mm tt"));
                    writer.WriteLine("Function Name : " + methodName);
                    if (ex != null)
                    {

                        writer.WriteLine("Message : " + ex.Message);
                        writer.WriteLine("StackTrace :" + ex.StackTrace);
                    }
                    writer.WriteLine("*************************End*****************************");
                    writer.WriteLine("");
                    writer.Close();
                }
            }
            catch (Exception)
            { }
        }
    }
}
