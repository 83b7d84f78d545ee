/*
 * Drives a pressure sensor board over a serial port and turns the byte frames it streams into
 * pressure, temperature and time samples. Sensor_Initialize finds and opens the board's port,
 * sends an init command built from the part number, and loads the part's pressure range and
 * transfer-function limits. Sensor_Config then sends the data rate and starts a fresh sample
 * session. Sensor_Read is polled to drain the port, cut the hex text into frames and convert them,
 * with optional averaging and auto-zero. Sensor_Close sends the stop command and releases the
 * port. A partial frame, frames awaiting an average and the auto-zero reference carry over from
 * one read to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using ABPSensor_SolteNo;
using System.Management;

namespace FSASensor_SolteNo
{
    public class FSASensorSolteNo
    {

        #region VARIABLES

        /// <summary>
        /// The one port that all commands and reads use. OpenPort replaces this instance on every
        /// initialize, and Sensor_Close and a failed initialize dispose it, so Sensor_Initialize
        /// must run again before more I/O.
        /// </summary>
        private SerialPort comPort = new SerialPort();

        /// <summary>
        /// Init command code, and also the exact reply that writeInitializeCommand needs to report
        /// success.
        /// </summary>
        private const string initCommand = "3A";
        private const string infoCommand = "3B";
        /// <summary>
        /// Sent with the data rate byte; Sensor_Config succeeds when this code comes back as its
        /// own token.
        /// </summary>
        private const string configCommand = "3C";
        /// <summary>
        /// Sent on its own by Sensor_Close.
        /// </summary>
        private const string stopCommand = "3E";

        /// <summary>
        /// Set by GetPressureRange from the part number; it stays null when the range code is not
        /// in the table, which makes Sensor_Initialize return 1.
        /// </summary>
        private PressureRangeData RangeData { get; set; }

        /// <summary>
        /// Number of samples built by the current Sensor_Read, returned as ArraySize and reset to 0
        /// after each read.
        /// </summary>
        private int LocalArraySize { get; set; }
        /// <summary>
        /// These five lists grow in step, one entry per reported sample. Sensor_Config creates
        /// them, and each Sensor_Read replaces them with empty lists after copying them out.
        /// </summary>
        private List<int> LocalTemperatureADC { get; set; }
        private List<double> LocalTemperatureData { get; set; }
        private List<int> LocalPressureADC { get; set; }
        private List<double> LocalPressureData { get; set; }
        private List<int> LocalTimeStampData { get; set; }

        /// <summary>
        /// Appended to the common application data folder; its leading backslash supplies the path
        /// separator.
        /// </summary>
        private const string strSensorCommonFolder = "\\SensorEvalKit002";

        /// <summary>
        /// Percent limits of the 14-bit count span, set from character 14 of the part number; Max 0
        /// marks an unknown type.
        /// </summary>
        private TransferFunction TransferFunVals { get; set; }

        /// <summary>
        /// Frames per reported sample, set by SetAvgRate; 0 reports each frame on its own.
        /// </summary>
        private int iAvgRate;
        // Frames taken so far towards the next average, kept across reads.
        private List<string[]> avgFrames = new List<string[]>();
        // The start of a frame that was still arriving at the last read.
        private string strPartialFrame = string.Empty;

        /// <summary>
        /// Pressure subtracted from each reported pressure, in output units; 0 leaves values
        /// unchanged.
        /// </summary>
        public static double dAutoZero = 0;
        /// <summary>
        /// 0 until a reference is taken, then 1; AddReadValues uses it to decide whether to capture
        /// the reference or to clear it.
        /// </summary>
        public static int dAutoZeroCount = 0;

        public bool isAutoZeroFeature = false;



        #endregion

        #region CONSTRUCTOR
        public FSASensorSolteNo()
        {

        }

        #endregion

        #region CUSTOM METHODS

        #region SENSOR METHODS
        /// <summary>
        /// Returns 2 when no board port could be opened, 0 when the board answered with the init
        /// code and the part's range and type are both known, 1 when the part or the reply is
        /// rejected, and 3 when the board echoed the whole command back. An exception is logged,
        /// and the code reached so far is returned.
        /// </summary>
        public int Sensor_Initialize(string PartNo)
        {
            int iResult = 2;
            try
            {
                if (OpenPort())
                {
                    WriteLog(null, "Port open");
                    // CreateInitializeCommand returns empty only when it throws; an unlisted
                    // character 13 still yields the bare init code.
                    var strCommand = CreateInitializeCommand(PartNo);
                    if (!string.IsNullOrEmpty(strCommand))
                    {
                        iResult = writeInitializeCommand(0, strCommand);

                        WriteLog(null, "Part Number: " + PartNo + " Init Command:" + iResult.ToString());
                        if (iResult == 0)
                        {
                            // Both lookups run only after the board accepted the command.
                            // GetPressureRange reads fixed positions, so a part number shorter
                            // than 12 characters throws there and lands in the catch.
                            GetPressureRange(PartNo);
                            GetTransferFuncRanges(PartNo);
                            // A part whose range is not in the table, or with no transfer-function
                            // letter A, B or C, is invalid.
                            if (RangeData == null || TransferFunVals.Max == 0)
                            { iResult = 1; }
                        }
                    }
                    else
                    { iResult = 1; }
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Sensor_Initialize");
            }

            // Only code 1 closes the port here; codes 2 and 3 and an exception leave comPort as it
            // is.
            if (iResult == 1)
            {
                comPort.Close();
                comPort.Dispose();
            }
            return iResult;
        }


        /// <summary>
        /// Example: 'B' at index 14 gives limits of 5% and 95%, so the counts run from 819.2 to
        /// 15564.8 out of 16384.
        /// </summary>
        private void GetTransferFuncRanges(string PartNumber)
        {

            TransferFunVals = new TransferFunction();
            // Character 14 of the part number selects the transfer-function percent limits. A part
            // number shorter than 15 characters has none, like an unknown letter.
            var iType = PartNumber.Length > 14 ? PartNumber.Substring(14, 1) : string.Empty;
            if (iType == "A")
            {
                TransferFunVals.Min = 10;
                TransferFunVals.Max = 90;
            }
            else if (iType == "B")
            {
                TransferFunVals.Min = 5;
                TransferFunVals.Max = 95;
            }
            else if (iType == "C")
            {
                TransferFunVals.Min = 20;
                TransferFunVals.Max = 80;
            }
            else
            {
                TransferFunVals.Min = 0;
                TransferFunVals.Max = 0;
            }

        }

        /// <summary>
        /// Sends the command, waits, then reads whatever bytes have arrived as hex text. An exact
        /// init code succeeds and an exact echo of the full command gives 3. Anything else,
        /// including no reply, is retried once with iRetry 1, and a second miss gives 1, so at most
        /// two sends happen.
        /// </summary>
        private int writeInitializeCommand(int iRetry, string strCommand)
        {
           
            var bytCommand = HexToByte(strCommand);
            comPort.Write(bytCommand, 0, bytCommand.Length);
            // The reply length is not checked. Only bytes buffered after this 2-second wait are
            // read, and later bytes stay in the port buffer for the next read.
            Thread.Sleep(2000);
            var size = comPort.BytesToRead;
            var buffer = new byte[size];
            comPort.Read(buffer, 0, size);
            string response = ByteToHex(buffer);

            // Trim drops the space that ByteToHex adds after each byte, so a one-byte reply 0x3A
            // compares equal to initCommand.
            if (response.Trim().Equals(initCommand))
            {
                return 0;
            }
            else if (response.Trim().Equals(strCommand))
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
        /// Returns true with comPort open on the matched port at 128000 baud, 8 data bits, one stop
        /// bit and no parity. Returns false when there are no ports, no caption matches a keyword,
        /// or every open attempt failed.
        /// </summary>
        private bool OpenPort()
        {
            var ports = SerialPort.GetPortNames();
            if (ports.Count() > 0)
            {
                // The WMI query lists Plug and Play devices whose caption carries a bracketed COM
                // name, which the port-name match below depends on.
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
                {
                    var portnames = from p in searcher.Get().Cast<ManagementBaseObject>().ToList() select p["Caption"].ToString();
                    var portCaptions = portnames.ToList();
                    if (portCaptions.Count() > 0)
                    {
                        // Board ports are chosen by caption, searched in vendor order. Only the
                        // first caption that matches is tried, and its COM name must appear in
                        // brackets, as in "(COM10)", so "COM1" does not match it.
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
                            for (int iCounter = 0; iCounter < ports.Count(); iCounter++)
                            {
                                if (strPortCaption.ToLower().Contains("(" + ports[iCounter].ToLower() + ")"))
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
                                        comPort.BaudRate = 128000;
                                        comPort.DataBits = 8;
                                        comPort.StopBits = StopBits.One;
                                        comPort.Parity = Parity.None;

                                        comPort.PortName = ports[iCounter];
                                        comPort.Open();
                                        return true;
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed open is logged, and the loop goes on to the
                                        // next port name.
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
        /// Builds the init command text from character 13 of the part number: "3A" followed by five
        /// payload bytes for A, S or 2 to 6. Any other or missing character gives the bare "3A".
        /// Example: '4' gives "3A 01 48 00 00 09", which HexToByte turns into six bytes.
        /// </summary>
        private string CreateInitializeCommand(string partNumber)
        {
            try
            {
                string result = initCommand + " ";

                if (!string.IsNullOrEmpty(partNumber) && partNumber.Length > 13)
                {
                    if (partNumber[13] == 'A')
                    {
                        result = result + "03 00 00 00 09";
                    }
                    else if (partNumber[13] == 'S')
                    {
                        result = result + "02 00 00 00 09";
                    }
                    else if (partNumber[13] == '2')
                    {
                        result = result + "01 28 00 00 09";
                    }
                    else if (partNumber[13] == '3')
                    {
                        result = result + "01 38 00 00 09";
                    }
                    else if (partNumber[13] == '4')
                    {
                        result = result + "01 48 00 00 09";
                    }
                    else if (partNumber[13] == '5')
                    {
                        result = result + "01 58 00 00 09";
                    }
                    else if (partNumber[13] == '6')
                    {
                        result = result + "01 68 00 00 09";
                    }
                }
                // Trim removes the space left after "3A" when no payload was added.
                return result.Trim();
            }
            catch (Exception ex)
            {
                WriteLog(ex, "CreateInitializeCommand");
                return string.Empty;
            }
        }

        #region SENSOR CONFIG METHODS
        /// <summary>
        /// Returns 0 when the reply holds the config code as its own token, otherwise 11, including
        /// on any exception. It also starts a fresh data session: the sample lists are created and
        /// any pending average frames and partial frame are dropped, so the first Sensor_Read sees
        /// only data that arrives after this call.
        /// </summary>
        public int Sensor_Config(int DataRate)
        {
            int iResult = 11;
            try
            {
                var bytCommand = HexToByte(CreateConfigCommand(DataRate));
                comPort.Write(bytCommand, 0, bytCommand.Length);
                // The 4-second wait lets the reply, and possibly the first frames, arrive.
                // Everything read here is dropped apart from the code check.
                Thread.Sleep(4000);
                var size = comPort.BytesToRead;
                var buffer = new byte[size];
                comPort.Read(buffer, 0, size);
                string strResponse = ByteToHex(buffer);
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                avgFrames.Clear();
                strPartialFrame = string.Empty;
                // Splitting on the texts "41" and "42" cuts out frame bodies, so the code is found
                // even when frames follow it. Example: "3C 41 1A 2B 60 00 00 03 42 " splits first
                // into "3C ", which trims to "3C".
                if (!string.IsNullOrEmpty(strResponse.Split(new string[] { "41", "42" }, StringSplitOptions.None).FirstOrDefault(s => s.Trim().Equals(configCommand))))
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
        /// DataRate is expected in 0 to 255 so that it fits the single byte the command carries.
        /// </summary>
        private string CreateConfigCommand(int DataRate)
        {
            // The data rate is written as 2 hex digits. Example: 16 gives "10" and 10 gives "0A".
            var strDataRate = DataRate.ToString("X2");

            return configCommand + " " + strDataRate;
        }

        #endregion

        #region SENSOR INFO METHODS

        /// <summary>
        /// Returns 0 without touching the port or its arguments.
        /// </summary>
        public int Sensor_GetInfo(string SerialNo, int len)
        {
            return 0;
        }

        #endregion
        #endregion

        #region AVERGE SAMPLING RATE
        /// <summary>
        /// Affects the frames AddReadValues handles from now on; frames already pending in
        /// avgFrames are kept until Sensor_Config clears them.
        /// </summary>
        public void SetAvgRate(int iAvgRate)
        {
            this.iAvgRate = iAvgRate;
        }
        #endregion


        #region SENSOR READ METHODS
        /// <summary>
        /// Drains the port and returns the samples formed from it, with 0 on success. An exception
        /// returns 12 with null arrays and ArraySize "0", and len to len6 are always 0. The
        /// isAutoZeroFeature parameter, not the field of the same name, drives auto-zero. A read
        /// before any Sensor_Config hits null lists and returns 12.
        /// </summary>
        public int Sensor_Read(out int[] TimeStamp,
            out int[] TemperatureADC, out double[] TemperatureData,
            out int[] PressureADC, out double[] PressureData,
            out string ArraySize,
            out int len,
            out int len2, out int len3, out int len4, out int len5, out int len6, bool isAutoZeroFeature)
        {
         

            // Every output is assigned first, so every path, including the catch, leaves them set.
            TimeStamp = null; TemperatureADC = null; TemperatureData = null; PressureADC = null; PressureData = null; ArraySize = "0"; len = len2 = len3 = len4 = len5 = len6 = 0;

            var iResult = 12;
            try
            {



                // Takes whatever bytes are buffered now. A frame split across two reads is joined
                // from the part kept at the last read and the rest read now.
                var size = comPort.BytesToRead;
                var buffer = new byte[size];
                comPort.Read(buffer, 0, size);


                // Example: the last read left "41 1A 2B " and this read gives "60 00 00 03 42 ",
                // so the joined text holds one whole frame. ByteToHex ends every byte with a
                // space, which keeps the joined tokens apart.
                string result = strPartialFrame + ByteToHex(buffer);
                AddReadValues(result, isAutoZeroFeature);
                TimeStamp = LocalTimeStampData.ToArray();
                TemperatureADC = LocalTemperatureADC.ToArray();
                TemperatureData = LocalTemperatureData.ToArray();
                PressureADC = LocalPressureADC.ToArray();
                PressureData = LocalPressureData.ToArray();
                ArraySize = Convert.ToString(LocalArraySize);
                iResult = 0;

                 
            }
            catch
            {
            }
            finally
            {
                // The lists are replaced after every call, even one that failed part way through,
                // so the next call reports only samples from its own bytes.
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
        /// Decodes each whole frame with AvgTempPressure, applies auto-zero and averaging, and
        /// appends a sample once one is complete. Example frame "41 1A 2B 60 00 00 03 42": pressure
        /// count 0x1A2B = 6699, temperature 0x6000 &gt;&gt; 5 = 768, giving 25.04, time 3 × 0.5 =
        /// 1.5, rounded to 2. With type A on "005W" the pressure is (6699 - 1638.4) / 2621.44 ≈
        /// 1.93.
        /// </summary>
        private void AddReadValues(string result, bool isAutoZeroFeature)
        {
            // A frame is "41", six data bytes and "42", so a data byte 0x41 does not cut it. Each
            // match leaves "xx xx xx xx xx xx 42", seven tokens. The text after the last whole
            // frame is kept for the next read.
            MatchCollection frames = Regex.Matches(result, "41 ((?:[0-9A-F]{2} ){6}42)");
            // The kept tail starts right after the last "42". With no match at all, the whole text
            // is kept and put in front of the next read's bytes.
            strPartialFrame = frames.Count > 0 ? result.Substring(frames[frames.Count - 1].Index + frames[frames.Count - 1].Length) : result;
            string[] arrayValues = frames.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            var iFrameCount = arrayValues.Count();
            for (int k = 0; k < iFrameCount; k++)
            {
                string rowvalue = arrayValues[k].Trim();
                if (rowvalue.EndsWith("42"))
                {
                    string[] splitrowValue = rowvalue.Split(new string[] { " " }, StringSplitOptions.None);
                    if(splitrowValue.Count() == 7)
                    {
                        double iSumPressureRaw = 0;
                        double iSumPressureActual = 0;
                        double iSumTemperatureRaw = 0;
                        double iSumTemperatureActual = 0;
                        int iSumTimeStamp = 0;

                        int PressureADC = 0;
                        int TimeStamp = 0;
                        double PressureData = 0;
                        int TemperatureADC = 0;
                        double TemperatureData = 0;

                        #region Auto Zero Condition
                        // Auto-zero is captured from the first complete frame after the feature is
                        // turned on. That frame becomes the zero reference and is not reported;
                        // the frames after it are.
                        // dAutoZero and dAutoZeroCount are static, so every instance shares them.
                        if (isAutoZeroFeature && dAutoZeroCount == 0)
                        {

                            for (int iAutoZero = 0; iAutoZero < 5; iAutoZero++)
                            {
                                AvgTempPressure(splitrowValue, ref iSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                            }

                            // The reference is in output units, as FindPressureValue returns, and
                            // is later subtracted from each sample's pressure.
                            dAutoZero = (iSumPressureActual / 5);
                            dAutoZeroCount = dAutoZeroCount + 1;
                            // continue skips reporting this frame and leaves avgFrames untouched.
                            continue;
                        }
                        else if (!isAutoZeroFeature && dAutoZeroCount == 1)
                        {
                            // Turning the feature off clears the reference at the next frame, so
                            // turning it on again captures a new one. That frame is still
                            // reported, with nothing subtracted.
                            dAutoZero = 0;
                            dAutoZeroCount = 0;
                        }
                        #endregion

                        #region Averaging
                        // With rate 0, the single frame's values make up the sample.
                        if (iAvgRate == 0)
                        {
                            AvgTempPressure(splitrowValue, ref iSumPressureRaw, ref iSumPressureActual, ref iSumTemperatureRaw, ref iSumTemperatureActual, ref iSumTimeStamp);
                        }
                        else
                        {
                            // Frames are kept, across reads too, until iAvgRate of them are in;
                            // then their sums give one sample.
                            avgFrames.Add(splitrowValue);
                            // Example with rate 4: reads bringing 3 frames and then 2 report
                            // nothing the first time. The second time they report one sample from
                            // frames 1 to 4 and keep frame 5.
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

                        // A negative rate also passes through the frame list with a single frame
                        // and then takes the undivided branch, just as rate 0 does.
                        if (iAvgRate > 0)
                        {
                            // Convert.ToInt32 rounds halves to even: a sum of 6 over 4 is 1.5 and
                            // is reported as 2, while 10 over 4 is 2.5 and is also reported as 2.
                            PressureADC = Convert.ToInt32(iSumPressureRaw / iAvgRate);
                            PressureData = (iSumPressureActual / iAvgRate) - dAutoZero;
                            TemperatureADC = Convert.ToInt32(iSumTemperatureRaw / iAvgRate);
                            TemperatureData = iSumTemperatureActual / iAvgRate;
                            // The sample spans all its frames, so its interval is their sum.
                            TimeStamp = iSumTimeStamp;
                        }
                        else
                        {
                            PressureADC = Convert.ToInt32(iSumPressureRaw);
                            PressureData = (iSumPressureActual - dAutoZero);
                            TemperatureADC = Convert.ToInt32(iSumTemperatureRaw);
                            TemperatureData = iSumTemperatureActual;
                            TimeStamp = iSumTimeStamp;
                        }

                        // Adding one entry to each list per sample keeps the five arrays
                        // index-aligned; LocalArraySize counts them.
                        LocalPressureADC.Add(PressureADC);
                        LocalPressureData.Add(PressureData);
                        LocalTemperatureADC.Add(TemperatureADC);
                        LocalTemperatureData.Add(TemperatureData);
                        LocalTimeStampData.Add(TimeStamp);
                        LocalArraySize = LocalArraySize + 1;

                        #endregion
                    }
                }
            }
        }


        #region Sensor Calcuation

        /// <summary>
        /// Decodes one 7-token frame into running sums. Tokens 0 and 1 are the pressure count with
        /// the top two bits of token 0 masked off. Tokens 2 and 3 are the temperature word shifted
        /// right by 5. Tokens 4 and 5 are the time word halved. Token 6, the end marker, is not
        /// read. The sums are passed by ref so callers can total one frame or many.
        /// </summary>
        private void AvgTempPressure(string[] splitrowValue, ref double iSumPressureRaw, ref double iSumPressureActual, ref double iSumTemperatureRaw, ref double iSumTemperatureActual, ref int iSumTimeStamp)
        {
            // The masked high byte is formatted without zero padding, and a missing leading zero
            // in the high digits does not change the value. Example: "C5" masks to 0x05, giving
            // "5" + "2B" = 0x52B = 1323. The mask keeps counts within 0 to 16383, the span
            // FindPressureValue assumes.
            int iPress = (Convert.ToInt32(ulong.Parse((PressureAnd3F(splitrowValue[0]) + splitrowValue[1]), System.Globalization.NumberStyles.HexNumber)));

            double dActualP = FindPressureValue(iPress);

            iSumPressureRaw = iSumPressureRaw + iPress;
            iSumPressureActual = iSumPressureActual + dActualP;

            var strTemperatureHex = splitrowValue[2] + splitrowValue[3];
            int iTemperatureRaw = TemperatureRightShift(strTemperatureHex);
            var dTemperature = FindTemperatureValue(iTemperatureRaw);
            iSumTemperatureRaw = iSumTemperatureRaw + iTemperatureRaw;
            iSumTemperatureActual = iSumTemperatureActual + dTemperature;

            // The 16-bit word is halved, then rounded to the nearest even integer: 0x0003 gives
            // 1.5, then 2, and 0x0005 gives 2.5, then 2.
            int iTimestamp = Convert.ToInt32(Convert.ToInt32(ulong.Parse((splitrowValue[4] + splitrowValue[5]), System.Globalization.NumberStyles.HexNumber)) * 0.5);
            iSumTimeStamp = iSumTimeStamp + iTimestamp;
        }

        #region SENSOR CALCULATION
        /// <summary>
        /// OutputMin enters only the width of the range. The result is 0 at the Min% count, and
        /// every table entry has OutputMin 0.
        /// </summary>
        private double FindPressureValue(int pressureRawData)
        {
            // Counts per unit of output: (Max% - Min%) of the 14-bit span 16384 divided by the
            // range width. Example type A on "005W": (0.9*16384 - 0.1*16384)/5 = 13107.2/5 =
            // 2621.44 counts per unit. Both TransferFunVals and RangeData must be set by
            // Sensor_Initialize first, which refuses a part whose range code is not in the table.
            double dCountsPerUnit = ((TransferFunVals.Max * 0.01 * 16384.0) - (TransferFunVals.Min * 0.01 * 16384.0)) / (RangeData.OutputMax - RangeData.OutputMin);


            // Subtracts the Min% offset before scaling. Example type A on "005W": raw 8192 gives
            // (8192 - 1638.4)/2621.44 = 2.5. An unknown type letter fails Sensor_Initialize, so
            // Min and Max are not both 0 here.
            return (pressureRawData - (TransferFunVals.Min * 0.01 * 16384.0)) / (dCountsPerUnit);
        }


        /// <summary>
        /// Drops the low 5 bits of the 16-bit word, leaving 0 to 2047. Example: "6000" is 24576,
        /// which shifts to 768.
        /// </summary>
        private int TemperatureRightShift(string hexString)
        {
            return int.Parse(hexString, System.Globalization.NumberStyles.HexNumber) >> 5;

        }

        /// <summary>
        /// Keeps the low 6 bits of the high pressure byte. Example: "5A" becomes 0x1A, returned as
        /// "1A".
        /// </summary>
        private string PressureAnd3F(string hexString)
        {
            int intValue = int.Parse(hexString, System.Globalization.NumberStyles.HexNumber);

            return String.Format("{0:X}", (intValue & 0x3F));
        }

        /// <summary>
        /// Maps 0 to 2047 linearly onto -50 to 150 and rounds to 2 decimals, with halves away from
        /// zero. Example: 768 gives 768 / 2047 × 200 - 50 = 25.0366, returned as 25.04.
        /// </summary>
        private double FindTemperatureValue(int tempratureRawData)
        {
            return Math.Round((tempratureRawData / 2047.0) * 200 - 50, 2, MidpointRounding.AwayFromZero);
        }

        #endregion


        #endregion

        #endregion

        #region SENSOR CLOSE METHODS
        /// <summary>
        /// After this the port is disposed, so further commands need a new Sensor_Initialize, whose
        /// OpenPort creates a fresh port.
        /// </summary>
        public int Sensor_Close()
        {
            int iResult = 11;
            try
            {
                var bytStopCommand = HexToByte(stopCommand);
                // The stop command is written before the port is released; a write failure still
                // releases the port and returns 11.
                comPort.Write(bytStopCommand, 0, bytStopCommand.Length);
                iResult = 0;
            }
            catch
            {
            }
            finally
            {
                comPort.Dispose();
                comPort.Close();
            }

            return iResult;
        }
        #endregion

        /// <summary>
        /// Appends a block with the time, the method name and, when ex is given, its message and
        /// stack trace to ErrorLog_&lt;user&gt;_&lt;ddMMyy&gt;.txt, one file per user per day.
        /// Called with ex null for plain progress notes. Any failure while logging is swallowed, so
        /// this method never throws to its callers.
        /// </summary>
        protected void WriteLog(Exception ex, string methodName)
        {
            try
            {
                string strFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + strSensorCommonFolder;
                string strFileName = "ErrorLog_" + Environment.UserName + "_" + DateTime.Now.ToString("ddMMyy") + ".txt";
                string strLogPath = strFolderPath + "\\" + strFileName;

                // A newly created folder gets a Modify rule for the built-in Users group, so other
                // accounts on the machine can create their own log files there.
                if (!Directory.Exists(strFolderPath))
                {
                    var dirInfo = Directory.CreateDirectory(strFolderPath);
                    var dirSecurity = dirInfo.GetAccessControl();
                    var rule = new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.Modify, AccessControlType.Allow);
                    bool isSuccess;
                    dirSecurity.ModifyAccessRule(AccessControlModification.Add, rule, out isSuccess);
                    dirInfo.SetAccessControl(dirSecurity);
                }

                if (!File.Exists(strLogPath))
                {
                    using (FileStream fs = new FileStream(strLogPath, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Close();
                    }
                }

                using (StreamWriter writer = new StreamWriter(strLogPath, true))
                {
                    writer.WriteLine("*************************Start*****************************");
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
            catch (Exception) { }
        }


        #region CONVERSION METHODS
        /// <summary>
        /// Takes hex text with or without spaces and returns one byte per pair of digits. Example:
        /// "3C 0A" becomes {0x3C, 0x0A}. It expects an even number of hex digits.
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
        /// Writes each byte as two uppercase hex digits followed by a space, so {0x3A, 0x0B} gives
        /// "3A 0B ". Frame matching and the Trim calls elsewhere depend on this layout.
        /// </summary>
        private string ByteToHex(byte[] comByte)
        {
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            foreach (byte data in comByte)
            {
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
            }
            return builder.ToString().ToUpper();
        }



        /// <summary>
        /// Takes the four characters at index 8 to 11 as the range code and looks them up in a
        /// fixed table; an unlisted code leaves RangeData null. Example: "005W" gives 0 to 5, and
        /// "7.5W" gives 0 to 7.5. A part number shorter than 12 characters throws here.
        /// </summary>
        private void GetPressureRange(string PartNumber)
        {
            string RangeValues = PartNumber.Substring(8, 4);
            List<PressureRangeData> list = new List<PressureRangeData>()
            {
                new PressureRangeData()
                {
                    RangeValue="005W",
                    OutputMin =0.0,
                    OutputMax =5.0,

                },
                new PressureRangeData()
                {
                    RangeValue="7.5W",
                    OutputMin =0.0,
                    OutputMax =7.5,
                },
                new PressureRangeData()
                {
                    RangeValue="010W",
                    OutputMin =0.0,
                    OutputMax =10.0,

                },
                new PressureRangeData()
                {
                    RangeValue="015W",
                    OutputMin =0.0,
                    OutputMax =15.0,

                },
                new PressureRangeData()
                {
                    RangeValue="020W",
                    OutputMin =0.0,
                    OutputMax =20.0,

                },
                new PressureRangeData()
                {
                    RangeValue="025W",
                    OutputMin =0.0,
                    OutputMax =25.0,

                },
                new PressureRangeData()
                {
                    RangeValue="001L",
                    OutputMin =0.0,
                    OutputMax =1.0,

                },
                new PressureRangeData()
                {
                    RangeValue="1.5L",
                    OutputMin =0.0,
                    OutputMax =1.5,

                },
                new PressureRangeData()
                {
                    RangeValue="002L",
                    OutputMin =0.0,
                    OutputMax =2.0,

                },
                new PressureRangeData()
                {
                    RangeValue="003L",
                    OutputMin =0.0,
                    OutputMax =3.0,

                },
                new PressureRangeData()
                {
                    RangeValue="005L",
                    OutputMin =0.0,
                    OutputMax =5.0,

                },
                new PressureRangeData()
                {
                    RangeValue="500F",
                    OutputMin =0.0,
                    OutputMax =500.0,

                },
                new PressureRangeData()
                {
                    RangeValue="750F",
                    OutputMin =0.0,
                    OutputMax =750.0,

                },
                 new PressureRangeData()
                {
                    RangeValue="001R",
                    OutputMin =0.0,
                    OutputMax =1.0,

                },
                 new PressureRangeData()
                {
                    RangeValue="002R",
                    OutputMin =0.0,
                    OutputMax =2.0,

                },

            };

            // Codes are compared exactly and case-sensitively; every entry has a distinct code, so
            // at most one matches.
            RangeData = list.FirstOrDefault(s => s.RangeValue.Equals(RangeValues));

        }

        #endregion


        #endregion
    }

    /// <summary>
    /// Percent limits, 0 to 100, of the 14-bit count span for one transfer-function type; Min and
    /// Max both 0 mark a part with no known type.
    /// </summary>
    public class TransferFunction
    {
        public int Min { get; set; }
        public int Max { get; set; }
    }
}
