/*
 * Drives a force sensor over a serial port. It finds the port by the device's caption and sends
 * hex-encoded initialize, configure and stop commands. It turns the streamed sample frames into
 * pressure, temperature and timestamp arrays. Sensor_Initialize has to run before Sensor_Config,
 * and Sensor_Config before Sensor_Read: initialize stores the part number and its force range,
 * which the pressure conversion reads, and configure creates the sample lists. Commands and
 * replies pass as space-separated hex text through HexToByte and ByteToHex. Each read keeps an
 * unfinished frame, and any frames still waiting to be averaged, for the next call.
 */
#region

using ABPSensor_SolteNo;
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

#endregion

namespace FMASensor_SolteNo
{
    public class FMASensorSolteNo
    {
        /// <summary>
        /// Opcode that starts the initialize command; a reply of this byte alone means the sensor
        /// accepted the command.
        /// </summary>
        private const string initCommand = "3A";
        private const string infoCommand = "3B";
        /// <summary>
        /// Opcode of the configure command; Sensor_Config looks for it, standing alone between
        /// frame markers, in the reply.
        /// </summary>
        private const string configCommand = "3C";
        /// <summary>
        /// Single-byte command sent by Sensor_Close; no reply is read for it.
        /// </summary>
        private const string stopCommand = "3E";
        /// <summary>
        /// Subfolder under the common application data folder where WriteLog keeps its daily files.
        /// </summary>
        private const string strSensorCommonFolder = @"\SensorEvalKit002";
        /// <summary>
        /// Number of frames averaged into one sample; 0 or a negative value turns averaging off.
        /// </summary>
        private int iAvgRate;
        // Frames taken so far towards the next average, kept across reads.
        private List<string[]> avgFrames = new List<string[]>();
        // The start of a frame that was still arriving at the last read.
        private string strPartialFrame = string.Empty;
        /// <summary>
        /// Set by CreateInitializeCommand even when the part is rejected; FindPressureValue reads
        /// its second-to-last character to pick the raw count bounds.
        /// </summary>
        private string selectedPartNumber;
        /// <summary>
        /// Replaced by a fresh SerialPort each time OpenPort finds a matching device.
        /// </summary>
        private SerialPort comPort = new SerialPort();
        /// <summary>
        /// Output range of the initialized part, found by GetPressureRange; null when its range
        /// code is not in the table.
        /// </summary>
        private PressureRangeData RangeData { get; set; }
        private int LocalArraySize { get; set; }
        /// <summary>
        /// These lists hold the samples made since the last Sensor_Read. They stay null until
        /// Sensor_Config or a finished Sensor_Read creates them. Sensor_Read copies them out and
        /// then replaces them.
        /// </summary>
        private List<int> LocalTemperatureADC { get; set; }
        private List<double> LocalTemperatureData { get; set; }
        private List<int> LocalPressureADC { get; set; }
        private List<double> LocalPressureData { get; set; }
        private List<int> LocalTimeStampData { get; set; }
        public FMASensorSolteNo()
        {

        }

