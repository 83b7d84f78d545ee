/*
 * Drives a humidity and temperature sensor over a serial port and decodes its replies into raw
 * counts and scaled values. Sensor_Initialize must run first, since OpenPort creates and opens
 * comPort there. Sensor_Config then sends the config command and resets the sample lists, the
 * averaging buffer and the partial-frame text. Sensor_Read is called repeatedly: it drains the
 * buffered bytes, turns them into spaced uppercase hex text and decodes each whole frame.
 * Sensor_Close sends the stop byte and releases the port. Commands and replies all pass through
 * HexToByte and ByteToHex, so frames are matched as text such as "41 1F FF 66 A0 00 0A 42 ".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Management;
using System.Globalization;

namespace ABPSensor_SolteNo
{
    #region humidity sensor
    public class HumiditySensor_SolteNo
    {
        #region private declaration
        /// <summary>
        /// The single-byte reply that writeInitializeCommand takes as a successful initialize,
        /// after its trailing space is trimmed.
        /// </summary>
        const string initCommand = "3A";
        const string infoCommand = "3B";
        /// <summary>
        /// Prefix of the config command and also the text looked for inside the config reply.
        /// </summary>
        const string configCommand = "3C";
        /// <summary>
        /// Sent alone, as one byte, by Sensor_Close.
        /// </summary>
        const string stopCommand = "3E";
        /// <summary>
        /// OpenPort replaces this instance each time it opens a matching port, and every other
        /// method works on whichever instance is current.
        /// </summary>
        SerialPort comPort = new SerialPort();
        const string strSensorCommonFolder = @"\SensorEvalKit002";
        /// <summary>
        /// 2^14 - 2, the divisor that scales 14-bit counts: 8191 / 16382 = 0.5, so a raw humidity
        /// of 8191 gives 50 %.
        /// </summary>
        const double TwoPow14Minus2 = 16382;
        /// <summary>
        /// Frames per averaged sample, set by SetAvgRate; the default of zero makes each frame its
        /// own sample.
        /// </summary>
        int iAvgRate;
        // Frames taken so far towards the next average, kept across reads.
        private List<string[]> avgFrames = new List<string[]>();
        // The start of a frame that was still arriving at the last read.
        private string strPartialFrame = string.Empty;
        #endregion
        #region private properties
        /// <summary>
        /// Number of samples decoded during the current read; Sensor_Read returns it as text and
        /// then resets it.
        /// </summary>
        private int LocalArraySize { get; set; }
        /// <summary>
        /// These lists hold only the samples of one read. Sensor_Config creates them, so a read
        /// before any config throws when it reaches them and returns 12.
        /// </summary>
        private List<Int32> LocalTemperatureADC { get; set; }
        private List<Double> LocalTemperatureData { get; set; }
        private List<Int32> LocalHumidityADC { get; set; }
        private List<Double> LocalHumidityData { get; set; }
        private List<Int32> LocalTimeStampData { get; set; }
        #endregion
        /// <summary>
        /// Returns 2 when no port opens or an exception is thrown, 1 when the part number fails the
        /// check or the initialize is not acknowledged, and 0 on acknowledgement.
        /// </summary>
        public int Sensor_Initialize(string PartNo)
        {
            int iReturnInitialize = 2;
            try
            {
                if (OpenPort())
                {   
                    // The command is built before the "HIH" check, so a null part number, or one
                    // shorter than 11 characters, throws here and the result stays 2 rather than
                    // 1.
                    string strInitCommand = CreateInitCommand(PartNo);
                    if (string.IsNullOrEmpty(PartNo) || !PartNo.Substring(0,3).Equals("HIH"))
                    {
                        iReturnInitialize = 1;
                    }
                    else
                    {
                        iReturnInitialize = writeInitializeCommand(0, strInitCommand);
                    }                    
                }
            }
            catch
            {
            }
            // Only code 1 closes the port; with any other code it is left as it is, and on 0 it
            // stays open for Sensor_Config and Sensor_Read.
            if (iReturnInitialize == 1)
            {
                comPort.Close();
                comPort.Dispose();
            }
            return iReturnInitialize;
        }

        /// <summary>
        /// Characters 8 to 10 of the part number choose the second byte of the command: "000" there
        /// gives 02, anything else gives 01.
        /// </summary>
        private string CreateInitCommand(string PartNo)
        {
            if (PartNo.Substring(8, 3).Contains("000"))
            {
                return "3A0227000006";
            }
            else
            {
                return "3A0127000006";
            }
        }

        /// <summary>
        /// The command is written, the code waits four seconds, and whatever bytes have arrived by
        /// then form the reply. A reply of the single byte 0x3A returns 0. An unmatched reply is
        /// tried once more with iRetry set to 1, and a second failure returns 1.
        /// </summary>
        private int writeInitializeCommand(int iRetry, string strCommand)
        {
            byte[] comInitCommand = HexToByte(strCommand);
            comPort.Write(comInitCommand, 0, comInitCommand.Length);
            // Bytes that arrive after this fixed wait are not part of this reply; they stay
            // buffered for the next read of the port.
            Thread.Sleep(4000);
            int bytesRead = comPort.BytesToRead;
            byte[] comInitResp = new byte[bytesRead];
            comPort.Read(comInitResp, 0, bytesRead);
            string strInitResp = ByteToHex(comInitResp);
            if (strInitResp.Trim().Equals(initCommand))
            {
                return 0;
            }
            else if (strInitResp.Trim().Equals(strCommand))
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
        /// Returns false when there are no port names, no "(COM" captions or no vendor match, or
        /// when opening every matching name throws.
        /// </summary>
        private bool OpenPort()
        {
            string[] comPorts = SerialPort.GetPortNames();
            if (comPorts.Count() > 0)
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
                {
                    // Each caption is read as text; the Select is lazy, so each Count and
                    // FirstOrDefault below walks the list again.
                    var portCaptions = searcher.Get().Cast<ManagementBaseObject>().ToList().Select(p => p["Caption"].ToString());

                    if (portCaptions.Count() > 0)
                    {
                        // Port captions are tried in a fixed vendor order, and the first vendor
                        // that matches wins. The COM name must then appear in brackets inside that
                        // caption, as in "(COM12)", for the port to be opened, so "COM1" does not
                        // match it.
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
                            for (int i = 0; i < comPorts.Count(); i++)
                            {
                                if (strPortCaption.ToLower().Contains("(" + comPorts[i].ToLower() + ")"))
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
                                        // The link runs at 128000 baud with 8 data bits, one stop
                                        // bit and no parity.
                                        comPort.BaudRate = 128000;
                                        comPort.DataBits = 8;
                                        comPort.StopBits = StopBits.One;
                                        comPort.Parity = Parity.None;
                                        comPort.PortName = comPorts[i];
                                        comPort.Open();
                                        return true;
                                    }
                                    catch
                                    {
                                        // After a failed Open the instance is released and the
                                        // loop moves on to any other port name that the caption
                                        // also contains.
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
        /// Sends "3C00", waits four seconds and resets all read state. It returns 0 when the reply,
        /// split on "41" and "42", has a piece that trims to "3C". For example, "41 3C 42 " splits
        /// into "", " 3C " and " ", so it gives 0. Any exception leaves the result at 11.
        /// </summary>
        public int Sensor_Config(int DataRate)
        {
            int iReturnConfg = 11;
             try
            {
                byte[] comConfigCommand = HexToByte(CreateConfigCommand(DataRate));
                comPort.Write(comConfigCommand, 0, comConfigCommand.Length);
                Thread.Sleep(4000);
                int bytesRead = comPort.BytesToRead;
                byte[] comConfgResp = new byte[bytesRead];
                comPort.Read(comConfgResp, 0, bytesRead);
                string strConfgResp = ByteToHex(comConfgResp);
                // The state is reset before the reply is checked, so it is cleared even when the
                // config is not confirmed.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalHumidityADC = new List<int>();
                LocalHumidityData = new List<double>();
                LocalTimeStampData = new List<int>();
                avgFrames.Clear();
                strPartialFrame = string.Empty;
                if (!string.IsNullOrEmpty(strConfgResp.Split(new string[] { "41", "42" }, StringSplitOptions.None).FirstOrDefault(s => s.Trim().Equals(configCommand))))
                {
                    iReturnConfg = 0;
                }
            }
            catch
            {
            }
            return iReturnConfg;
        }
        /// <summary>
        /// Always the fixed text "3C00", which HexToByte turns into the bytes 0x3C and 0x00.
        /// </summary>
        private string CreateConfigCommand(int DataRate)
        {
            return configCommand + "00";
        }
        public int Sensor_GetInfo(string SerialNo, int len)
        {
            return 0;
        }

        /// <summary>
        /// avgFrames is not cleared here, so frames already held count towards the new rate.
        /// </summary>
        public void SetAvgRate(int iAvgRate)
        {
            this.iAvgRate = iAvgRate;
        }

        /// <summary>
        /// Returns 0 with the samples decoded from the bytes buffered so far, or 12 if anything
        /// throws. ArraySize is the sample count as text, and len to len6 are always 0.
        /// </summary>
        public int Sensor_Read(out Int32[] TimeStamp, out Int32[] TemperatureADC, out Double[] TemperatureData, 
        out Int32[] HumidityADC, out Double[] HumidityData, out string ArraySize, 
        out int len, out int len2, out int len3, out int len4, out int len5, out int len6)
        {
            // These defaults are what the caller gets when an exception stops the read before the
            // arrays are assigned.
            TimeStamp = null;
            TemperatureADC = null;
            TemperatureData = null;
            HumidityADC = null;
            HumidityData = null;
            ArraySize = "0";
            len = len2 = len3 = len4 = len5 = len6 = 0;
            
            int iReturnRead = 12;
            try
            {
                // Only bytes already buffered are consumed. A frame cut off at the end of one read
                // is kept and joined with its remainder at the start of the next read.
                int bytesRead = comPort.BytesToRead;
                byte[] comReadResp = new byte[bytesRead];
                comPort.Read(comReadResp, 0, bytesRead);

                string strReadResp = strPartialFrame + ByteToHex(comReadResp);
                AddReadValues(strReadResp);
                // ToArray gives the caller its own arrays, because the lists are replaced in the
                // finally block.
                TimeStamp = LocalTimeStampData.ToArray();
                TemperatureADC = LocalTemperatureADC.ToArray();
                TemperatureData = LocalTemperatureData.ToArray();
                HumidityADC = LocalHumidityADC.ToArray();
                HumidityData = LocalHumidityData.ToArray();
                ArraySize = Convert.ToString(LocalArraySize);
                iReturnRead = 0;
            }
            catch
            {
            }
            finally
            {
                // The lists are rebuilt even after a failure, so each sample is returned once and
                // a later read always has lists to fill.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalHumidityADC = new List<int>();
                LocalHumidityData = new List<double>();
                LocalTimeStampData = new List<int>();
                LocalArraySize = 0;
            }
            return iReturnRead;
        }

        /// <summary>
        /// Finds whole frames in the hex text and turns each into a sample, or into part of an
        /// averaged sample, added to the Local lists.
        /// </summary>
        private void AddReadValues(string result)
        {
            // A frame is "41", six data bytes and "42", so a data byte 0x41 does not cut it. The
            // text after the last whole frame is kept for the next read.
            MatchCollection frames = Regex.Matches(result, "41 ((?:[0-9A-F]{2} ){6}42)");
            // For "41 1F FF 66 A0 00 0A 42 41 12 " one frame matches and "41 12 " is kept. With no
            // match, the whole text is kept.
            strPartialFrame = frames.Count > 0 ? result.Substring(frames[frames.Count - 1].Index + frames[frames.Count - 1].Length) : result;
            // Group 1 drops the leading "41 ", leaving six data bytes and the closing "42".
            string[] splitResult = frames.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            for (int j = 0, listCount = splitResult.Count(); j < listCount; j++)
            {
                string rowResult = splitResult[j].Trim();
                // Each regex match ends in "42" and splits into exactly seven pieces, so every
                // matched frame passes these two checks.
                if (rowResult.EndsWith("42"))
                {
                    string[] splitrowValue = rowResult.Split(new string[] { " " }, StringSplitOptions.None);
                    if (splitrowValue.Count() == 7)
                    {
                        // The sums start fresh for each frame. In averaging mode they are filled
                        // from all the held frames once enough have arrived.
                        double iSumHumidityRaw = 0, iSumHumidityActual = 0, iSumTemperatureRaw = 0, iSumTemperatureActual = 0;
                        double iAvgHumidityRaw = 0, iAvgHumidityActual = 0, iAvgTemperatureRaw = 0, iAvgTemperatureActual = 0;
                        int iSumTimeStamp = 0, iAvgTimeStamp = 0;
                        // A rate of zero means one sample per frame with no division. A negative
                        // rate also takes each frame alone, and the divide branch is skipped.
                        if (iAvgRate == 0)
                        {
                            AvgTempPressure(splitrowValue, ref iSumHumidityRaw, ref iSumHumidityActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                        }
                        else
                        {
                            // Frames are kept, across reads too, until iAvgRate of them are in;
                            // then their sums give one sample.
                            avgFrames.Add(splitrowValue);
                            if (avgFrames.Count < iAvgRate)
                            {
                                continue;
                            }
                            foreach (string[] avgFrame in avgFrames)
                            {
                                AvgTempPressure(avgFrame, ref iSumHumidityRaw, ref iSumHumidityActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                            }
                            avgFrames.Clear();
                        }
                        // With iAvgRate 2 and raw humidity counts of 100 and 101, the sum 201 / 2
                        // = 100.5 becomes 100, while the scaled averages keep their fractions.
                        if (iAvgRate > 0)
                        {
                            // Convert.ToInt32 rounds to the nearest even number, so raw values can
                            // differ from the sum by half a count. The sample spans all its
                            // frames, so its interval is their sum.
                            iAvgHumidityRaw = Convert.ToInt32(iSumHumidityRaw / iAvgRate);
                            iAvgHumidityActual = iSumHumidityActual / iAvgRate;
                            iAvgTemperatureRaw = Convert.ToInt32(iSumTemperatureRaw / iAvgRate);
                            iAvgTemperatureActual = iSumTemperatureActual / iAvgRate;
                            iAvgTimeStamp = iSumTimeStamp;
                        }
                        else
                        {
                            iAvgHumidityRaw = Convert.ToInt32(iSumHumidityRaw);
                            iAvgHumidityActual = iSumHumidityActual;
                            iAvgTemperatureRaw = Convert.ToInt32(iSumTemperatureRaw);
                            iAvgTemperatureActual = iSumTemperatureActual;
                            iAvgTimeStamp = iSumTimeStamp;
                        }
                        LocalHumidityADC.Add(Convert.ToInt32(iAvgHumidityRaw));
                        LocalHumidityData.Add(iAvgHumidityActual);
                        LocalTemperatureADC.Add(Convert.ToInt32(iAvgTemperatureRaw));
                        LocalTemperatureData.Add(iAvgTemperatureActual);
                        LocalTimeStampData.Add(iAvgTimeStamp);
                        // One sample is counted for each stored sample, whether it came from one
                        // frame or from a whole average.
                        LocalArraySize++;

                    }
                }
            }
        }

        /// <summary>
        /// Adds one frame's values to the running sums. For data bytes 1F FF 66 A0 00 0A: humidity
        /// 0x1FFF = 8191, which is 50 %. Temperature is (0x66 &lt;&lt; 6) | (0xA0 &gt;&gt; 2) =
        /// 6528 | 40 = 6568, which is about 26.15 °C. The timestamp is 0x000A = 10, halved to 5.
        /// </summary>
        private void AvgTempPressure(string[] splitrowValue, ref double iSumHumidityRaw, ref double iSumHumidityActual, ref double iSumTemperatureRaw, ref double iSumTemperatureActual, ref int iSumTimeStamp)
        {
            // The first two bytes are joined as hex text and parsed whole, then masked to 14
            // bits so that status bits in the top byte are dropped.
            int humidityRawData = HumidityAnd3FFF(splitrowValue[0] + splitrowValue[1]);
            double humidityActual = FindHumidityPressentage(humidityRawData);
            iSumHumidityRaw += humidityRawData;
            iSumHumidityActual += humidityActual;
            // The top 8 bits of the 14-bit temperature come from byte 2 and the low 6 bits from
            // the top of byte 3; the bottom two bits of byte 3 are dropped.
            int hexResultTemp = int.Parse(splitrowValue[2], NumberStyles.HexNumber) << 6;
            int rightshiftResultTemp = int.Parse(splitrowValue[3], NumberStyles.HexNumber) >> 2;
            int tempratureRawData = (hexResultTemp) | (rightshiftResultTemp);
            double tempratureActual = FindTemperatureValue(tempratureRawData);
            iSumTemperatureRaw += tempratureRawData;
            iSumTemperatureActual += tempratureActual;

            // Bytes 4 and 5 form a 16-bit count that is halved. Convert.ToInt32 rounds halves to
            // even, so a count of 3 gives 2 and a count of 5 also gives 2.
            int timeStamp = Convert.ToInt32(Convert.ToInt32(ulong.Parse(splitrowValue[4] + splitrowValue[5], NumberStyles.HexNumber)) * 0.5);
            
            iSumTimeStamp += timeStamp;
        }

        private int HumidityAnd3FFF(string hexString)
        {
            // For "5FFF" the mask clears the two top bits: 0x5FFF & 0x3FFF = 0x1FFF = 8191.
            return int.Parse(hexString, NumberStyles.HexNumber) & 0x3FFF;
        }

        private int TemperatureRightShift(int hexResult)
        {
            return hexResult >> 2;
        }

        private double FindHumidityPressentage(int humidityRawData)
        {
            // A count of 0 gives 0 % and 16382 gives 100 %; the highest 14-bit value, 16383, gives
            // slightly more than 100 %.
            return ((humidityRawData / TwoPow14Minus2) * 100);
        }

        private double FindTemperatureValue(int tempratureRawData)
        {
            // Maps counts linearly from -40 at 0 to 125 at 16382.
            return ((tempratureRawData / TwoPow14Minus2) * 165 - 40);
        }

        public int Sensor_Close()
        {
            // Returns 0 once the stop byte is written, or 11 if the write throws, for example on a
            // port that is not open.
            int iReturnStop = 11;
            try
            {
                byte[] comStopCommand = HexToByte(stopCommand);
                comPort.Write(comStopCommand, 0, comStopCommand.Length);
                iReturnStop = 0;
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
            return iReturnStop;
        }
        /// <summary>
        /// Spaces are removed and each pair of hex digits becomes one byte, so "3A 02" and "3A02"
        /// both give 0x3A, 0x02. Text with an odd number of digits throws in Substring on its last
        /// pair.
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
        /// Each byte becomes two uppercase hex digits and one space, so {0x3A, 0x05} gives "3A 05
        /// ". The frame regex relies on that trailing space after every byte.
        /// </summary>
        private string ByteToHex(byte[] comByte)
        {
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            foreach (byte data in comByte)
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
            return builder.ToString().ToUpper();
        }

        /// <summary>
        /// Appends the method name, and the exception message and stack trace when they exist, to a
        /// log file for each user and day under the common application data folder. Every error
        /// inside is swallowed.
        /// </summary>
        protected void WriteLog(Exception ex, string methodName)
        {
            try
            {
                string strFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + strSensorCommonFolder;
                // The file is named from the user name and the date as ddMMyy, so each user gets a
                // new file each day.
                string strFileName = "ErrorLog_" + Environment.UserName + "_" + System.DateTime.Now.ToString("ddMMyy") + ".txt";
                string strFilePath = strFolderPath + "\\" + strFileName;

                var sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                if (!Directory.Exists(strFolderPath))
                {

                    var dirInfo = Directory.CreateDirectory(strFolderPath);
                    DirectorySecurity dirSecurity = dirInfo.GetAccessControl();
                    // Modify rights for the built-in Users group are added only when the folder is
                    // first created, so other accounts can then write their own logs there.
                    AccessRule accessRule = new FileSystemAccessRule(sid, FileSystemRights.Modify, AccessControlType.Allow);

                    bool isModified;
                    dirSecurity.ModifyAccessRule(AccessControlModification.Add, accessRule, out isModified);
                    dirInfo.SetAccessControl(dirSecurity);
                }
                if (!File.Exists(strFilePath))
                {
                    using (FileStream myFs = new FileStream(strFilePath, FileMode.Create, FileAccess.ReadWrite))
                    {
                        myFs.Close();
                    }
                }

                using (StreamWriter myStreamWriter = new StreamWriter(strFilePath, true))
                {
                    myStreamWriter.WriteLine("-" + methodName);
                    if (ex != null)
                    {
                        myStreamWriter.WriteLine("Message : " + ex.Message);
                        myStreamWriter.WriteLine("StackTrace :" + ex.StackTrace);
                    }
                    myStreamWriter.WriteLine("");
                    myStreamWriter.Close();
                }
            }
            catch (Exception)
            {
                //Ignore Exceptions
            }
        }
    }
    #endregion
}
