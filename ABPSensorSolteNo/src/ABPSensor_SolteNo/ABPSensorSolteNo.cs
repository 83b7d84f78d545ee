using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.IO;
using System.Management;
using System.Security.Principal;
using System.Security.AccessControl;

namespace ABPSensor_SolteNo
{
    public class ABPSensorSolteNo
    {
        private const string initCommand = "3A";
        private const string infoCommand = "3B";
        private const string configCommand = "3C";
        private const string stopCommand = "3E";
        const string strSensorCommonFolder = @"\SensorEvalKit002";
        public double dAutoZero = 0;
        public int dAutoZeroCount = 0;
        private int iAvgRate;
        // Frames taken so far towards the next average, kept across reads.
        private List<string[]> avgFrames = new List<string[]>();
        // The start of a frame that was still arriving at the last read.
        private string strPartialFrame = string.Empty;
        private PressureRangeData RangeData { get; set; }
        private int LocalArraySize { get; set; }
        private List<int> LocalTemperatureADC { get; set; }
        private List<double> LocalTemperatureData { get; set; }
        private List<int> LocalPressureADC { get; set; }
        private List<double> LocalPressureData { get; set; }
        private List<int> LocalTimeStampData { get; set; }

        private SerialPort comPort = new SerialPort();

        /// <summary>
        /// Constructor
        /// </summary>
        public ABPSensorSolteNo() { }


