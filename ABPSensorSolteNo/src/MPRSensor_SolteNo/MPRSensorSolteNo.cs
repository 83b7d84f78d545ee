/*
 * Drives a pressure sensor board over a serial port. Sensor_Initialize finds and opens the port
 * through WMI device captions, sends an init command built from the part number and looks up the
 * pressure range from it. Sensor_Config sends the data rate and resets the sample buffers, and
 * Sensor_Read drains the buffered bytes, cuts them into fixed frames and turns each frame, or each
 * group of frames when averaging is set, into pressure, temperature and timestamp samples.
 * Sensor_Close sends the stop command and releases the port, so calls need that order because each
 * step sets the port, part number, range entry or sample lists that later steps use. Frames split
 * across reads are carried in strPartialFrame, unfinished averaging groups in avgFrames, and the
 * auto-zero offset in static fields shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

using ABPSensor_SolteNo;

namespace MPRSensor_SolteNo
{
    public class MPRSensorSolteNo
    {
        // command which are accepted by sensor
        private const string initCommand = "3A";
        private const string infoCommand = "3B";
        /// <summary>
        /// The board acknowledges a config command by sending this same code back, which
        /// Sensor_Config looks for in its reply.
        /// </summary>
        private const string configCommand = "3C";
        private const string stopCommand = "3E";

        // common folder for sensor utilities
        private const string strSensorCommonFolder = "\\SensorEvalKit002";

        /// <summary>
        /// Offset subtracted from every scaled pressure. It is taken from the first frame read
        /// after auto-zero is turned on and reset to 0 when auto-zero is turned off. Being static,
        /// it is shared by all instances.
        /// </summary>
        public static double dAutoZero;
        /// <summary>
        /// 0 while no auto-zero offset has been taken and 1 once it has. AddReadValues moves it
        /// between these two values only.
        /// </summary>
        public  static int dAutoZeroCount = 0;
        /// <summary>
        /// Number of frames averaged into one sample, set through SetAvgRate; 0 means each frame
        /// gives its own sample.
        /// </summary>
        private int iAvgRate { get; set; }
        // Frames taken so far towards the next average, kept across reads.
        private List<string[]> avgFrames = new List<string[]>();
        // The start of a frame that was still arriving at the last read.
        private string strPartialFrame = string.Empty;
        public bool isAutoZeroFeature;


        /// <summary>
        /// Range entry for the current part number, found by GetPressureRange. It is null until a
        /// successful Sensor_Initialize, and FindPressureValue reads its OutputMin and OutputMax
        /// for every frame.
        /// </summary>
        private PressureRangeData RangeData { get; set; }
        /// <summary>
        /// Count of samples gathered during the current read; it is reset to 0 after each
        /// Sensor_Read.
        /// </summary>
        private int LocalArraySize { get; set; }
        /// <summary>
        /// The five Local lists grow in step, one entry per sample. They are first created by
        /// Sensor_Config, so Sensor_Read needs that call to have run, and Sensor_Read hands them
        /// out and then replaces them with empty lists.
        /// </summary>
        private List<int> LocalTemperatureADC { get; set; }
        private List<double> LocalTemperatureData { get; set; }
        private List<int> LocalPressureADC { get; set; }
        private List<double> LocalPressureData { get; set; }
        private List<int> LocalTimeStampData { get; set; }

        #region "Initilize and Read parameters"

        /// <summary>
        /// Replaced by a new SerialPort each time OpenPort matches a port; every command, read and
        /// close goes through this field.
        /// </summary>
        SerialPort comPort = new SerialPort();

        /// <summary>
        /// Stored by CreateInitializeCommand. Its last character later picks the raw span used in
        /// FindPressureValue.
        /// </summary>
        private string selectedPartNumber { get; set; }

        public MPRSensorSolteNo() { }

        /// <summary>
        /// Log error into file
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="methodName"></param>
        protected void WriteLog(Exception ex, string methodName)
        {
            // Any failure while logging is swallowed, so logging never throws back into the
            // caller.
            try
            {
                // Logs go into a shared folder under the machine-wide application data path, not
                // under the user profile.
                string sFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + strSensorCommonFolder;

                // One file per user per day, named from the user name and the day, month and
                // two-digit year.
                string sFileName = "ErrorLog_" + Environment.UserName + "_" +  DateTime.Now.ToString("ddMMyy") + ".txt";

                string sPath = System.IO.Path.Combine(sFolderPath,sFileName);
                if (!Directory.Exists(sFolderPath))
                {
                    // Try to create the directory.
                    DirectoryInfo Info = Directory.CreateDirectory(sFolderPath);

                    // A newly made folder gets a rule letting the built-in Users group modify it,
                    // so accounts other than the one that created it can add to the same logs.
                    DirectorySecurity _acl = Info.GetAccessControl();
                    SecurityIdentifier usersSid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                    FileSystemAccessRule rule = new FileSystemAccessRule(usersSid, FileSystemRights.Modify, AccessControlType.Allow);
                    bool isrule = false;
                    _acl.ModifyAccessRule(AccessControlModification.Add, rule, out isrule);
                    Info.SetAccessControl(_acl);

                }

                if (!File.Exists(sPath))
                {
                    // Create a file to write to.
                    using (FileStream fs = new FileStream(sPath, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Close();
                    }
                }
                // Open the file to write into it
                using (StreamWriter sw = new StreamWriter(sPath,true))
                {
                    // Nothing is written when methodName is empty, even if an exception is given.
                    // Callers also pass a null exception to record progress messages only.
                    if (!String.IsNullOrEmpty(methodName))
                    {
                        sw.WriteLine("Log Time: " + DateTime.Now.Second.ToString() + " Reading: " + methodName);

                        if (ex != null)
                        {
                            sw.WriteLine("Message : " + ex.Message);
                            sw.WriteLine("StackTrace :" + ex.StackTrace);
                        }
                    

                        sw.WriteLine("");
                        sw.Close();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns Success only when the port opens, the board acknowledges the init command and
        /// the part number's range code is in the table. COMM_FAILED means no port could be opened,
        /// DEVICE_ERROR that the board echoed the command back, and INIT_FAILED a bad part number
        /// or an unexpected reply.
        /// </summary>
        public int Sensor_Initialize(string PartNo)
        {
            // Stays COMM_FAILED if OpenPort finds no matching port.
            int iRetVal = (int)ExitCode.COMM_FAILED;

            try
            {
                if (OpenPort())
                {
                    WriteLog(null, "Port open");
                    // An empty command means the part number does not start with MPR or could not
                    // be read.
                    string sCommand = CreateInitializeCommand(PartNo);
                    WriteLog(null, "Part Number: " + PartNo + " Command:" + sCommand);
                    if (!string.IsNullOrEmpty(sCommand))
                    {
                        iRetVal = writeInitializeCommand(0, sCommand);
                        WriteLog(null, "Part Number: " + PartNo + " Init Command:" + iRetVal.ToString());
                        if (iRetVal == (int)ExitCode.Success)
                        {
                            // The range is looked up only after the board has accepted the init
                            // command. A part number whose range code is not in the table, or is
                            // too short to hold one, is invalid and gives INIT_FAILED.
                            iRetVal = (int)ExitCode.INIT_FAILED;
                            GetPressureRange(PartNo);
                            if (RangeData != null)
                            {
                                iRetVal = (int)ExitCode.Success;
                            }
                        }
                    }
                    else
                    {
                        iRetVal = (int)ExitCode.INIT_FAILED;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Sensor_Initialize");
            }
            // Only INIT_FAILED releases the port here; after DEVICE_ERROR the port is left open.
            if (iRetVal == (int)ExitCode.INIT_FAILED)
            {
                comPort.Close();
                comPort.Dispose();
            }
            return iRetVal;
        }

        /// <summary>
        /// Sends the init command and judges the single reply. Trace for "3A 02 00 00 00 07": a
        /// reply of 3A gives Success, the whole six bytes echoed back give DEVICE_ERROR, and
        /// anything else, including no bytes at all, causes one resend with iRetry 1, after which
        /// INIT_FAILED is returned. So the command goes out at most twice.
        /// </summary>
        private int writeInitializeCommand(int iRetry, string strCommand)
        {
            // convert to byte
            byte[] bInitCmd = HexToByte(strCommand);
            //send the command
            comPort.Write(bInitCmd, (int)ExitCode.Success, bInitCmd.Length);

            // The reply is not awaited byte by byte. The fixed pause lets it arrive, and whatever
            // is buffered after the pause is taken as the whole reply.
            Thread.Sleep(4000);
            int iResponsebyte = comPort.BytesToRead;
            // to read the response value
            byte[] bResponseData = new byte[iResponsebyte];
            comPort.Read(bResponseData, (int)ExitCode.Success, iResponsebyte);
            //convert byte to hex
            string result = ByteToHex(bResponseData);
            // ByteToHex puts a space after each byte, so the text is trimmed before comparing; "3A
            // " becomes "3A".
            if (result.Trim().Equals(initCommand))
            {
                return (int)ExitCode.Success;
            }
            else if (result.Trim().Equals(strCommand))
            {
                return (int)ExitCode.DEVICE_ERROR;
            }
            else
            {
                if (iRetry == 0)
                {
                    return writeInitializeCommand(1, strCommand);
                }
                return (int)ExitCode.INIT_FAILED;
            }

        }

        /// <summary>
        /// Open port
        /// </summary>
        /// <returns></returns>
        private bool OpenPort()
        {

            // Returns true with comPort open at 128000 baud, 8 data bits, no parity and one stop
            // bit. It returns false if there are no serial ports, no caption matches a keyword or
            // the named port, or the open throws.
            string[] PortNames = SerialPort.GetPortNames();
            if (PortNames.Count() > 0)
            {
                // WMI is queried for Plug and Play devices whose caption holds "(COM", which ties
                // a device description to its port name.
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
                {
                    var portnames = SerialPort.GetPortNames();
                    var portCaptions = searcher.Get().Cast<ManagementBaseObject>().ToList().Select(p => p["Caption"].ToString());

                    if (portCaptions.Count() > 0)
                    {
                        // Keywords are tried in a fixed order, each matched case-insensitively
                        // through ToLower. The first caption holding the first keyword that
                        // matches anything wins, so only one device is chosen even when several
                        // are attached.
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
                            for (int iCount = 0; iCount < portnames.Count(); iCount++)
                            {
                                // The caption has to contain the port name in brackets, such as
                                // (COM3), to tie the WMI entry to a port that SerialPort can open,
                                // so "COM1" does not match "(COM12)".
                                if (strPortCaption.ToLower().Contains("(" + portnames[iCount].ToLower() + ")"))
                                {
                                    try
                                    {
                                        if (comPort != null && comPort.IsOpen)
                                        {
                                            comPort.Close();
                                        }
                                        // A fresh SerialPort is built so that settings from an
                                        // earlier session do not carry over to this one.
                                        comPort = new SerialPort();

                                        if (comPort.IsOpen)
                                        {
                                            comPort.Close();
                                        }

                                        comPort.BaudRate = 128000;
                                        comPort.DataBits = 8;
                                        comPort.StopBits = StopBits.One;
                                        comPort.Parity = Parity.None;
                                        comPort.PortName = portnames[iCount];

                                        comPort.Open();
                                        return true;
                                    }
                                    catch(Exception ex)
                                    {
                                        comPort.Dispose();
                                        comPort.Close();
                                        // An open failure is logged, and the method goes on to
                                        // return false.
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
        /// Creating initialize command
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        private string CreateInitializeCommand(string partNumber)
        {
            try
            {
                selectedPartNumber = partNumber;
                // Part numbers not starting with MPR give an empty command. One shorter than three
                // characters throws in Substring and also ends with the empty string through the
                // catch below.
                if (string.IsNullOrEmpty(partNumber) || !(partNumber.Substring(0, 3)).Equals("MPR"))
                {
                    return string.Empty;
                }

                string initializeCommand = initCommand;
                char[] chaNumber = partNumber.ToArray();

                // The second-to-last character picks the four middle bytes. For example, a part
                // number ending in "1A" has '1' there, giving "3A 01 18 00 00 07". A character not
                // listed adds nothing, leaving "3A 07".
                char outputType = chaNumber[chaNumber.Length - 2];

                if (outputType.Equals('S'))
                {
                    initializeCommand += " 02 00 00 00";
                }
                else if (outputType.Equals('0'))
                {
                    initializeCommand += " 01 08 00 00";
                }
                else if (outputType.Equals('1'))
                {
                    initializeCommand += " 01 18 00 00";
                }
                else if (outputType.Equals('2'))
                {
                    initializeCommand += " 01 28 00 00";
                }
                else if (outputType.Equals('A'))
                {
                    initializeCommand += " 03 00 00 00";
                }
                else if (outputType.Equals('3'))
                {
                    initializeCommand += " 01 38 00 00";
                }
                else if (outputType.Equals('4'))
                {
                    initializeCommand += " 01 48 00 00";
                }
                else if (outputType.Equals('5'))
                {
                    initializeCommand += " 01 58 00 00";
                }
                else if (outputType.Equals('6'))
                {
                    initializeCommand += " 01 68 00 00";
                }
                else if (outputType.Equals('7'))
                {
                    initializeCommand += " 01 78 00 00";
                }
                else if (outputType.Equals('8'))
                {
                    initializeCommand += " 01 88 00 00";
                }
                initializeCommand += " 07";
                return initializeCommand;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "CreateInitializeCommand");
                return string.Empty;
            }
        }





        #endregion
        #region Configu
        /// <summary>
        /// Create config command
        /// </summary>
        /// <param name="DataRate"></param>
        /// <returns></returns>
        public int Sensor_Config(int DataRate)
        {
            // PARAM_ERROR is returned when writing or reading throws, or when the reply lacks the
            // 3C acknowledgement.
            int result = ((int)ExitCode.PARAM_ERROR);
            try
            {
                // For example, DataRate 16 is sent as the two bytes 3C and 10.
                byte[] btConfig = HexToByte(CreateConfigCommand(DataRate));

                comPort.Write(btConfig, (int)ExitCode.Success, btConfig.Length);

                // As with init, the reply is whatever has arrived after a fixed pause.
                Thread.Sleep(4000);

                int iResponsebyte = comPort.BytesToRead;

                byte[] bResponseData = new byte[iResponsebyte];

                comPort.Read(bResponseData, (int)ExitCode.Success, iResponsebyte);

                string strResponse = ByteToHex(bResponseData);
                // The sample lists, the averaging group and the partial frame are reset before the
                // reply is checked, so the next Sensor_Read starts from an empty state even if the
                // acknowledgement is missing.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                avgFrames.Clear();
                strPartialFrame = string.Empty;

                // The reply may carry frame bytes around the acknowledgement, so the hex text is
                // cut at every 41 and 42, and any piece that trims to 3C counts as success. For
                // example, a reply of "3C " alone gives one piece that trims to "3C".
                if (!string.IsNullOrEmpty(strResponse.Split(new string[] { "41", "42" }, StringSplitOptions.None).FirstOrDefault(s => s.Trim().Equals(configCommand))))
                {
                    result = ((int)ExitCode.Success);
                }

            }
            catch
            {
            }
            return result;
        }

        private string CreateConfigCommand(int DataRate)
        {
            // DataRate is written as 2 hex digits. For example, 16 gives "10" and 10 gives "0A".
            string hex = DataRate.ToString("X2");
            return configCommand + " " + hex;
        }
        #endregion

        #region Sensor Information
        /// <summary>
        /// Get sensor information
        /// </summary>
        /// <param name="SerialNo"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public int Sensor_GetInfo(string SerialNo, int len)
        {
            return (int)ExitCode.Success;


        }
        #endregion

        #region Sensor Read
        /// <summary>
        /// 0 turns averaging off; a value N above 0 makes each sample the mean of N consecutive
        /// frames.
        /// </summary>
        public void SetAvgRate(int iAvgRate)
        {
            this.iAvgRate = iAvgRate;
        }
        /// <summary>
        /// Sensor data read
        /// </summary>
        /// <param name="TimeStamp"></param>
        /// <param name="TemperatureADC"></param>
        /// <param name="TemperatureData"></param>
        /// <param name="PressureADC"></param>
        /// <param name="PressureData"></param>
        /// <param name="ArraySize"></param>
        /// <returns></returns>
        public int Sensor_Read(out int[] TimeStamp, out int[] TemperatureADC, out double[] TemperatureData, out int[] PressureADC, out double[] PressureData, out string ArraySize, out int len, out int len2, out int len3, out int len4, out int len5, out int len6, bool isAutoZeroFeature, double dAutoZeroFraction = 0.0)
        {
            // Outputs start empty, so a failed read hands back null arrays and an ArraySize of
            // "0".
            TimeStamp = null;
            TemperatureADC = null;
            TemperatureData = null;
            PressureADC = null;
            PressureData = null;
            ArraySize = "0";
            len = len2 = len3 = len4  = len5 = len6 =0;
            dAutoZeroFraction =0;
            // COMMAND_ERROR is left when anything in the try throws, for instance when
            // Sensor_Config has not yet created the sample lists.
            int result = ((int)ExitCode.COMMAND_ERROR);
            try
            {
                // Only what is already buffered is read. A frame that arrives partly is joined
                // from the part kept at the last read and the rest read now.
                int iResponse = comPort.BytesToRead;

                byte[] bResponseData = new byte[iResponse];

                comPort.Read(bResponseData, (int)ExitCode.Success, iResponse);

                string strResponse = strPartialFrame + ByteToHex(bResponseData);
                AddReadValues(strResponse, isAutoZeroFeature);

                // Each array holds only the samples produced by this read. They line up by index,
                // one sample across all five arrays.
                TimeStamp = LocalTimeStampData.ToArray();
                TemperatureADC = LocalTemperatureADC.ToArray();
                TemperatureData = LocalTemperatureData.ToArray();
                PressureADC = LocalPressureADC.ToArray();
                PressureData = LocalPressureData.ToArray();
                ArraySize = Convert.ToString(LocalArraySize);
                result = ((int)ExitCode.Success);
                return result;
            }
            catch
            {
            }
            finally
            {
                // The lists are emptied whether the read succeeded or not, so each sample is
                // handed out once and is not repeated on the next call.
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
        /// Seperate the returned value
        /// </summary>
        /// <param name="result"></param>
        private void AddReadValues(string result,bool isAutoZeroFeature)
        {
            // A frame is "41", nine data bytes and "42", so a data byte 0x41 does not cut it. The
            // text after the last whole frame is kept for the next read.
            MatchCollection frames = Regex.Matches(result, "41 ((?:[0-9A-F]{2} ){9}42)");
            // Example: for "41, nine bytes, 42, then 41 05 " the trailing "41 05 " is kept. When
            // no whole frame is found, the whole text is kept and tried again together with the
            // next bytes.
            strPartialFrame = frames.Count > 0 ? result.Substring(frames[frames.Count - 1].Index + frames[frames.Count - 1].Length) : result;
            // Group 1 drops the leading 41, so each entry is the nine data bytes followed by the
            // closing 42.
            string[] splitValues = frames.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

            int iFrameCount = splitValues.Count();
            for (int j = 0; j < iFrameCount; j++)
            {
                string rowvalue = splitValues[j].Trim();

                if (rowvalue.EndsWith("42"))
                {
                    string[] splitrowValue = rowvalue.Split(new string[] { " " }, StringSplitOptions.None);
                    // The ten pieces are the nine data bytes at indexes 0 to 8 and the trailing 42
                    // at index 9. AvgTempPressure reads indexes 1 to 8.
                    if (splitrowValue.Count() == 10)
                    {
                        double iSumPressureActual = 0, iSumTemperatureRaw = 0;
                        int iSumTimeStamp = 0;
                        double dSumPressureRaw = 0, dSumTemperature = 0;
                        int fTimeStamp = 0, lPressure = 0, lTemperature = 0;
                        double dPressure = 0, dTemperature = 0;

                        // On the first frame after auto-zero is switched on, that frame is added
                        // up five times and divided by five. dAutoZero therefore equals that
                        // frame's scaled pressure. The frame itself is not stored; the frames
                        // after it are.
                        if (isAutoZeroFeature && dAutoZeroCount == 0)
                        {
                            for (int iAvg = 0; iAvg < 5; iAvg++)
                            {
                                 AvgTempPressure(splitrowValue, ref dSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref dSumTemperature, ref iSumTimeStamp);

                            }

                            dAutoZero = iSumPressureActual / 5;
                            dAutoZeroCount++;
                            continue;
                        }
                        // Turning auto-zero off after an offset was taken clears it. The next time
                        // it is switched on, a new offset is taken from the first frame.
                        if(!isAutoZeroFeature && dAutoZeroCount == 1)
                        {
                            dAutoZero = 0;
                            dAutoZeroCount = 0;
                        }

                        // With iAvgRate 0, each frame is summed alone and becomes one sample.
                        if (iAvgRate == 0)
                        {
                             AvgTempPressure(splitrowValue, ref dSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref dSumTemperature, ref iSumTimeStamp);

                        }
                        else
                        {
                            // Frames are kept, across reads too, until iAvgRate of them are in;
                            // then their sums give one sample.
                            avgFrames.Add(splitrowValue);
                            // Example with iAvgRate 4: a read bringing 10 frames yields 2 samples
                            // and leaves 2 frames here for the next read.
                            if (avgFrames.Count < iAvgRate)
                            {
                                continue;
                            }
                            foreach (string[] avgFrame in avgFrames)
                            {
                                 AvgTempPressure(avgFrame, ref dSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref dSumTemperature, ref iSumTimeStamp);

                            }
                            avgFrames.Clear();
                        }


                        // Pressure and temperature are the means over the group. Example with
                        // iAvgRate 2, scaled pressures 1.0 and 1.2 and dAutoZero 0.1: dPressure is
                        // 2.2 / 2 - 0.1 = 1.0.
                        if (iAvgRate > 0)
                        {
                            // Convert.ToInt32 rounds the mean raw reading to the nearest integer,
                            // with halves going to the even one; raw readings 100 and 103 give
                            // 101.5, which becomes 102.
                            lPressure = Convert.ToInt32(dSumPressureRaw / iAvgRate);
                            dPressure = (iSumPressureActual / iAvgRate) -  dAutoZero;
                            lTemperature = Convert.ToInt32(iSumTemperatureRaw / iAvgRate);
                            dTemperature = (dSumTemperature / iAvgRate);
                            // The sample spans all its frames, so its interval is their sum.
                            fTimeStamp = iSumTimeStamp;
                        }
                        else
                        {
                            // Without averaging, the sums hold one frame, so they are that frame's
                            // own values, with the offset taken off the pressure.
                            lPressure = Convert.ToInt32(dSumPressureRaw);
                            dPressure = iSumPressureActual - dAutoZero;
                            lTemperature = Convert.ToInt32(iSumTemperatureRaw);
                            dTemperature = (dSumTemperature);
                            fTimeStamp = iSumTimeStamp;


                        }

                        // The five lists are appended together, keeping one shared index per
                        // sample.
                        LocalPressureADC.Add(lPressure);
                        LocalPressureData.Add(dPressure);
                        LocalTemperatureADC.Add(lTemperature);
                        LocalTemperatureData.Add(dTemperature);
                        LocalTimeStampData.Add(fTimeStamp);
                        LocalArraySize++;
                    }
                }
            }
        }
        #region Seperate Temp and Presssure
        /// <summary>
        /// Decodes one frame's data bytes and adds its values into the caller's running sums, so
        /// calling it over N frames leaves totals that the caller divides by N.
        /// </summary>
        private void AvgTempPressure(string[] splitrowValue,
            ref double iSumPressureRaw, ref double iSumPressureActual,
            ref double iSumTemperatureRaw, ref double iSumTemperatureActual,
            ref int iSumTimeStamp)
        {
            //040072 42 / 93FFB00888FB
            int iPressureRaw = Convert.ToInt32(UInt64.Parse(splitrowValue[1] + splitrowValue[2] + splitrowValue[3], NumberStyles.HexNumber));
            // Bytes 1 to 3 are read above as one big-endian 24-bit number, for example "80 00 00"
            // gives 8388608, and are then scaled into the part's pressure range.
            double dPressureActual = FindPressureValue(iPressureRaw);

            iSumPressureRaw = iSumPressureRaw + iPressureRaw;
            iSumPressureActual = iSumPressureActual + dPressureActual;

            // Bytes 4 to 6 form the raw temperature in the same way. The raw sums are doubles, so
            // adding many frames does not overflow an int.
            string sTemperatureHex = splitrowValue[4] + splitrowValue[5] + splitrowValue[6];
            int iTemperatureRaw = HexToInt(sTemperatureHex);
            double dTemperatureActual = FindTemperatureValue(iTemperatureRaw);
            iSumTemperatureRaw = iSumTemperatureRaw + iTemperatureRaw;
            iSumTemperatureActual = iSumTemperatureActual + dTemperatureActual;

            // Bytes 7 and 8 form a 16-bit count that is halved and rounded to the nearest integer,
            // with halves going to the even one; 0x0003 gives 1.5, which becomes 2.
            int iTimeStamp = Convert.ToInt32(Convert.ToInt32(UInt64.Parse(splitrowValue[7] + splitrowValue[8], NumberStyles.HexNumber)) * 0.5);
            iSumTimeStamp = iSumTimeStamp + iTimeStamp;
        }
        #endregion
        #region Convert to Presentage
        private double ConvertToPresentage(int pressureRaw)
        {
            return ((pressureRaw * 80) / 13107.0);
        }
        #endregion
        #region Hex To Int
        /// <summary>
        /// Parse the raw temperature hex value
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        private int HexToInt(string hexString)
        {
            // The six hex digits are taken as they are.
            return Int32.Parse(hexString, NumberStyles.HexNumber);
        }
        #endregion
        #region "And 3F"
        private string PressureAnd3F(string hexString)
        {
            int num = Int32.Parse(hexString, NumberStyles.HexNumber);
            return String.Format("{0:X}", num & 0x3f);
        }
        #endregion
        #region "Find Pressure Value"
        /// <summary>
        /// Maps a raw reading linearly from the span dP_min to dP_max onto OutputMin to OutputMax
        /// of the range entry, rounded to three decimals. It needs both RangeData and
        /// selectedPartNumber, which Sensor_Initialize sets.
        /// </summary>
        private double FindPressureValue(int pressureRawData)
       {

            double dP_min = 0;
            double dP_max = 0;

            // The part number's last character, 'A' or 'B', chooses which raw span applies.
            char last = selectedPartNumber[selectedPartNumber.Length - 1];

            //dP(min) ≙ P_min  and dP(max) ≙ P_max


            if (last.Equals('A'))
            {
                // → 10 % of 24 bit = 1677721.6
                dP_min = 1677721.6;
                // → 90 % of 24 bit = 15099494
                dP_max = 15099494;
            }
            else if (last.Equals('B'))
            {
                // → 10 % of 22 bit = 419430.4
                dP_min = 419430.4;
                // → 90 % of 22 bit = 3774873.6
                dP_max = 3774873.6;
            }


            // Example for 'A' with a 0 to 1.0 range: raw 8388608 gives (8388608 - 1677721.6) * 1.0
            // / 13421772.4, which rounds to 0.5. Raw 1677721.6 maps to 0 and raw 15099494 maps to
            // 1.0.
            return Math.Round((((pressureRawData - dP_min) * (RangeData.OutputMax - RangeData.OutputMin))/(dP_max - dP_min) + RangeData.OutputMin), 3, MidpointRounding.AwayFromZero);
        }
        #endregion
        #region Find temperature value
        /// <summary>
        /// Maps the 24-bit raw temperature linearly onto -40 to 85 and rounds to two decimals.
        /// </summary>
        private double FindTemperatureValue(int tempratureRawData)
        {
            //dT(min) ≙ T_min  and dT(max) ≙ T_max
            double dT_min = 0;
            double dT_max = 16777216;

            double Temp_max = 85;
            double Temp_min = -40;

            // Example: raw 8388608 gives 8388608 * 125 / 16777216 - 40 = 62.5 - 40 = 22.5, and raw
            // 0 gives -40.
            return Math.Round((((tempratureRawData - dT_min) * (Temp_max - Temp_min) / dT_max) + Temp_min),2,MidpointRounding.AwayFromZero);
        }
        #endregion
        #endregion
        #region "Sensor Close"
        /// <summary>
        /// Sends the single stop byte 3E and releases the port. It returns PARAM_ERROR only if the
        /// write throws.
        /// </summary>
        public int Sensor_Close()
        {
            int result = ((int)ExitCode.PARAM_ERROR);
            try
            {

                byte[] btStop = HexToByte(stopCommand);

                comPort.Write(btStop, 0, btStop.Length);

                result = ((int)ExitCode.Success);

            }
            catch
            {
            }
            finally
            {
                // The port is let go even when the stop byte cannot be written.
                comPort.Dispose();
                comPort.Close();
            }
            return result;

        }
        #endregion
        #region "Hex to byte"
        /// <summary>
        /// Convert hex to byte
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private byte[] HexToByte(string msg)
        {
            // Spaces are dropped, and each pair of hex digits becomes one byte; "3C 10" gives the
            // bytes 0x3C and 0x10. An even number of digits is expected.
            msg = msg.Replace(" ", "");
            byte[] comBuffer = new byte[msg.Length / 2];
            for (int i = 0; i < msg.Length; i += 2)
                comBuffer[i / 2] = Convert.ToByte(msg.Substring(i, 2), 16);
            return comBuffer;
        }
        #endregion
        #region "Byte to hex"
        /// <summary>
        /// Convert byte to hex
        /// </summary>
        /// <param name="comByte"></param>
        /// <returns></returns>
        private string ByteToHex(byte[] comByte)
        {
            // Each byte becomes two upper-case hex digits and a space; the bytes 0x3A and 0x0F
            // give "3A 0F ". The regex in AddReadValues and the string compares in
            // writeInitializeCommand rely on this single-space layout.
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            foreach (byte data in comByte)
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
            return builder.ToString().ToUpper();
        }
        #endregion

        /// <summary>
        /// Function to get pressuer ranges
        /// </summary>
        /// <param name="PartNumber"></param>
        private void GetPressureRange(string PartNumber)
        {
            // Characters 5 to 10 of the part number are the range code. A part number with
            // "0025PA" there gets OutputMin 0 and OutputMax 25. Matching against the table is
            // exact and case-sensitive.
            string RangeValues = PartNumber.Substring(5, 6);
            List<PressureRangeData> pressureRangeDatas = new List<PressureRangeData>{
                new PressureRangeData(){ RangeValue = "0001BA", OutputMin = 0, OutputMax = 1.0 },
                new PressureRangeData(){ RangeValue = "01.6BA", OutputMin = 0, OutputMax = 1.6 },
                new PressureRangeData(){ RangeValue = "02.5BA", OutputMin = 0, OutputMax = 2.5 },
                new PressureRangeData(){ RangeValue = "0300BA", OutputMin = 0, OutputMax = 300 },
                new PressureRangeData(){ RangeValue = "0100KA", OutputMin =0 , OutputMax = 100 },
                new PressureRangeData(){ RangeValue = "0160KA", OutputMin = 0, OutputMax = 160 },
                new PressureRangeData(){ RangeValue = "0250KA", OutputMin = 0, OutputMax = 250 },
                new PressureRangeData(){ RangeValue = "0300KA", OutputMin = 0, OutputMax = 300 },
                new PressureRangeData(){ RangeValue = "0015PA", OutputMin = 0, OutputMax = 15 },
                new PressureRangeData(){ RangeValue = "0025PA", OutputMin = 0, OutputMax = 25 },
                new PressureRangeData(){ RangeValue = "0030PA", OutputMin = 0, OutputMax = 30 },
                new PressureRangeData(){ RangeValue = "0300PA", OutputMin = 0, OutputMax = 300 },
                new PressureRangeData(){ RangeValue = "0040MG", OutputMin = 0, OutputMax = 40 },
                new PressureRangeData(){ RangeValue = "0060MG", OutputMin = 0, OutputMax = 60 },
                new PressureRangeData(){ RangeValue = "0100MG", OutputMin = 0, OutputMax = 100 },
                new PressureRangeData(){ RangeValue = "0160MG", OutputMin = 0, OutputMax = 160 },
                new PressureRangeData(){ RangeValue = "0250MG", OutputMin = 0, OutputMax = 250 },
                new PressureRangeData(){ RangeValue = "0300MG", OutputMin = 0, OutputMax = 300 },
                new PressureRangeData(){ RangeValue = "0400MG", OutputMin = 0, OutputMax = 400 },
                new PressureRangeData(){ RangeValue = "0600MG", OutputMin = 0, OutputMax = 600 },
                new PressureRangeData(){ RangeValue = "0001BG", OutputMin = 0, OutputMax = 1.0 },
                new PressureRangeData(){ RangeValue = "01.6BG", OutputMin = 0, OutputMax = 1.6 },
                new PressureRangeData(){ RangeValue = "02.5BG", OutputMin = 0, OutputMax = 2.5 },
                new PressureRangeData(){ RangeValue = "0300BG", OutputMin = 0, OutputMax = 300 },
                new PressureRangeData(){ RangeValue = "0004KG", OutputMin = 0, OutputMax = 4 },
                new PressureRangeData(){ RangeValue = "0006KG", OutputMin = 0, OutputMax = 6 },
                new PressureRangeData(){ RangeValue = "0010KG", OutputMin = 0, OutputMax = 10 },
                new PressureRangeData(){ RangeValue = "0016KG", OutputMin = 0, OutputMax = 16 },
                new PressureRangeData(){ RangeValue = "0025KG", OutputMin = 0, OutputMax = 25 },
                new PressureRangeData(){ RangeValue = "0040KG", OutputMin = 0, OutputMax = 40 },
                new PressureRangeData(){ RangeValue = "0060KG" ,OutputMin = 0, OutputMax = 60 },
                new PressureRangeData(){ RangeValue = "0100KG" ,OutputMin = 0, OutputMax = 100 },
                new PressureRangeData(){ RangeValue = "0160KG" ,OutputMin = 0, OutputMax = 160 },
                new PressureRangeData(){ RangeValue = "0250KG" ,OutputMin = 0, OutputMax = 250 },
                new PressureRangeData(){ RangeValue = "0300KG" ,OutputMin = 0, OutputMax = 300 },
                new PressureRangeData(){ RangeValue = "0001PG" ,OutputMin = 0, OutputMax = 1 },
                new PressureRangeData(){ RangeValue = "0005PG" ,OutputMin = 0, OutputMax = 5 },
                new PressureRangeData(){ RangeValue = "0015PG" ,OutputMin = 0, OutputMax = 15 },
                new PressureRangeData(){ RangeValue = "0030PG" ,OutputMin = 0, OutputMax = 30 },
                new PressureRangeData(){ RangeValue = "0004NG" ,OutputMin = 0, OutputMax = 4 },
                new PressureRangeData(){ RangeValue = "0006NG" ,OutputMin = 0, OutputMax = 6 },
                new PressureRangeData(){ RangeValue = "0010NG" ,OutputMin = 0, OutputMax = 10 },
                new PressureRangeData(){ RangeValue = "0012NG" ,OutputMin = 0, OutputMax = 12 },
                new PressureRangeData(){ RangeValue = "0016NG" ,OutputMin = 0, OutputMax = 16 },
                new PressureRangeData(){ RangeValue = "0025NG" ,OutputMin = 0, OutputMax = 25 },
                new PressureRangeData(){ RangeValue = "0040NG" ,OutputMin = 0, OutputMax = 40 },
                new PressureRangeData(){ RangeValue = "0060NG" ,OutputMin = 0, OutputMax = 60 },
                new PressureRangeData(){ RangeValue = "0100NG" ,OutputMin = 0, OutputMax = 100 },
                new PressureRangeData(){ RangeValue = "0160NG" ,OutputMin = 0, OutputMax = 160 },
                new PressureRangeData(){ RangeValue = "0250NG" ,OutputMin = 0, OutputMax = 250 },
                new PressureRangeData(){ RangeValue = "0300NG" ,OutputMin = 0, OutputMax = 300 },
                new PressureRangeData(){ RangeValue = "0300YG" ,OutputMin = 0, OutputMax = 300 },

            };

            // RangeData is read later by FindPressureValue for every frame.
            RangeData = pressureRangeDatas.FirstOrDefault(s => s.RangeValue.Equals(RangeValues));
        }

        /// <summary>
        /// Return codes of the public methods, handed out as their int values; for example,
        /// Sensor_Config returns 11 when the acknowledgement is missing.
        /// </summary>
        private enum ExitCode
        {
            Success = 0,
            INIT_FAILED = 1,
            COMM_FAILED = 2,
            DEVICE_ERROR = 3,
            PARAM_ERROR = 11,
            COMMAND_ERROR = 12
        };
    }
}
