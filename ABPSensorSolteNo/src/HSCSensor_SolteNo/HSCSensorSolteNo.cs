/*
 * Drives a pressure and temperature sensor board over a serial port. It finds the board's COM port
 * through Windows Plug and Play captions, sends a setup command built from characters of a part
 * number, sets a data rate, then polls streamed frames and turns them into pressure, temperature
 * and time values. Sensor_Initialize opens comPort, stores the part number and looks up its
 * pressure range, and each frame conversion reads both again. Sensor_Config must follow it, since
 * it writes to that port and creates the sample lists, and Sensor_Read then fills those lists from
 * the bytes waiting, hands out copies and empties them. Errors are swallowed and turned into
 * numeric return codes, with details appended to a per-user daily log file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.Management;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using ABPSensor_SolteNo;

namespace HSCSensor_SolteNo
{
    /// <summary>
    /// One instance holds a single port and a single part's settings; a later Sensor_Initialize
    /// that opens a port replaces the port and then the stored part number and range.
    /// </summary>
    public class HSCSensorSolteNo
    {
        #region Declartion
        /// <summary>
        /// Starts as an unopened port; OpenPort replaces it with a configured, open one, and every
        /// write and read in the class goes through whichever instance this holds.
        /// </summary>
        SerialPort comPort = new SerialPort();
        /// <summary>
        /// Set by CreateInitializeCommand and read again by FindPressureValue for every frame, so
        /// it holds the part passed to the last Sensor_Initialize that got that far.
        /// </summary>
        private string selectedPartNumber = string.Empty;
        /// <summary>
        /// Sent as the first byte of the setup command, and also the exact reply that
        /// writeInitializeCommand takes as acceptance.
        /// </summary>
        private const string initCommand = "3A";
        private const string infoCommand = "3B";
        /// <summary>
        /// Heads the rate command, and Sensor_Config looks for this same value standing alone in
        /// the reply as its acknowledgement.
        /// </summary>
        private const string configCommand = "3C";
        /// <summary>
        /// Sent as a single byte by Sensor_Close; no reply is read for it.
        /// </summary>
        private const string stopCommand = "3E";
        /// <summary>
        /// Set only through SetAvgRate and read by AddReadValues for each frame.
        /// </summary>
        private int iAvgRate;
        // Frames taken so far towards the next average, kept across reads.
        private List<string[]> avgFrames = new List<string[]>();
        // The start of a frame that was still arriving at the last read.
        private string strPartialFrame = string.Empty;
        /// <summary>
        /// The leading backslash lets WriteLog append it directly to the common application data
        /// path.
        /// </summary>
        private const string strSensorCommonFolder = @"\SensorEvalKit002";

        #endregion

        #region Properties

        /// <summary>
        /// Null until GetPressureRange finds the part; FindPressureValue reads OutputMin and
        /// OutputMax from it for every frame.
        /// </summary>
        private PressureRangeData RangeData { get; set; }
        /// <summary>
        /// Count of samples added since the last Sensor_Read; it matches the length of each Local
        /// list.
        /// </summary>
        private int LocalArraySize { get; set; }
        /// <summary>
        /// The five Local lists grow in step, one entry per finished sample, and are replaced with
        /// empty lists by Sensor_Config and after every Sensor_Read.
        /// </summary>
        private List<Int32> LocalTemperatureADC { get; set; }
        private List<double> LocalTemperatureData { get; set; }
        private List<Int32> LocalPressureADC { get; set; }
        private List<double> LocalPressureData { get; set; }
        private List<Int32> LocalTimeStampData { get; set; }

        #endregion

        #region "Log File"

        protected void WriteLog(Exception ex, string methodName)
        {
            // Any failure while logging is swallowed, so logging never throws into the sensor
            // calls that use it.
            try
            {
                // The folder and file name are rebuilt on every call, so each user gets one file
                // per day, named with the day in ddMMyy form.
                string strFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + strSensorCommonFolder;
                String logname = "ErrorLog_" + Environment.UserName + "_" + DateTime.Now.ToString("ddMMyy") + ".txt";
                String path = strFolderPath + "\\" + logname;
                // Only when the folder is first created is an allow rule added giving the built-in
                // Users group Modify rights on it; a folder that already exists keeps its rights.
                if (!Directory.Exists(strFolderPath))
                {
                    DirectoryInfo di = Directory.CreateDirectory(strFolderPath);
                    DirectorySecurity ds = di.GetAccessControl();

                    SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                    FileSystemAccessRule rule = new FileSystemAccessRule(sid, FileSystemRights.Modify, AccessControlType.Allow);

                    bool modified;
                    ds.ModifyAccessRule(AccessControlModification.Add, rule, out modified);
                    di.SetAccessControl(ds);
                }
                if (!System.IO.File.Exists(path))
                {
                    using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Close();
                    }
                }
                // Opened in append mode, so blocks written earlier the same day stay in the file.
                using (StreamWriter writer = new StreamWriter(path, true))
                {
                    // Write Start of Error
                    writer.WriteLine("*************************Start*****************************");

                    writer.WriteLine("Log Time : " + (DateTime.Now.ToString("dd/MM/yy hh:mm tt")));
                    writer.WriteLine("Function Name : " + methodName);  // Specific Method Name where Exception was occured
                    // A null exception writes only the time and method name, which is how
                    // Sensor_Initialize records its trace lines.
                    if (ex != null)
                    {
                        writer.WriteLine("Message : " + (ex.Message));  // Exception Message            
                        writer.WriteLine("StackTrace :" + (ex.StackTrace));
                    }

                    // Write End of Error
                    writer.WriteLine("*************************End*****************************");
                    writer.WriteLine("");
                    // Save & Close Error Log File
                    writer.Close(); // Close Error Log TextFile
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Sensor Interactions

        /// <summary>
        /// Returns 0 when the board accepts the setup command and the part's range is known.
        /// Returns 1 for a part number that cannot become a command, a second unrecognised reply or
        /// an unknown range, and 3 when the board echoes the command back. Returns 2 when no
        /// matching port opens or an exception is thrown before another code is set.
        /// </summary>
        public int Sensor_Initialize(string PartNo)
        {
            int rValue = 2;
            try
            {
                if (OpenPort())
                {
                    // These trace lines go to the error log with no exception, so a normal start
                    // writes several blocks even when nothing fails.
                    WriteLog(null, "Port open");
                    // An empty command means the part number could not be read and is answered
                    // with 1 below.
                    string strInitCommand = CreateInitializeCommand(PartNo);
                    WriteLog(null, "Part Number: " + PartNo + " Command:" + strInitCommand);

                    if (!string.IsNullOrEmpty(strInitCommand))
                    {
                        // Blocks for at least 4 seconds, and for 8 when the first reply is not
                        // recognised.
                        rValue = writeInitializeCommand(0, strInitCommand);
                        WriteLog(null, "Part Number: " + PartNo + " Init Command:" + rValue.ToString());
                        if (rValue.Equals(0))
                        {
                            // The range is loaded only after the board accepts the command, and
                            // Sensor_Read needs it for pressure conversion; a part whose range is
                            // not in the table is refused.
                            GetPressureRange(PartNo);
                            if (RangeData == null)
                            {
                                rValue = 1; // Invalid part number
                            }
                        }
                    }
                    else
                    {
                        rValue = 1; // Invalid part number
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Sensor_Initialize");
            }
            // Only code 1 releases the port; after 0, 2 or 3 comPort is left as it is, so a port
            // opened here stays open for the caller.
            if (rValue == 1)
            {
                comPort.Close();
                comPort.Dispose();
            }
            return rValue;
        }

        /// <summary>
        /// Sends the command, waits a fixed 4 seconds, then takes only what has arrived by then as
        /// the whole reply. iRetry 0 marks a first attempt: an unrecognised reply sends the command
        /// once more with iRetry 1, and a second unrecognised reply gives 1.
        /// </summary>
        private int writeInitializeCommand(int iRetry, string strCommand)
        {
            byte[] cmdBytes = HexToByte(strCommand);
            comPort.Write(cmdBytes, 0, cmdBytes.Length);
            System.Threading.Thread.Sleep(4000);
            // A reply that has not arrived yet reads as zero bytes, giving an empty string that
            // matches neither case below and so leads to the retry.
            int bytecount = comPort.BytesToRead;
            byte[] readBuffer = new byte[bytecount];
            comPort.Read(readBuffer, 0, bytecount);
            string result = ByteToHex(readBuffer);

            // ByteToHex writes each byte as two upper-case digits and a space, so a single 3A byte
            // gives "3A " and trims to the constant.
            if (result.Trim().Equals(initCommand))
            {
                return 0;
            }
            else if (result.Trim().Equals(strCommand))
            {
                return 3;
            }
            else
            {
                if (iRetry == 0)
                {
                    return writeInitializeCommand(1, strCommand);
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Returns true only after opening a port whose name appears in the caption of the chosen
        /// device. Returns false when there are no ports, no captions, no device of the listed
        /// kinds, or no port of that device opens.
        /// </summary>
        private bool OpenPort()
        {
            string[] portNames = SerialPort.GetPortNames();

            if (portNames.Count() > 0)
            {
                // Asks WMI for Plug and Play devices whose caption contains "(COM"; those captions
                // are then matched against the port names.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
                {
                    var portCaptions = searcher.Get().Cast<ManagementBaseObject>().ToList().Select(p => p["Caption"].ToString());

                    if (portCaptions.Count() > 0)
                    {
                        // The kinds are tried in this order and matched case-insensitively, so a
                        // renesas device wins over an arduino one when both are attached, and only
                        // the first caption found for a kind is used.
                        string strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("renesas"));
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("arduino"));
                        }
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("silicon"));
                        }
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("genuino"));
                        }
                        
                        if (!string.IsNullOrEmpty(strPortCaption))
                        {
                            for (int portIndex = 0; portIndex < portNames.Count(); portIndex++)
                            {
                                // The caption names its port in brackets, for example "(COM3)",
                                // so "COM1" does not match a caption that holds "(COM12)".
                                if (strPortCaption.ToLower().Contains("(" + portNames[portIndex].ToLower() + ")"))
                                {
                                    try
                                    {
                                        // A port left open by an earlier initialize is closed
                                        // before it is replaced.
                                        if(comPort.IsOpen)
                                        {
                                            comPort.Close();
                                        }
                                        // The port is rebuilt on each open with 128000 baud, 8
                                        // data bits, one stop bit and no parity.
                                        comPort = new SerialPort();
                                        comPort.BaudRate = 128000;
                                        comPort.DataBits = 8;
                                        comPort.StopBits = StopBits.One;
                                        comPort.Parity = Parity.None;
                                        comPort.PortName = portNames[portIndex];
                                        comPort.Open();
                                        // Returns on the first port that opens, so later port
                                        // names are not looked at.
                                        return true;
                                    }
                                    catch (Exception ex)
                                    {
                                        // On failure the new port is released and the loop goes
                                        // on, so another port name in the same caption can still
                                        // be tried.
                                        comPort.Dispose();
                                        comPort.Close();
                                        WriteLog(ex, "OpenPort");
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
        /// Builds the setup command from characters counted from the end of the part number.
        /// Example: 'S' three from the end, 'D' two from the end and 'M' twelve from the end give
        /// "3A 02 00 01 01 04". A null part number, or one shorter than 12 characters, throws here;
        /// the exception is logged and the empty string returned makes Sensor_Initialize answer 1.
        /// </summary>
        private string CreateInitializeCommand(string partNumber)
        {
            try
            {
                // Stored before any check, so even a part number that fails below replaces the
                // previous one.
                selectedPartNumber = partNumber;
                string rValue = initCommand;
                char[] partNo = partNumber.ToArray();
                //Setting index 
                char chSetting = partNo[partNo.Length - 3];
                // A setting character that is not S, a digit or A adds no bytes here.
                if (chSetting.Equals('S'))
                {
                    rValue = rValue + " 02 00";
                }
                else if (Char.IsNumber(chSetting))
                {
                    if (Convert.ToInt32(chSetting) >= 0 || Convert.ToInt32(chSetting) <= 9)
                    {
                        // A digit d adds " 01 " and then the byte formed by d followed by 8; for
                        // example '5' adds " 01 58".
                        rValue = rValue + " 01 " + Convert.ToString(chSetting) + "8";
                    }
                }
                else if (chSetting.Equals('A'))
                {
                    rValue = rValue + " 03 00";
                }
                //setting output index
                char chOutput = partNo[partNo.Length - 2];
                if (chOutput.Equals('D') || chOutput.Equals('T'))
                {
                    rValue = rValue + " 01";
                }
                else if (chOutput.Equals('A') || chOutput.Equals('S'))
                {
                    rValue = rValue + " 02";
                }
                if (chOutput.Equals('D') || chOutput.Equals('S'))
                {
                    rValue = rValue + " 01";
                }
                else if (chOutput.Equals('A') || chOutput.Equals('T'))
                {
                    rValue = rValue + " 02";
                }
                else
                {
                    rValue = rValue + " 00 00";
                }

                //Setting interface index
                char chInterface = partNo[partNo.Length - 12];
                if (chInterface == 'D')
                {
                    rValue = rValue + " 03";
                }
                else if (chInterface == 'M')
                {
                    rValue = rValue + " 04";
                }
                else if (chInterface == 'S')
                {
                    rValue = rValue + " 05";
                }
                else
                {
                    rValue = rValue + " 05";
                }
                return rValue;
            }
            catch(Exception ex)
            {
                WriteLog(ex, "CreateInitializeCommand");
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns 0 when the reply holds the config acknowledgement, and 11 otherwise, including
        /// on any exception. Once the reply is read, the sample lists and frame buffers are reset
        /// whether or not it acknowledges, so the stream starts fresh after each rate change.
        /// </summary>
        public int Sensor_Config(int DataRate)
        {
            int rValue = 11;
            try
            {
                byte[] cmdBytes = HexToByte(CreateConfigCommand(DataRate));
                comPort.Write(cmdBytes, 0, cmdBytes.Length);
                // Waits 4 seconds and takes only what has arrived by then as the reply.
                System.Threading.Thread.Sleep(4000);
                int bytecount = comPort.BytesToRead;
                byte[] readBuffer = new byte[bytecount];
                comPort.Read(readBuffer, 0, bytecount);
                string result = ByteToHex(readBuffer);

                // The lists are first created here. A Sensor_Read before any config finds them
                // null and throws inside its try, so that first read returns 12.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                // Clearing held frames and the partial text means no data from before the new rate
                // joins a sample taken after it.
                avgFrames.Clear();
                strPartialFrame = string.Empty;

                // In the hex text 41 and 42 can only occur as whole bytes, so this cuts the reply
                // at every 41 or 42 byte. The ack counts only if some piece is exactly 3C after
                // trimming. Example: the reply "3C " gives the single piece "3C " and so 0.
                var strConfigAck = result.Split(new string[] { "41", "42" }, StringSplitOptions.None).FirstOrDefault(s => s.Trim().Equals(configCommand));
                if (!string.IsNullOrEmpty(strConfigAck))
                {
                    rValue = 0;
                }
            }
            catch
            {
            }
            return rValue;
        }

        /// <summary>
        /// A rate from 256 to 4095 gives three digits. Example: 256 gives "3C 100", whose odd digit
        /// count makes HexToByte throw and Sensor_Config return 11.
        /// </summary>
        private string CreateConfigCommand(int DataRate)
        {
            // The rate is written as 2 hex digits. Example: 20 gives "14" and 10 gives "0A".
            string sResult = DataRate.ToString("X2");

            return configCommand + " " + sResult;
        }

        public int Sensor_GetInfo(string SerialNo, int len)
        {
            return 0;
        }
        /// <summary>
        /// This many frames are averaged into one sample. A value of 0 or less means no
        /// averaging.
        /// </summary>
        public void SetAvgRate(int iAvgRate)
        {
            // Frames already held in avgFrames stay there; outside a finished sample, only
            // Sensor_Config clears them.
            this.iAvgRate = iAvgRate;
        }

        /// <summary>
        /// Returns 0 with the samples finished since the previous call, or 12 with null arrays and
        /// size "0" when anything throws. It does not wait for data: it reads only the bytes
        /// already buffered, as counted by BytesToRead.
        /// </summary>
        public int Sensor_Read(out Int32[] TimeStamp, out Int32[] TemperatureADC, out Double[] TemperatureData,
                             out Int32[] PressureADC, out Double[] PressureData, out string ArraySize,
                             out int len, out int len2, out int len3, out int len4, out int len5, out int len6)
        {
            TimeStamp = null;
            TemperatureADC = null;
            TemperatureData = null;
            PressureADC = null;
            PressureData = null;
            ArraySize = "0";
            len = len2 = len3 = len4 = len5 = len6 = 0;
            int rValue = 12;

            try
            {
                int bytecount = comPort.BytesToRead;
                byte[] readBuffer = new byte[bytecount];
                comPort.Read(readBuffer, 0, bytecount);
                // Text kept from the last call is put in front, so a frame split across two reads
                // is parsed whole.
                string result = strPartialFrame + ByteToHex(readBuffer);

                AddReadValues(result);

                TimeStamp = LocalTimeStampData.ToArray();
                TemperatureADC = LocalTemperatureADC.ToArray();
                TemperatureData = LocalTemperatureData.ToArray();
                PressureADC = LocalPressureADC.ToArray();
                PressureData = LocalPressureData.ToArray();
                ArraySize = Convert.ToString(LocalArraySize);
                rValue = 0;
            }
            catch
            {
            }
            finally
            {
                // Runs on success and on failure, so the next call starts with empty lists and a
                // count of 0. Frames held for averaging and the partial frame are not touched here
                // and carry over.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                LocalArraySize = 0;
            }
            return rValue;
        }

        /// <summary>
        /// Parses every complete frame in result into one sample, or into part of one when
        /// averaging, and appends each finished sample to the Local lists.
        /// </summary>
        private void AddReadValues(string result)
        {
            // The reply is a hex string such as "41 ... 42 ". A frame is "41", six data bytes and
            // "42", so a data byte 0x41 does not cut it. The text after the last whole frame is
            // kept for the next read.
            MatchCollection frames = Regex.Matches(result, "41 ((?:[0-9A-F]{2} ){6}42)");
            // With no complete frame the whole text is kept. Example: "41 01 02 03 04 05 06 42 41
            // 0A " holds one frame and keeps " 41 0A " for the next read.
            strPartialFrame = frames.Count > 0 ? result.Substring(frames[frames.Count - 1].Index + frames[frames.Count - 1].Length) : result;
            // Group 1 leaves out the leading 41, e.g. "01 02 03 04 05 06 42".
            string[] rows = frames.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            int Count = rows.Count();
            for (int iCounter = 0; iCounter < Count; iCounter++)
            {
                string rowValue = rows[iCounter].Trim();
                if (rowValue.EndsWith("42"))
                {
                    // Splitting on single spaces gives seven tokens: 0 and 1 pressure, 2 and 3
                    // temperature, 4 and 5 time stamp, and 6 the closing 42.
                    string[] splitrowValue = rowValue.Split(' ');
                    if (splitrowValue.Count() == 7)
                    {
                        // Sums start at 0 for each frame; with averaging, they gather all held
                        // frames at once when the last one arrives.
                        double iSumPressureADC = 0;
                        double iSumPressureData = 0;
                        double iSumTemperatureADC = 0;
                        double iSumTemperatureData = 0;
                        int iSumTimeStamp = 0;

                        int iAvgPressureADC = 0;
                        double iAvgPressureData = 0;
                        int iAvgTemperatureADC = 0;
                        double iAvgTemperatureData = 0;
                        int iAvgTimeStamp = 0;

                        // Frames are kept, across reads too, until iAvgRate of them are in; then
                        // their sums are divided by iAvgRate to give one sample.
                        if (iAvgRate == 0)
                        {
                            AvgTempPressure(splitrowValue, ref iSumPressureADC, ref iSumPressureData, ref iSumTemperatureADC, ref iSumTemperatureData, ref iSumTimeStamp);
                        }
                        else
                        {
                            avgFrames.Add(splitrowValue);
                            if (avgFrames.Count < iAvgRate)
                            {
                                // Moves to the next frame without adding a sample; the held frames
                                // wait in avgFrames for later frames or later reads.
                                continue;
                            }
                            foreach (string[] avgFrame in avgFrames)
                            {
                                AvgTempPressure(avgFrame, ref iSumPressureADC, ref iSumPressureData, ref iSumTemperatureADC, ref iSumTemperatureData, ref iSumTimeStamp);
                            }
                            // Emptied after each sample, so a frame is never counted twice.
                            avgFrames.Clear();
                        }

                        if (iAvgRate > 0)
                        {
                            // Convert.ToInt32 rounds halves to the even integer. Example with rate
                            // 4: a raw sum of 402 gives 100.5 and so 100, while 406 gives 101.5
                            // and so 102.
                            iAvgPressureADC = Convert.ToInt32(iSumPressureADC / iAvgRate);
                            iAvgPressureData = iSumPressureData / iAvgRate;

                            iAvgTemperatureADC = Convert.ToInt32(iSumTemperatureADC / iAvgRate);
                            iAvgTemperatureData = iSumTemperatureData / iAvgRate;

                            // The sample spans all its frames, so its interval is their sum.
                            iAvgTimeStamp = iSumTimeStamp;
                        }
                        else
                        {
                            // Reached when the rate is 0 or negative, with one frame's values in
                            // the sums, so they pass through unchanged.
                            iAvgPressureADC = Convert.ToInt32(iSumPressureADC);
                            iAvgPressureData = iSumPressureData;

                            iAvgTemperatureADC = Convert.ToInt32(iSumTemperatureADC);
                            iAvgTemperatureData = iSumTemperatureData;

                            iAvgTimeStamp = iSumTimeStamp;
                        }

                        LocalPressureADC.Add(iAvgPressureADC);
                        LocalPressureData.Add(iAvgPressureData);
                        LocalTemperatureADC.Add(iAvgTemperatureADC);
                        LocalTemperatureData.Add(iAvgTemperatureData);
                        LocalTimeStampData.Add(iAvgTimeStamp);

                        LocalArraySize++;
                    }
                }
            }
        }

        /// <summary>
        /// Decodes one seven-token frame and adds its raw and converted values to the running sums
        /// passed by reference; dividing is left to AddReadValues.
        /// </summary>
        private void AvgTempPressure(String[] splitrowValue, ref double iSumPressureRaw, ref double iSumPressureActual, ref double iSumTemperatureRaw,
            ref double iSumTemperatureActual, ref int iSumTimeStamp)
        {
            // The top two bits of the first byte are cleared and the rest is joined with the
            // second byte, giving 0 to 16383. Example: C5 10 masks to 05, then "5" + "10" is 0x510
            // = 1296. The missing leading zero does no harm, because the second token always has
            // two digits.
            int iPressureRaw = Convert.ToInt32(ulong.Parse(PressureAnd3F(splitrowValue[0]) + splitrowValue[1], System.Globalization.NumberStyles.HexNumber));  // pressure value
            ConvertToPresentage(iPressureRaw);
            double iPressureValue = FindPressureValue(iPressureRaw);
            iSumPressureRaw = iSumPressureRaw + iPressureRaw;
            iSumPressureActual = iSumPressureActual + iPressureValue;

            string sTemperatureHex = splitrowValue[2] + splitrowValue[3];
            // Example: "66 60" is 0x6660 = 26208, shifted right by 5 to 819.
            int iTemperatureRaw = TemperatureRightShift(sTemperatureHex);
            double iTemperatureValue = FindTemperatureValue(iTemperatureRaw);
            iSumTemperatureRaw = iSumTemperatureRaw + iTemperatureRaw;
            iSumTemperatureActual = iSumTemperatureActual + iTemperatureValue;

            // The 16-bit value is halved and rounded to even: 11 gives 5.5 and so 6, while 9 gives
            // 4.5 and so 4.
            int iTimeStamp = Convert.ToInt32(Convert.ToInt32(ulong.Parse(splitrowValue[4] + splitrowValue[5], System.Globalization.NumberStyles.HexNumber)) * 0.5);
            iSumTimeStamp = iSumTimeStamp + iTimeStamp;
        }

        private double ConvertToPresentage(Int32 pressureRaw)
        {
            return (pressureRaw * 80) / 13107d;
        }

        /// <summary>
        /// Keeps the top 11 bits of a 16-bit value, so results run from 0 to 2047.
        /// </summary>
        private Int32 TemperatureRightShift(string hexString)
        {
            return Int32.Parse(hexString, System.Globalization.NumberStyles.HexNumber) >> 5;
        }

        /// <summary>
        /// Returns the low six bits as upper-case hex without padding, e.g. "C5" gives "5".
        /// </summary>
        private string PressureAnd3F(string hexString)
        {
            Int32 iData = Int32.Parse(hexString, System.Globalization.NumberStyles.HexNumber);
            return string.Format("{0:X}", (iData & 0x3F));
        }

        /// <summary>
        /// Maps the raw count linearly from the window picked below onto the range in RangeData,
        /// rounding to 3 places with halves away from zero. Example: window A with range -1 to 1
        /// maps 8192 to (8192 - 1638.4) * 2 / 13107.2 - 1 = 0, and 14745.6 would map to 1.
        /// </summary>
        private double FindPressureValue(int pressureRawData)
        {
            double outputMin = 0f;
            double outputMax = 0f;
            char[] partNo = selectedPartNumber.ToArray();
            // The character two from the end picks the output window. Any letter other than A, B,
            // C or F leaves both bounds at 0, so denominator is 0 and the division gives infinity or NaN.
            char chOutput = partNo[partNo.Length - 2];

            if (chOutput.Equals('A'))
            {
                outputMin = 1638.4;
                outputMax = 14745.6;
            }
            else if (chOutput.Equals('B'))
            {
                outputMin = 819.2;
                outputMax = 15564.8;
            }
            else if (chOutput.Equals('C'))
            {
                outputMin = 819.2;
                outputMax = 13926.4;
            }
            else if (chOutput.Equals('F'))
            {
                outputMin = 655.36;
                outputMax = 15400.96;
            }

            var numerator = (pressureRawData - outputMin) * (RangeData.OutputMax - RangeData.OutputMin);
            var denominator = outputMax - outputMin;
            return Math.Round((numerator / denominator) + RangeData.OutputMin, 3, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Maps 0 to 2047 linearly onto -50 to 150 and rounds to 2 places. Example: 819 gives 819 /
        /// 2047 * 200 - 50 = 30.0195..., rounded to 30.02.
        /// </summary>
        private double FindTemperatureValue(int tempratureRawData)
        {
            return Math.Round((tempratureRawData / 2047d) * 200 - 50, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns 0 once the single stop byte is written and 11 if the write throws; no reply is
        /// read.
        /// </summary>
        public int Sensor_Close()
        {
            int rValue = 11;
            try
            {
                byte[] cmdBytes = HexToByte(stopCommand);
                comPort.Write(cmdBytes, 0, cmdBytes.Length);
                rValue = 0;
            }
            catch
            {
            }
            finally
            {
                // The port is let go even when the stop command cannot be written.
                comPort.Dispose();
                comPort.Close();
            }
            return rValue;
        }

        #endregion

        #region "Hex to Byte,Byte to Hex"

        /// <summary>
        /// Drops spaces and turns each pair of hex digits into a byte, e.g. "3C 14" into 0x3C,
        /// 0x14. The buffer holds Length / 2 bytes, so an odd number of digits makes the last
        /// Substring throw.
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
        /// Writes each byte as two upper-case hex digits and one space, e.g. bytes 0x0A 0x3A give
        /// "0A 3A ". The trailing space is why callers trim, and the frame pattern in AddReadValues
        /// depends on this exact spacing.
        /// </summary>
        private string ByteToHex(byte[] comByte)
        {
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            foreach (byte data in comByte)
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
            return builder.ToString().ToUpper();
        }

        #endregion

        /// <summary>
        /// Looks up the pressure range for the five characters at indexes 7 to 11 of the part
        /// number and stores the match, or null, in RangeData.
        /// </summary>
        private void GetPressureRange(string PartNumber)
        {
            // Any part number reaching here has at least 12 characters, since
            // CreateInitializeCommand already read index Length - 12, so this Substring stays in
            // bounds. Example: "001BD" there selects -1 to 1.
            string RangeValues = PartNumber.Substring(7, 5);

            // The list is built anew on every call, and only the chosen entry is kept.
            List<PressureRangeData> PressureRange = new List<PressureRangeData>();
            PressureRange.Add(new PressureRangeData { RangeValue = "060MD", OutputMin = -60f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100MD", OutputMin = -100f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "160MD", OutputMin = -160f, OutputMax = 160f });
            PressureRange.Add(new PressureRangeData { RangeValue = "250MD", OutputMin = -250f, OutputMax = 250f });
            PressureRange.Add(new PressureRangeData { RangeValue = "400MD", OutputMin = -400f, OutputMax = 400f });
            PressureRange.Add(new PressureRangeData { RangeValue = "600MD", OutputMin = -600f, OutputMax = 600f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001BD", OutputMin = -1f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "1.6BD", OutputMin = -1.6, OutputMax = 1.6 });
            PressureRange.Add(new PressureRangeData { RangeValue = "2.5BD", OutputMin = -2.5f, OutputMax = 2.5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "004BD", OutputMin = -4f, OutputMax = 4f });
            PressureRange.Add(new PressureRangeData { RangeValue = "006KD", OutputMin = -6f, OutputMax = 6f });
            PressureRange.Add(new PressureRangeData { RangeValue = "010KD", OutputMin = -10f, OutputMax = 10f });
            PressureRange.Add(new PressureRangeData { RangeValue = "016KD", OutputMin = -16f, OutputMax = 16f });
            PressureRange.Add(new PressureRangeData { RangeValue = "025KD", OutputMin = -25f, OutputMax = 25f });
            PressureRange.Add(new PressureRangeData { RangeValue = "040KD", OutputMin = -40f, OutputMax = 40f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060KD", OutputMin = -60f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100KD", OutputMin = -100f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "160KD", OutputMin = -160f, OutputMax = 160f });
            PressureRange.Add(new PressureRangeData { RangeValue = "250KD", OutputMin = -250f, OutputMax = 250f });
            PressureRange.Add(new PressureRangeData { RangeValue = "400KD", OutputMin = -400f, OutputMax = 400f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001PD", OutputMin = -1f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "005PD", OutputMin = -5f, OutputMax = 5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "015PD", OutputMin = -15f, OutputMax = 15f });
            PressureRange.Add(new PressureRangeData { RangeValue = "030PD", OutputMin = -30f, OutputMax = 30f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060PD", OutputMin = -60f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060MG", OutputMin = 0f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100MG", OutputMin = 0f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "160MG", OutputMin = 0f, OutputMax = 160f });
            PressureRange.Add(new PressureRangeData { RangeValue = "250MG", OutputMin = 0f, OutputMax = 250f });
            PressureRange.Add(new PressureRangeData { RangeValue = "400MG", OutputMin = 0f, OutputMax = 400f });
            PressureRange.Add(new PressureRangeData { RangeValue = "600MG", OutputMin = 0f, OutputMax = 600f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001BG", OutputMin = 0f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "1.6BG", OutputMin = 0f, OutputMax = 1.6 });
            PressureRange.Add(new PressureRangeData { RangeValue = "2.5BG", OutputMin = 0f, OutputMax = 2.5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "004BG", OutputMin = 0f, OutputMax = 4f });
            PressureRange.Add(new PressureRangeData { RangeValue = "006BG", OutputMin = 0f, OutputMax = 6f });
            PressureRange.Add(new PressureRangeData { RangeValue = "010BG", OutputMin = 0f, OutputMax = 10f });
            PressureRange.Add(new PressureRangeData { RangeValue = "006KG", OutputMin = 0f, OutputMax = 6f });
            PressureRange.Add(new PressureRangeData { RangeValue = "010KG", OutputMin = 0f, OutputMax = 10f });
            PressureRange.Add(new PressureRangeData { RangeValue = "016KG", OutputMin = 0f, OutputMax = 16f });
            PressureRange.Add(new PressureRangeData { RangeValue = "025KG", OutputMin = 0f, OutputMax = 25f });
            PressureRange.Add(new PressureRangeData { RangeValue = "040KG", OutputMin = 0f, OutputMax = 40f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060KG", OutputMin = 0f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100KG", OutputMin = 0f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "160KG", OutputMin = 0f, OutputMax = 160f });
            PressureRange.Add(new PressureRangeData { RangeValue = "250KG", OutputMin = 0f, OutputMax = 250f });
            PressureRange.Add(new PressureRangeData { RangeValue = "400KG", OutputMin = 0f, OutputMax = 400f });
            PressureRange.Add(new PressureRangeData { RangeValue = "600KG", OutputMin = 0f, OutputMax = 600f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001GG", OutputMin = 0f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001PG", OutputMin = 0f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "005PG", OutputMin = 0f, OutputMax = 5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "015PG", OutputMin = 0f, OutputMax = 15f });
            PressureRange.Add(new PressureRangeData { RangeValue = "030PG", OutputMin = 0f, OutputMax = 30f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060PG", OutputMin = 0f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100PG", OutputMin = 0f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "150PG", OutputMin = 0f, OutputMax = 150f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001BA", OutputMin = 0f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "1.6BA", OutputMin = 0f, OutputMax = 1.6 });
            PressureRange.Add(new PressureRangeData { RangeValue = "2.5BA", OutputMin = 0f, OutputMax = 2.5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "004BA", OutputMin = 0f, OutputMax = 4f });
            PressureRange.Add(new PressureRangeData { RangeValue = "006BA", OutputMin = 0f, OutputMax = 6f });
            PressureRange.Add(new PressureRangeData { RangeValue = "010BA", OutputMin = 0f, OutputMax = 10f });
            PressureRange.Add(new PressureRangeData { RangeValue = "1.6MD", OutputMin = -1.6, OutputMax = 1.6 });
            PressureRange.Add(new PressureRangeData { RangeValue = "2.5MD", OutputMin = -2.5f, OutputMax = 2.5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "004MD", OutputMin = -4f, OutputMax = 4f });
            PressureRange.Add(new PressureRangeData { RangeValue = "006MD", OutputMin = -6f, OutputMax = 6f });
            PressureRange.Add(new PressureRangeData { RangeValue = "010MD", OutputMin = -10f, OutputMax = 10f });
            PressureRange.Add(new PressureRangeData { RangeValue = "016MD", OutputMin = -16f, OutputMax = 16f });
            PressureRange.Add(new PressureRangeData { RangeValue = "025MD", OutputMin = -25f, OutputMax = 25f });
            PressureRange.Add(new PressureRangeData { RangeValue = "040MD", OutputMin = -40f, OutputMax = 40f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060MD", OutputMin = -60f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100MD", OutputMin = -100f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "160MD", OutputMin = -160f, OutputMax = 160f });
            PressureRange.Add(new PressureRangeData { RangeValue = "250MD", OutputMin = -250f, OutputMax = 250f });
            PressureRange.Add(new PressureRangeData { RangeValue = "400MD", OutputMin = -400f, OutputMax = 400f });
            PressureRange.Add(new PressureRangeData { RangeValue = "600MD", OutputMin = -600f, OutputMax = 600f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001BD", OutputMin = -1f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "1.6BD", OutputMin = -1.6, OutputMax = 1.6 });
            PressureRange.Add(new PressureRangeData { RangeValue = "2.5BD", OutputMin = -2.5f, OutputMax = 2.5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "004BD", OutputMin = -4f, OutputMax = 4f });
            PressureRange.Add(new PressureRangeData { RangeValue = "2.5MG", OutputMin = 0f, OutputMax = 2.5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "004MG", OutputMin = 0f, OutputMax = 4f });
            PressureRange.Add(new PressureRangeData { RangeValue = "006MG", OutputMin = 0f, OutputMax = 6f });
            PressureRange.Add(new PressureRangeData { RangeValue = "010MG", OutputMin = 0f, OutputMax = 10f });
            PressureRange.Add(new PressureRangeData { RangeValue = "016MG", OutputMin = 0f, OutputMax = 16f });
            PressureRange.Add(new PressureRangeData { RangeValue = "025MG", OutputMin = 0f, OutputMax = 25f });
            PressureRange.Add(new PressureRangeData { RangeValue = "040MG", OutputMin = 0f, OutputMax = 40f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060MG", OutputMin = 0f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100MG", OutputMin = 0f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "160MG", OutputMin = 0f, OutputMax = 160f });
            PressureRange.Add(new PressureRangeData { RangeValue = "250MG", OutputMin = 0f, OutputMax = 250f });
            PressureRange.Add(new PressureRangeData { RangeValue = "400MG", OutputMin = 0f, OutputMax = 400f });
            PressureRange.Add(new PressureRangeData { RangeValue = "600MG", OutputMin = 0f, OutputMax = 600f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001BG", OutputMin = 0f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "1.6BG", OutputMin = 0f, OutputMax = 1.6 });
            PressureRange.Add(new PressureRangeData { RangeValue = "2.5BG", OutputMin = 0f, OutputMax = 2.5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "004BG", OutputMin = 0f, OutputMax = 4f });
            PressureRange.Add(new PressureRangeData { RangeValue = "006BG", OutputMin = 0f, OutputMax = 6f });
            PressureRange.Add(new PressureRangeData { RangeValue = "010BG", OutputMin = 0f, OutputMax = 10f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100KA", OutputMin = 0f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "160KA", OutputMin = 0f, OutputMax = 160f });
            PressureRange.Add(new PressureRangeData { RangeValue = "250KA", OutputMin = 0f, OutputMax = 250f });
            PressureRange.Add(new PressureRangeData { RangeValue = "400KA", OutputMin = 0f, OutputMax = 400f });
            PressureRange.Add(new PressureRangeData { RangeValue = "600KA", OutputMin = 0f, OutputMax = 600f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001GA", OutputMin = 0f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "160LD", OutputMin = -160f, OutputMax = 160f });
            PressureRange.Add(new PressureRangeData { RangeValue = "250LD", OutputMin = -250f, OutputMax = 250f });
            PressureRange.Add(new PressureRangeData { RangeValue = "400LD", OutputMin = -400f, OutputMax = 400f });
            PressureRange.Add(new PressureRangeData { RangeValue = "600LD", OutputMin = -600f, OutputMax = 600f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001KD", OutputMin = -1f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "1.6KD", OutputMin = -1.6, OutputMax = 1.6 });
            PressureRange.Add(new PressureRangeData { RangeValue = "2.5KD", OutputMin = -2.5f, OutputMax = 2.5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "004KD", OutputMin = -4f, OutputMax = 4f });
            PressureRange.Add(new PressureRangeData { RangeValue = "006KD", OutputMin = -6f, OutputMax = 6f });
            PressureRange.Add(new PressureRangeData { RangeValue = "010KD", OutputMin = -10f, OutputMax = 10f });
            PressureRange.Add(new PressureRangeData { RangeValue = "016KD", OutputMin = -16f, OutputMax = 16f });
            PressureRange.Add(new PressureRangeData { RangeValue = "025KD", OutputMin = -25f, OutputMax = 25f });
            PressureRange.Add(new PressureRangeData { RangeValue = "040KD", OutputMin = -40f, OutputMax = 40f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060KD", OutputMin = -60f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100KD", OutputMin = -100f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "160KD", OutputMin = -160f, OutputMax = 160f });
            PressureRange.Add(new PressureRangeData { RangeValue = "250KD", OutputMin = -250f, OutputMax = 250f });
            PressureRange.Add(new PressureRangeData { RangeValue = "400KD", OutputMin = -400f, OutputMax = 400f });
            PressureRange.Add(new PressureRangeData { RangeValue = "250LG", OutputMin = 0f, OutputMax = 250f });
            PressureRange.Add(new PressureRangeData { RangeValue = "400LG", OutputMin = 0f, OutputMax = 400f });
            PressureRange.Add(new PressureRangeData { RangeValue = "600LG", OutputMin = 0f, OutputMax = 600f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001KG", OutputMin = 0f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "1.6KG", OutputMin = 0f, OutputMax = 1.6 });
            PressureRange.Add(new PressureRangeData { RangeValue = "2.5KG", OutputMin = 0f, OutputMax = 2.5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "004KG", OutputMin = 0f, OutputMax = 4f });
            PressureRange.Add(new PressureRangeData { RangeValue = "006KG", OutputMin = 0f, OutputMax = 6f });
            PressureRange.Add(new PressureRangeData { RangeValue = "010KG", OutputMin = 0f, OutputMax = 10f });
            PressureRange.Add(new PressureRangeData { RangeValue = "016KG", OutputMin = 0f, OutputMax = 16f });
            PressureRange.Add(new PressureRangeData { RangeValue = "025KG", OutputMin = 0f, OutputMax = 25f });
            PressureRange.Add(new PressureRangeData { RangeValue = "040KG", OutputMin = 0f, OutputMax = 40f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060KG", OutputMin = 0f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100KG", OutputMin = 0f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "160KG", OutputMin = 0f, OutputMax = 160f });
            PressureRange.Add(new PressureRangeData { RangeValue = "250KG", OutputMin = 0f, OutputMax = 250f });
            PressureRange.Add(new PressureRangeData { RangeValue = "400KG", OutputMin = 0f, OutputMax = 400f });
            PressureRange.Add(new PressureRangeData { RangeValue = "600KG", OutputMin = 0f, OutputMax = 600f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001GG", OutputMin = 0f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "015PA", OutputMin = 0f, OutputMax = 15f });
            PressureRange.Add(new PressureRangeData { RangeValue = "030PA", OutputMin = 0f, OutputMax = 30f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060PA", OutputMin = 0f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100PA", OutputMin = 0f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "150PA", OutputMin = 0f, OutputMax = 150f });
            PressureRange.Add(new PressureRangeData { RangeValue = "0.5ND", OutputMin = -0.5f, OutputMax = 0.5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001ND", OutputMin = -1f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "002ND", OutputMin = -2f, OutputMax = 2f });
            PressureRange.Add(new PressureRangeData { RangeValue = "004ND", OutputMin = -4f, OutputMax = 4f });
            PressureRange.Add(new PressureRangeData { RangeValue = "005ND", OutputMin = -5f, OutputMax = 5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "010ND", OutputMin = -10f, OutputMax = 10f });
            PressureRange.Add(new PressureRangeData { RangeValue = "020ND", OutputMin = -20f, OutputMax = 20f });
            PressureRange.Add(new PressureRangeData { RangeValue = "030ND", OutputMin = -30f, OutputMax = 30f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001PD", OutputMin = -1f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "005PD", OutputMin = -5f, OutputMax = 5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "015PD", OutputMin = -15f, OutputMax = 15f });
            PressureRange.Add(new PressureRangeData { RangeValue = "030PD", OutputMin = -30f, OutputMax = 30f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060PD", OutputMin = -60f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001NG", OutputMin = 0f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "002NG", OutputMin = 0f, OutputMax = 2f });
            PressureRange.Add(new PressureRangeData { RangeValue = "004NG", OutputMin = 0f, OutputMax = 4f });
            PressureRange.Add(new PressureRangeData { RangeValue = "005NG", OutputMin = 0f, OutputMax = 5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "010NG", OutputMin = 0f, OutputMax = 10f });
            PressureRange.Add(new PressureRangeData { RangeValue = "020NG", OutputMin = 0f, OutputMax = 20f });
            PressureRange.Add(new PressureRangeData { RangeValue = "030NG", OutputMin = 0f, OutputMax = 30f });
            PressureRange.Add(new PressureRangeData { RangeValue = "001PG", OutputMin = 0f, OutputMax = 1f });
            PressureRange.Add(new PressureRangeData { RangeValue = "005PG", OutputMin = 0f, OutputMax = 5f });
            PressureRange.Add(new PressureRangeData { RangeValue = "015PG", OutputMin = 0f, OutputMax = 15f });
            PressureRange.Add(new PressureRangeData { RangeValue = "030PG", OutputMin = 0f, OutputMax = 30f });
            PressureRange.Add(new PressureRangeData { RangeValue = "060PG", OutputMin = 0f, OutputMax = 60f });
            PressureRange.Add(new PressureRangeData { RangeValue = "100PG", OutputMin = 0f, OutputMax = 100f });
            PressureRange.Add(new PressureRangeData { RangeValue = "150PG", OutputMin = 0f, OutputMax = 150f });
            // The first entry whose RangeValue matches is taken, so duplicate keys later in the
            // list are never reached. A key with no entry leaves RangeData null, and
            // Sensor_Initialize then refuses the part.
            RangeData = PressureRange.FirstOrDefault(s => s.RangeValue.Equals(RangeValues));
        }
    }
}