        protected void WriteLog(Exception ex, string methodName)
        {
            try
            {
                string strFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + strSensorCommonFolder;
                // One log file is kept per user per day. The ddMMyy stamp rolls over at local
                // midnight.
                string strFileName = "ErrorLog_" + Environment.UserName + "_" + DateTime.Now.ToString("ddMMyy") + ".txt";
                string strFile = strFolderPath + @"\" + strFileName;

                // When the shared folder is first created, the built-in Users group is given
                // Modify rights, so any account can append to the logs.
                SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                if (!Directory.Exists(strFolderPath))
                {
                    DirectoryInfo directoryInfo = Directory.CreateDirectory(strFolderPath);

                    DirectorySecurity directorySecurity = directoryInfo.GetAccessControl();
                    AccessRule fileRule = new FileSystemAccessRule(sid, FileSystemRights.Modify, AccessControlType.Allow);
                    bool isModified;
                    directorySecurity.ModifyAccessRule(AccessControlModification.Add, fileRule, out isModified);

                    directoryInfo.SetAccessControl(directorySecurity);
                }

                // Creates the file up front so the appending writer below always opens an existing
                // file.
                if (!File.Exists(strFile))
                {
                    using (FileStream fs = new FileStream(strFile, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Close();
                    }
                }

                using (StreamWriter sw = new StreamWriter(strFile, true))
                {
                    sw.WriteLine("*************************Start*****************************");
                    sw.WriteLine("Log Time : " + DateTime.Now.ToString("dd/MM/yy hh:mm tt"));
                    sw.WriteLine("Function Name : " + methodName);
                    if (ex != null)
                    {
                        sw.WriteLine("Message : " + ex.Message);
                        sw.WriteLine("StackTrace :" + ex.StackTrace);
                    }
                    sw.WriteLine("*************************End*****************************");
                    sw.WriteLine("");
                    sw.Close();
                }
            }
            catch (Exception)
            { }
        }



        /// <summary>
        /// Initialize the Sensor
        /// </summary>
        /// <param name="PartNo">Part No (Supported)</param>
        /// <returns>0 - Success, 1 - Failed (invalid Part No / no response), 2 - Com port issue, 3 - Command echoed</returns>
        public int Sensor_Initialize(string PartNo)
        {
            // Starts at 2, so a port that cannot be opened, or an exception, reports a port
            // problem. Only result 1 closes the port here; results 3 and 2 leave it as it is.
            int response = 2;
            try
            {
                if (OpenPort())
                {
                    WriteLog(null, "Port open");
                    string strInitCommand = CreateInitializeCommand(PartNo);
                    WriteLog(null, "Part Number: " + PartNo + " Command:" + strInitCommand );
                    if (!string.IsNullOrEmpty(strInitCommand))
                    {
                        response = writeInitializeCommand(0, strInitCommand);
                        WriteLog(null, "Part Number: " + PartNo + " Init Command:" + response.ToString());
                        if (response == 0)
                        {
                            // The range table must be loaded before any Sensor_Read, because the
                            // pressure conversion depends on it; a part whose range is not in it
                            // is refused.
                            GetPressureRange(PartNo);
                            if (RangeData == null)
                            {
                                response = 1;
                            }
                        }
                    }
                    else
                    {
                        response = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Sensor_Initialize");
            }
            if (response == 1)
            {
                comPort.Close();
                comPort.Dispose();
            }
            return response;
        }

        /// <summary>
        /// Write Init Command, check response and returns success or failure
        /// </summary>
        /// <param name="iRetry"></param>
        /// <param name="strCommand">init command</param>
        /// <returns></returns>
        private int writeInitializeCommand(int iRetry, string strCommand) // returns 0 - Success, 1 - Failed, 3 - Command echoed.
        {
            byte[] bytCommand = HexToByte(strCommand); // create byte array for hex string

            comPort.Write(bytCommand, 0, bytCommand.Length); // Send data to port
            // The reply is read in one go after a fixed 2 s wait. Bytes that arrive later are left
            // in the buffer for the next read.
            System.Threading.Thread.Sleep(2000); // wait some time respond

            int length = comPort.BytesToRead; // No of bytes
            byte[] data = new byte[length];
            // Read may return fewer bytes than requested. Only the bytes actually read are
            // meaningful, and the rest of the array stays zero.
            comPort.Read(data, 0, length); // Read the response


            string sResponse = ByteToHex(data).Trim(); // convert the byte to hex
            // Success means the kit answered with exactly the init opcode "3A", which is the class
            // constant.
            if (sResponse.Trim().Equals(initCommand))
            {
                return 0;
            }
            else if (sResponse.Trim().Equals(strCommand))
            {
                return 3;
            }
            else if (iRetry == 0)
            {
                return writeInitializeCommand(1, strCommand);
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Open the COM port
        /// </summary>
        /// <returns></returns>
        private bool OpenPort()
        {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames(); // available port names

            if (ports.Count() > 0)
            {
                // Selects Plug and Play devices whose caption holds "(COM", so each caption
                // carries its port name for the match below.
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
                {
                    var portCaptions = searcher.Get().Cast<ManagementBaseObject>().ToList().Select(p => p["Caption"].ToString());
                    if (portCaptions.Count() > 0)
                    {
                        // Vendor text is searched in this order, and the first match wins when
                        // several kits are attached.
                        string strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("renesas"));
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("arduino")); // to support old kit
                        }
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("silicon")); // to support old kit
                        }
                        if (strPortCaption == null)
                        {
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("genuino")); // to support old kit
                        }

                        if (!string.IsNullOrEmpty(strPortCaption))
                        {
                            for (int iPort = 0; iPort < ports.Count(); iPort++)
                            {
                                // The caption names its port in brackets, as in "(COM12)", so
                                // "COM1" does not match it. Ports are tried in GetPortNames order.
                                if (strPortCaption.ToLower().Contains("(" + ports[iPort].ToLower() + ")"))
                                {
                                    try
                                    {
                                        // A port left open by an earlier initialize is closed
                                        // before it is replaced.
                                        if (comPort.IsOpen)
                                        {
                                            comPort.Close();
                                        }
                                        comPort = new SerialPort();
                                        // Opens at 128000 baud, 8 data bits, 1 stop bit and no
                                        // parity.
                                        comPort.BaudRate = 128000;
                                        comPort.DataBits = 8;
                                        comPort.StopBits = StopBits.One;
                                        comPort.Parity = Parity.None;
                                        comPort.PortName = ports[iPort];
                                        comPort.Open();
                                        return true;
                                    }
                                    catch (Exception ex)
                                    {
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
        /// Create Initialize Command based on the Part No
        /// </summary>
        /// <param name="partNumber">Part No</param>
        /// <returns>Command String</returns>
        private string CreateInitializeCommand(string partNumber)
        {
            try
            {
                // Substring(0, 3) throws for part numbers shorter than 3 characters. The catch
                // below turns that into an empty command, which the caller reports as 1.
                if (string.IsNullOrEmpty(partNumber) || !partNumber.Substring(0, 3).Equals("ABP"))
                {
                    return string.Empty;
                }
                string cmdCommand = initCommand;

                char[] chars = partNumber.ToArray();
                // Reads the interface code from the third-to-last character. When that character
                // matches none of the branches, no interface bytes are appended.
                char Interface = chars[chars.Length - 3];
                if (Interface.Equals('S'))
                {
                    cmdCommand += " 02 00 00 00";
                }
                else if (Interface.Equals('A'))
                {
                    cmdCommand += " 03 00 00 00";
                }
                else if (Interface.Equals('0'))
                {
                    cmdCommand += " 01 08 00 00";
                }
                else if (Interface.Equals('1'))
                {
                    cmdCommand += " 01 18 00 00";
                }
                else if (Interface.Equals('2'))
                {
                    cmdCommand += " 01 28 00 00";
                }

                // Reads the units from the 12th-from-last character, so a part number shorter than
                // 12 throws here. Any letter other than D, M or L adds "02".
                char units = chars[chars.Length - 12];
                if (units.Equals('D'))
                {
                    cmdCommand += " 09";
                }
                else if (units.Equals('M'))
                {
                    cmdCommand += " 0A";
                }
                else if (units.Equals('L'))
                {
                    cmdCommand += " 0B";
                }
                else
                {
                    cmdCommand += " 02";
                }
                return cmdCommand;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "CreateInitializeCommand");
                return string.Empty;
            }
        }

        /// <summary>
        /// Sensor Configure the Sensor and set the rate for Sensor 
        /// </summary>
        /// <param name="DataRate">Data Rate</param>
        /// <returns>0 - Success, 11 - Failed</returns>
        public int Sensor_Config(int DataRate)
        {
            int ret_val = 11;
            try
            {
                byte[] ConfigCommandHex = HexToByte(CreateConfigCommand(DataRate));
                comPort.Write(ConfigCommandHex, 0, ConfigCommandHex.Length); // Send data to port
                // Waits a fixed 4 s, then looks for the "3C" opcode as its own token between the
                // "41" and "42" markers in the reply.
                System.Threading.Thread.Sleep(4000); // wait some time respond

                // Read the response
                int length = comPort.BytesToRead; // No of bytes
                byte[] data = new byte[length];
                comPort.Read(data, 0, length); // Read the response

                string sResponse = ByteToHex(data); // convert the byte to hex

                // The sample lists are first created here, so Sensor_Config must run before
                // Sensor_Read.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                avgFrames.Clear();
                strPartialFrame = string.Empty;
                // Splits on the frame marker texts so the acknowledgement can be found among any
                // sample frames that are already streaming.
                string[] splitRow = sResponse.Split(new string[] { "41", "42" }, StringSplitOptions.None);
                string strRow = splitRow.FirstOrDefault(s => s.Trim().Equals(configCommand));
                if (!string.IsNullOrEmpty(strRow))
                {
                    ret_val = 0; // success
                }

            }
            catch
            { }
            return ret_val;
        }

        /// <summary>
        /// Build the Config commands
        /// </summary>
        /// <param name="DataRate">Data Rate</param>
        /// <returns></returns>
        private string CreateConfigCommand(int DataRate)
        {
            // The rate is written as 2 hex digits. Example: 20 gives "14" and 10 gives "0A".
            string convertedValue = DataRate.ToString("X2");
            return configCommand + " " + convertedValue;
        }

        /// <summary>
        /// Read the Sensor Information
        /// </summary>
        /// <param name="SerialNo">Serial Number</param>
        /// <param name="len">Length of string</param>
        /// <returns>Always 0</returns>
        public int Sensor_GetInfo(string SerialNo, int len)
        {
            return 0;
        }

        /// <summary>
        /// Set the Avg Rate
        /// </summary>
        /// <param name="iAvgRate">Avg Rate</param>
        public void SetAvgRate(int iAvgRate)
        {
            this.iAvgRate = iAvgRate;
        }

        /// <summary>
        /// Read the Pressure and Temprature value from Comport and return values 
        /// </summary>
        /// <param name="TimeStamp">Time Stamp Array(out)</param>
        /// <param name="TemperatureADC">TemperatureADC Array(out)</param>
        /// <param name="TemperatureData">TemperatureData Array(out)</param>
        /// <param name="PressureADC">PressureADC Array(out)</param>
        /// <param name="PressureData">PressureData Array(out)</param>
        /// <param name="ArraySize">ArraySize (out)</param>
        /// <param name="len">Length of first array</param>
        /// <param name="len2">Length of second array</param>
        /// <param name="len3">Length of third array</param>
        /// <param name="len4">Length of fourth array</param>
        /// <param name="len5">Length of fifth array</param>
        /// <param name="len6">Length of sixth array</param>
        /// <param name="isAutoZeroFeature">IsAutoZero Feature</param>
        /// <returns>0 - Success, 12 - Failed</returns>
        public int Sensor_Read(out int[] TimeStamp,
                            out int[] TemperatureADC,
                            out double[] TemperatureData,
                            out int[] PressureADC,
                            out double[] PressureData,
                            out string ArraySize,
                            out int len, out int len2, out int len3, out int len4, out int len5, out int len6, bool isAutoZeroFeature)
        {
            TimeStamp = null;
            TemperatureADC = null;
            TemperatureData = null;
            PressureADC = null;
            PressureData = null;
            ArraySize = "0";
            // The len outputs are never set past this point, so callers always receive 0 for them.
            len = len2 = len3 = len4 = len5 = len6 = 0;
            int ret_val = 12;
            try
            {

                // Reads whatever bytes are waiting right now. A frame split across two calls is
                // joined from the part kept at the last read and the rest read now.
                int length = comPort.BytesToRead;
                byte[] data = new byte[length];
                comPort.Read(data, 0, length);

                string sResponse = strPartialFrame + ByteToHex(data); // convert the byte to hex

                AddReadValues(sResponse, isAutoZeroFeature);
                // If Sensor_Config has not run, these lists are null and ToArray throws. The catch
                // then returns 12 with the arrays still null.
                TimeStamp = LocalTimeStampData.ToArray();
                TemperatureADC = LocalTemperatureADC.ToArray();
                TemperatureData = LocalTemperatureData.ToArray();
                PressureADC = LocalPressureADC.ToArray();
                PressureData = LocalPressureData.ToArray();
                ArraySize = Convert.ToString(LocalArraySize);
                ret_val = 0;
            }
            catch
            {  }
            finally
            {
                // Clears the buffers whether the parse succeeded or failed, so each call returns
                // only the frames decoded from this read.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                LocalArraySize = 0;
            }
            return ret_val;
        }

        /// <summary>
        /// Add the new values to arraylist
        /// </summary>
        /// <param name="result">Response String</param>
        private void AddReadValues(string result, bool isAutoZeroFeature)
        {

            // A frame is "41", six data bytes and "42", so a data byte 0x41 does not cut it. The
            // text after the last whole frame is kept for the next read.
            MatchCollection frames = Regex.Matches(result, "41 ((?:[0-9A-F]{2} ){6}42)");
            strPartialFrame = frames.Count > 0 ? result.Substring(frames[frames.Count - 1].Index + frames[frames.Count - 1].Length) : result;
            string[] splitRow = frames.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            int rowCount = splitRow.Count();
            for (int rowValue = 0; rowValue < rowCount; rowValue++)
            {
                string splitrowValue = splitRow[rowValue].Trim();
                if (splitrowValue.EndsWith("42"))
                {
                    string[] splitvalue = splitrowValue.Split(new string[] { " " }, StringSplitOptions.None);
                    // A frame holds exactly 7 tokens: 2 pressure bytes, 2 temperature bytes, 2
                    // timestamp bytes and the trailing "42". A row with any other count is skipped
                    // without notice.
                    if (splitvalue.Count() == 7)
                    {
                        double iSumPressureRaw = 0;
                        double iSumPressureActual = 0;
                        double iSumTemperatureRaw = 0;
                        double iSumTemperatureActual = 0;
                        int iSumTimeStamp = 0;

                        int finalPressureRaw = 0;
                        double finalPressureActual = 0.0;
                        int finalTemperatureRaw = 0;
                        double finalTemperatureActual = 0.0;
                        int finalTimeStamp = 0;

                        // Auto-zero takes the first valid frame, adds the same frame five times
                        // and divides by 5. That sets the offset to that single frame's pressure,
                        // and the frame itself is not reported; the frames after it are.
                        if (isAutoZeroFeature && dAutoZeroCount == 0)
                        {
                            for (int AutoZero = 0; AutoZero < 5; AutoZero++)
                            {
                                AvgTempPressure(splitvalue, ref iSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                            }
                            dAutoZero = iSumPressureActual / 5;
                            dAutoZeroCount++;
                            continue;
                        }
                        else if (!isAutoZeroFeature && dAutoZeroCount == 1)
                        {
                            dAutoZero = 0;
                            dAutoZeroCount = 0;
                        }

                        if (iAvgRate == 0)
                        { // no average required
                            AvgTempPressure(splitvalue, ref iSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                        }
                        else
                        { // get avg datas
                            // Frames are kept, across reads too, until iAvgRate of them are in;
                            // then their sums give one sample.
                            avgFrames.Add(splitvalue);
                            if (avgFrames.Count < iAvgRate)
                            {
                                continue;
                            }
                            foreach (string[] avgFrame in avgFrames)
                            { // avg no
                                AvgTempPressure(avgFrame, ref iSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                            }
                            avgFrames.Clear();
                        }

                        if (iAvgRate > 0)
                        {
                            // Divides by iAvgRate only when it is positive; a negative rate
                            // takes each frame alone.
                            finalPressureRaw = Convert.ToInt32(iSumPressureRaw / iAvgRate);
                            finalPressureActual = (iSumPressureActual / iAvgRate) - dAutoZero;
                            finalTemperatureRaw = Convert.ToInt32(iSumTemperatureRaw / iAvgRate);
                            finalTemperatureActual = iSumTemperatureActual / iAvgRate;
                            // The sample spans all its frames, so its interval is their sum.
                            finalTimeStamp = iSumTimeStamp;
                        }
                        else
                        {
                            finalPressureRaw = Convert.ToInt32(iSumPressureRaw);
                            finalPressureActual = iSumPressureActual - dAutoZero;
                            finalTemperatureRaw = Convert.ToInt32(iSumTemperatureRaw);
                            finalTemperatureActual = iSumTemperatureActual;
                            finalTimeStamp = iSumTimeStamp;
                        }
                        LocalPressureADC.Add(finalPressureRaw);
                        LocalPressureData.Add(finalPressureActual);
                        LocalTemperatureADC.Add(finalTemperatureRaw);
                        LocalTemperatureData.Add(finalTemperatureActual);
                        LocalTimeStampData.Add(finalTimeStamp);
                        LocalArraySize++;
                    }
                }
            }
        }

        /// <summary>
        /// Calculate Average for Pressure and Temperature
        /// </summary>
        /// <param name="iSumPressureRaw"></param>
        /// <param name="iSumPressureActual"></param>
        /// <param name="iSumTemperatureRaw"></param>
        /// <param name="iSumTemperatureActual"></param>
        /// <param name="iSumTimeStamp"></param>
        private void AvgTempPressure(string[] splitrowValue, ref double iSumPressureRaw, ref double iSumPressureActual, ref double iSumTemperatureRaw, ref double iSumTemperatureActual, ref int iSumTimeStamp)
        {
            // Keeps only the low 6 bits of the first byte and appends the second, giving a 14-bit
            // count from 0 to 16383. Example: bytes "C6 66" become "6" + "66", which is 0x666 =
            // 1638.
            int pressureCombine = Convert.ToInt32(UInt64.Parse(PressureAnd3F(splitrowValue[0]) + splitrowValue[1], System.Globalization.NumberStyles.HexNumber));
            double pressureRawData = ConvertToPresentage(pressureCombine);
            double pressureActual = FindPressureValue(pressureCombine);

            iSumPressureRaw += pressureCombine;
            iSumPressureActual += pressureActual;

            string tempcombine = splitrowValue[2] + splitrowValue[3];
            int tempRawData = TemperatureRightShift(tempcombine);
            double temperatureActual = FindTemperatureValue(tempRawData);

            iSumTemperatureRaw += tempRawData;
            iSumTemperatureActual += temperatureActual;

            // The 16-bit value from bytes 5 and 6 is halved, and Convert.ToInt32 rounds the .5 to
            // even. Example: 0x0003 gives 1.5, which becomes 2.
            int timeStamp = Convert.ToInt32(Convert.ToInt32(UInt64.Parse(splitrowValue[4] + splitrowValue[5], System.Globalization.NumberStyles.HexNumber)) * 0.5);
            iSumTimeStamp += timeStamp;
        }

        /// <summary>
        /// ADC Value to Pressure Calculation
        /// </summary>
        /// <param name="pressureRaw">Pressure Raw Count</param>
        /// <returns>Calculated Pressure Value</returns>
        private double ConvertToPresentage(int pressureRaw)
        {
            // Scales a raw count into percent of the 13107-count span, so 13107 gives 80. Its
            // result is summed nowhere; only the count and the ranged pressure feed the totals.
            return ((pressureRaw) * 80) / 13107.0;
        }

        /// <summary>
        /// outputC2 >>5
        /// </summary>
        /// <param name="hexString">Hex String</param>
        /// <returns>Value </returns>
        private int TemperatureRightShift(string hexString)
        {
            int hexValue = Int32.Parse(hexString, System.Globalization.NumberStyles.HexNumber);
            // Drops the 5 low bits of the 16-bit word, so the two bytes give an 11-bit temperature
            // count.
            return hexValue >> 5;
        }

        /// <summary>
        /// outputC1 AND 0x3F
        /// </summary>
        /// <param name="hexString">Hex String</param>
        /// <returns>And value</returns>
        private string PressureAnd3F(string hexString)
        {
            int hexValue = Int32.Parse(hexString, System.Globalization.NumberStyles.HexNumber);
            int result = hexValue & 63;
            return String.Format("{0:X}", result);
        }

        /// <summary>
        /// To find the Pressure Value
        /// </summary>
        /// <param name="pressureRawData">Raw Count</param>
        /// <returns>Value after conversation</returns>
        private double FindPressureValue(int pressureRawData)
        {
            // Maps the count linearly onto the part's range: 1638 gives OutputMin, and 1638 +
            // 13107 = 14745 gives OutputMax. Example on a ±1 range: 8192 gives (6554 × 2 / 13107)
            // − 1 ≈ 0.000.
            double firstPart = ((double)(pressureRawData - 1638) * (RangeData.OutputMax - RangeData.OutputMin));
            double secondpart = 13107.0;
            // Rounds to 3 decimals, with midpoints away from zero. This throws
            // NullReferenceException if GetPressureRange found no match for the part number or was
            // never run.
            return Math.Round((firstPart / secondpart) + RangeData.OutputMin, 3, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// To find the Temperature Value
        /// </summary>
        /// <param name="tempratureRawData">Temperature Raw Count</param>
        /// <returns>Value after Conversion</returns>
        private double FindTemperatureValue(int tempratureRawData)
        {

            // Maps an 11-bit count (0 to 2047) onto −50 to +150. Example: 1023 gives (1023 / 2047
            // × 200) − 50 ≈ 49.95, rounded to 2 decimals.
            return Math.Round((((double)tempratureRawData / 2047) * 200) - 50, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Close the Port
        /// </summary>
        /// <returns>0 - Success, 11 - Failed</returns>
        public int Sensor_Close()
        {
            int ret_val = 11;
            try
            {
                byte[] bytStopCommand = HexToByte(stopCommand);
                comPort.Write(bytStopCommand, 0, bytStopCommand.Length); // Send data to port
                // The stop opcode is written and the port closed at once, with no wait for a
                // reply.
                ret_val = 0; // success
            }
            catch
            { }
            finally
            {
                // The port is let go even when the stop opcode cannot be written.
                comPort.Dispose();
                comPort.Close();
            }
            return ret_val;
        }

        /// <summary>
        /// Convert the Hex to Byte Array
        /// </summary>
        /// <param name="msg">Hex String</param>
        /// <returns>Byte Array</returns>
        private byte[] HexToByte(string msg)
        {
            msg = msg.Replace(" ", "");
            // Assumes an even count of hex digits once spaces are removed. An odd count makes
            // Substring throw at the last pair.
            byte[] comBuffer = new byte[msg.Length / 2];
            for (int i = 0; i < msg.Length; i += 2)
            {
                comBuffer[i / 2] = Convert.ToByte(msg.Substring(i, 2), 16);
            }
            return comBuffer;
        }

        /// <summary>
        /// Convert Byte Array to Hex String
        /// </summary>
        /// <param name="comByte"></param>
        /// <returns></returns>
        private string ByteToHex(byte[] comByte)
        {
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            foreach (byte data in comByte)
            {
                // Each byte becomes two uppercase hex digits plus a space, for example 0x3A
                // becomes "3A ". The parsers split on that single space.
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
            }
            return builder.ToString().ToUpper();
        }

        private void GetPressureRange(string PartNumber)
        {
            // Takes the 5 characters at index 7 as the range code, for example "001BD". Shorter
            // part numbers throw to the caller.
            string RangeValues = PartNumber.Substring(7, 5);

            List<PressureRangeData> objValues
                = new List<PressureRangeData>()
                {
                     new PressureRangeData() { RangeValue = "060MD", OutputMin = -60.0, OutputMax = 60.0 },
                     new PressureRangeData() { RangeValue = "100MD", OutputMin = -100.0, OutputMax = 100.0 },
                     new PressureRangeData() { RangeValue = "160MD", OutputMin = -160.0, OutputMax = 160.0 },
                     new PressureRangeData() { RangeValue = "250MD", OutputMin = -250.0, OutputMax = 250.0 },
                     new PressureRangeData() { RangeValue = "400MD", OutputMin = -400.0, OutputMax = 400.0 },
                     new PressureRangeData() { RangeValue = "600MD", OutputMin = -600.0, OutputMax = 600.0 },
                     new PressureRangeData() { RangeValue = "001BD", OutputMin = -1.0, OutputMax = 1.0 },
                     new PressureRangeData() { RangeValue = "1.6BD", OutputMin = -1.6, OutputMax = 1.6 },
                     new PressureRangeData() { RangeValue = "2.5BD", OutputMin = -2.5, OutputMax = 2.5 },
                     new PressureRangeData() { RangeValue = "004BD", OutputMin = -4.0, OutputMax = 4.0 },
                     new PressureRangeData() { RangeValue = "006KD", OutputMin = -6.0, OutputMax = 6.0 },
                     new PressureRangeData() { RangeValue = "010KD", OutputMin = -10.0, OutputMax = 10.0 },
                     new PressureRangeData() { RangeValue = "016KD", OutputMin = -16.0, OutputMax = 16.0 },
                     new PressureRangeData() { RangeValue = "025KD", OutputMin = -25.0, OutputMax = 25.0 },
                     new PressureRangeData() { RangeValue = "040KD", OutputMin = -40.0, OutputMax = 40.0 },
                     new PressureRangeData() { RangeValue = "060KD", OutputMin = -60.0, OutputMax = 60.0 },
                     new PressureRangeData() { RangeValue = "100KD", OutputMin = -100.0, OutputMax = 100.0 },
                     new PressureRangeData() { RangeValue = "160KD", OutputMin = -160.0, OutputMax = 160.0 },
                     new PressureRangeData() { RangeValue = "250KD", OutputMin = -250.0, OutputMax = 250.0 },
                     new PressureRangeData() { RangeValue = "400KD", OutputMin = -400.0, OutputMax = 400.0 },
                     new PressureRangeData() { RangeValue = "001PD", OutputMin = -1.0, OutputMax = 1.0 },
                     new PressureRangeData() { RangeValue = "005PD", OutputMin = -5.0, OutputMax = 5.0 },
                     new PressureRangeData() { RangeValue = "015PD", OutputMin = -15.0, OutputMax = 15.0 },
                     new PressureRangeData() { RangeValue = "030PD", OutputMin = -30.0, OutputMax = 30.0 },
                     new PressureRangeData() { RangeValue = "060PD", OutputMin = -60.0, OutputMax = 60.0 },
                     new PressureRangeData() { RangeValue = "060MG", OutputMin = 0.0, OutputMax = 60.0 },
                     new PressureRangeData() { RangeValue = "100MG", OutputMin = 0.0, OutputMax = 100.0 },
                     new PressureRangeData() { RangeValue = "160MG", OutputMin = 0.0, OutputMax = 160.0 },
                     new PressureRangeData() { RangeValue = "250MG", OutputMin = 0.0, OutputMax = 250.0 },
                     new PressureRangeData() { RangeValue = "400MG", OutputMin = 0.0, OutputMax = 400.0 },
                     new PressureRangeData() { RangeValue = "600MG", OutputMin = 0.0, OutputMax = 600.0 },
                     new PressureRangeData() { RangeValue = "001BG", OutputMin = 0.0, OutputMax = 1.0 },
                     new PressureRangeData() { RangeValue = "1.6BG", OutputMin = 0.0, OutputMax = 1.6 },
                     new PressureRangeData() { RangeValue = "2.5BG", OutputMin = 0.0, OutputMax =  2.5 },
                     new PressureRangeData() { RangeValue = "004BG", OutputMin = 0.0, OutputMax = 4.0 },
                     new PressureRangeData() { RangeValue = "006BG", OutputMin = 0.0, OutputMax = 6.0 },
                     new PressureRangeData() { RangeValue = "010BG", OutputMin = 0.0, OutputMax = 10.0 },
                     new PressureRangeData() { RangeValue = "006KG", OutputMin = 0.0, OutputMax = 6.0 },
                     new PressureRangeData() { RangeValue = "010KG", OutputMin = 0.0, OutputMax = 10.0 },
                     new PressureRangeData() { RangeValue = "016KG", OutputMin = 0.0, OutputMax = 16.0 },
                     new PressureRangeData() { RangeValue = "025KG", OutputMin = 0.0, OutputMax = 25.0 },
                     new PressureRangeData() { RangeValue = "040KG", OutputMin = 0.0, OutputMax =40.0 },
                     new PressureRangeData() { RangeValue = "060KG", OutputMin = 0.0, OutputMax = 60.0 },
                     new PressureRangeData() { RangeValue = "100KG", OutputMin = 0.0, OutputMax = 100.0 },
                     new PressureRangeData() { RangeValue = "160KG", OutputMin = 0.0, OutputMax = 160.0 },
                     new PressureRangeData() { RangeValue = "250KG", OutputMin = 0.00, OutputMax = 250.0 },
                     new PressureRangeData() { RangeValue = "400KG", OutputMin = 0.0, OutputMax = 400.0 },
                     new PressureRangeData() { RangeValue = "600KG", OutputMin = 0.0, OutputMax = 600.0 },
                     new PressureRangeData() { RangeValue = "001GG", OutputMin = 0.0, OutputMax = 1.0 },
                     new PressureRangeData() { RangeValue = "001PG", OutputMin = 0.0, OutputMax = 1.0 },
                     new PressureRangeData() { RangeValue = "005PG", OutputMin = 0.0, OutputMax = 5.0 },
                     new PressureRangeData() { RangeValue = "015PG", OutputMin = 0.0, OutputMax = 15.0 },
                     new PressureRangeData() { RangeValue = "030PG", OutputMin = 0.0, OutputMax = 30.0 },
                     new PressureRangeData() { RangeValue = "060PG", OutputMin = 0.0, OutputMax = 60.0 },
                     new PressureRangeData() { RangeValue = "100PG", OutputMin = 0.0, OutputMax = 100.0 },
                     new PressureRangeData() { RangeValue = "150PG", OutputMin = 0.0, OutputMax = 150.0 },
                };

            // If no entry matches, RangeData stays null and Sensor_Initialize refuses the part.
            RangeData = objValues.FirstOrDefault(s => s.RangeValue.Equals(RangeValues));
        }
    }
}
