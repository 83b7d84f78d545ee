/*
 * Talks to a pressure sensor board over a serial port using space-separated hex opcodes, and turns
 * its replies into calibrated pressure and temperature samples. Sensor_Initialize finds and opens
 * the port and sends the init opcode. On a bare echo it reads the info reply, whose bytes fill the
 * range, offset, cubic coefficients and identity strings held in the instance. SetSensorDataRate
 * and SetAvgRate only store settings; Sensor_Config sends them with the config opcode and clears
 * the sample lists, the held averaging frames and any partial frame. Each Sensor_Read drains the
 * port, cuts out whole frames, converts and optionally averages them, hands back the samples and
 * empties the lists, while held frames and a trailing partial frame carry over to the next read.
 * Sensor_Close sends the stop opcode and disposes the port, and some steps and failures go to a
 * per-user daily log file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.Threading;
using System.Management;
using System.Globalization;
using System.Collections;
using System.Security.Principal;
using ABPSensor_SolteNo;
using System.Security.AccessControl;
using System.Collections.Generic;

namespace TS24BSensor_SolteNo
{
    /// <summary>
    /// Sensor SolteNo
    /// </summary>
    public class TS24BSensorSolteNo
    {
        #region --Enum and Variable--

        /// <summary>
        /// Replaced by a new instance each time OpenPort finds a matching port, and disposed by
        /// Sensor_Close or by an initialize that returns 1. Every read and write in the class goes
        /// through whichever instance is current.
        /// </summary>
        SerialPort comPort = new SerialPort();
        /// <summary>
        /// Opcodes are written as hex text and turned into bytes by HexToByte. initCommand is also
        /// the bare reply that writeInitializeCommand treats as success, and configCommand is the
        /// token Sensor_Config looks for in its acknowledgement.
        /// </summary>
        private const string initCommand = "3A";
        private const string infoCommand = "3B";
        private const string configCommand = "3C";
        private const string stopCommand = "3E";

        /// <summary>
        /// Appended to the common application data folder to form the log directory; the leading
        /// backslash lets plain concatenation give a valid path.
        /// </summary>
        private const string strSensorCommonFolder = "\\SensorEvalKit002";

        /// <summary>
        /// Frames per averaged sample. It starts at 0, which gives one sample per frame; a positive
        /// N makes AddReadValues emit one sample for every N frames.
        /// </summary>
        private int iAvgRate;
        // Frames taken so far towards the next average, kept across reads.
        private List<string[]> avgFrames = new List<string[]>();
        // The start of a frame that was still arriving at the last read.
        private string strPartialFrame = string.Empty;
        //EPPROM Category
        private PressureRangeData RangeData { get; set; }
        /// <summary>
        /// Decoded from the info reply. AvgTempPressure scales the shaped pressure ratio by the
        /// range and then adds the offset.
        /// </summary>
        private Single DRangeData { get; set; }
        private Single DOffset { get; set; }
        /// <summary>
        /// Identity strings read as ASCII from the info reply and returned by GetAllDeviceDetails;
        /// they stay null until an initialize reaches that step.
        /// </summary>
        private string StrPartNumber { get; set; }
        private string StrSerialNumber { get; set; }
        private string StrPressureUnit { get; set; }
        private string StrPressureReference { get; set; }
        //
        //Sensor Config Category
        private int SensorDataRate { get; set; }
        /// <summary>
        /// Chooses the mode byte in the config command: true sends 00, false sends 01.
        /// </summary>
        public bool IsNormalDataRate { get; set; }

        /// <summary>
        /// Cubic coefficients in raw temperature giving the value subtracted from raw pressure,
        /// taken as float bits from the info reply. All twelve coefficients stay 0 until an
        /// initialize decodes them.
        /// </summary>
        private Single fOffsetCoeffient0 { get; set; }
        private Single fOffsetCoeffient1 { get; set; }
        private Single fOffsetCoeffient2 { get; set; }
        private Single fOffsetCoeffient3 { get; set; }

        /// <summary>
        /// Cubic coefficients in raw temperature giving the divisor of the offset-corrected
        /// pressure.
        /// </summary>
        private Single fSpanCoeffient0 { get; set; }
        private Single fSpanCoeffient1 { get; set; }
        private Single fSpanCoeffient2 { get; set; }
        private Single fSpanCoeffient3 { get; set; }

        /// <summary>
        /// Cubic coefficients applied to the pressure ratio before it is scaled by the range.
        /// </summary>
        private Single fShapeCoeffient0 { get; set; }
        private Single fShapeCoeffient1 { get; set; }
        private Single fShapeCoeffient2 { get; set; }
        private Single fShapeCoeffient3 { get; set; }

        //Read
        private int LocalArraySize { get; set; }
        /// <summary>
        /// Per-sample outputs of the current read, kept at equal length by AddReadValues.
        /// Sensor_Config creates them, and Sensor_Read replaces them with empty lists after copying
        /// them out.
        /// </summary>
        private List<int> LocalTemperatureADC { get; set; }
        private List<double> LocalTemperatureData { get; set; }
        private List<int> LocalPressureADC { get; set; }
        private List<double> LocalPressureData { get; set; }
        private List<int> LocalTimeStampData { get; set; }
        #endregion

        /// <summary>
        /// Seting Avg Rate
        /// </summary>
        /// <param name="iAvgRate"></param>
        public void SetAvgRate(int iAvgRate)
        {
            // Takes effect from the next frame parsed. Frames already held for averaging are not
            // cleared here; only Sensor_Config clears them.
            this.iAvgRate = iAvgRate;
        }

        #region --Common Funtion--
        /// <summary>
        /// Write Log
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="methodName"></param>
        protected void WriteLog(Exception ex, string methodName)
        {
            // Every failure, including a folder or file that cannot be created or written, is
            // swallowed, so logging never throws into the caller.
            try
            {
                // The log goes under the machine-wide application data folder, one file per user
                // per day, named ErrorLog_ followed by the user name and the date as ddMMyy.
                string strPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + strSensorCommonFolder;
                string strFileName = "ErrorLog_" + Environment.UserName + "_" + DateTime.Now.ToString("ddMMyy") + ".txt";
                string strFilePath = strPath + "\\" + strFileName;

                // Granting Modify to the built-in Users group on a newly created folder lets
                // accounts in that group write their own logs there.
                var securityIdentifier = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);

                // The rule is added only when the folder is created here; an existing folder keeps
                // its permissions.
                if (!Directory.Exists(strPath))
                {
                    DirectoryInfo di = Directory.CreateDirectory(strPath);
                    DirectorySecurity ds = di.GetAccessControl();
                    var fsAccessRule = new FileSystemAccessRule(securityIdentifier,
                                                    FileSystemRights.Modify,
                                                        AccessControlType.Allow);
                    bool isModified;
                    ds.ModifyAccessRule(AccessControlModification.Add, fsAccessRule, out isModified);
                    di.SetAccessControl(ds);
                }

                if (!File.Exists(strFilePath))
                {
                    using (FileStream fileStream = new FileStream(strFilePath, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fileStream.Close();
                    }
                }

                // Appends one block per call, framed by Start and End lines. With a null exception
                // only the time and the text passed as methodName are written, which is how the
                // initialize steps log progress.
                using (StreamWriter outputFile = new StreamWriter(strFilePath, true))
                {
                    outputFile.WriteLine("*************************Start*****************************");
                    // hh is a 12-hour clock, so tt carries AM or PM.
                    outputFile.WriteLine("Log Time : " + DateTime.Now.ToString("dd/MM/yy hh:mm tt"));
                    outputFile.WriteLine("Function Name : " + methodName);
                    if (ex != null)
                    {
                        outputFile.WriteLine("Message : " + ex.Message);
                        outputFile.WriteLine("StackTrace :" + ex.StackTrace);
                    }
                    outputFile.WriteLine("*************************End*****************************");
                    outputFile.WriteLine("");
                    outputFile.Close();
                }
            }
            catch (Exception)
            {
            }

        }

        #endregion

        /// <summary>
        /// Initializes Ports And Command
        /// </summary>
        /// <param name="PartNo"></param>
        /// <returns></returns>
        public int Sensor_Initialize(string PartNo)
        {
            // 2 means no port could be opened. Only a result of 1 closes the port here; an info
            // reply that cannot be read also gives 1. For 3, or a failed retry result other than
            // 1, the port stays open.
            int iResult = 2;
            try
            {
                // Nothing is sent unless a matching port opens; otherwise the initial 2 is
                // returned.
                if (OpenPort())
                {
                    WriteLog(null, "Port open");
                    string initializeCommand = this.CreateInitializeCommand(PartNo);
                    WriteLog(null, "Part Number: " + PartNo + " Command:" + initializeCommand);
                    if (!string.IsNullOrEmpty(initializeCommand))
                    {
                        // Waits about 4 seconds, or about 8 when the first echo does not match and
                        // the command is retried.
                        iResult = writeInitializeCommand(0, initializeCommand);
                        WriteLog(null, "Part Number: " + PartNo + " Init Command:" + iResult.ToString());
                        // Calibration and identity are read only after a bare init echo; a result
                        // of 3 leaves those fields as they were.
                        if (iResult == 0)
                        {
                            //Get All data From EPPROM
                            GetAllEPPROMData(PartNo);
                        }
                    }
                    else
                    {
                        // Reached only when CreateInitializeCommand returns an empty string, which
                        // happens only if its own try fails.
                        iResult = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Sensor_Initialize");
                // Only the info reply can throw after a 0, and without it there is no calibration.
                if (iResult == 0)
                {
                    iResult = 1;
                }
            }
            if (iResult == 1)
            {
                // Closed and then disposed; the next Sensor_Initialize builds a fresh port through
                // OpenPort.
                comPort.Close();
                comPort.Dispose();
            }
            return iResult;
        }

        /// <summary>
        /// Writes Initialize Command
        /// </summary>
        /// <param name="iRetry"></param>
        /// <param name="strCommand"></param>
        /// <returns></returns>
        private int writeInitializeCommand(int iRetry, string strCommand)
        {
            // Sends the whole command, sleeps so the device has time to answer, then takes only
            // the bytes that have arrived by then. Read is asked for exactly BytesToRead bytes, so
            // it does not wait for more.
            byte[] writeBuffer = HexToByte(strCommand);
            comPort.Write(writeBuffer, 0, writeBuffer.Length);
            Thread.Sleep(4000);
            int bytesRead = comPort.BytesToRead;
            byte[] rxbuffer = new byte[bytesRead];
            comPort.Read(rxbuffer, 0, bytesRead);
            string result = ByteToHex(rxbuffer);
            // A reply of just the opcode, 3A, means the device accepted init. Trim removes the
            // space that ByteToHex puts after the last byte.
            if (result.Trim().Equals(initCommand))
            {
                return 0;
            }
            else if (result.Trim().Equals(strCommand))
            {
                // The full command echoed back, 3A 00 00 00 00 00, gives 3 with no retry.
                return 3;
            }
            // Any other reply, including none, is retried once with iRetry 1. A second mismatch
            // gives 1, while a retry that matches gives 0 or 3.
            if (iRetry == 0)
            {
                return writeInitializeCommand(1, strCommand);
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Writes Command And Splits It By Space.
        /// </summary>
        /// <param name="strCommand"></param>
        /// <returns></returns>
        private string[] writeReadEPPROMCommand(string strCommand)
        {
            // Same write, wait and drain as the init exchange, but with no retry and no check of
            // the reply.
            byte[] writeBuffer = HexToByte(strCommand);
            comPort.Write(writeBuffer, 0, writeBuffer.Length);
            Thread.Sleep(4000);
            int bytesRead = comPort.BytesToRead;
            byte[] rxbuffer = new byte[bytesRead];
            comPort.Read(rxbuffer, 0, bytesRead);
            string result = ByteToHex(rxbuffer);
            // Splitting on single spaces leaves an empty last token from ByteToHex's trailing
            // space, so n bytes give n+1 tokens. The 416 tokens the info parser expects are
            // therefore 415 bytes, and an empty reply gives one empty token.
            return result.Split(' ');
        }

        #region --Supportive Methods--

        /// <summary>
        /// Open Port
        /// </summary>
        /// <returns></returns>
        private bool OpenPort()
        {
            // Port names come from the serial driver. Captions come from WMI Plug and Play
            // entities whose caption contains (COM, which pairs a device description with its port
            // name.
            String[] strPorts = SerialPort.GetPortNames();
            if (strPorts.Count() > 0)
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
                {
                    // ToList runs the WMI query once; the Select over that list is re-enumerated
                    // by each Count and FirstOrDefault below.
                    var portCaptions = searcher.Get().Cast<ManagementBaseObject>().ToList().Select(p => p["Caption"].ToString());
                    if (portCaptions.Count() > 0)
                    {
                        // Captions are searched case-insensitively in a fixed order: renesas, then
                        // arduino, genuino and fabula. Only the first caption with the first
                        // matching word is used, so a second board of the same kind is never
                        // chosen.
                        var strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("renesas"));
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("arduino"));
                        }
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("genuino"));
                        }
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("fabula"));
                        }
                        // If no caption names any of the four words, the caption stays null and no
                        // port is tried.
                        if (!string.IsNullOrEmpty(strPortCaption))
                        {
                            for (int i = 0; i < strPorts.Count(); i++)
                            {
                                // The caption names its port in brackets, as in "(COM10)", so
                                // "COM1" does not match it. Ports are tried in GetPortNames order.
                                if (strPortCaption.ToLower().Contains("(" + strPorts[i].ToLower() + ")"))
                                {
                                    try
                                    {
                                        // A port left open by an earlier initialize is closed
                                        // before it is replaced.
                                        if (comPort.IsOpen)
                                        {
                                            comPort.Close();
                                        }
                                        // A new SerialPort is configured from scratch each time,
                                        // at 128000 baud, 8 data bits, one stop bit and no parity.
                                        comPort = new System.IO.Ports.SerialPort();

                                        comPort.BaudRate = 128000;
                                        comPort.DataBits = 8;
                                        comPort.StopBits = StopBits.One;
                                        comPort.Parity = Parity.None;
                                        comPort.PortName = strPorts[i];
                                        comPort.Open();
                                        return true;
                                    }
                                    catch
                                    {
                                        // If opening fails, the loop goes on through the remaining
                                        // port names; when none opens, OpenPort returns false.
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
        /// Creates the initialize command.
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns>System.String</returns>
        private string CreateInitializeCommand(string partNumber)
        {
            try
            {
                // The command does not depend on the part number: it is the init opcode followed
                // by five zero bytes.
                return initCommand + " 00 00 00 00 00";
            }
            catch (Exception ex)
            {
                WriteLog(ex, "CreateInitializeCommand");
                return string.Empty;
            }
        }

        /// <summary>
        /// Hex To Byte.
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private byte[] HexToByte(string msg)
        {
            // Spaces are dropped, then each pair of hex digits becomes one byte, so 3C 0A 00 03
            // gives the bytes 0x3C, 0x0A, 0x00 and 0x03. An odd digit count makes the last
            // Substring throw, and a non-hex pair makes Convert.ToByte throw.
            msg = msg.Replace(" ", "");
            byte[] comBuffer = new byte[msg.Length / 2];
            for (int i = 0; i < msg.Length; i += 2)
            {
                comBuffer[i / 2] = Convert.ToByte(msg.Substring(i, 2), 16);
            }
            return comBuffer;
        }

        /// <summary>
        /// Bytes To Hex.
        /// </summary>
        /// <param name="comByte"></param>
        /// <returns></returns>
        private string ByteToHex(byte[] comByte)
        {
            // Each byte becomes two hex digits plus a space, and the whole text is then
            // upper-cased, so bytes 0x3a and 0x05 give 3A 05 with a trailing space. Callers rely
            // on this spacing: the frame regex matches it and the init check trims it.
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            foreach (byte data in comByte)
            {
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
            }
            return builder.ToString().ToUpper();
        }
        #endregion


        /// <summary>
        ///  Get Pressure Offset
        /// </summary>
        /// <returns></returns>
        private string GetPressureOffset()
        {
            return "";     

        }

        /// <summary>
        /// Get Enggs Units
        /// </summary>
        private string GetEnggUnits()
        {
            return "";            
        }

        /// <summary>
        /// Get Offset Coeffients Units
        /// </summary>
        private string GetOffsetCoeffientsUnits()
        {
            return "";            
        }

        /// <summary>
        /// Get All Coeffients Units
        /// </summary>
        /// <returns></returns>
        public Hashtable GetAllCoeffientsUnits()
        {
            // Values are the floats decoded at the last initialize. They are boxed into the table,
            // so later changes to the fields do not alter a table already returned; all are 0
            // before the first decode.
            return new Hashtable { { "offset0", fOffsetCoeffient0 }, { "offset1", fOffsetCoeffient1 }, { "offset2", fOffsetCoeffient2 }, { "offset3", fOffsetCoeffient3 }, { "span0", fSpanCoeffient0 }, { "span1", fSpanCoeffient1 }, { "span2", fSpanCoeffient2 }, { "span3", fSpanCoeffient3 }, { "shape0", fShapeCoeffient0 }, { "shape1", fShapeCoeffient1 }, { "shape2", fShapeCoeffient2 }, { "shape3", fShapeCoeffient3 } };
        }

        /// <summary>
        /// Get Device Details
        /// </summary>
        /// <returns></returns>
        public Hashtable GetAllDeviceDetails()
        {
            // Any entry not yet read from the device is null.
            return new Hashtable() { { "PartNumber", StrPartNumber }, { "PressureUnit", StrPressureUnit }, { "SerialNumber", StrSerialNumber }, { "PressureReference", StrPressureReference } };
        }

        /// <summary>
        /// Reads eight hex digits as a 32-bit pattern and reinterprets it as an IEEE single, so
        /// 3F800000 gives 1.0 and 00000000 gives 0. An empty or non-hex string throws
        /// FormatException, which is how a malformed info reply ends GetAllEPPROMData.
        /// </summary>
        private float HexToFloatConverter(string hexString)
        {
            var ret = uint.Parse(hexString, System.Globalization.NumberStyles.AllowHexSpecifier);
            return BitConverter.ToSingle(BitConverter.GetBytes(ret), 0);
        }

        /// <summary>
        /// Gets the serial number from EPPROM.
        /// </summary>
        private void GetSerialNumberFromEPPROM()
        {
        }

        /// <summary>
        /// Gets the part number from EPPROM.
        /// </summary>
        private void GetPartNumberFromEPPROM()
        {
        }

        /// <summary>
        /// Get All EPPROM Data
        /// </summary>        
        private void GetAllEPPROMData(string PartNumber)
        {
            // Sends the info opcode and gets its reply as hex tokens. Each block below reads
            // fields only when the reply has exactly 416 tokens, that is 415 bytes.
            string[] strRange = writeReadEPPROMCommand(infoCommand);
            string strRangeData = string.Empty, strOffset = string.Empty, strOffsetCoeffient0 = string.Empty, strOffsetCoeffient1 = string.Empty, strOffsetCoeffient2 = string.Empty, strOffsetCoeffient3 = string.Empty, strSpanCoeffient0 = string.Empty, strSpanCoeffient1 = string.Empty, strSpanCoeffient2 = string.Empty, strSpanCoeffient3 = string.Empty, strShapeCoeffient0 = string.Empty, strShapeCoeffient1 = string.Empty, strShapeCoeffient2 = string.Empty, strShapeCoeffient3 = string.Empty;

            if (strRange.Length > 32 && strRange.Length == 416)
            {
                // Multi-byte floats are stored low byte first, so tokens 30 down to 27 are joined
                // to give big-endian text. For example, tokens 27 to 30 of 00 00 80 3F give
                // 3F800000, which is 1.0.
                for (int itemIndex = 30; itemIndex >= 27; itemIndex--)
                {
                    strRangeData = strRangeData + strRange[itemIndex];
                }
            }
            // With any other reply length the string stays empty and this first conversion throws.
            // No later field is then updated, and Sensor_Initialize turns its 0 into 1.
            DRangeData = HexToFloatConverter(strRangeData);

            if (strRange.Length > 32 && strRange.Length == 416)
            {
                for (int itemIndex = 34; itemIndex >= 31; itemIndex--)
                {
                    strOffset = strOffset + strRange[itemIndex];
                }
            }
            // The offset uses the four tokens after the range, 31 to 34, in the same reversed
            // order.
            DOffset = HexToFloatConverter(strOffset);          
            
            // The coefficient helpers fill the strings by ref from tokens 130 to 145, 210 to 225
            // and 290 to 305.
            OffsetCoeffients(strRange, ref strOffsetCoeffient0, ref strOffsetCoeffient1, ref strOffsetCoeffient2, ref strOffsetCoeffient3);
            SpanCoeffients(strRange, ref strSpanCoeffient0, ref strSpanCoeffient1, ref strSpanCoeffient2, ref strSpanCoeffient3);
            ShapeCoeffients(strRange, ref strShapeCoeffient0, ref strShapeCoeffient1, ref strShapeCoeffient2, ref strShapeCoeffient3);
            // End indexes are exclusive: the part number comes from tokens 0 to 14, the serial
            // from 16 to 26, the pressure unit from 35 to 38 and the reference from token 40
            // alone.
            StrPartNumber = HexString2Ascii(strRange, 0, 15);
            StrSerialNumber = HexString2Ascii(strRange, 16, 27);
            StrPressureUnit = HexString2Ascii(strRange, 35, 39);
            StrPressureReference = HexString2Ascii(strRange, 40, 41);

            // Conversion happens only after all strings are gathered. AvgTempPressure reads these
            // fields for every frame.
            fOffsetCoeffient0 = HexToFloatConverter(strOffsetCoeffient0);
            fOffsetCoeffient1 = HexToFloatConverter(strOffsetCoeffient1);
            fOffsetCoeffient2 = HexToFloatConverter(strOffsetCoeffient2);
            fOffsetCoeffient3 = HexToFloatConverter(strOffsetCoeffient3);

            fSpanCoeffient0 = HexToFloatConverter(strSpanCoeffient0);
            fSpanCoeffient1 = HexToFloatConverter(strSpanCoeffient1);
            fSpanCoeffient2 = HexToFloatConverter(strSpanCoeffient2);
            fSpanCoeffient3 = HexToFloatConverter(strSpanCoeffient3);

            fShapeCoeffient0 = HexToFloatConverter(strShapeCoeffient0);
            fShapeCoeffient1 = HexToFloatConverter(strShapeCoeffient1);
            fShapeCoeffient2 = HexToFloatConverter(strShapeCoeffient2);
            fShapeCoeffient3 = HexToFloatConverter(strShapeCoeffient3);            
        }

        #region --Config--

        /// <summary>
        /// Sensor Config
        /// </summary>
        /// <param name="DataRate"></param>
        /// <returns></returns>
        public int Sensor_Config(int DataRate)
        {
            // 11 stays the result when the write or read throws, for example on a closed port, or
            // when no acknowledgement is found. 0 means the reply contained the config opcode.
            int iResult = 11;

            try
            {
                // Sends the config opcode, the sample rate as one hex byte, the mode byte and the
                // rate code. For example, DataRate 10 with normal mode and rate index 3 gives 3C
                // 0A 00 03.
                byte[] writeBuffer = HexToByte(this.CreateConfigCommand(DataRate, SensorDataRate, IsNormalDataRate));
                comPort.Write(writeBuffer, 0, writeBuffer.Length);
                // Waits 3 seconds, then drains what has arrived. Everything read here serves only
                // the acknowledgement check and is not passed to the frame parser.
                Thread.Sleep(3000);
                int bytesRead = comPort.BytesToRead;
                byte[] rxbuffer = new byte[bytesRead];
                comPort.Read(rxbuffer, 0, bytesRead);
                string strResult = ByteToHex(rxbuffer);
                // Fresh lists, an empty averaging buffer and no partial frame let the first read
                // after config start clean. The reset happens whenever the write and read did not
                // throw, even if no acknowledgement is found.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                avgFrames.Clear();
                strPartialFrame = string.Empty;
                // Splitting on 41 and 42 removes the frame markers, so a reply of 41 3C 42 leaves
                // a piece that trims to 3C and matches configCommand.
                var result = strResult.Split(new string[] { "41", "42" }, StringSplitOptions.None).FirstOrDefault(s => s.Trim().Equals(configCommand));
                if (!string.IsNullOrEmpty(result))
                {
                    iResult = 0;
                }
            }
            catch
            {

            }
            return iResult;
        }

        /// <summary>
        /// Sets Sensor Data Rate
        /// </summary>
        /// <param name="sensorDataRate"></param>
        /// <param name="isNormalDataRate"></param>
        public void SetSensorDataRate(int sensorDataRate, bool isNormalDataRate)
        {
            // Only stored; the device sees these values at the next Sensor_Config.
            SensorDataRate = sensorDataRate;
            IsNormalDataRate = isNormalDataRate;
        }
        #endregion

        #region --Read--

        /// <summary>
        /// Sensor Read
        /// </summary>
        /// <param name="TimeStamp"></param>
        /// <param name="TemperatureADC"></param>
        /// <param name="TemperatureData"></param>
        /// <param name="PressureADC"></param>
        /// <param name="PressureData"></param>
        /// <param name="ArraySize"></param>
        /// <param name="len"></param>
        /// <param name="len2"></param>
        /// <param name="len3"></param>
        /// <param name="len4"></param>
        /// <param name="len5"></param>
        /// <param name="len6"></param>
        /// <returns></returns>
        public int Sensor_Read(out int[] TimeStamp, out int[] TemperatureADC, out double[] TemperatureData, out int[] PressureADC, out double[] PressureData, out string ArraySize, out int len, out int len2, out int len3, out int len4, out int len5, out int len6)
        {
            // Outputs are given defaults first so every return path assigns them; on failure the
            // arrays stay null and ArraySize stays 0. len to len6 are assigned nowhere else, so
            // they always come back 0.
            TimeStamp = null;
            TemperatureADC = null;
            TemperatureData = null;
            PressureADC = null;
            PressureData = null;
            ArraySize = "0";
            len = len2 = len3 = len4 = len5 = len6 = 0;

            // 12 is returned for a closed port or any exception. 0 means the buffered bytes were
            // parsed, even if no whole frame was found.
            int iResult = 12;
            try
            {
                if (comPort.IsOpen)
                {
                    // Reads only what is buffered now, without waiting, so a call may return zero
                    // samples; the bytes of an unfinished frame wait in strPartialFrame.
                    int bytesRead = comPort.BytesToRead;
                    byte[] rxbuffer = new byte[bytesRead];
                    comPort.Read(rxbuffer, 0, bytesRead);
                    // The leftover text from the last call is put in front, so a frame split
                    // across two reads is still matched.
                    string result = strPartialFrame + ByteToHex(rxbuffer);
                    AddReadValues(result);
                    TimeStamp = LocalTimeStampData.ToArray();
                    TemperatureADC = LocalTemperatureADC.ToArray();
                    TemperatureData = LocalTemperatureData.ToArray();
                    PressureADC = LocalPressureADC.ToArray();
                    PressureData = LocalPressureData.ToArray();
                    // Sample count as text; it equals the length of each array above.
                    ArraySize = Convert.ToString(LocalArraySize);
                    iResult = 0;
                }
                else
                {
                    // Reopens the port but sends no init or config, and this call still returns
                    // 12.
                    OpenPort();
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Sensor_Read");
            }
            finally
            {
                // The lists are emptied after every call, so each sample is handed out once. The
                // averaging frames and the partial frame are not reset here.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                LocalArraySize = 0;
            }
            return iResult;
        }

        /// <summary>
        /// Parses frames out of the accumulated hex text and appends one sample per frame, or one
        /// per iAvgRate frames when averaging.
        /// </summary>
        private void AddReadValues(string result)
        {
            // A frame is "41", seven data bytes and "42", so a data byte 0x41 does not cut it. The
            // text after the last whole frame is kept for the next read.
            MatchCollection frames = Regex.Matches(result, "41 ((?:[0-9A-F]{2} ){7}42)");
            // When frames are found, only the text after the last one is kept, and text before or
            // between frames is dropped; when none are found, the whole string is kept. For
            // example, 41 00 10 00 01 00 00 02 42 41 00 gives one frame and keeps the trailing 41
            // 00 text.
            strPartialFrame = frames.Count > 0 ? result.Substring(frames[frames.Count - 1].Index + frames[frames.Count - 1].Length) : result;
            // Group 1 holds the seven data bytes and the closing 42, so splitting it on spaces
            // gives eight tokens: pressure in tokens 0 to 2, temperature in 3 and 4, and time in 5
            // and 6.
            string[] rows = frames.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            var count = rows.Count();
            for (int LoopCounter = 0; LoopCounter < count; LoopCounter++)
            {
                string rowValue = rows[LoopCounter].Trim();

                if (rowValue.EndsWith("42"))
                {
                    string[] splitrowValue = rowValue.Split(new string[] { " " }, StringSplitOptions.None);

                    if (splitrowValue.Count() == 8)
                    {
                        // The sums start at 0 for each sample; each call to AvgTempPressure adds
                        // one frame's values to them.
                        double iSumPressureRaw = 0;
                        double iSumPressureActual = 0;
                        double iSumTemperatureRaw = 0;
                        double iSumTemperatureActual = 0;
                        int iSumTimeStamp = 0;
                        int fPressureRaw = 0;
                        Double fPressureActual = 0;
                        int fTempratueRaw = 0;
                        Double fTempratueActual = 0;
                        int fTimeStamp = 0;
                        // An average rate of 0 takes one sample with no division. A negative rate
                        // takes each frame alone, undivided.
                        if (iAvgRate == 0)
                        {
                            AvgTempPressure(splitrowValue, ref iSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                        }
                        else
                        {
                            // Frames are kept, across reads too, until iAvgRate of them are in;
                            // then their sums give one sample.
                            avgFrames.Add(splitrowValue);
                            // With iAvgRate 3, for example, the first two frames are only stored
                            // and the third sums all three and empties the buffer. Ten frames in
                            // one read thus give three samples and leave one frame held for later.
                            if (avgFrames.Count < iAvgRate)
                            {
                                continue;
                            }
                            foreach (string[] avgFrame in avgFrames)
                            {
                                AvgTempPressure(avgFrame, ref iSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                            }
                            avgFrames.Clear();
                        }
                        if (iAvgRate > 0)
                        {
                            // Raw sums become means. Convert.ToInt32 rounds halves to even, so a
                            // mean of 2.5 becomes 2 and 3.5 becomes 4.
                            fPressureRaw = Convert.ToInt32(iSumPressureRaw / iAvgRate);
                            fPressureActual = (iSumPressureActual / iAvgRate);
                            fTempratueRaw = Convert.ToInt32(iSumTemperatureRaw / iAvgRate);
                            fTempratueActual = (iSumTemperatureActual / iAvgRate);
                            // The sample spans all its frames, so its interval is their sum.
                            fTimeStamp = iSumTimeStamp;
                        }
                        else
                        {
                            // With iAvgRate 0 or below the sums hold exactly one frame, so they
                            // are used as they are.
                            fPressureRaw = Convert.ToInt32(iSumPressureRaw);
                            fPressureActual = (iSumPressureActual);
                            fTempratueRaw = Convert.ToInt32(iSumTemperatureRaw);
                            fTempratueActual = (iSumTemperatureActual);
                            fTimeStamp = iSumTimeStamp;
                        }                       
                        LocalPressureADC.Add(fPressureRaw);
                        LocalPressureData.Add(fPressureActual);
                        LocalTemperatureADC.Add(fTempratueRaw);
                        LocalTemperatureData.Add(fTempratueActual);
                        LocalTimeStampData.Add(fTimeStamp);
                        // Counts only the samples added, so it matches the length of every list
                        // above.
                        LocalArraySize = LocalArraySize + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Decodes one frame and adds its raw and converted pressure, its raw and converted
        /// temperature and its time interval to the running sums passed by ref.
        /// </summary>
        private void AvgTempPressure(string[] splitrowValue, ref double iSumPressureRaw, ref double iSumPressureActual, ref double iSumTemperatureRaw, ref double iSumTemperatureActual, ref int iSumTimeStamp)
        {
            // Pressure is three bytes, high byte first, read as a signed 24-bit value.
            string strPressureHex = splitrowValue[0] + splitrowValue[1] + splitrowValue[2];
            double PressureRaw = SignExtendPressure(strPressureHex);

            // Temperature is two bytes read as a signed 14-bit value.
            string strTemperatureHex = splitrowValue[3] + splitrowValue[4];
            double TempratueRawValue = SignExtendTemperature(strTemperatureHex);
            // The ratio is raw pressure minus the offset polynomial, divided by the span
            // polynomial, each cubic in raw temperature. With an offset of 1000 and a span of 2000
            // at this temperature, raw pressure 3000 gives a ratio of 1. Before calibration every
            // coefficient is 0, so the division yields NaN or infinity instead of throwing.
            double pressureRatio = (PressureRaw - ((this.fOffsetCoeffient3 * (TempratueRawValue * TempratueRawValue * TempratueRawValue)) + (this.fOffsetCoeffient2 * (TempratueRawValue * TempratueRawValue)) + (this.fOffsetCoeffient1 * TempratueRawValue) + this.fOffsetCoeffient0)) / ((this.fSpanCoeffient3 * (TempratueRawValue * TempratueRawValue * TempratueRawValue)) + (this.fSpanCoeffient2 * (TempratueRawValue * TempratueRawValue)) + (this.fSpanCoeffient1 * TempratueRawValue) + this.fSpanCoeffient0);

            // The shape cubic bends the ratio, and the result is scaled by the range and shifted
            // by the offset; a shape polynomial of 1 with range 10 and offset 0 gives 10.
            double PressureActual = ((((this.fShapeCoeffient3 * (pressureRatio * pressureRatio * pressureRatio)) + (this.fShapeCoeffient2 * (pressureRatio * pressureRatio)) + (this.fShapeCoeffient1 * pressureRatio) + this.fShapeCoeffient0) * (this.DRangeData)) + this.DOffset);

            // Both raw and converted pressure are summed; the caller divides them when averaging.
            iSumPressureRaw = iSumPressureRaw + PressureRaw;
            iSumPressureActual = iSumPressureActual + (PressureActual);

            double presentageValue = ConvertToPresentage(PressureRaw);

            iSumTemperatureRaw = iSumTemperatureRaw + TempratueRawValue;
            // Converted temperature is the raw count times 0.03125, so raw 800 gives 25.0 and raw
            // -32 gives -1.0.
            iSumTemperatureActual = iSumTemperatureActual + (TempratueRawValue * (0.03125)); //0.03125 = 32/1024

            // Bytes 5 and 6 form an unsigned 16-bit count that is halved and rounded half to even,
            // so 3 gives 2, 5 gives 2 and 10 gives 5.
            int iTimeStamp = Convert.ToInt32(Convert.ToInt32(UInt64.Parse(splitrowValue[5] + splitrowValue[6], System.Globalization.NumberStyles.HexNumber)) * 0.5);
            iSumTimeStamp = iSumTimeStamp + iTimeStamp;
        }

        /// <summary>
        /// 80% of 14 bit number from EPPROM
        /// </summary>
        /// <param name="pressureRaw"></param>
        /// <returns></returns>
        private double ConvertToPresentage(double pressureRaw)
        {
            // 13107 maps to 80, and 6553.5 to 40.
            return pressureRaw * 80 / 13107;
        }

        /// <summary>
        /// Hex Values To Ascii Values.
        /// </summary>
        /// <param name="hexString"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static string HexString2Ascii(string[] hexString, int start, int end)
        {
            // Converts tokens start to end minus 1, each a hex byte taken as a character code, so
            // tokens 41 and 42 with start 0 and end 2 give AB. An index past the array throws
            // IndexOutOfRangeException, and an empty token throws FormatException.
            StringBuilder sbAscii = new StringBuilder();
            for (int i = start; i <= (end - 1); i++)
            {
                sbAscii.Append(Convert.ToChar(int.Parse(hexString[i], NumberStyles.HexNumber)));
            }
            return sbAscii.ToString();
        }

        /// <summary>
        /// Sign Extend Temperature
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        private double SignExtendTemperature(string hexString)
        {
            // Only values above 8192 are made negative by subtracting 16384, so 0x3FFF gives -1
            // and 0x2001 gives -8191 while 8192 stays positive. Higher bits are not masked, so
            // 0x4000 gives 0.
            double left14 = Convert.ToDouble(Int32.Parse(hexString, NumberStyles.HexNumber));
            double result = 0;

            if (left14 > Math.Pow(2, 14) / 2)
            {
                result = left14 - Math.Pow(2, 14);
            }
            else
            {
                result = left14;
            }
            return result;
        }

        /// <summary>
        /// Pressure Read
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        private double SignExtendPressure(string hexString)
        {
            // Same scheme for 24 bits: values above 8388608 have 16777216 subtracted, so FFFFFF
            // gives -1 and 800001 gives -8388607.
            int intValue = Int32.Parse(hexString, NumberStyles.HexNumber);
            double result = 0;

            if (intValue > Math.Pow(2, 24) / 2)
            {
                result = intValue - Math.Pow(2, 24);
            }
            else
            {
                result = intValue;
            }
            return result;
        }

        /// <summary>
        /// Maps a raw count linearly so that 1638 gives DRangeData and 14745 gives twice
        /// DRangeData, rounded to three decimals with halves away from zero. With a range of 10,
        /// raw 8192 gives 15.
        /// </summary>
        private double FindPressureValue(int pressureRawData)
        {
            double pressureAboutZero = ((pressureRawData - 1638d) * DRangeData);
            double maxPressureData = 13107d;
            double pressure = pressureAboutZero / maxPressureData + DRangeData;
            return Math.Round(pressure, 3, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Maps a raw count linearly from 0 to 2047 onto -50 to 150, rounded to two decimals, so 0
        /// gives -50, 1023 gives 49.95 and 2047 gives 150.
        /// </summary>
        private double FindTemperatureValue(int tempratureRawData)
        {
            return Math.Round((((tempratureRawData / 2047d) * 200) - 50), 2, MidpointRounding.AwayFromZero);
        }

        #endregion

        /// <summary>
        /// Builds the four-byte config command: the opcode, the sample rate, the mode byte (00 for
        /// normal, 01 otherwise) and the rate code. X2 pads to at least two digits, so 10 gives 0A,
        /// while values above 255 give more digits, so 256 gives 100.
        /// </summary>
        private string CreateConfigCommand(int sampleDataRate, int sensorDataRate, bool isNormalMode)
        {
            string dataRate = sampleDataRate.ToString("X2");
            string strData = configCommand + " " + dataRate + " " + (isNormalMode ? "00" : "01");
            return strData + " " + GetDataRateHex(isNormalMode, sensorDataRate);
        }

        /// <summary>
        /// Maps index 0 to 6 to the codes 00 to 06. Both modes send the same code for the same
        /// index and differ only in the frequency noted beside each case; any other index,
        /// including a negative one, falls through to 00.
        /// </summary>
        private string GetDataRateHex(bool isNormalMode, int sensorDataRate)
        {
            if (isNormalMode)
            {
                if (sensorDataRate == 0) //1 hz
                {
                    return "00";
                }
                else if (sensorDataRate == 1) //2hz
                {
                    return "01";
                }
                else if (sensorDataRate == 2) //4 hz
                {
                    return "02";
                }
                else if (sensorDataRate == 3) //8 hz
                {
                    return "03";
                }
                else if (sensorDataRate == 4) //16 hz
                {
                    return "04";
                }
                else if (sensorDataRate == 5) //32 hz
                {
                    return "05";
                }
                else if (sensorDataRate == 6) //64 hz
                {
                    return "06";
                }
            }
            else
            {
                if (sensorDataRate == 0) //0.25 hz
                {
                    return "00";
                }
                else if (sensorDataRate == 1) //0.5 hz
                {
                    return "01";
                }
                else if (sensorDataRate == 2) //1 hz
                {
                    return "02";
                }
                else if (sensorDataRate == 3) //2 hz
                {
                    return "03";
                }
                else if (sensorDataRate == 4) //4 hz
                {
                    return "04";
                }
                else if (sensorDataRate == 5) //8 hz
                {
                    return "05";
                }
                else if (sensorDataRate == 6) //16 hz
                {
                    return "06";
                }
            }
            return "00";
        }

        #region --Coeffients--

        /// <summary>
        /// Offset Coeffients
        /// </summary>
        /// <param name="strRange"></param>
        /// <param name="strOffsetCoeffient0"></param>
        /// <param name="strOffsetCoeffient1"></param>
        /// <param name="strOffsetCoeffient2"></param>
        /// <param name="strOffsetCoeffient3"></param>
        private static void OffsetCoeffients(string[] strRange, ref string strOffsetCoeffient0, ref string strOffsetCoeffient1, ref string strOffsetCoeffient2, ref string strOffsetCoeffient3)
        {
            // Each coefficient is four tokens read from the high index down: offset 0 comes from
            // 130 to 133, and so on through offset 3 from 142 to 145. The strings stay empty
            // unless the reply has exactly 416 tokens.
            if (strRange.Length > 147 && strRange.Length == 416)
            {
                for (int itemIndex = 133; itemIndex >= 130; itemIndex--)
                {
                    strOffsetCoeffient0 = strOffsetCoeffient0 + strRange[itemIndex];
                }
                for (int itemIndex = 137; itemIndex >= 134; itemIndex--)
                {
                    strOffsetCoeffient1 = strOffsetCoeffient1 + strRange[itemIndex];
                }
                for (int itemIndex = 141; itemIndex >= 138; itemIndex--)
                {
                    strOffsetCoeffient2 = strOffsetCoeffient2 + strRange[itemIndex];
                }
                for (int itemIndex = 145; itemIndex >= 142; itemIndex--)
                {
                    strOffsetCoeffient3 = strOffsetCoeffient3 + strRange[itemIndex];
                }
            }
        }

        /// <summary>
        /// Span Coeffients
        /// </summary>
        /// <param name="strRange"></param>
        /// <param name="strSpanCoeffient0"></param>
        /// <param name="strSpanCoeffient1"></param>
        /// <param name="strSpanCoeffient2"></param>
        /// <param name="strSpanCoeffient3"></param>
        private static void SpanCoeffients(string[] strRange, ref string strSpanCoeffient0, ref string strSpanCoeffient1, ref string strSpanCoeffient2, ref string strSpanCoeffient3)
        {
            // Span coefficients use the same layout 80 tokens further on, at 210 to 225.
            if (strRange.Length > 227 && strRange.Length == 416)
            {
                for (int itemIndex = 213; itemIndex >= 210; itemIndex--)
                {
                    strSpanCoeffient0 = strSpanCoeffient0 + strRange[itemIndex];
                }
                for (int itemIndex = 217; itemIndex >= 214; itemIndex--)
                {
                    strSpanCoeffient1 = strSpanCoeffient1 + strRange[itemIndex];
                }
                for (int itemIndex = 221; itemIndex >= 218; itemIndex--)
                {
                    strSpanCoeffient2 = strSpanCoeffient2 + strRange[itemIndex];
                }
                for (int itemIndex = 225; itemIndex >= 222; itemIndex--)
                {
                    strSpanCoeffient3 = strSpanCoeffient3 + strRange[itemIndex];
                }
            }
        }

        /// <summary>
        /// Shape Coeffients
        /// </summary>
        /// <param name="strRange"></param>
        /// <param name="strShapeCoeffient0"></param>
        /// <param name="strShapeCoeffient1"></param>
        /// <param name="strShapeCoeffient2"></param>
        /// <param name="strShapeCoeffient3"></param>
        private static void ShapeCoeffients(string[] strRange, ref string strShapeCoeffient0, ref string strShapeCoeffient1, ref string strShapeCoeffient2, ref string strShapeCoeffient3)
        {
            // Shape coefficients sit another 80 tokens on, at 290 to 305.
            if (strRange.Length > 400 && strRange.Length == 416)
            {
                for (int itemIndex = 293; itemIndex >= 290; itemIndex--)
                {
                    strShapeCoeffient0 = strShapeCoeffient0 + strRange[itemIndex];
                }
                for (int itemIndex = 297; itemIndex >= 294; itemIndex--)
                {
                    strShapeCoeffient1 = strShapeCoeffient1 + strRange[itemIndex];
                }
                for (int itemIndex = 301; itemIndex >= 298; itemIndex--)
                {
                    strShapeCoeffient2 = strShapeCoeffient2 + strRange[itemIndex];
                }
                for (int itemIndex = 305; itemIndex >= 302; itemIndex--)
                {
                    strShapeCoeffient3 = strShapeCoeffient3 + strRange[itemIndex];
                }
            }
        }
        #endregion

        #region --Close--
        /// <summary>
        /// Sensor Close
        /// </summary>
        /// <returns></returns>
        public int Sensor_Close()
        {
            // A failure to write the stop command returns 11. Otherwise the result is 0.
            int iResult = 11;

            // Only the stop opcode is sent; no reply is read or awaited.
            try
            {
                byte[] writeBuffer = HexToByte(stopCommand);
                comPort.Write(writeBuffer, 0, writeBuffer.Length);
                iResult = 0;
            }
            catch
            {
            }
            finally
            {
                // The port is let go even when the stop opcode cannot be written.
                comPort.Dispose();
                comPort.Close();
            }
            return iResult;
        }
        #endregion
    }
}
