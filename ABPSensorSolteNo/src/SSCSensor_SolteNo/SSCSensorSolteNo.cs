/*
 * Drives a pressure and temperature sensor over a serial port. It finds the device by its Plug and
 * Play caption, sends commands written as space-separated hex text, and turns the byte stream that
 * comes back into scaled pressure, temperature and timestamp samples. The calls must come in
 * order: Sensor_Initialize opens the port, sends a start command built from the part number and
 * looks up the pressure range; Sensor_Config sends the data rate and resets the per-read buffers;
 * Sensor_Read is then polled; Sensor_Close sends stop and releases the port. Received bytes become
 * uppercase hex tokens in ByteToHex. AddReadValues cuts them into frames, groups them by the
 * SetAvgRate count and converts them through AvgTempPressure, FindPressureValue and
 * FindTemperatureValue. Every conversion reads the part number and range stored at initialize, and
 * failures come back as integer status codes, some of them also written to a daily log file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using ABPSensor_SolteNo;

namespace SSCSensor_SolteNo
{
    /// <summary>
    /// One instance drives one device: the port, part number, range, averaging frames and partial
    /// frame belong to the instance and persist between calls. Each public method catches its own
    /// exceptions and reports through an integer code, where 0 means success.
    /// </summary>
    public class SSCSensorSolteNo
    {
        #region Properties
        /// <summary>
        /// Public Method Status Codes
        // 00 - Sensor Found
        // 01 - Port Not found
        // 02 - Port Not Configure Proper
        // 03 - Exception Occured
        // 10 - Sensor Not Found 
        // 11 - Wrong Command Execution 
        // 12 - Read Count is Incomplete but Partial values already Read 
        // For Specific Status
        /// </summary>
        const string initCommand = "3A";
        const string infoCommand = "3B";
        const string configCommand = "3C";
        /// <summary>
        /// Sent alone by Sensor_Close, which reads no reply for it.
        /// </summary>
        const string stopCommand = "3E";
        const string strSensorCommonFolder = @"\SensorEvalKit002";

        /// <summary>
        /// Set by GetPressureRange during Sensor_Initialize and read by FindPressureValue for every
        /// pressure sample; it stays null until a range code matches.
        /// </summary>
        private PressureRangeData RangeData { get; set; }
        /// <summary>
        /// Count of samples added by AddReadValues since the last Sensor_Read, which resets it to 0
        /// in its finally block.
        /// </summary>
        private int LocalArraySize { get; set; }
        /// <summary>
        /// These five lists each gain one entry per sample during a read; Sensor_Config creates
        /// them, and Sensor_Read copies them out and then replaces them.
        /// </summary>
        private List<int> LocalTemperatureADC { get; set; }
        private List<double> LocalTemperatureData { get; set; }
        private List<int> LocalPressureADC { get; set; }
        private List<double> LocalPressureData { get; set; }
        private List<int> LocalTimeStampData { get; set; }

        /// <summary>
        /// Replaced by a new object on each successful OpenPort; disposed by Sensor_Close, and by
        /// Sensor_Initialize when it returns 1.
        /// </summary>
        private SerialPort comPort = new SerialPort();
        /// <summary>
        /// Part number from the last CreateInitializeCommand call; FindPressureValue reads its
        /// second-from-last letter for every sample.
        /// </summary>
        private string selectedPartNumber = string.Empty;
        #endregion
        #region Constructor

        /// <summary>
        /// Nothing is opened here; the port opens only in Sensor_Initialize.
        /// </summary>
        public SSCSensorSolteNo()
        {          
        }

        #endregion
        /// <summary>
        /// Appends a block holding the local time, the given name and, when ex is not null, its
        /// message and stack trace. With ex null it serves as a trace line, as Sensor_Initialize
        /// uses it. Any failure inside is swallowed, so logging never throws into the caller.
        /// </summary>
        protected void WriteLog(Exception ex, string methodName)
        {
            try
            {
                // strSensorCommonFolder begins with a backslash, so plain concatenation gives a
                // folder directly below the common application data folder.
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + strSensorCommonFolder;
                // One file per user per day: the name holds the user name and the date as ddMMyy,
                // so all entries of one day go to the same file.
                string fileName = "ErrorLog_" + Environment.UserName + "_" + DateTime.Now.ToString("ddMMyy") + ".txt";
                string filePath = folderPath + @"\" + fileName;
                var directorySecurity = new System.Security.AccessControl.DirectorySecurity();
                // Well-known SID of the built-in Users group, granted Modify below so that
                // accounts in that group can write logs to the folder too.
                var sid = new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.BuiltinUsersSid, null);
                // The access rule is added only when this call creates the folder; a folder that
                // already exists keeps its permissions as they are.
                if (!Directory.Exists(folderPath))
                {
                    DirectoryInfo dInfo = Directory.CreateDirectory(folderPath);
                    directorySecurity = dInfo.GetAccessControl();
                    var accessRule = new System.Security.AccessControl.FileSystemAccessRule(sid, System.Security.AccessControl.FileSystemRights.Modify, System.Security.AccessControl.AccessControlType.Allow);
                    bool resultModified;
                    // Add merges the rule into the ACL read from the new folder, and
                    // SetAccessControl then writes it back; changing the security object alone
                    // does not touch the folder.
                    directorySecurity.ModifyAccessRule(System.Security.AccessControl.AccessControlModification.Add, accessRule, out resultModified);
                    dInfo.SetAccessControl(directorySecurity);
                }
                if (!File.Exists(filePath))
                {
                    using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Close();
                    }
                }
                // Append mode keeps earlier entries; each call adds one block framed by Start and
                // End lines and followed by a blank line.
                using (StreamWriter sw = new StreamWriter(filePath, true))
                {
                    sw.WriteLine("*************************Start*****************************");
                    // hh with tt gives 12-hour time with an AM or PM marker.
                    sw.WriteLine("Log Time : " + DateTime.Now.ToString("dd/MM/yy hh:mm tt"));
                    sw.WriteLine("Function Name" + " : " + methodName);
                    if (ex != null)
                    {
                        sw.WriteLine("Message" + " : " + ex.Message);
                        sw.WriteLine("StackTrace" + " :" + ex.StackTrace);
                    }
                    sw.WriteLine("*************************End*****************************");
                    sw.WriteLine("");
                    sw.Close();
                }
            }
            catch (Exception)
            {

            }
        }
        #region Public Methods

        /// <summary>
        /// Returns 0 on success. It returns 1 when the part number gives no command, when the
        /// device gives no expected reply after the retry, or when the range code is not in the
        /// table. It returns 3 when the reply equals the command just sent, and 2 when no port
        /// could be opened or the command exchange throws.
        /// </summary>
        public int Sensor_Initialize(string PartNo)
        {
            // Fail - 02 - Port not found
            int initializeCommandres = 2;

            try
            {
                // When no matching device port opens, nothing else runs and 2 is returned without
                // touching comPort further.
                if (OpenPort())
                {
                    WriteLog(null, "Port open");
                    // If port found then initialize
                    string strInitializeCommand = CreateInitializeCommand(PartNo);
                    WriteLog(null, "Part Number: " + PartNo + " Command:" + strInitializeCommand);
                    if (!string.IsNullOrEmpty(strInitializeCommand))
                    {
                        initializeCommandres = writeInitializeCommand(0, strInitializeCommand);
                        WriteLog(null, "Part Number: " + PartNo + " Init Command:" + initializeCommandres.ToString());
                        if (initializeCommandres == 0)
                        {
                            // Getting Pressure Range; a part whose range is not in the table is
                            // refused.
                            GetPressureRange(PartNo);
                            // RangeData must be set before Sensor_Read, since FindPressureValue
                            // divides by its limits for every sample.
                            if (RangeData == null)
                                initializeCommandres = 1;
                        }
                    }
                    else
                        // Return 01 - Port found but Sensor Not Found 
                        initializeCommandres = 1;
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Sensor_Initialize");
            }
            // Only result 1 releases the port; results 0 and 3, and a 2 caused by an exception
            // after opening, leave it open for the next call or for Sensor_Close.
            if (initializeCommandres == 1)
            {
                comPort.Close();
                comPort.Dispose();
            }
            return initializeCommandres;
        }

        /// <summary>
        /// Sends the start command and checks the reply. iRetry is 0 on the first try and 1 on the
        /// retry, so the command is sent at most twice.
        /// </summary>
        private int writeInitializeCommand(int iRetry, string strCommand)
        {
            byte[] bytCommand = HexToByte(strCommand);
            comPort.Write(bytCommand, 0, bytCommand.Length);
            // A fixed two-second wait; whatever has arrived by then is all that is read, so each
            // attempt takes at least two seconds and the worst case about four.
            Thread.Sleep(2000);
            // BytesToRead after the wait is taken as the whole reply; bytes that arrive later stay
            // in the buffer and turn up in the next read, such as the one in Sensor_Config.
            int receivedBytesCount = comPort.BytesToRead;
            byte[] result = new byte[receivedBytesCount];
            comPort.Read(result, 0, receivedBytesCount);
            string strResult = ByteToHex(result);
            // ByteToHex ends every byte with a space, hence the Trim. Success needs the reply to
            // be exactly the single byte initCommand, so "3A " gives 0. A reply that repeats every
            // byte of the sent command returns 3 without a retry.
            if (strResult.Trim().Equals(initCommand))
                return 0;
            else if (strResult.Trim().Equals(strCommand))
                return 3;
            else
            {
                // Any other reply, including no bytes at all, is retried once with iRetry set to
                // 1, and a second miss returns 1.
                if (iRetry == 0)
                    return writeInitializeCommand(1, strCommand);
                else
                    return 1;
            }
        }

        /// <summary>
        /// Finds a serial device whose Plug and Play caption contains one of four substrings, tried
        /// in a fixed priority order. It then opens the port named in that caption at 128000 baud,
        /// 8 data bits, one stop bit and no parity. Returns true once a port is open, and false
        /// when there are no ports, no matching caption or no opening succeeds.
        /// </summary>
        private bool OpenPort()
        {
            string[] comPortList = SerialPort.GetPortNames();

            if (comPortList.Count() > 0)
            {
                // WMI query over Plug and Play devices whose caption contains "(COM", so only
                // devices that name a COM port in their caption come back.
                using (ManagementObjectSearcher manageObjSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
                {
                    var comDeviceList = manageObjSearcher.Get().Cast<ManagementBaseObject>().ToList();
                    var portCaptions = (from p in comDeviceList
                                        select p["Caption"].ToString()).ToList();
                    if (portCaptions.Count() > 0)
                    {
                        // Only one caption is chosen: the first one that contains the
                        // highest-priority substring, compared in lower case. If that device's
                        // port fails to open, no other device is tried.
                        string strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("renesas"));
                        if (strPortCaption == null)
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("arduino"));
                        if (strPortCaption == null)
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("silicon"));
                        if (strPortCaption == null)
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("genuino"));
                        if (!string.IsNullOrEmpty(strPortCaption))
                        {
                            for (int iPortNo = 0; iPortNo < comPortList.Count(); iPortNo++)
                            {
                                // The caption names its port in brackets, as in "(COM12)", so
                                // "COM1" does not match it. Port names are checked in the order
                                // GetPortNames returns them, and the first one found is used.
                                if (strPortCaption.ToLower().Contains("(" + comPortList[iPortNo].ToLower() + ")"))
                                {
                                    try
                                    {
                                        // A port left open by an earlier initialize is closed
                                        // before it is replaced. A fresh port object is made for
                                        // each attempt, so settings left from an earlier failed
                                        // attempt do not carry over.
                                        if (comPort.IsOpen)
                                            comPort.Close();
                                        comPort = new SerialPort();
                                        comPort.BaudRate = 128000;
                                        comPort.DataBits = 8;
                                        comPort.StopBits = StopBits.One;
                                        comPort.Parity = Parity.None;
                                        comPort.PortName = comPortList[iPortNo];
                                        comPort.Open();
                                        return true;
                                    }
                                    catch (Exception ex)
                                    {
                                        // The failed port object is released and logged, and the
                                        // loop goes on over the remaining port names, checked
                                        // against the same caption.
                                        comPort.Dispose();
                                        comPort.Close();
                                        // if any error occured for particular port move to another port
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
        /// Builds the start command from characters counted from the end of the part number.
        /// Returns an empty string when the part number is null or empty or does not start with
        /// "SSC". It also returns empty when it is too short to index, since the index throws and
        /// the catch logs it.
        /// </summary>
        private string CreateInitializeCommand(string partNumber)
        {
            try
            {
                // Stored before validation; FindPressureValue later reads the output letter
                // from this field.
                selectedPartNumber = partNumber;
                if (string.IsNullOrEmpty(partNumber) || !(partNumber.Substring(0, 3)).Equals("SSC"))
                {
                    return string.Empty;
                }
                // Worked example: with '2' third from last, 'A' second from last and 'D' twelfth
                // from last, the command is "3A" + " 01 28" + " 02" + " 02" + " 03" = "3A 01 28 02
                // 02 03".
                string initializeCommand = initCommand;
                char[] partNo = partNumber.ToArray();

                // Third-from-last character: 'S' adds " 02 00", a digit d adds " 01 d8", and any
                // other character adds nothing.
                if (partNo[partNo.Length - 3].Equals('S'))
                {
                    initializeCommand += @" 02 00";
                }
                else if (Char.IsNumber(partNo[partNo.Length - 3]))
                {
                    if (Convert.ToInt32(partNo[partNo.Length - 3]) >= 0 || Convert.ToInt32(partNo[partNo.Length - 3]) <= 9)
                    {
                        initializeCommand += " 01 " + Convert.ToString(partNo[partNo.Length - 3]) + "8";
                    }
                }
                // These two steps on the second-from-last letter add two tokens: D gives 01 01, T
                // gives 01 02, A gives 02 02 and S gives 02 01. Any other letter adds nothing in
                // the first step and " 00 00" from the last else.
                if (partNo[partNo.Length - 2].Equals('D') || partNo[partNo.Length - 2].Equals('T'))
                    initializeCommand += " 01";
                else if (partNo[partNo.Length - 2].Equals('A') || partNo[partNo.Length - 2].Equals('S'))
                    initializeCommand += " 02";

                if (partNo[partNo.Length - 2].Equals('D') || partNo[partNo.Length - 2].Equals('S'))
                    initializeCommand += " 01";
                else if (partNo[partNo.Length - 2].Equals('A') || partNo[partNo.Length - 2].Equals('T'))
                    initializeCommand += " 02";
                else
                    initializeCommand += " 00 00";

                // Twelfth-from-last character: D adds 03, M adds 04, and S or anything else adds
                // 05. A part number under 12 characters makes this index negative, which throws
                // and ends in the catch with an empty result.
                if (partNo[partNo.Length - 12] == 'D')
                {
                    initializeCommand += " 03";
                }
                else if (partNo[partNo.Length - 12] == 'M')
                {
                    initializeCommand += " 04";
                }
                else if (partNo[partNo.Length - 12] == 'S')
                {
                    initializeCommand += " 05";
                }
                else
                {
                    initializeCommand += " 05";
                }
                return initializeCommand;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "CreateInitializeCommand");
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends the data-rate command, waits four seconds, and returns 0 when the reply holds
        /// configCommand as a token of its own. It returns 11 when the reply lacks it or anything
        /// throws. It also creates the per-read lists and clears the averaging frames and the
        /// partial frame; without it the first Sensor_Read finds the lists null and returns 12.
        /// </summary>
        public int Sensor_Config(int DataRate)
        {
            int configRes = 11;
            try
            {
                byte[] bytCommand = HexToByte(CreateConfigCommand(DataRate));
                comPort.Write(bytCommand, 0, bytCommand.Length);
                // Bytes that arrive during this wait, including data frames sent after the reply,
                // are read here and never parsed, so sampling starts with the next Sensor_Read.
                Thread.Sleep(4000);
                int receivedBytesCount = comPort.BytesToRead;
                byte[] result = new byte[receivedBytesCount];
                comPort.Read(result, 0, receivedBytesCount);
                string strResult = ByteToHex(result);
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                avgFrames.Clear();
                strPartialFrame = string.Empty;
                //Verify Response code 
                string responseValue = strResult.Split(new[] { "41", "42" }, StringSplitOptions.None).FirstOrDefault(s => s.Trim().Equals(configCommand));
                if (!string.IsNullOrEmpty(responseValue))
                {
                    configRes = 0;
                }
            }
            catch
            {
            }
            return configRes;
        }

        /// <summary>
        /// DataRate is written as at least two uppercase hex digits, so 10 gives "3C 0A". A value
        /// above 255 gives more digits, and an odd total makes HexToByte throw, which Sensor_Config
        /// reports as 11.
        /// </summary>
        private string CreateConfigCommand(int DataRate)
        {
            string dataRate = DataRate.ToString("X2");
            return configCommand + " " + dataRate;
        }

        public int Sensor_GetInfo(string SerialNo, int len)
        {
            return 0;
        }

        /// <summary>
        /// Frames per averaged sample; with avgFrames empty, 0 or a negative value gives one sample
        /// per frame with no division.
        /// </summary>
        private int iAvgRate = 0;
        // Frames taken so far towards the next average, kept across reads.
        private List<string[]> avgFrames = new List<string[]>();
        // The start of a frame that was still arriving at the last read.
        private string strPartialFrame = string.Empty;
        /// <summary>
        /// Sets how many frames are passed through AvgTempPressure before the sums are divided.
        /// 0 means one frame with no division.
        /// </summary>
        public void SetAvgRate(int iAvgRate)
        {
            // The new rate applies from the next frame; frames already kept in avgFrames stay and
            // count toward it until Sensor_Config clears them.
            this.iAvgRate = iAvgRate;
        }

        /// <summary>
        /// Decodes whatever bytes are buffered now and returns only the samples completed in this
        /// call. ArraySize is their count as text. The call returns 0 even with empty arrays when
        /// no whole frame or full average arrived. On any exception it returns 12 with the arrays
        /// null and ArraySize "0", and the samples decoded so far in that call are dropped.
        /// </summary>
        public int Sensor_Read( out int[] TimeStamp, out int[] TemperatureADC , out double[] TemperatureData,
            out int[] PressureADC, out double[] PressureData, out string ArraySize , out int len, out int len2, out int len3, out int len4, out int len5, out int len6)
        {
            TimeStamp = null; TemperatureADC = null; TemperatureData = null; PressureADC = null; PressureData = null; ArraySize = "0";
            len = 0; len2 = 0; len3 = 0; len4 = 0; len5 = 0; len6 = 0;
            int readStatus = 12;
            try
            {
                // Only bytes already buffered are read, with no wait. A frame cut between two reads
                // is joined from the part kept at the last read and the rest read now.
                int receivedBytesCount = comPort.BytesToRead;
                byte[] result = new byte[receivedBytesCount];
                comPort.Read(result, 0, receivedBytesCount);
                // strPartialFrame must be read before AddReadValues, which overwrites it with the
                // new leftover text.
                string strResult = strPartialFrame + ByteToHex(result);             
                AddReadValues(strResult);
                TimeStamp = LocalTimeStampData.ToArray();
                TemperatureADC = LocalTemperatureADC.ToArray();
                TemperatureData = LocalTemperatureData.ToArray();
                PressureADC = LocalPressureADC.ToArray();
                PressureData = LocalPressureData.ToArray();
                ArraySize = Convert.ToString(LocalArraySize);
                readStatus = 0; //Return Success
            }
            catch
            {
            }
            finally
            {
                // The lists are replaced even after a failure, so a failed call still leaves
                // fresh, non-null lists for the next one.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                LocalArraySize = 0;
            }
            return readStatus;
        }

        /// <summary>
        /// Takes each frame of "41", six data bytes and "42", so a data byte 0x41 does not cut it,
        /// and keeps its 7 tokens: 2 pressure bytes, 2 temperature bytes, 2 timestamp bytes and the
        /// closing "42". Text of any other shape is skipped without error; the text after the last
        /// whole frame is kept for the next read.
        /// </summary>
        private void AddReadValues(string result)
        {
            // 41 [00 46] [00 00] [01 60] [57 10] 42

            MatchCollection frames = Regex.Matches(result, "41 ((?:[0-9A-F]{2} ){6}42)");
            // The text after the last frame, or all the text when no frame matched, is kept for
            // the next read, and bytes between frames are dropped. Example: "41 1F 40 66 00 00 14
            // 42 41 1F " yields one frame and keeps "41 1F ". The lone space left after a final
            // "42" does no harm, since the pattern looks for "41 ".
            strPartialFrame = frames.Count > 0 ? result.Substring(frames[frames.Count - 1].Index + frames[frames.Count - 1].Length) : result;
            // Matches do not overlap and come left to right, so samples keep their arrival order;
            // group 1 leaves out the leading "41".
            string[] rows = frames.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            for (int i = 0, count = rows.Count(); i < count; i++)
            {
                string rowValue = rows[i].Trim();
                if (rowValue.EndsWith("42"))
                {
                    string[] splitrowValue = rowValue.Split(new[] { " " }, StringSplitOptions.None);
                    if (splitrowValue.Count() == 7)
                    {
                        // The sums start at zero for each output sample and are doubles, so
                        // averages keep their fractions until the raw values are rounded below.
                        double iSumPressureRaw = 0.0, iSumPressureActual = 0.0, iSumTemperatureRaw = 0.0,
                            iSumTemperatureActual = 0.0;
                        int iSumTimeStamp = 0;
                        int tmpPressureRaw = 0, tmpTempratureRaw = 0, tmpTimeStamp = 0;

                        double dPressureActual;
                        double dTemperatureActual;

                        // With iAvgRate at 0 the frame is taken once and the sums are used as they
                        // are; dividing by zero is avoided in the branch below. Otherwise frames
                        // are kept, across reads too, until iAvgRate of them are in.
                        if (iAvgRate == 0)
                        {
                            // The single frame goes straight into the sums, and avgFrames is not
                            // used.
                            AvgTempPressure(splitrowValue, ref iSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                        }
                        else
                        {
                            avgFrames.Add(splitrowValue);
                            // With iAvgRate 4, reads bringing 3 and then 2 frames give no sample
                            // the first time; the second gives one sample from 4 frames and keeps
                            // the fifth. continue skips output for frames that only fill the
                            // buffer.
                            if (avgFrames.Count < iAvgRate)
                            {
                                continue;
                            }
                            foreach (string[] avgFrame in avgFrames)
                            {
                                AvgTempPressure(avgFrame, ref iSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                            }
                            // Cleared after summing, so any later frame in the same read starts
                            // the next group.
                            avgFrames.Clear();
                        }
                        
                        if (iAvgRate > 0)
                        {
                            // Convert.ToInt32 on a double rounds to the nearest integer with ties
                            // to even, so a raw sum of 10 over 4 frames, 2.5, becomes 2.
                            tmpPressureRaw = Convert.ToInt32(iSumPressureRaw / iAvgRate);
                            dPressureActual = (iSumPressureActual / iAvgRate);

                            tmpTempratureRaw = Convert.ToInt32(iSumTemperatureRaw/ iAvgRate);
                            dTemperatureActual = (iSumTemperatureActual / iAvgRate);

                            // The sample spans all its frames, so its interval is their sum.
                            tmpTimeStamp = iSumTimeStamp;
                        }
                        else
                        {
                            tmpPressureRaw = Convert.ToInt32(iSumPressureRaw );
                            dPressureActual = iSumPressureActual;

                            tmpTempratureRaw = Convert.ToInt32(iSumTemperatureRaw );
                            dTemperatureActual = iSumTemperatureActual;

                            tmpTimeStamp = iSumTimeStamp; // Avg time stamp
                        }


                        // The five lists grow together and LocalArraySize counts the same samples,
                        // so index i in every out array belongs to one sample.
                        LocalPressureADC.Add(tmpPressureRaw);
                        LocalPressureData.Add(dPressureActual);
                        LocalTemperatureADC.Add(tmpTempratureRaw);
                        LocalTemperatureData.Add(dTemperatureActual);
                        LocalTimeStampData.Add(tmpTimeStamp);

                        LocalArraySize = LocalArraySize + 1;
                    }
                }
            }
        }
        /// <summary>
        /// Decodes one 7-token frame and adds its values to the running sums: tokens 0 and 1 carry
        /// pressure, 2 and 3 temperature, and 4 and 5 a time value. Token 6 is the closing "42" and
        /// is not read.
        /// </summary>
        private void AvgTempPressure(string[] splitrowValue, ref double iSumPressureRaw, ref double iSumPressureActual, ref double iSumTemperatureRaw, ref double iSumTemperatureActual, ref int iSumTimeStamp)
        {
            // The high pressure byte is masked to its low six bits before the second byte is
            // appended, so "5F 40" becomes "1F" + "40" = 0x1F40 = 8000. The masked part needs no
            // zero padding because it is the leading digit group.
            int iPressureRaw = Convert.ToInt32(ulong.Parse(PressureAnd3F(splitrowValue[0]) + splitrowValue[1], System.Globalization.NumberStyles.HexNumber));
            double tmpPressureRaw = ConvertToPresentage(iPressureRaw);
            double actualPressure = FindPressureValue(iPressureRaw);
            iSumPressureRaw += iPressureRaw;
            iSumPressureActual += actualPressure;

            string strTemperatureHex = splitrowValue[2] + splitrowValue[3];
            // Example: "66 00" is 0x6600 = 26112, which shifts to 816 and converts to 29.73.
            int tmpTempratureRaw = TemperatureRightShift(strTemperatureHex);
            double tempratureRaw = FindTemperatureValue(tmpTempratureRaw);
            iSumTemperatureRaw += tmpTempratureRaw;
            iSumTemperatureActual += tempratureRaw;

            // The 16-bit value is halved and rounded with ties to even: 0x0015 = 21 gives 10.5 and
            // then 10, while 0x0016 = 22 gives 11.
            int timestamp = Convert.ToInt32(Convert.ToInt32(ulong.Parse(splitrowValue[4] + splitrowValue[5], System.Globalization.NumberStyles.HexNumber)) * 0.5);
            iSumTimeStamp += timestamp;
        }

        /// <summary>
        /// Convert Actual PressureRaw to Presentage 
        /// </summary>
        /// <param name="pressureRaw">Pressure ADC</param>
        /// <returns>PressentageValue</returns>
        private double ConvertToPresentage(int pressureRaw)
        {
            return ((pressureRaw * 80) / 13107.0);
        }

        /// <summary>
        /// Keeps the top 11 bits of a 16-bit value, giving 0 to 2047, the span FindTemperatureValue
        /// divides by.
        /// </summary>
        private int TemperatureRightShift(string hexString)
        {
            int iRawValue = int.Parse(hexString, System.Globalization.NumberStyles.HexNumber);
            return iRawValue >> 5;
        }
        /// <summary>
        /// Returns the low six bits of one hex byte as uppercase hex with no leading zero, so "05"
        /// gives "5" and "C0" gives "0".
        /// </summary>
        private string PressureAnd3F(string hexString)
        {
            int iRawValue = int.Parse(hexString, System.Globalization.NumberStyles.HexNumber);
            return String.Format("{0:X}", iRawValue & 0x3F);
        }

        /// <summary>
        /// Maps a raw count linearly onto RangeData's OutputMin to OutputMax, using count limits
        /// chosen by the second-from-last part-number letter. The result is rounded to 3 decimals
        /// with ties away from zero. With letter A and range -1 to 1, raw 8192 gives (8192 -
        /// 1638.4) * 2 / 13107.2 - 1 = 0, and raw 8000 gives -0.029. Counts outside the limits map
        /// outside the range, since nothing clamps them.
        /// </summary>
        private double FindPressureValue(int pressureRawData)
        {
            double outputMin = 0.0;
            double outputMax = 0.0;
            char[] partnoCharArray = selectedPartNumber.ToArray();
            // For any letter other than A, B, C or F both limits stay 0, so the denominator is 0
            // and the double division yields an infinity or NaN rather than an exception.
            char selectedOutput = partnoCharArray[partnoCharArray.Length - 2];
            if (selectedOutput.Equals('A'))
            {
                outputMin = 1638.4;
                outputMax = 14745.6;
            }
            else if (selectedOutput.Equals('B'))
            {
                outputMin = 819.2;
                outputMax = 15564.8;
            }
            else if (selectedOutput.Equals('C'))
            {
                outputMin = 819.2;
                outputMax = 13926.4;
            }
            else if (selectedOutput.Equals('F'))
            {
                outputMin = 655.36;
                outputMax = 15400.96;
            }
            var numerator = (pressureRawData - outputMin) * (RangeData.OutputMax - RangeData.OutputMin);
            var denominator = (outputMax - outputMin);
            return Math.Round((numerator / denominator) + RangeData.OutputMin, 3, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// Maps 0 to 2047 linearly onto -50 to 150, rounded to 2 decimals: 0 gives -50, 2047 gives
        /// 150 and 816 gives 29.73.
        /// </summary>
        private double FindTemperatureValue(int tempratureRawData)
        {
            return Math.Round(((tempratureRawData / 2047.0) * 200) - 50, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Writes the stop byte without waiting for a reply and returns 0 if the write succeeded,
        /// or 11 if it threw, as it does when the port is not open. The port object is disposed
        /// either way, so Sensor_Initialize must run again before other calls; OpenPort then
        /// creates a fresh port object.
        /// </summary>
        public int Sensor_Close()
        {
            int stopCommandRes = 11;
            try
            {
                byte[] bytCommand = HexToByte(stopCommand);
                comPort.Write(bytCommand, 0, bytCommand.Length);
                stopCommandRes = 0;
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
            return stopCommandRes;
        }
        #endregion


        #region Helper Mehods
        /// Hex methods
        private byte[] HexToByte(string msg)
        {
            // Turns text such as "3C 0A" into the bytes 0x3C and 0x0A: spaces are removed and each
            // two characters are read as one hex byte. An odd count of digits makes the last
            // Substring throw, and a non-hex pair throws a FormatException; every caller catches
            // both.
            msg = msg.Replace(" ", "");

            byte[] comBuffer = new byte[msg.Length / 2];

            for (int i = 0; i < msg.Length; i += 2)

                comBuffer[i / 2] = Convert.ToByte(msg.Substring(i, 2), 16);

            return comBuffer;
        }

        private string ByteToHex(byte[] comByte)
        {
            // Each byte becomes two hex digits plus a space, so {0x3C, 0x0A} gives "3C 0A ".
            // Callers trim because of that trailing space, and the frame pattern in AddReadValues
            // relies on the space after each token.
            StringBuilder builder = new StringBuilder(comByte.Length * 3);

            foreach (byte data in comByte)

                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));

            // Upper case is needed because the comparisons with the command constants and the
            // [0-9A-F] pattern are case-sensitive.
            return builder.ToString().ToUpper();
        }

        private void GetPressureRange(string PartNumber)
        {
            // Index 7, length 5, gives characters 8 to 12, the range code looked up below, matched
            // exactly and case-sensitively. The part number needs at least 12 characters, or
            // Substring throws.
            string RangeValues = PartNumber.Substring(7, 5);
            // The table is rebuilt on every call; each entry maps a five-character code to the
            // OutputMin and OutputMax that FindPressureValue scales onto.
            var allRanges = new List<PressureRangeData>()
                {
                    new PressureRangeData(){ RangeValue="060MD", OutputMin=-60.0, OutputMax=60.0},
	                new PressureRangeData(){ RangeValue="100MD", OutputMin=-100.0, OutputMax=100.0},
	                new PressureRangeData(){ RangeValue="160MD", OutputMin=-160.0, OutputMax=160.0},
	                new PressureRangeData(){ RangeValue="250MD", OutputMin=-250.0, OutputMax=250.0},
	                new PressureRangeData(){ RangeValue="400MD", OutputMin=-400.0, OutputMax=400.0},
	                new PressureRangeData(){ RangeValue="600MD", OutputMin=-600.0, OutputMax=600.0},
	                new PressureRangeData(){ RangeValue="001BD", OutputMin=-1.0, OutputMax=1.0},
	                new PressureRangeData(){ RangeValue="1.6BD", OutputMin=-1.6, OutputMax=1.6},
	                new PressureRangeData(){ RangeValue="2.5BD", OutputMin=-2.5, OutputMax=2.5},
	                new PressureRangeData(){ RangeValue="004BD", OutputMin=-4.0, OutputMax=4.0},
	                new PressureRangeData(){ RangeValue="006KD", OutputMin=-6.0, OutputMax=6.0},
	                new PressureRangeData(){ RangeValue="010KD", OutputMin=-10.0, OutputMax=10.0},
	                new PressureRangeData(){ RangeValue="016KD", OutputMin=-16.0, OutputMax=16.0},
	                new PressureRangeData(){ RangeValue="025KD", OutputMin=-25.0, OutputMax=25.0},
	                new PressureRangeData(){ RangeValue="040KD", OutputMin=-40.0, OutputMax=40.0},
	                new PressureRangeData(){ RangeValue="060KD", OutputMin=-60.0, OutputMax=60.0},
	                new PressureRangeData(){ RangeValue="100KD", OutputMin=-100.0, OutputMax=100.0},
	                new PressureRangeData(){ RangeValue="160KD", OutputMin=-160.0, OutputMax=160.0},
	                new PressureRangeData(){ RangeValue="250KD", OutputMin=-250.0, OutputMax=250.0},
	                new PressureRangeData(){ RangeValue="400KD", OutputMin=-400.0, OutputMax=400.0},
	                new PressureRangeData(){ RangeValue="001PD", OutputMin=-1.0, OutputMax=1.0},
	                new PressureRangeData(){ RangeValue="005PD", OutputMin=-5.0, OutputMax=5.0},
	                new PressureRangeData(){ RangeValue="015PD", OutputMin=-15.0, OutputMax=15.0},
	                new PressureRangeData(){ RangeValue="030PD", OutputMin=-30.0, OutputMax=30.0},
	                new PressureRangeData(){ RangeValue="060PD", OutputMin=-60.0, OutputMax=60.0},
	                new PressureRangeData(){ RangeValue="060MG", OutputMin=0.0, OutputMax=60.0},
	                new PressureRangeData(){ RangeValue="100MG", OutputMin=0.0, OutputMax=100.0},
	                new PressureRangeData(){ RangeValue="160MG", OutputMin=0.0, OutputMax=160.0},
	                new PressureRangeData(){ RangeValue="250MG", OutputMin=0.0, OutputMax=250.0},
	                new PressureRangeData(){ RangeValue="400MG", OutputMin=0.0, OutputMax=400.0},
	                new PressureRangeData(){ RangeValue="600MG", OutputMin=0.0, OutputMax=600.0},
	                new PressureRangeData(){ RangeValue="001BG", OutputMin=0.0, OutputMax=1.0},
	                new PressureRangeData(){ RangeValue="1.6BG", OutputMin=0.0, OutputMax=1.6},
	                new PressureRangeData(){ RangeValue="2.5BG", OutputMin=0.0, OutputMax=2.5},
	                new PressureRangeData(){ RangeValue="004BG", OutputMin=0.0, OutputMax=4.0},
	                new PressureRangeData(){ RangeValue="006BG", OutputMin=0.0, OutputMax=6.0},
	                new PressureRangeData(){ RangeValue="010BG", OutputMin=0.0, OutputMax=10.0},
	                new PressureRangeData(){ RangeValue="006KG", OutputMin=0.0, OutputMax=6.0},
	                new PressureRangeData(){ RangeValue="010KG", OutputMin=0.0, OutputMax=10.0},
	                new PressureRangeData(){ RangeValue="016KG", OutputMin=0.0, OutputMax=16.0},
	                new PressureRangeData(){ RangeValue="025KG", OutputMin=0.0, OutputMax=25.0},
	                new PressureRangeData(){ RangeValue="040KG", OutputMin=0.0, OutputMax=40.0},
	                new PressureRangeData(){ RangeValue="060KG", OutputMin=0.0, OutputMax=60.0},
	                new PressureRangeData(){ RangeValue="100KG", OutputMin=0.0, OutputMax=100.0},
	                new PressureRangeData(){ RangeValue="160KG", OutputMin=0.0, OutputMax=160.0},
	                new PressureRangeData(){ RangeValue="250KG", OutputMin=0.0, OutputMax=250.0},
	                new PressureRangeData(){ RangeValue="400KG", OutputMin=0.0, OutputMax=400.0},
	                new PressureRangeData(){ RangeValue="600KG", OutputMin=0.0, OutputMax=600.0},
	                new PressureRangeData(){ RangeValue="001GG", OutputMin=0.0, OutputMax=1.0},
	                new PressureRangeData(){ RangeValue="001PG", OutputMin=0.0, OutputMax=1.0},
	                new PressureRangeData(){ RangeValue="005PG", OutputMin=0.0, OutputMax=5.0},
	                new PressureRangeData(){ RangeValue="015PG", OutputMin=0.0, OutputMax=15.0},
	                new PressureRangeData(){ RangeValue="030PG", OutputMin=0.0, OutputMax=30.0},
	                new PressureRangeData(){ RangeValue="060PG", OutputMin=0.0, OutputMax=60.0},
	                new PressureRangeData(){ RangeValue="100PG", OutputMin=0.0, OutputMax=100.0},
	                new PressureRangeData(){ RangeValue="150PG", OutputMin=0.0, OutputMax=150.0},
	                new PressureRangeData(){ RangeValue="001BA", OutputMin=0.0, OutputMax=1.0},
	                new PressureRangeData(){ RangeValue="1.6BA", OutputMin=0.0, OutputMax=1.6},
	                new PressureRangeData(){ RangeValue="2.5BA", OutputMin=0.0, OutputMax=2.5},
	                new PressureRangeData(){ RangeValue="004BA", OutputMin=0.0, OutputMax=4.0},
	                new PressureRangeData(){ RangeValue="006BA", OutputMin=0.0, OutputMax=6.0},
	                new PressureRangeData(){ RangeValue="010BA", OutputMin=0.0, OutputMax=10.0},
                    new PressureRangeData(){ RangeValue="1.6MD", OutputMin=-1.6, OutputMax=1.6},
                    new PressureRangeData(){ RangeValue="2.5MD", OutputMin=-2.5, OutputMax=2.5},
                    new PressureRangeData(){ RangeValue="004MD", OutputMin=-4.0, OutputMax=4.0},
                    new PressureRangeData(){ RangeValue="006MD", OutputMin=-6.0, OutputMax=6.0},
                    new PressureRangeData(){ RangeValue="010MD", OutputMin=-10.0, OutputMax=10.0},
                    new PressureRangeData(){ RangeValue="016MD", OutputMin=-16.0, OutputMax=16.0},
                    new PressureRangeData(){ RangeValue="025MD", OutputMin=-25.0, OutputMax=25.0},
                    new PressureRangeData(){ RangeValue="040MD", OutputMin=-40.0, OutputMax=40.0},
                    new PressureRangeData(){ RangeValue="060MD", OutputMin=-60.0, OutputMax=60.0},
                    new PressureRangeData(){ RangeValue="100MD", OutputMin=-100.0, OutputMax=100.0},
                    new PressureRangeData(){ RangeValue="160MD", OutputMin=-160.0, OutputMax=160.0},
                    new PressureRangeData(){ RangeValue="250MD", OutputMin=-250.0, OutputMax=250.0},
                    new PressureRangeData(){ RangeValue="400MD", OutputMin=-400.0, OutputMax=400.0},
                    new PressureRangeData(){ RangeValue="600MD", OutputMin=-600.0, OutputMax=600.0},
                    new PressureRangeData(){ RangeValue="001BD", OutputMin=-1.0, OutputMax=1.0},
                    new PressureRangeData(){ RangeValue="1.6BD", OutputMin=-1.6, OutputMax=1.6},
                    new PressureRangeData(){ RangeValue="2.5BD", OutputMin=-2.5, OutputMax=2.5},
                    new PressureRangeData(){ RangeValue="004BD", OutputMin=-4.0, OutputMax=4.0},
                    new PressureRangeData(){ RangeValue="2.5MG", OutputMin=0.0, OutputMax=2.5},
                    new PressureRangeData(){ RangeValue="004MG", OutputMin=0.0, OutputMax=4.0},
                    new PressureRangeData(){ RangeValue="006MG", OutputMin=0.0, OutputMax=6.0},
                    new PressureRangeData(){ RangeValue="010MG", OutputMin=0.0, OutputMax=10.0},
                    new PressureRangeData(){ RangeValue="016MG", OutputMin=0.0, OutputMax=16.0},
                    new PressureRangeData(){ RangeValue="025MG", OutputMin=0.0, OutputMax=25.0},
                    new PressureRangeData(){ RangeValue="040MG", OutputMin=0.0, OutputMax=40.0},
                    new PressureRangeData(){ RangeValue="060MG", OutputMin=0.0, OutputMax=60.0},
                    new PressureRangeData(){ RangeValue="100MG", OutputMin=0.0, OutputMax=100.0},
                    new PressureRangeData(){ RangeValue="160MG", OutputMin=0.0, OutputMax=160.0},
                    new PressureRangeData(){ RangeValue="250MG", OutputMin=0.0, OutputMax=250.0},
                    new PressureRangeData(){ RangeValue="400MG", OutputMin=0.0, OutputMax=400.0},
                    new PressureRangeData(){ RangeValue="600MG", OutputMin=0.0, OutputMax=600.0},
                    new PressureRangeData(){ RangeValue="001BG", OutputMin=0.0, OutputMax=1.0},
                    new PressureRangeData(){ RangeValue="1.6BG", OutputMin=0.0, OutputMax=1.6},
                    new PressureRangeData(){ RangeValue="2.5BG", OutputMin=0.0, OutputMax=2.5},
                    new PressureRangeData(){ RangeValue="004BG", OutputMin=0.0, OutputMax=4.0},
                    new PressureRangeData(){ RangeValue="006BG", OutputMin=0.0, OutputMax=6.0},
                    new PressureRangeData(){ RangeValue="010BG", OutputMin=0.0, OutputMax=10.0},
                    new PressureRangeData(){ RangeValue="100KA", OutputMin=0.0, OutputMax=100.0},
                    new PressureRangeData(){ RangeValue="160KA", OutputMin=0.0, OutputMax=160.0},
                    new PressureRangeData(){ RangeValue="250KA", OutputMin=0.0, OutputMax=250.0},
                    new PressureRangeData(){ RangeValue="400KA", OutputMin=0.0, OutputMax=400.0},
                    new PressureRangeData(){ RangeValue="600KA", OutputMin=0.0, OutputMax=600.0},
                    new PressureRangeData(){ RangeValue="001GA", OutputMin=0.0, OutputMax=1.0},
                    new PressureRangeData(){ RangeValue="160LD", OutputMin=-160.0, OutputMax=160.0},
                    new PressureRangeData(){ RangeValue="250LD", OutputMin=-250.0, OutputMax=250.0},
                    new PressureRangeData(){ RangeValue="400LD", OutputMin=-400.0, OutputMax=400.0},
                    new PressureRangeData(){ RangeValue="600LD", OutputMin=-600.0, OutputMax=600.0},
                    new PressureRangeData(){ RangeValue="001KD", OutputMin=-1.0, OutputMax=1.0},
                    new PressureRangeData(){ RangeValue="1.6KD", OutputMin=-1.6, OutputMax=1.6},
                    new PressureRangeData(){ RangeValue="2.5KD", OutputMin=-2.5, OutputMax=2.5},
                    new PressureRangeData(){ RangeValue="004KD", OutputMin=-4.0, OutputMax=4.0},
                    new PressureRangeData(){ RangeValue="006KD", OutputMin=-6.0, OutputMax=6.0},
                    new PressureRangeData(){ RangeValue="010KD", OutputMin=-10.0, OutputMax=10.0},
                    new PressureRangeData(){ RangeValue="016KD", OutputMin=-16.0, OutputMax=16.0},
                    new PressureRangeData(){ RangeValue="025KD", OutputMin=-25.0, OutputMax=25.0},
                    new PressureRangeData(){ RangeValue="040KD", OutputMin=-40.0, OutputMax=40.0},
                    new PressureRangeData(){ RangeValue="060KD", OutputMin=-60.0, OutputMax=60.0},
                    new PressureRangeData(){ RangeValue="100KD", OutputMin=-100.0, OutputMax=100.0},
                    new PressureRangeData(){ RangeValue="160KD", OutputMin=-160.0, OutputMax=160.0},
                    new PressureRangeData(){ RangeValue="250KD", OutputMin=-250.0, OutputMax=250.0},
                    new PressureRangeData(){ RangeValue="400KD", OutputMin=-400.0, OutputMax=400.0},
                    new PressureRangeData(){ RangeValue="250LG", OutputMin=0.0, OutputMax=250.0},
                    new PressureRangeData(){ RangeValue="400LG", OutputMin=0.0, OutputMax=400.0},
                    new PressureRangeData(){ RangeValue="600LG", OutputMin=0.0, OutputMax=600.0},
                    new PressureRangeData(){ RangeValue="001KG", OutputMin=0.0, OutputMax=1.0},
                    new PressureRangeData(){ RangeValue="1.6KG", OutputMin=0.0, OutputMax=1.6},
                    new PressureRangeData(){ RangeValue="2.5KG", OutputMin=0.0, OutputMax=2.5},
                    new PressureRangeData(){ RangeValue="004KG", OutputMin=0.0, OutputMax=4.0},
                    new PressureRangeData(){ RangeValue="006KG", OutputMin=0.0, OutputMax=6.0},
                    new PressureRangeData(){ RangeValue="010KG", OutputMin=0.0, OutputMax=10.0},
                    new PressureRangeData(){ RangeValue="016KG", OutputMin=0.0, OutputMax=16.0},
                    new PressureRangeData(){ RangeValue="025KG", OutputMin=0.0, OutputMax=25.0},
                    new PressureRangeData(){ RangeValue="040KG", OutputMin=0.0, OutputMax=40.0},
                    new PressureRangeData(){ RangeValue="060KG", OutputMin=0.0, OutputMax=60.0},
                    new PressureRangeData(){ RangeValue="100KG", OutputMin=0.0, OutputMax=100.0},
                    new PressureRangeData(){ RangeValue="160KG", OutputMin=0.0, OutputMax=160.0},
                    new PressureRangeData(){ RangeValue="250KG", OutputMin=0.0, OutputMax=250.0},
                    new PressureRangeData(){ RangeValue="400KG", OutputMin=0.0, OutputMax=400.0},
                    new PressureRangeData(){ RangeValue="600KG", OutputMin=0.0, OutputMax=600.0},
                    new PressureRangeData(){ RangeValue="001GG", OutputMin=0.0, OutputMax=1.0},
                    new PressureRangeData(){ RangeValue="015PA", OutputMin=0.0, OutputMax=15.0},
                    new PressureRangeData(){ RangeValue="030PA", OutputMin=0.0, OutputMax=30.0},
                    new PressureRangeData(){ RangeValue="060PA", OutputMin=0.0, OutputMax=60.0},
                    new PressureRangeData(){ RangeValue="100PA", OutputMin=0.0, OutputMax=100.0},
                    new PressureRangeData(){ RangeValue="150PA", OutputMin=0.0, OutputMax=150.0},
                    new PressureRangeData(){ RangeValue="0.5ND", OutputMin=-0.5, OutputMax=0.5},
                    new PressureRangeData(){ RangeValue="001ND", OutputMin=-1.0, OutputMax=1.0},
                    new PressureRangeData(){ RangeValue="002ND", OutputMin=-2.0, OutputMax=2.0},
                    new PressureRangeData(){ RangeValue="004ND", OutputMin=-4.0, OutputMax=4.0},
                    new PressureRangeData(){ RangeValue="005ND", OutputMin=-5.0, OutputMax=5.0},
                    new PressureRangeData(){ RangeValue="010ND", OutputMin=-10.0, OutputMax=10.0},
                    new PressureRangeData(){ RangeValue="020ND", OutputMin=-20.0, OutputMax=20.0},
                    new PressureRangeData(){ RangeValue="030ND", OutputMin=-30.0, OutputMax=30.0},
                    new PressureRangeData(){ RangeValue="001PD", OutputMin=-1.0, OutputMax=1.0},
                    new PressureRangeData(){ RangeValue="005PD", OutputMin=-5.0, OutputMax=5.0},
                    new PressureRangeData(){ RangeValue="015PD", OutputMin=-15.0, OutputMax=15.0},
                    new PressureRangeData(){ RangeValue="030PD", OutputMin=-30.0, OutputMax=30.0},
                    new PressureRangeData(){ RangeValue="060PD", OutputMin=-60.0, OutputMax=60.0},
                    new PressureRangeData(){ RangeValue="001NG", OutputMin=0.0, OutputMax=1.0},
                    new PressureRangeData(){ RangeValue="002NG", OutputMin=0.0, OutputMax=2.0},
                    new PressureRangeData(){ RangeValue="004NG", OutputMin=0.0, OutputMax=4.0},
                    new PressureRangeData(){ RangeValue="005NG", OutputMin=0.0, OutputMax=5.0},
                    new PressureRangeData(){ RangeValue="010NG", OutputMin=0.0, OutputMax=10.0},
                    new PressureRangeData(){ RangeValue="020NG", OutputMin=0.0, OutputMax=20.0},
                    new PressureRangeData(){ RangeValue="030NG", OutputMin=0.0, OutputMax=30.0},
                    new PressureRangeData(){ RangeValue="001PG", OutputMin=0.0, OutputMax=1.0},
                    new PressureRangeData(){ RangeValue="005PG", OutputMin=0.0, OutputMax=5.0},
                    new PressureRangeData(){ RangeValue="015PG", OutputMin=0.0, OutputMax=15.0},
                    new PressureRangeData(){ RangeValue="030PG", OutputMin=0.0, OutputMax=30.0},
                    new PressureRangeData(){ RangeValue="060PG", OutputMin=0.0, OutputMax=60.0},
                    new PressureRangeData(){ RangeValue="100PG", OutputMin=0.0, OutputMax=100.0},
                    new PressureRangeData(){ RangeValue="150PG", OutputMin=0.0, OutputMax=150.0}
                };
            // FirstOrDefault takes the earliest entry when a code is listed more than once, and
            // gives null when the code is absent, which Sensor_Initialize reports as 1.
            RangeData = allRanges.FirstOrDefault(s => s.RangeValue.Equals(RangeValues));
        }
        #endregion
    }
}