        //Initialize Command
        public int Sensor_Initialize(string PartNo)
        {
            // 2 stays the result when no port opens. 1 means the part or the handshake was
            // refused, 0 means success, and 3 means the sensor sent back the command itself.
            var result = 2;
            try
            {
                if (OpenPort())
                {
                    WriteLog(null, "Port open");
                    // An empty command means the part number lacks the FMA prefix or could not be
                    // read.
                    var cmd = CreateInitializeCommand(PartNo);
                    if (!string.IsNullOrEmpty(cmd))
                    {
                        result = writeInitializeCommand(0, cmd);
                        WriteLog(null, "Part Number: " + PartNo + " Init Command:" + result);
                        if (result == 0)
                        {
                            // A part whose range is not in the table is refused.
                            GetPressureRange(PartNo);
                            if (RangeData == null)
                            {
                                result = 1;
                            }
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
                // An exception leaves result at its last value, so a failure before the handshake
                // still returns 2.
                WriteLog(ex, "Sensor_Initialize");
            }

            // Only a refusal closes the port; results 2 and 3 leave it as it is.
            if (result == 1)
            {
                comPort.Close();
                comPort.Dispose();
            }

            return result;
        }

        private int writeInitializeCommand(int iRetry, string strCommand)
        {
            var bytCommand = HexToByte(strCommand);
            comPort.Write(bytCommand, 0, bytCommand.Length);
            // Two seconds give the sensor time to answer; the whole buffered reply is then read at
            // once, whatever its length.
            Thread.Sleep(2000);
            var buflen = comPort.BytesToRead;
            var buffer = new byte[buflen];
            comPort.Read(buffer, 0, buflen);
            string strResponse = ByteToHex(buffer);
            // ByteToHex ends each byte with a space, so the reply is trimmed before comparing;
            // only the opcode 3A on its own counts as accepted.
            if (strResponse.Trim().Equals(initCommand))
            {
                return 0;
            }
            // A reply equal to the full command, such as "3A 01 08 00 00 07", returns 3 instead of
            // being retried.
            if (strResponse.Trim().Equals(strCommand))
            {
                return 3;
            }
            // Any other reply is retried once, and a second miss returns 1.
            return (iRetry == 0 ? writeInitializeCommand(1, strCommand) : 1);
        }

        private bool OpenPort()
        {
            // Only the port names the system reports now are considered; if there are none, the
            // method returns false at once.
            var ports = SerialPort.GetPortNames();
            if (ports.Count() > 0)
            {
                // WMI lists the plug-and-play devices whose caption carries a COM port name.
                using (var wmi = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
                {
                    var portCaptions = from p in wmi.Get().Cast<ManagementBaseObject>().ToList() select p["Caption"].ToString();
                    if (portCaptions.Count() > 0)
                    {
                        // Captions are searched in a fixed order, case-insensitively: first one
                        // naming renesas, then arduino, silicon and genuino. In each search the
                        // first matching caption wins.
                        var strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("renesas"));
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
                            for (var j = 0; j < ports.Count(); j++)
                            {
                                // The caption names its port in brackets, as in "(COM12)", so
                                // "COM1" does not match it.
                                if (strPortCaption.ToLower().Contains("(" + ports[j].ToLower() + ")"))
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
                                        // The port runs at 128000 baud with 8 data bits, one stop
                                        // bit and no parity.
                                        comPort.BaudRate = 128000;
                                        comPort.DataBits = 8;
                                        comPort.StopBits = StopBits.One;
                                        comPort.Parity = Parity.None;
                                        comPort.PortName = ports[j];
                                        comPort.Open();
                                        return true;
                                    }
                                    catch (Exception ex)
                                    {
                                        // A port that fails to open is released and logged, and
                                        // the loop goes on to the remaining port names.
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
            // Reached when there are no ports, no caption matches, or no matching port opens.
            return false;
        }

        private string CreateInitializeCommand(string partNumber)
        {
            try
            {
                // Stored before the check, so a rejected part number still replaces the previous
                // one.
                selectedPartNumber = partNumber;
                // Only names starting with FMA pass. A name shorter than three characters makes
                // Substring throw, and the catch turns that into an empty command.
                if (string.IsNullOrEmpty(partNumber) || !partNumber.Substring(0,3).Equals("FMA"))
                {
                    return string.Empty;
                }

                var command = initCommand;
                var chars = partNumber.ToArray();
                // The third character from the end chooses the four configuration bytes. For
                // example, '2' gives "3A 01 28 00 00 07" and 'S' gives "3A 02 00 00 00 07".
                var type = chars[chars.Length - 3];
                if (type.Equals('S'))
                {
                    command+= " 02 00 00 00";
                }
                else if (type.Equals('0'))
                {
                    command+= " 01 08 00 00";
                }
                else if (type.Equals('1'))
                {
                    command+= " 01 18 00 00";
                }
                else if (type.Equals('2'))
                {
                    command+= " 01 28 00 00";
                }
                else if (type.Equals('A'))
                {
                    command+= " 03 00 00 00";
                }
                else if (type.Equals('3'))
                {
                    command+= " 01 38 00 00";
                }
                else if (type.Equals('4'))
                {
                    command+= " 01 48 00 00";
                }
                else if (type.Equals('5'))
                {
                    command+= " 01 58 00 00";
                }
                else if (type.Equals('6'))
                {
                    command+= " 01 68 00 00";
                }
                else if (type.Equals('7'))
                {
                    command+= " 01 78 00 00";
                }
                else if (type.Equals('8'))
                {
                    command+= " 01 88 00 00";
                }

                // Every command ends with byte 07; a type character not listed adds no middle
                // bytes, giving just "3A 07".
                command+= " 07";

                return command.Trim();
            }
            catch (Exception ex)
            {
                WriteLog(ex, "CreateInitializeCommand");
                return string.Empty;
            }
        }

        //Configure Command
        public int Sensor_Config(int DataRate)

        {
            int result;
            // 11 is returned when the write or the read throws, or when the reply lacks the 3C
            // acknowledgement.
            result = 11;
            try
            {
                var bytesConfig = HexToByte(CreateConfigCommand(DataRate));

                comPort.Write(bytesConfig, 0, bytesConfig.Length);
                // Four seconds let the acknowledgement arrive. The split below still finds it when
                // frame bytes are mixed into the same reply.
                Thread.Sleep(4000);

                var buflen = comPort.BytesToRead;
                var buffer = new byte[buflen];
                comPort.Read(buffer, 0, buflen);
                var response = ByteToHex(buffer);

                // All sample lists, the averaging buffer and the partial-frame text start over, so
                // nothing from before this configuration reaches the next read. The bytes read
                // here are not parsed as samples.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                avgFrames.Clear();
                strPartialFrame = string.Empty;

                // Splitting the hex text at every 41 and 42 isolates the bytes between frame
                // markers. A piece that trims to exactly 3C marks success; for example, "3C 41
                // ..." yields "3C ".
                var configResponse = response.Split(new string[] { "41", "42" }, StringSplitOptions.None)
                    .FirstOrDefault(s => s.Trim().Equals(configCommand));
                if (!string.IsNullOrEmpty(configResponse))
                {
                    result = 0;
                }
            }
            catch
            {
            }
            return result;
        }

        private string CreateConfigCommand(int DataRate)
        {
            // Formats DataRate as 2 hex digits; a rate of 20 gives "14" and 10 gives "0A".
            var datarate = DataRate.ToString("X2");
            // Gives "3C 14" for a rate of 20; only values from 0 to 255 fit in the single byte
            // after the opcode.
            return configCommand + " " + datarate;
        }

        //Information Command
        public int Sensor_GetInfo(string SerialNo, int len)
        {
            return 0;
        }

        //Average Rate
        public void SetAvgRate(int iAvgRate)
        {
            // Takes effect from the next frame; frames already waiting in avgFrames are not
            // cleared and count toward the new rate.
            this.iAvgRate = iAvgRate;
        }

        //Read Command
        public int Sensor_Read(out int[] TimeStamp, out int[] TemperatureADC,
            out double[] TemperatureData, out int[] PressureADC,
            out double[] PressureData, out string ArraySize,
            out int len, out int len2, out int len3, out int len4, out int len5, out int len6)
        {
            // The outputs start empty, so a failure returns null arrays, ArraySize "0" and result
            // 12.
            TimeStamp = null;
            TemperatureADC = null;
            TemperatureData = null;
            PressureADC = null;
            PressureData = null;
            ArraySize = "0";
            len = len2 = len3 = len4 = len5 = len6 = 0;
            int result;
            result = 12;

            try
            {
                // Reads only the bytes already buffered, without waiting; a frame cut at the
                // buffer boundary is joined from the part kept at the last read and the rest read
                // now.
                var buflen = comPort.BytesToRead;
                var buffer = new byte[buflen];                
                comPort.Read(buffer, 0, buflen);
                var rowValue = strPartialFrame + ByteToHex(buffer);
                AddReadValues(rowValue);
                // The lists are copied to arrays, and then the finally block replaces them. Each
                // call therefore reports only the samples completed during it, and a throw part
                // way drops the partial ones.
                TimeStamp = LocalTimeStampData.ToArray();
                TemperatureADC = LocalTemperatureADC.ToArray();
                TemperatureData = LocalTemperatureData.ToArray();
                PressureADC = LocalPressureADC.ToArray();
                PressureData = LocalPressureData.ToArray();
                ArraySize = Convert.ToString(LocalArraySize);
                result = 0;
            }
            catch
            {
            }
            finally
            {
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                LocalArraySize = 0;
            }
            return result;
        }

        private void AddReadValues(string result)
        {
            // Each sample frame is byte 0x41 ('A'), nine data bytes and 0x42 ('B'), so a data byte
            // 0x41 does not cut it. The text after the last whole frame is kept for the next read.
            MatchCollection frames = Regex.Matches(result, "41 ((?:[0-9A-F]{2} ){9}42)");
            // With no match the whole text is kept; otherwise everything after the last frame's
            // closing 42 is kept. Because ByteToHex ends each byte with a space, this tail joins
            // the next read's text with its spacing intact; for example, "... 42 41 0A " keeps "
            // 41 0A ".
            strPartialFrame = frames.Count > 0 ? result.Substring(frames[frames.Count - 1].Index + frames[frames.Count - 1].Length) : result;
            // Group 1 drops the leading 41, leaving the nine data bytes and the closing 42.
            var rowValues = frames.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            var rowValuesCount = rowValues.Count();
            for (var i = 0; i < rowValuesCount; i++)
            {
                var rowValue = rowValues[i].Trim();
                if (rowValue.EndsWith("42")) //Split by 'B'
                {
                    var splitrowValue = rowValue.Split(new string[] { " " }, StringSplitOptions.None);
                    // A frame is kept only if it splits into exactly 10 byte tokens after the
                    // leading 0x41 and ends with 0x42.
                    if (splitrowValue.Count() == 10)
                    {
                        // The sums start at zero for every frame, or for every finished group when
                        // averaging.
                        double iSumPressureRaw = 0, iSumPressureActual = 0, iSumTemperatureRaw = 0, iSumTemperatureActual = 0;
                        var iSumTimeStamp = 0;
                        int pressureRaw = 0, temperatureRaw = 0, timestamp = 0;
                        double pressureActual = 0.0, temperatureActual = 0.0;
                        if (iAvgRate == 0)
                        {
                            // Without averaging, the sums hold just this frame's values.
                            AvgTempPressure(splitrowValue, ref iSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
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
                            foreach (var avgFrame in avgFrames)
                            {
                                AvgTempPressure(avgFrame, ref iSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                            }
                            avgFrames.Clear();
                        }
                        // A rate of 0 or below takes each frame alone, with no division.
                        if (iAvgRate > 0)
                        {
                            // With iAvgRate 4 and raw pressures 100, 102, 104 and 107, the sum 413
                            // divided by 4 is 103.25, which is stored as 103. Convert.ToInt32
                            // rounds to the nearest integer, with ties going to the even one.
                            pressureRaw = Convert.ToInt32(iSumPressureRaw / iAvgRate);
                            pressureActual = iSumPressureActual / iAvgRate;
                            temperatureRaw = Convert.ToInt32(iSumTemperatureRaw / iAvgRate);
                            temperatureActual = iSumTemperatureActual / iAvgRate;
                            // The sample spans all its frames, so its interval is their sum.
                            timestamp = iSumTimeStamp;
                        }
                        else
                        {
                            pressureRaw = Convert.ToInt32(iSumPressureRaw);
                            pressureActual = iSumPressureActual;
                            temperatureRaw = Convert.ToInt32(iSumTemperatureRaw);
                            temperatureActual = iSumTemperatureActual;
                            timestamp = iSumTimeStamp;
                        }
                        // All five lists grow together, so index i of each describes the same
                        // sample, and LocalArraySize counts the samples.
                        LocalPressureADC.Add(pressureRaw);
                        LocalPressureData.Add(pressureActual);
                        LocalTemperatureADC.Add(temperatureRaw);
                        LocalTemperatureData.Add(temperatureActual);
                        LocalTimeStampData.Add(timestamp);
                        LocalArraySize++;                        
                    }
                }
            }
        }

        /// <summary>
        /// Parses one frame's tokens and adds its raw and converted values onto the caller's
        /// running sums. It is called once per frame, both with and without averaging.
        /// </summary>
        private void AvgTempPressure(string[] splitrowValue, ref double iSumPressureRaw, ref double iSumPressureActual, ref double iSumTemperatureRaw, ref double iSumTemperatureActual, ref int iSumTimeStamp)
        {
            // Bytes 1 to 3 of a frame form a 24-bit pressure count, so the value always fits an
            // int; byte 0 is not read.
            var pressureRaw = Convert.ToInt32(ulong.Parse(splitrowValue[1] + splitrowValue[2] + splitrowValue[3], NumberStyles.HexNumber));
            // Conversion happens per frame before summing, so an averaged value is the mean of the
            // converted frames.
            var pressureActual = FindPressureValue(pressureRaw);
            iSumPressureRaw = (iSumPressureRaw + pressureRaw);
            iSumPressureActual = (iSumPressureActual + pressureActual);

            // Bytes 4 to 6 form a 24-bit temperature count.
            var tempHexValue = splitrowValue[4] + splitrowValue[5] + splitrowValue[6];
            // Six hex digits never exceed 16,777,215, so Int32.Parse cannot overflow here.
            var temperatureRaw = HexToInt(tempHexValue);
            var temperatureActual = FindTemperatureValue(temperatureRaw);
            iSumTemperatureRaw = (iSumTemperatureRaw + temperatureRaw);
            iSumTemperatureActual = (iSumTemperatureActual + temperatureActual);

            // Bytes 7 and 8 form a 16-bit count that is halved and rounded to the nearest integer,
            // ties to even: 00 05 gives 2 and 00 07 gives 4.
            var timestamp = Convert.ToInt32(Convert.ToInt32(ulong.Parse(splitrowValue[7] + splitrowValue[8], NumberStyles.HexNumber)) * 0.5);
            iSumTimeStamp = (iSumTimeStamp + timestamp);
        }
        
        /// <summary>
        /// Converts one raw pressure count into the part's output units, using RangeData and bounds
        /// chosen by the part number.
        /// </summary>
        private double FindPressureValue(int pressureRawData)
        {
            double sensorMin = 0;
            double sensorMax = 0;
            var chars = selectedPartNumber.ToArray();
            // The second character from the end picks the bounds: 'A' spans 10% to 90% of 2^24
            // counts, and 'B' spans 5% to 95%.
            var type = chars[chars.Length - 2];
            if (type.Equals('A'))
            {
                sensorMin = 1.6777216e+6;
                sensorMax = 1.50994944e+7;
            }
            else if (type.Equals('B'))
            {
                sensorMin = 8.388608e+5;
                sensorMax = 1.59383552e+7;
            }
            // Scales the raw count into the part's force range: offset by sensorMin, then divided
            // by the span (sensorMax - sensorMin). For a 0–5 N part with type 'A', a raw 1,677,722
            // gives 0, and 8,388,608 gives 2.5 N. A part whose range code is not in the table is
            // refused by Sensor_Initialize, so RangeData is set here.
            return Math.Round(((pressureRawData - sensorMin) * (RangeData.OutputMax - RangeData.OutputMin)) / (sensorMax - sensorMin) + RangeData.OutputMin, 3, MidpointRounding.AwayFromZero);
        }

        private double ConvertToPresentage(int pressureRaw)
        {
            return pressureRaw * 80 / 13107d;
        }

        /// <summary>
        /// Parses the hex digits as a signed 32-bit value; the six-digit input used here always
        /// stays positive.
        /// </summary>
        private int HexToInt(string hexString)
        {
            return Int32.Parse(hexString, NumberStyles.HexNumber);
        }

        private string PressureAnd3F(string hexString)
        {
            var temp = Int32.Parse(hexString, NumberStyles.HexNumber);
            return string.Format("{0:X}", temp & (0x3F));
        }

        /// <summary>
        /// Maps the 24-bit count linearly from 0..2^24 onto -40 to 85, rounded to two places away
        /// from zero. A raw 8,388,608 gives 0.5 * 125 - 40 = 22.5, and 0 gives -40.
        /// </summary>
        private double FindTemperatureValue(int tempratureRawData)
        {
            double sensorMin = 0;
            double sensorMax = 1.6777216e+7;
            double tempMax = 85;
            double tempMin = -40;
            
            return Math.Round(((tempratureRawData - sensorMin) * (tempMax - tempMin)) / sensorMax + tempMin, 2, MidpointRounding.AwayFromZero);
        }
        
        //Stop Command
        public int Sensor_Close()
        {
            // 11 means the stop command could not be written, as on a closed or disposed port; 0
            // means it was sent.
            int result = 11;
            try
            {
                var bytStopCommand = HexToByte(stopCommand);

                comPort.Write(bytStopCommand, 0, bytStopCommand.Length);
                result = 0;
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
            return result;
        }

        /// <summary>
        /// Strips the spaces and reads each pair of digits as one byte, so "3A 07" becomes {0x3A,
        /// 0x07}. An odd digit count makes the last Substring throw.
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
        /// Writes each byte as two upper-case hex digits plus a space, so {0x3A, 0x07} becomes "3A
        /// 07 ", and an empty array gives an empty string. The reply checks and the frame regex
        /// rely on this format.
        /// </summary>
        private string ByteToHex(byte[] comByte)
        {
            var builder = new StringBuilder(comByte.Length * 3);
            foreach (byte data in comByte)
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
            return builder.ToString().ToUpper();
        }

        /// <summary>
        /// Takes the four characters after the FMA prefix as the range code; for example, "010N"
        /// gives 0 to 10. Matching is exact and case-sensitive, and no match leaves RangeData null.
        /// A part number shorter than seven characters makes Substring throw.
        /// </summary>
        private void GetPressureRange(string PartNumber)
        {
            var RangeValues = PartNumber.Substring(3, 4);
            var rangeTable = new List<PressureRangeData> {
                
                new PressureRangeData {RangeValue="005N", OutputMin=0,OutputMax=5},
                new PressureRangeData {RangeValue="010N", OutputMin=0,OutputMax=10},
                new PressureRangeData {RangeValue="015N", OutputMin=0,OutputMax=15},
                new PressureRangeData {RangeValue="020N", OutputMin=0,OutputMax=20},
                new PressureRangeData {RangeValue="025N", OutputMin=0,OutputMax=25}
            };
            RangeData = rangeTable.FirstOrDefault(s => s.RangeValue.Equals(RangeValues));
        }

        /// <summary>
        /// Appends one entry to a file kept per user and per day. Passing an exception adds its
        /// message and stack trace, while null writes a plain progress note. Any failure is
        /// swallowed, so logging never throws to its callers.
        /// </summary>
        protected void WriteLog(Exception ex, string methodName)
        {
            try
            {
                var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + strSensorCommonFolder;
                // The ddMMyy date starts a new file each day, and the user name keeps each user's
                // entries in a separate file.
                var file = "ErrorLog_" + Environment.UserName + "_" + DateTime.Now.ToString("ddMMyy") + ".txt";
                var logFile = path + @"\" + file;
                var sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                // A folder created here grants the built-in Users group Modify rights, so other
                // accounts on the machine can write their own log files into it.
                if (!Directory.Exists(path))
                {
                    DirectoryInfo dInfo = Directory.CreateDirectory(path);
                    DirectorySecurity dSecurity = dInfo.GetAccessControl();
                    var accRule = new FileSystemAccessRule(sid, FileSystemRights.Modify,
                        AccessControlType.Allow);
                    bool isModified = false;
                    dSecurity.ModifyAccessRule(AccessControlModification.Add, accRule, out isModified);
                    dInfo.SetAccessControl(dSecurity);
                }
                if (!File.Exists(logFile))
                {
                    using (FileStream fs =
                        new FileStream(logFile, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Close();
                    }
                }
                using (StreamWriter w = new StreamWriter(logFile, true))
                {
                    w.WriteLine("*************************Start*****************************");
                    // hh with tt gives a 12-hour clock with an AM/PM marker.
                    w.WriteLine("Log Time : " + DateTime.Now.ToString("dd/MM/yy hh:mm tt"));
                    w.WriteLine("Function Name : " + methodName);
                    if (ex != null)
                    {
                        w.WriteLine("Message : " + ex.Message);
                        w.WriteLine("StackTrace :" + ex.StackTrace);
                    }
                    w.WriteLine("*************************End*****************************");
                    w.WriteLine("");
                    w.Close();
                }
            }
            catch (Exception) { }
        }
    }
}
