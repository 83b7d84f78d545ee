/*
 * Drives a sensor evaluation kit over a serial port, sending hex-text commands as bytes and
 * reading replies back as space-separated hex tokens. Initialization picks the port by its device
 * caption and sends the start command. It then sends an info request, and the reply is cut at
 * fixed offsets into identity strings and float calibration coefficients. Configuration sends the
 * rate and mode and clears the sample lists. Each read then drains the buffer, splits it into
 * frames, may average them, and applies offset, span, spline and temperature-shape corrections.
 * The port, coefficients, averaging buffer and partial frame persist between calls, and failures
 * come back as integer status codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.Threading;
using System.Management;
using System.Collections;
using ABPSensor_SolteNo;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;

namespace AirFlow24BSensor_SolteNo
{
    /// <summary>
    /// Serial driver for the evaluation kit. Call order is Sensor_Initialize, then
    /// SetSensorDataRate and Sensor_Config, then Sensor_Read repeatedly, then Sensor_Close. One
    /// SerialPort instance is kept; the class holds no locks.
    /// </summary>
    public class AirFlow24BSensorSolteNo
    {
        /// <summary>
        /// Opcodes are held as hex text. HexToByte converts them for writing, and initCommand and
        /// configCommand are also compared with trimmed reply text to recognise acknowledgements.
        /// </summary>
        private const string initCommand = "3A";
        /// <summary>
        /// GetAllEPPROMData writes this as a single byte, and the reply to it is the token block
        /// that every calibration and identity field is cut from.
        /// </summary>
        private const string infoCommand = "3B";
        private const string configCommand = "3C";
        /// <summary>
        /// Sensor_Close writes this as one byte before it releases the port.
        /// </summary>
        private const string stopCommand = "3E";
        /// <summary>
        /// WriteLog appends this to the common application data path, so the leading backslash
        /// supplies the separator.
        /// </summary>
        private const string strSensorCommonFolder = @"\SensorEvalKit002";

        #region Properties
        
        private PressureRangeData RangeData { get; set; }

        /// <summary>
        /// Float decoded from info-reply tokens 27–30 by GetAllEPPROMData, which reverses the four
        /// tokens before parsing them.
        /// </summary>
        private float DRangeData { get; set; }

        /// <summary>
        /// Float decoded from info-reply tokens 31–34. It is converted just after the central
        /// TCShape bytes are collected.
        /// </summary>
        private float DOffset { get; set; }

        /// <summary>
        /// The part number, serial number, unit and reference text are decoded byte by byte from
        /// the info reply and are handed out only through GetAllDeviceDetails. They stay null until
        /// an initialization gets that far.
        /// </summary>
        private string StrPartNumber { get; set; }

        private string StrSerialNumber { get; set; }

        private string StrPressureUnit { get; set; }

        private string StrPressureReference { get; set; }

        /// <summary>
        /// Set through SetSensorDataRate and turned into the last byte of the config command by
        /// GetDataRateHex.
        /// </summary>
        private int SensorDataRate { get; set; }

        /// <summary>
        /// Chooses the config mode byte: true sends 00 and false sends 01. Because it is public, it
        /// can also be set directly instead of through SetSensorDataRate.
        /// </summary>
        public bool IsNormalDataRate { get; set; }

        /// <summary>
        /// The four offset coefficients form a cubic in the temperature count, and AddReadValues
        /// subtracts that cubic from the pressure count. Coefficient n multiplies the count raised
        /// to the power n.
        /// </summary>
        private float fOffsetCoeffient0 { get; set; }

        private float fOffsetCoeffient1 { get; set; }

        private float fOffsetCoeffient2 { get; set; }

        private float fOffsetCoeffient3 { get; set; }

        private float fOffsetCorrected { get; set; }

        /// <summary>
        /// The span coefficients form the cubic in the temperature count that divides the
        /// offset-corrected pressure in AddReadValues. Index n again multiplies the count to the
        /// power n.
        /// </summary>
        private float fSpanCoeffient0 { get; set; }

        private float fSpanCoeffient1 { get; set; }

        private float fSpanCoeffient2 { get; set; }

        private float fSpanCoeffient3 { get; set; }

        private float fSpanCorrected { get; set; }

        /// <summary>
        /// Spline segment n uses fSplineCoeffient0_n to fSplineCoeffient3_n as a cubic in the
        /// distance from knot fSplineKp_n. The five segments are parsed from token 122 onward in
        /// 16-token runs.
        /// </summary>
        private float fSplineCoeffient0_0 { get; set; }

        private float fSplineCoeffient1_0 { get; set; }

        private float fSplineCoeffient2_0 { get; set; }

        private float fSplineCoeffient3_0 { get; set; }

        /// <summary>
        /// Knot 0 is also the fallback choice when no knot lies below the span-corrected value, so
        /// segment 0 handles the lowest inputs.
        /// </summary>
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
        /// TCShape segment n is a cubic in the distance from knot fTCShapeKp_n, and its value
        /// scales the temperature offset in the final correction. Coefficients are parsed from
        /// token 226 onward and knots from 206.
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
        /// Temperature count at which the TCShape term vanishes, because the correction multiplies
        /// by the count minus this value. Decoded from tokens 202–205.
        /// </summary>
        private float fTCShapeCentral { get; set; }

        // Local Data Records
        private int LocalArraySize { get; set; }
        /// <summary>
        /// Created by Sensor_Config and replaced after every read, so each list holds only samples
        /// produced since the last Sensor_Read.
        /// </summary>
        private List<int> LocalTemperatureADC { get; set; }
        private List<double> LocalTemperatureData { get; set; }
        private List<int> LocalPressureADC { get; set; }
        private List<double> LocalPressureData { get; set; }
        private List<int> LocalTimeStampData { get; set; }
        /// <summary>
        /// Number of frames summed into one sample. It is set only through SetAvgRate, so it is 0
        /// until then, and AddReadValues reads it for every complete frame.
        /// </summary>
        private int iAvgRate;
        // Frames taken so far towards the next average, kept across reads.
        private List<string[]> avgFrames = new List<string[]>();
        // The start of a frame that was still arriving at the last read.
        private string strPartialFrame = string.Empty;
        /// <summary>
        /// OpenPort replaces this with a fresh instance for each port it tries, and every command
        /// and read in this class uses whichever instance is current.
        /// </summary>
        private SerialPort comPort = new SerialPort();

        #endregion

        #region Public Methods

        /// <summary>
        /// Set Avg sample rate
        /// </summary>
        /// <param name="iAvgRate"></param>
        public void SetAvgRate(int iAvgRate)
        {
            // Takes effect from the next complete frame. Frames already waiting in avgFrames are
            // kept and count toward the new total.
            this.iAvgRate = iAvgRate;
        }
        
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="PartNo"></param>
        /// <returns></returns>
        public int Sensor_Initialize(string PartNo)
        {
            // Status codes: 2 means no port was opened, 1 means the init command failed or its
            // info reply could not be read, 0 means started, 3 means the command was echoed back.
            // The port is closed only for 1. A port stays open for 3 or when an exception was
            // logged before the init reply.
            int Status = 2;

            // Only the port search, the start command and the info parse run inside this block.
            // The status check below runs after it whatever happened.
            try
            {
                // False here leaves Status at 2, and no command is written.
                if (OpenPort())
                {
                    // Port opened
                    WriteLog(null, "Port open");

                    // The command text comes out the same for every PartNo; PartNo only appears in
                    // the log lines.
                    string command = CreateInitializeCommand(PartNo);
                    WriteLog(null, "Part Number: " + PartNo + " Command:" + command);
                    // An empty command means CreateInitializeCommand caught an exception. This
                    // branch then sets Status to 1, so the port opened above is closed below.
                    if (!string.IsNullOrEmpty(command))
                    {
                        // Command issued
                        Status = writeInitializeCommand(0, command);
                        // This line is logged whatever the status, with a null exception, so every
                        // initialization that opens a port leaves an entry in the daily file.
                        WriteLog(null, "Part Number: " + PartNo + " Init Command:" + Status.ToString());
                        // Getting from EPPROM
                        if (Status == 0)
                            GetAllEPPROMData();
                    }
                    else
                    {
                        // Setting 1 here routes control to the close-and-dispose step below.
                        Status = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the device search, the port write and the info parse all end
                // here after being logged.
                WriteLog(ex, "Sensor_Initialize");
                // Only the info reply can throw after a 0, and without it there is no calibration.
                if (Status == 0)
                    Status = 1;
            }
            if (Status == 1)
            {
                // After Close and Dispose, comPort cannot be used until OpenPort assigns a new
                // instance.
                comPort.Close();
                comPort.Dispose();
            }
            return Status;
        }

        /// <summary>
        /// Writes the start command and classifies the reply. iRetry is 0 on the first call and 1
        /// on the single recursive retry, so there are at most two writes and about 8 s of
        /// sleeping.
        /// </summary>
        private int writeInitializeCommand(int iRetry, string strCommand)
        {
            // Example: "3A 00 00 00 00 01" becomes the six bytes 0x3A, 0x00, 0x00, 0x00, 0x00,
            // 0x01.
            byte[] bytes = HexToByte(strCommand);
            comPort.Write(bytes, 0, bytes.Length);
            // Waits a fixed 4 s, then reads only what BytesToRead reports at that instant. Bytes
            // that arrive later stay in the driver buffer and show up in the next read.
            Thread.Sleep(4000);
            // Zero bytes ready gives an empty buffer and an empty hex string, which leads to the
            // retry path.
            int bytesRecd = comPort.BytesToRead;
            byte[] readBuffer = new byte[bytesRecd];
            comPort.Read(readBuffer, 0, bytesRecd);
            // ByteToHex ends every byte with a space, so the comparisons below trim first. A
            // single reply byte 0x3A becomes "3A " and then "3A".
            var result = ByteToHex(readBuffer);
            // Reply "3A" alone means the sensor started and returns 0. An echo of the whole
            // command returns 3. Anything else gets one retry, marked with iRetry 1, and a second
            // mismatch returns 1.
            if (result.Trim().Equals(initCommand))
            {
                return 0;
            }
            else if (result.Trim().Equals(strCommand))
            {
                // Ack handler
                return 3;
            }
            else if (iRetry == 0)
            {
                // The retry writes the command again instead of only reading again. Any late bytes
                // from the first attempt are therefore read together with the second reply.
                return writeInitializeCommand(1, strCommand);
            }
            else
            {
                // Failing both attempts gives 1, which makes Sensor_Initialize close the port.
                return 1;
            }
        }

        /// <summary>
        /// Sends one command and returns its reply split into hex tokens. It is used only for the
        /// info request and does no checking beyond the split.
        /// </summary>
        private string[] writeReadEPPROMCommand(string strCommand)
        {
            byte[] bytes = HexToByte(strCommand);
            comPort.Write(bytes, 0, bytes.Length);
            // Same fixed wait as initialization. A reply that is still streaming after 4 s is cut
            // short and fails the 416-token check.
            Thread.Sleep(4000);
            // Bytes still arriving after the wait stay in the driver buffer. They are picked up by
            // the next read, which for Sensor_Config is discarded along with its reply.
            int bytesRecd = comPort.BytesToRead;
            byte[] readBuffer = new byte[bytesRecd];
            comPort.Read(readBuffer, 0, bytesRecd);
            // Example: bytes 0x41 0x05 give "41 05 ", which splits into "41", "05" and one empty
            // token. An empty buffer gives a single empty token.
            return ByteToHex(readBuffer).Split(' ');
        }

        /// <summary>
        /// Configure
        /// </summary>
        /// <param name="DataRate"></param>
        /// <returns></returns>
        public int Sensor_Config(int DataRate)
        {
            // 11 is returned when the acknowledgement is missing or any step throws. Exceptions
            // here are swallowed without logging.
            int Status = 11;
            try
            {
                // The sample rate comes from the argument, while the sensor rate and mode come
                // from earlier SetSensorDataRate or IsNormalDataRate settings.
                byte[] bytes = HexToByte(CreateConfigCommand(DataRate, SensorDataRate, IsNormalDataRate));
                comPort.Write(bytes, 0, bytes.Length);
                // Fixed 5 s wait. Stream bytes already received in that time are consumed here and
                // discarded with the reply.
                Thread.Sleep(5000);
                int bytesRecd = comPort.BytesToRead;

                byte[] readBuffer = new byte[bytesRecd];
                comPort.Read(readBuffer, 0, bytesRecd);
                var result = ByteToHex(readBuffer);

                // These lists are created here. A Sensor_Read before any Sensor_Config hits null
                // lists, returns 12, and its finally block then creates them.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                // Frames collected toward an average under the previous configuration are dropped,
                // so the first averaged sample afterwards uses only new frames.
                avgFrames.Clear();
                // Any half frame left from earlier streaming is dropped as well. Otherwise it
                // would be joined to the first bytes of the new stream.
                strPartialFrame = string.Empty;
                // The config reply is cut on the 41 and 42 markers. Success needs at least one
                // piece that trims to exactly "3C".
                var rowValue = result.Split(new string[] { "41", "42" }, StringSplitOptions.None)
                    .FirstOrDefault(s => s.Trim().Equals(configCommand));

                // Example: a reply of "3C " is one piece that trims to "3C". "41 3C 42 " is cut
                // into "", " 3C " and " ", and the middle piece matches. When no piece matches,
                // FirstOrDefault gives null and the status stays 11.
                if (!string.IsNullOrEmpty(rowValue))
                {
                    Status = 0;
                }
            }
            catch
            { }
            return Status;
        }

        /// <summary>
        /// Read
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
            // The out parameters are set first. When an exception stops the read, the caller
            // receives null arrays, size "0" and zero lengths.
            TimeStamp = null;
            TemperatureADC = null;
            TemperatureData = null;
            PressureADC = null;
            PressureData = null;
            ArraySize = "0";
            len = len2 = len3 = len4 = len5 = len6 = 0;
            // 12 is kept only if the try block throws, and that exception is logged under the name
            // Sensor_Read.
            int Status = 12;
            try
            {
                // Reads whatever is buffered without waiting. An empty buffer yields empty arrays
                // and status 0.
                int bytesRecd = comPort.BytesToRead;
                byte[] readBuffer = new byte[bytesRecd];
                // Reading exactly the reported byte count returns without waiting for more data,
                // so a call on a quiet port is quick.
                comPort.Read(readBuffer, 0, bytesRecd);
                // Prepending the saved tail lets a frame split between two reads be matched whole.
                // AddReadValues then replaces the tail.
                var result = strPartialFrame + ByteToHex(readBuffer);

                // Appends zero or more corrected samples to the local lists. With averaging on, a
                // call can add none while frames wait in avgFrames.
                AddReadValues(result);

                // ToArray makes new arrays, each of length LocalArraySize, with matching indexes
                // across all five arrays.
                TimeStamp = LocalTimeStampData.ToArray();
                TemperatureADC = LocalTemperatureADC.ToArray();
                TemperatureData = LocalTemperatureData.ToArray();
                PressureADC = LocalPressureADC.ToArray();
                PressureData = LocalPressureData.ToArray();
                // The sample count is returned as decimal text, for example "3" for three samples.
                ArraySize = Convert.ToString(LocalArraySize);

                Status = 0;
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Sensor_Read");
            }
            finally
            {
                // Runs on success and failure alike. Each call returns only samples taken since
                // the previous call. A frame split across two reads is joined at the second.
                LocalTemperatureADC = new List<int>();
                LocalTemperatureData = new List<double>();
                LocalPressureADC = new List<int>();
                LocalPressureData = new List<double>();
                LocalTimeStampData = new List<int>();
                LocalArraySize = 0;
            }
            return Status;
        }

        /// <summary>
        /// Finds complete frames in the accumulated hex text, decodes and corrects each one, and
        /// appends the results to the local lists. The unmatched tail goes back into
        /// strPartialFrame.
        /// </summary>
        private void AddReadValues(string result)
        {
            // A frame is "41", seven data bytes and "42", so a data byte 0x41 does not cut it. The
            // text after the last whole frame is kept for the next read.
            MatchCollection frames = Regex.Matches(result, "41 ((?:[0-9A-F]{2} ){7}42)");
            // Example: for "41 01 02 03 04 05 06 07 42 41 0A " the last match covers the first 26
            // characters, so " 41 0A " is kept. Text with no match is kept whole.
            strPartialFrame = frames.Count > 0 ? result.Substring(frames[frames.Count - 1].Index + frames[frames.Count - 1].Length) : result;
            // Group 1 leaves out the leading 41, so each row is the seven data tokens followed by
            // 42, as in "01 02 03 04 05 06 07 42".
            string[] rowArray = frames.Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            // Rows are handled in arrival order, so samples in the lists follow the order of the
            // stream.
            for (int cnt = 0, len = rowArray.Count(); cnt < len; cnt++)
            {
                var rowValue = rowArray[cnt].Trim();
                // A complete frame ends with the 42 marker.
                if (rowValue.EndsWith("42"))
                {
                    var splitrowValue = rowValue.Split(' ');
                    // Eight tokens means seven data bytes plus the trailing 42. Tokens 0–2 hold
                    // pressure, 3–4 temperature, and 5–6 the timestamp.
                    if (splitrowValue.Count() == 8)
                    {
                        // The accumulators start at zero for each frame. In averaging mode they
                        // are filled only once enough frames are waiting.
                        double iSumPressureADC = 0;
                        double iSumPressureActual = 0;
                        double iSumTemperatureADC = 0;
                        double iSumTemperatureActual = 0;
                        int iSumTimeStamp = 0;

                        // A rate of zero or less takes each frame alone, undivided.
                        if (iAvgRate == 0)
                        {
                            // Without averaging, this one frame's decoded counts and halved
                            // timestamp go straight into the sums.
                            AvgTempPressure(splitrowValue, ref iSumPressureActual, ref iSumTemperatureActual, ref iSumTimeStamp);
                        }
                        else
                        {
                            // Frames are kept, across reads too, until iAvgRate of them are in;
                            // then their sums give one sample.
                            avgFrames.Add(splitrowValue);
                            // Example: with iAvgRate 4, the first three frames only join
                            // avgFrames, possibly across several reads, and the fourth frame
                            // triggers the summing.
                            if (avgFrames.Count < iAvgRate)
                            {
                                // continue skips the correction and the list updates, so a frame
                                // that is still waiting produces no sample.
                                continue;
                            }
                            // All waiting frames are summed in arrival order, including those
                            // carried over from earlier reads.
                            foreach (string[] avgFrame in avgFrames)
                            {
                                AvgTempPressure(avgFrame, ref iSumPressureActual, ref iSumTemperatureActual, ref iSumTimeStamp);
                            }
                            // Clearing after summing starts the next group from empty.
                            avgFrames.Clear();
                        }
                        // The compensation below reads the raw counts under the ADC names.
                        iSumPressureADC = iSumPressureActual;
                        iSumTemperatureADC = iSumTemperatureActual;
                        // Example: with iAvgRate 4 and a pressure sum of 4002, the ADC value
                        // becomes 1000, because Convert.ToInt32 rounds 1000.5 to the even
                        // neighbour. The actual value keeps 1000.5.
                        if (iAvgRate > 0)
                        {
                            // Average
                            iSumPressureADC = Convert.ToInt32(iSumPressureADC / iAvgRate);
                            iSumPressureActual = iSumPressureActual / iAvgRate;
                            iSumTemperatureADC = Convert.ToInt32(iSumTemperatureADC / iAvgRate);
                            // Temperature follows the same rule: the ADC value gets the rounded
                            // mean and the actual value the exact mean.
                            iSumTemperatureActual = iSumTemperatureActual / iAvgRate;
                        }
                        else
                        {
                            // Average
                            iSumPressureADC = Convert.ToInt32(iSumPressureADC);
                            // Without averaging, both sums are already whole counts, so these
                            // conversions change nothing.
                            iSumTemperatureADC = Convert.ToInt32(iSumTemperatureADC);
                        }

                        // Read Calc Here
                        double Poffset_corrected = iSumPressureActual -
                            ((fOffsetCoeffient3 * (iSumTemperatureADC * iSumTemperatureADC * iSumTemperatureADC))
                            + (fOffsetCoeffient2 * (iSumTemperatureADC * iSumTemperatureADC))
                            + (fOffsetCoeffient1 * iSumTemperatureADC) + fOffsetCoeffient0);
                        // This is double division, so a span polynomial that evaluates to zero
                        // gives Infinity or NaN instead of throwing. Either value then reaches the
                        // knot comparisons that follow.
                        double Pspan_corrected = Poffset_corrected / ((fSpanCoeffient3 * (iSumTemperatureADC * iSumTemperatureADC * iSumTemperatureADC))
                            + (fSpanCoeffient2 * (iSumTemperatureADC * iSumTemperatureADC))
                            + (fSpanCoeffient1 * iSumTemperatureADC) + fSpanCoeffient0);
                        // The knot list is rebuilt for every sample from the current properties,
                        // so a re-initialization changes the segments used from the next frame on.
                        List<float> Pspline = new List<float>() { fSplineKp_0, fSplineKp_1, fSplineKp_2, fSplineKp_3, fSplineKp_4 };
                        // Picks the greatest of the five spline knots that lies strictly below the
                        // span-corrected value. If no knot is below it, the first (lowest) knot is
                        // taken, so segment 0 also covers such values. Example: knots 0, 0.2, 0.4,
                        // 0.6, 0.8 and a value of 0.5 select 0.4, which is segment index 2.
                        float Psplinekp = Pspline.Where(x => x < Pspan_corrected).DefaultIfEmpty(fSplineKp_0).Max();
                        // IndexOf returns the first equal entry, so two knots with the same value
                        // always select the lower-numbered segment's coefficients.
                        int Psplinekpindex = Pspline.IndexOf(Psplinekp);
                        // The segment cubic is evaluated on the distance from its starting knot,
                        // not on the absolute value. With knot 0.4 and value 0.5 the argument is
                        // 0.1.
                        double Pspline_corrected = Pspan_corrected - Psplinekp;
                        float PsplineCoeffient3 = 0;
                        float PsplineCoeffient2 = 0;
                        float PsplineCoeffient1 = 0;
                        float PsplineCoeffient0 = 0;
                        // Only indexes 0 to 4 can occur, because the knot list always has exactly
                        // five entries.
                        if (Psplinekpindex == 0)
                        {
                            PsplineCoeffient3 = fSplineCoeffient3_0;
                            PsplineCoeffient2 = fSplineCoeffient2_0;
                            PsplineCoeffient1 = fSplineCoeffient1_0;
                            PsplineCoeffient0 = fSplineCoeffient0_0;
                        }
                        else if (Psplinekpindex == 1)
                        {
                            PsplineCoeffient3 = fSplineCoeffient3_1;
                            PsplineCoeffient2 = fSplineCoeffient2_1;
                            PsplineCoeffient1 = fSplineCoeffient1_1;
                            PsplineCoeffient0 = fSplineCoeffient0_1;
                        }
                        else if (Psplinekpindex == 2)
                        {
                            PsplineCoeffient3 = fSplineCoeffient3_2;
                            PsplineCoeffient2 = fSplineCoeffient2_2;
                            PsplineCoeffient1 = fSplineCoeffient1_2;
                            PsplineCoeffient0 = fSplineCoeffient0_2;
                        }
                        else if (Psplinekpindex == 3)
                        {
                            PsplineCoeffient3 = fSplineCoeffient3_3;
                            PsplineCoeffient2 = fSplineCoeffient2_3;
                            PsplineCoeffient1 = fSplineCoeffient1_3;
                            PsplineCoeffient0 = fSplineCoeffient0_3;
                        }
                        else if (Psplinekpindex == 4)
                        {
                            PsplineCoeffient3 = fSplineCoeffient3_4;
                            PsplineCoeffient2 = fSplineCoeffient2_4;
                            PsplineCoeffient1 = fSplineCoeffient1_4;
                            PsplineCoeffient0 = fSplineCoeffient0_4;
                        }
                        // The TCShape knot list is built here but is only used after the spline
                        // cubic has produced Pshape_corrected.
                        List<float> PTCShape = new List<float>() { fTCShapeKp_0, fTCShapeKp_1, fTCShapeKp_2, fTCShapeKp_3, fTCShapeKp_4 };
                        // Evaluates the chosen spline cubic at the distance from its knot.
                        // Example: coefficients 0, 0, 1 and 0.4 (for powers 3 down to 0) with a
                        // distance of 0.1 give 0.5.
                        double Pshape_corrected = (PsplineCoeffient3 * (Pspline_corrected * Pspline_corrected * Pspline_corrected))
                        + (PsplineCoeffient2 * (Pspline_corrected * Pspline_corrected))
                        + (PsplineCoeffient1 * Pspline_corrected)
                        + (PsplineCoeffient0);
                        // Same selection rule as the spline step, applied to the shaped value and
                        // the TCShape knots, with the first knot taken when none is below.
                        float PTCShapekp = PTCShape.Where(x => x < Pshape_corrected).DefaultIfEmpty(fTCShapeKp_0).Max();
                        // As with the spline, equal knots resolve to the lower index through
                        // IndexOf.
                        int PTCShapekpindex = PTCShape.IndexOf(PTCShapekp);
                        float PTCShapeCoeffient3 = 0;
                        float PTCShapeCoeffient2 = 0;
                        float PTCShapeCoeffient1 = 0;
                        float PTCShapeCoeffient0 = 0;
                        // The TCShape coefficients are chosen exactly like the spline ones, by the
                        // index of the knot found above.
                        if (PTCShapekpindex == 0)
                        {
                            PTCShapeCoeffient3 = fTCShapeCoeffient3_0;
                            PTCShapeCoeffient2 = fTCShapeCoeffient2_0;
                            PTCShapeCoeffient1 = fTCShapeCoeffient1_0;
                            PTCShapeCoeffient0 = fTCShapeCoeffient0_0;
                        }
                        else if (PTCShapekpindex == 1)
                        {
                            PTCShapeCoeffient3 = fTCShapeCoeffient3_1;
                            PTCShapeCoeffient2 = fTCShapeCoeffient2_1;
                            PTCShapeCoeffient1 = fTCShapeCoeffient1_1;
                            PTCShapeCoeffient0 = fTCShapeCoeffient0_1;
                        }
                        else if (PTCShapekpindex == 2)
                        {
                            PTCShapeCoeffient3 = fTCShapeCoeffient3_2;
                            PTCShapeCoeffient2 = fTCShapeCoeffient2_2;
                            PTCShapeCoeffient1 = fTCShapeCoeffient1_2;
                            PTCShapeCoeffient0 = fTCShapeCoeffient0_2;
                        }
                        else if (PTCShapekpindex == 3)
                        {
                            PTCShapeCoeffient3 = fTCShapeCoeffient3_3;
                            PTCShapeCoeffient2 = fTCShapeCoeffient2_3;
                            PTCShapeCoeffient1 = fTCShapeCoeffient1_3;
                            PTCShapeCoeffient0 = fTCShapeCoeffient0_3;
                        }
                        else if (PTCShapekpindex == 4)
                        {
                            PTCShapeCoeffient3 = fTCShapeCoeffient3_4;
                            PTCShapeCoeffient2 = fTCShapeCoeffient2_4;
                            PTCShapeCoeffient1 = fTCShapeCoeffient1_4;
                            PTCShapeCoeffient0 = fTCShapeCoeffient0_4;
                        }
                        // Uses the temperature ADC value, which is the rounded mean when
                        // averaging. Example: a count of 800 with a central value of 750 gives 50.
                        double T_corrected = iSumTemperatureADC - fTCShapeCentral;
                        // Distance of the shaped value from its chosen TCShape knot, which is the
                        // argument of the TCShape cubic.
                        double Pshape_corrected2 = Pshape_corrected - PTCShapekp;
                        // The temperature term is the TCShape cubic, evaluated on the distance
                        // from the chosen knot, times the temperature's offset from
                        // fTCShapeCentral. When T_corrected is zero, P_corrected equals
                        // Pshape_corrected.
                        double P_corrected = Pshape_corrected - (T_corrected * ((PTCShapeCoeffient3 * Pshape_corrected2 * Pshape_corrected2 * Pshape_corrected2)
                           + (PTCShapeCoeffient2 * Pshape_corrected2 * Pshape_corrected2)
                           + (PTCShapeCoeffient1 * Pshape_corrected2)
                           + (PTCShapeCoeffient0)));

                        // The five lists receive one entry each per sample. They stay
                        // index-aligned, and LocalArraySize counts them.
                        LocalPressureADC.Add(Convert.ToInt32(iSumPressureActual));
                        // The corrected pressure is stored as computed, with no scaling or unit
                        // conversion before it is returned.
                        LocalPressureData.Add(P_corrected);
                        ConvertToPresentage(Convert.ToInt32(iSumPressureActual));
                        // The temperature ADC entry is the actual value rounded to an integer, so
                        // in averaging mode it is the rounded mean.
                        LocalTemperatureADC.Add(Convert.ToInt32(iSumTemperatureActual));
                        // Scales by 1/32. Example: a temperature value of 800 gives 25.0.
                        LocalTemperatureData.Add(iSumTemperatureActual * 0.03125);
                        LocalTimeStampData.Add(iSumTimeStamp);
                        // Incremented last, after all five lists have grown, so the count matches
                        // their length.
                        LocalArraySize++;
                    }
                }
            }
        }

        /// <summary>
        /// Decodes one eight-token frame and adds its pressure count, temperature count and halved
        /// timestamp to the caller's running sums through ref parameters.
        /// </summary>
        private void AvgTempPressure(string[] splitrowValue, ref double iSumPressureActual, ref double iSumTemperatureActual, ref int iSumTimeStamp)
        {
            // Convert the pressure sum adc value
            string hexPressure = splitrowValue[0] + splitrowValue[1] + splitrowValue[2];

            // Tokens 0–2 are joined most significant first. Example: "FF", "FF", "FE" give FFFFFE,
            // which sign-extends to -2.
            int iPressureADC = Convert.ToInt32(SignExtendPressure(hexPressure));
            iSumPressureActual = iSumPressureActual + iPressureADC;

            //Convert the temperature sum adc value
            string hexTemperature = splitrowValue[3] + splitrowValue[4];
            // Tokens 3–4 form the temperature. Example: "1F" and "40" give 8000, which is below
            // the sign threshold and stays 8000.
            int iTemperatureADC = SignExtendTemperature(hexTemperature);
            iSumTemperatureActual = iSumTemperatureActual + iTemperatureADC;

            //Timestamp
            var timestamp = Convert.ToInt32(Convert.ToInt32(ulong.Parse(splitrowValue[5] + splitrowValue[6], System.Globalization.NumberStyles.HexNumber)) * 0.5);
            // For the timestamp line above: tokens "00" and "07" give 7, halved to 3.5, which
            // Convert.ToInt32 rounds to the even value 4. "00" "05" gives 2.5, which rounds to 2.
            iSumTimeStamp = iSumTimeStamp + timestamp;
        }

        private double ConvertToPresentage(int pressureRaw)
        {
            // Example: a raw value of 13107 gives 80, and 0 gives 0.
            return (pressureRaw * 80) / 13107.0000;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Looks for a COM port whose device caption matches a preferred name fragment, opens it
        /// into comPort with fixed settings and returns true. It returns false when there is no
        /// port list, no matching caption or no port that opens.
        /// </summary>
        private bool OpenPort()
        {
            // With no ports listed, the device query never runs.
            var portNames = SerialPort.GetPortNames();
            if (portNames.Count() > 0)
            {
                // Only Plug and Play devices whose caption contains "(COM" are returned, and the
                // searcher is disposed when this block ends.
                using (var searcher =
                    new ManagementObjectSearcher
                        ("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
                {
                    // ToList runs the query once, so the counts and searches below all work on the
                    // same set of devices.
                    var devices = searcher.Get().Cast<ManagementBaseObject>().ToList();

                    var portCaptions = devices.Select(p => p["Caption"].ToString());
                    // No matching devices gives false even though port names exist.
                    if (portCaptions.Count() > 0)
                    {
                        // Captions are tried in a fixed order of name fragments. The first caption
                        // that matches the earliest fragment wins, even when a later fragment
                        // matches a port that opens.
                        string strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("renesas"));

                        // Each fallback runs only when every earlier fragment found nothing. The
                        // caption is lower-cased before comparing, so its letter case does not
                        // matter.
                        if (strPortCaption == null)
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("arduino"));

                        if (strPortCaption == null)
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("gen"));

                        if (strPortCaption == null)
                            strPortCaption = portCaptions.FirstOrDefault(s => s.ToLower().Contains("fabula"));

                        // Only the one chosen caption is tried. If none of its ports opens, the
                        // method returns false without trying other devices.
                        if (!string.IsNullOrEmpty(strPortCaption))
                        {
                            // Port names come from GetPortNames, so a port that appears in the
                            // caption but not in that list is never opened.
                            for (int j = 0; j < portNames.Count(); j++)
                            {
                                // The caption names its port in brackets, as in "(COM10)", so
                                // "COM1" does not match it. Ports are tried in GetPortNames order.
                                if (strPortCaption.ToLower().Contains("(" + portNames[j].ToLower() + ")"))
                                {
                                    try
                                    {
                                        // A port left open by an earlier initialize is closed
                                        // before it is replaced.
                                        if (comPort.IsOpen)
                                            comPort.Close();
                                        // Each attempt gets a new SerialPort, so settings from an
                                        // earlier attempt never carry over.
                                        comPort = new SerialPort();

                                        // 128000 baud, 8 data bits, no parity, one stop bit. The
                                        // kit must use the same settings.
                                        comPort.BaudRate = 128000;
                                        comPort.DataBits = 8;
                                        comPort.StopBits = StopBits.One;
                                        comPort.Parity = Parity.None;
                                        comPort.PortName = portNames[j];
                                        // Open throws, for example, when another program already
                                        // holds the port, and the catch below then moves to the
                                        // next name.
                                        comPort.Open();
                                        return true;
                                    }
                                    catch
                                    {
                                        // A failed open moves on to the next port whose name is in
                                        // the same caption.
                                        comPort.Dispose();
                                        comPort.Close();
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when any check fails or every matching open throws.
            return false;
        }

        /// <summary>
        /// Builds the start request: the init opcode followed by five fixed bytes. The text is the
        /// same whatever partNumber holds.
        /// </summary>
        private string CreateInitializeCommand(string partNumber)
        {
            try
            {
                return initCommand + " 00 00 00 00 01";
            }
            catch (Exception ex)
            {
                WriteLog(ex, "CreateInitializeCommand");
                return string.Empty;
            }
        }

        /// <summary>
        /// Spaces are stripped first. An odd number of remaining hex digits makes the last
        /// Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private byte[] HexToByte(string msg)
        {
            //remove any spaces from the string
            msg = msg.Replace(" ", "");
            // Example: "3C 14 00 03" becomes "3C140003", eight digits, which gives a four-byte
            // buffer.
            byte[] comBuffer = new byte[msg.Length / 2];
            for (int i = 0; i < msg.Length; i += 2)
            {
                // Each pair is parsed as base 16, so a non-hex pair such as "ZZ" makes
                // Convert.ToByte throw FormatException.
                comBuffer[i / 2] = Convert.ToByte(msg.Substring(i, 2), 16);
            }
            return comBuffer;
        }

        /// <summary>
        /// Turns received bytes into the spaced uppercase hex text that every reply comparison and
        /// split in this class works on. An empty array gives an empty string.
        /// </summary>
        private string ByteToHex(byte[] comByte)
        {
            //create a new StringBuilder object
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            //loop through each byte in the array
            foreach (byte data in comByte)
            {
                // Each byte becomes two uppercase hex digits plus one space. Example: {0x3A, 0x05}
                // gives "3A 05 ".
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));//convert the byte to a string and add to the stringbuilder
            }
            //return the converted value
            return builder.ToString().ToUpper();
        }

        private string GetPressureOffset()
        {
            return string.Empty;
        }

        private string GetEnggUnits()
        {
            return string.Empty;
        }

        private string GetOffsetCoeffientsUnits()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns a new table of the current coefficient and knot values, boxed as floats and
        /// keyed by the names below. Before any info parse, every entry is 0.
        /// </summary>
        public Hashtable GetAllCoeffientsUnits()
        {
            var hashtable = new Hashtable()
            {
                { "offset0", fOffsetCoeffient0 },
                { "offset1", fOffsetCoeffient1 },
                { "offset2", fOffsetCoeffient2 },
                { "offset3", fOffsetCoeffient3 },
                { "span0", fSpanCoeffient0 },
                { "span1", fSpanCoeffient1 },
                { "span2", fSpanCoeffient2 },
                { "span3", fSpanCoeffient3 },

                { "fSplineCoeffient0_0", fSplineCoeffient0_0 },
                { "fSplineCoeffient0_1", fSplineCoeffient0_1 },
                { "fSplineCoeffient0_2", fSplineCoeffient0_2 },
                { "fSplineCoeffient0_3", fSplineCoeffient0_3 },
                { "fSplineCoeffient0_4", fSplineCoeffient0_4 },

                { "fSplineCoeffient1_0", fSplineCoeffient1_0 },
                { "fSplineCoeffient1_1", fSplineCoeffient1_1 },
                { "fSplineCoeffient1_2", fSplineCoeffient1_2 },
                { "fSplineCoeffient1_3", fSplineCoeffient1_3 },
                { "fSplineCoeffient1_4", fSplineCoeffient1_4 },

                { "fSplineCoeffient2_0", fSplineCoeffient2_0 },
                { "fSplineCoeffient2_1", fSplineCoeffient2_1 },
                { "fSplineCoeffient2_2", fSplineCoeffient2_2 },
                { "fSplineCoeffient2_3", fSplineCoeffient2_3 },
                { "fSplineCoeffient2_4", fSplineCoeffient2_4 },

                { "fSplineCoeffient3_0", fSplineCoeffient3_0 },
                { "fSplineCoeffient3_1", fSplineCoeffient3_1 },
                { "fSplineCoeffient3_2", fSplineCoeffient3_2 },
                { "fSplineCoeffient3_3", fSplineCoeffient3_3 },
                { "fSplineCoeffient3_4", fSplineCoeffient3_4 },

                { "fSplineKp_0", fSplineKp_0 },
                { "fSplineKp_1", fSplineKp_1 },
                { "fSplineKp_2", fSplineKp_2 },
                { "fSplineKp_3", fSplineKp_3 },
                { "fSplineKp_4", fSplineKp_4 },

                { "fTCShapeCoeffient0_0", fTCShapeCoeffient0_0 },
                { "fTCShapeCoeffient0_1", fTCShapeCoeffient0_1 },
                { "fTCShapeCoeffient0_2", fTCShapeCoeffient0_2 },
                { "fTCShapeCoeffient0_3", fTCShapeCoeffient0_3 },
                { "fTCShapeCoeffient0_4", fTCShapeCoeffient0_4 },

                { "fTCShapeCoeffient1_0", fTCShapeCoeffient1_0 },
                { "fTCShapeCoeffient1_1", fTCShapeCoeffient1_1 },
                { "fTCShapeCoeffient1_2", fTCShapeCoeffient1_2 },
                { "fTCShapeCoeffient1_3", fTCShapeCoeffient1_3 },
                { "fTCShapeCoeffient1_4", fTCShapeCoeffient1_4 },

                { "fTCShapeCoeffient2_0", fTCShapeCoeffient2_0 },
                { "fTCShapeCoeffient2_1", fTCShapeCoeffient2_1 },
                { "fTCShapeCoeffient2_2", fTCShapeCoeffient2_2 },
                { "fTCShapeCoeffient2_3", fTCShapeCoeffient2_3 },
                { "fTCShapeCoeffient2_4", fTCShapeCoeffient2_4 },

                { "fTCShapeCoeffient3_0", fTCShapeCoeffient3_0 },
                { "fTCShapeCoeffient3_1", fTCShapeCoeffient3_1 },
                { "fTCShapeCoeffient3_2", fTCShapeCoeffient3_2 },
                { "fTCShapeCoeffient3_3", fTCShapeCoeffient3_3 },
                { "fTCShapeCoeffient3_4", fTCShapeCoeffient3_4 },

                { "fTCShapeKp_0", fTCShapeKp_0 },
                { "fTCShapeKp_1", fTCShapeKp_1 },
                { "fTCShapeKp_2", fTCShapeKp_2 },
                { "fTCShapeKp_3", fTCShapeKp_3 },
                { "fTCShapeKp_4", fTCShapeKp_4 },
            };
            return hashtable;
        }

        /// <summary>
        /// Returns the identity strings from the last info parse. Each entry is null before one has
        /// run.
        /// </summary>
        public Hashtable GetAllDeviceDetails()
        {
            Hashtable hashtable = new Hashtable()
            {
                { "PartNumber", StrPartNumber },
                { "PressureUnit", StrPressureUnit},
                { "SerialNumber", StrSerialNumber},
                { "PressureReference", StrPressureReference}
            };

            return hashtable;
        }

        /// <summary>
        /// Example: "3F800000" parses to 0x3F800000 and reinterprets as 1.0f. An empty string
        /// throws FormatException, and more than eight hex digits throw OverflowException.
        /// </summary>
        private float HexToFloatConverter(string hexString)
        {
            // Reinterprets the 32-bit pattern as an IEEE single without numeric conversion.
            // GetBytes and ToSingle use the same machine byte order, so the bit pattern survives
            // the round trip.
            return BitConverter.ToSingle(BitConverter.GetBytes(UInt32.Parse(hexString,
                System.Globalization.NumberStyles.AllowHexSpecifier)), 0);
        }

        private void GetSerialNumberFromEPPROM()
        {

        }

        private void GetPartNumberFromEPPROM()
        {

        }

        /// <summary>
        /// Sends the info request and slices the reply tokens into calibration floats and identity
        /// strings. Any parse can throw, and nothing here catches it, so the caller's handler
        /// decides the status.
        /// </summary>
        private void GetAllEPPROMData()
        {
            // Blocks for about 4 s inside writeReadEPPROMCommand before the tokens come back.
            string[] strRange = writeReadEPPROMCommand(infoCommand);

            string strSpan = string.Empty, strOffset = string.Empty;
            string strOffsetCoeffient0 = string.Empty;
            string strOffsetCoeffient1 = string.Empty;
            string strOffsetCoeffient2 = string.Empty;
            string strOffsetCoeffient3 = string.Empty;
            string strSpanCoeffient0 = string.Empty;
            string strSpanCoeffient1 = string.Empty;
            string strSpanCoeffient2 = string.Empty;
            string strSpanCoeffient3 = string.Empty;
            // These locals share the properties' names, so the loaders below fill the locals, and
            // only the this-qualified assignments further down reach the properties.
            string fSplineCoeffient0_0 = string.Empty;
            string fSplineCoeffient1_0 = string.Empty;
            string fSplineCoeffient2_0 = string.Empty;
            string fSplineCoeffient3_0 = string.Empty;
            string fSplineKp_0 = string.Empty;
            string fSplineCoeffient0_1 = string.Empty;
            string fSplineCoeffient1_1 = string.Empty;
            string fSplineCoeffient2_1 = string.Empty;
            string fSplineCoeffient3_1 = string.Empty;
            string fSplineKp_1 = string.Empty;
            string fSplineCoeffient0_2 = string.Empty;
            string fSplineCoeffient1_2 = string.Empty;
            string fSplineCoeffient2_2 = string.Empty;
            string fSplineCoeffient3_2 = string.Empty;
            string fSplineKp_2 = string.Empty;
            string fSplineCoeffient0_3 = string.Empty;
            string fSplineCoeffient1_3 = string.Empty;
            string fSplineCoeffient2_3 = string.Empty;
            string fSplineCoeffient3_3 = string.Empty;
            string fSplineKp_3 = string.Empty;
            string fSplineCoeffient0_4 = string.Empty;
            string fSplineCoeffient1_4 = string.Empty;
            string fSplineCoeffient2_4 = string.Empty;
            string fSplineCoeffient3_4 = string.Empty;
            string fSplineKp_4 = string.Empty;
            string fTCShapeCoeffient0_0 = string.Empty;
            string fTCShapeCoeffient1_0 = string.Empty;
            string fTCShapeCoeffient2_0 = string.Empty;
            string fTCShapeCoeffient3_0 = string.Empty;
            string fTCShapeKp_0 = string.Empty;
            string fTCShapeCoeffient0_1 = string.Empty;
            string fTCShapeCoeffient1_1 = string.Empty;
            string fTCShapeCoeffient2_1 = string.Empty;
            string fTCShapeCoeffient3_1 = string.Empty;
            string fTCShapeKp_1 = string.Empty;
            string fTCShapeCoeffient0_2 = string.Empty;
            string fTCShapeCoeffient1_2 = string.Empty;
            string fTCShapeCoeffient2_2 = string.Empty;
            string fTCShapeCoeffient3_2 = string.Empty;
            string fTCShapeKp_2 = string.Empty;
            string fTCShapeCoeffient0_3 = string.Empty;
            string fTCShapeCoeffient1_3 = string.Empty;
            string fTCShapeCoeffient2_3 = string.Empty;
            string fTCShapeCoeffient3_3 = string.Empty;
            string fTCShapeKp_3 = string.Empty;
            string fTCShapeCoeffient0_4 = string.Empty;
            string fTCShapeCoeffient1_4 = string.Empty;
            string fTCShapeCoeffient2_4 = string.Empty;
            string fTCShapeCoeffient3_4 = string.Empty;
            string fTCShapeKp_4 = string.Empty;
            string fTCShapeCentralPressure = string.Empty;

            // The info reply must be exactly 416 tokens. Because ByteToHex leaves a trailing
            // space, 415 received bytes split into 415 tokens plus one empty token. On any other
            // length strSpan stays empty, and UInt32.Parse throws FormatException in
            // HexToFloatConverter. That exception leaves this method and is logged by
            // Sensor_Initialize, which then returns 1.
            if (strRange.Length > 32 && strRange.Length == 416)
            {
                // Bytes 27–30 are joined from highest index to lowest. The most significant byte
                // therefore comes first in the hex text that UInt32.Parse expects.
                for (int i = 30; i >= 27; i--)
                {
                    // Example: tokens 27–30 of "00", "00", "80", "3F" build "3F800000", which
                    // converts to 1.0.
                    strSpan = strSpan + strRange[i];
                }
            }

            // Converted before the other blocks are sliced, so a reply of the wrong length stops
            // here and no later property is changed.
            DRangeData = HexToFloatConverter(strSpan);

            if (strRange.Length > 32 && strRange.Length == 416)
            {
                // The offset bytes 31–34 are reversed the same way as the span bytes.
                for (int i = 34; i >= 31; i--)
                {
                    strOffset = strOffset + strRange[i];
                }
            }

            // Bytes 202–205 are gated only on length above 205, not on the exact 416 used for span
            // and offset.
            if (strRange.Length > 205)
            {
                // The central TCShape value is reversed like the other four-byte values.
                for (int i = 205; i >= 202; i--)
                {
                    fTCShapeCentralPressure = fTCShapeCentralPressure + strRange[i];
                }
            }

            // Offset
            DOffset = HexToFloatConverter(strOffset);

            // Layout of the 416-token reply: offset coefficients at 70–85, span at 86–101, spline
            // knots at 102–121, spline coefficients at 122–201, central value at 202–205, TCShape
            // knots at 206–225, TCShape coefficients at 226–305. Each value is 4 bytes, read in
            // reverse.
            OffsetCoeffients(strRange, ref strOffsetCoeffient0, ref strOffsetCoeffient1, ref strOffsetCoeffient2, ref strOffsetCoeffient3);
            SpanCoeffients(strRange, ref strSpanCoeffient0, ref strSpanCoeffient1, ref strSpanCoeffient2, ref strSpanCoeffient3);
            SplineCoeffients_Index0(strRange, ref fSplineCoeffient0_0, ref fSplineCoeffient1_0, ref fSplineCoeffient2_0, ref fSplineCoeffient3_0, ref fSplineKp_0);
            SplineCoeffients_Index1(strRange, ref fSplineCoeffient0_1, ref fSplineCoeffient1_1, ref fSplineCoeffient2_1, ref fSplineCoeffient3_1, ref fSplineKp_1);
            SplineCoeffients_Index2(strRange, ref fSplineCoeffient0_2, ref fSplineCoeffient1_2, ref fSplineCoeffient2_2, ref fSplineCoeffient3_2, ref fSplineKp_2);
            SplineCoeffients_Index3(strRange, ref fSplineCoeffient0_3, ref fSplineCoeffient1_3, ref fSplineCoeffient2_3, ref fSplineCoeffient3_3, ref fSplineKp_3);
            SplineCoeffients_Index4(strRange, ref fSplineCoeffient0_4, ref fSplineCoeffient1_4, ref fSplineCoeffient2_4, ref fSplineCoeffient3_4, ref fSplineKp_4);
            TCShapeCoeffients_Index0(strRange, ref fTCShapeCoeffient0_0, ref fTCShapeCoeffient1_0, ref fTCShapeCoeffient2_0, ref fTCShapeCoeffient3_0, ref fTCShapeKp_0);
            TCShapeCoeffients_Index1(strRange, ref fTCShapeCoeffient0_1, ref fTCShapeCoeffient1_1, ref fTCShapeCoeffient2_1, ref fTCShapeCoeffient3_1, ref fTCShapeKp_1);
            TCShapeCoeffients_Index2(strRange, ref fTCShapeCoeffient0_2, ref fTCShapeCoeffient1_2, ref fTCShapeCoeffient2_2, ref fTCShapeCoeffient3_2, ref fTCShapeKp_2);
            TCShapeCoeffients_Index3(strRange, ref fTCShapeCoeffient0_3, ref fTCShapeCoeffient1_3, ref fTCShapeCoeffient2_3, ref fTCShapeCoeffient3_3, ref fTCShapeKp_3);
            TCShapeCoeffients_Index4(strRange, ref fTCShapeCoeffient0_4, ref fTCShapeCoeffient1_4, ref fTCShapeCoeffient2_4, ref fTCShapeCoeffient3_4, ref fTCShapeKp_4);

            // The end index is exclusive: part number bytes 0–14, serial 16–26, unit 35–38,
            // reference byte 40 only.
            StrPartNumber = HexString2Ascii(strRange, 0, 15);
            // Token 15, between the part and serial numbers, is not read. Tokens 27–34 hold span
            // and offset rather than text.
            StrSerialNumber = HexString2Ascii(strRange, 16, 27);
            StrPressureUnit = HexString2Ascii(strRange, 35, 39);
            StrPressureReference = HexString2Ascii(strRange, 40, 41);

            // From here on each float is assigned as soon as it parses. An exception partway
            // through leaves the earlier coefficients updated and the later ones holding values
            // from any previous initialization.
            fOffsetCoeffient0 = HexToFloatConverter(strOffsetCoeffient0);
            fOffsetCoeffient1 = HexToFloatConverter(strOffsetCoeffient1);
            fOffsetCoeffient2 = HexToFloatConverter(strOffsetCoeffient2);
            fOffsetCoeffient3 = HexToFloatConverter(strOffsetCoeffient3);
            fSpanCoeffient0 = HexToFloatConverter(strSpanCoeffient0);
            fSpanCoeffient1 = HexToFloatConverter(strSpanCoeffient1);
            fSpanCoeffient2 = HexToFloatConverter(strSpanCoeffient2);
            fSpanCoeffient3 = HexToFloatConverter(strSpanCoeffient3);
            this.fSplineCoeffient0_0 = HexToFloatConverter(fSplineCoeffient0_0);
            this.fSplineCoeffient1_0 = HexToFloatConverter(fSplineCoeffient1_0);
            this.fSplineCoeffient2_0 = HexToFloatConverter(fSplineCoeffient2_0);
            this.fSplineCoeffient3_0 = HexToFloatConverter(fSplineCoeffient3_0);
            this.fSplineKp_0 = HexToFloatConverter(fSplineKp_0);
            this.fSplineCoeffient0_1 = HexToFloatConverter(fSplineCoeffient0_1);
            this.fSplineCoeffient1_1 = HexToFloatConverter(fSplineCoeffient1_1);
            this.fSplineCoeffient2_1 = HexToFloatConverter(fSplineCoeffient2_1);
            this.fSplineCoeffient3_1 = HexToFloatConverter(fSplineCoeffient3_1);
            this.fSplineKp_1 = HexToFloatConverter(fSplineKp_1);
            this.fSplineCoeffient0_2 = HexToFloatConverter(fSplineCoeffient0_2);
            this.fSplineCoeffient1_2 = HexToFloatConverter(fSplineCoeffient1_2);
            this.fSplineCoeffient2_2 = HexToFloatConverter(fSplineCoeffient2_2);
            this.fSplineCoeffient3_2 = HexToFloatConverter(fSplineCoeffient3_2);
            this.fSplineKp_2 = HexToFloatConverter(fSplineKp_2);
            this.fSplineCoeffient0_3 = HexToFloatConverter(fSplineCoeffient0_3);
            this.fSplineCoeffient1_3 = HexToFloatConverter(fSplineCoeffient1_3);
            this.fSplineCoeffient2_3 = HexToFloatConverter(fSplineCoeffient2_3);
            this.fSplineCoeffient3_3 = HexToFloatConverter(fSplineCoeffient3_3);
            this.fSplineKp_3 = HexToFloatConverter(fSplineKp_3);
            this.fSplineCoeffient0_4 = HexToFloatConverter(fSplineCoeffient0_4);
            this.fSplineCoeffient1_4 = HexToFloatConverter(fSplineCoeffient1_4);
            this.fSplineCoeffient2_4 = HexToFloatConverter(fSplineCoeffient2_4);
            this.fSplineCoeffient3_4 = HexToFloatConverter(fSplineCoeffient3_4);
            this.fSplineKp_4 = HexToFloatConverter(fSplineKp_4);
            this.fTCShapeCoeffient0_0 = HexToFloatConverter(fTCShapeCoeffient0_0);
            this.fTCShapeCoeffient1_0 = HexToFloatConverter(fTCShapeCoeffient1_0);
            this.fTCShapeCoeffient2_0 = HexToFloatConverter(fTCShapeCoeffient2_0);
            this.fTCShapeCoeffient3_0 = HexToFloatConverter(fTCShapeCoeffient3_0);
            this.fTCShapeKp_0 = HexToFloatConverter(fTCShapeKp_0);
            this.fTCShapeCoeffient0_1 = HexToFloatConverter(fTCShapeCoeffient0_1);
            this.fTCShapeCoeffient1_1 = HexToFloatConverter(fTCShapeCoeffient1_1);
            this.fTCShapeCoeffient2_1 = HexToFloatConverter(fTCShapeCoeffient2_1);
            this.fTCShapeCoeffient3_1 = HexToFloatConverter(fTCShapeCoeffient3_1);
            this.fTCShapeKp_1 = HexToFloatConverter(fTCShapeKp_1);
            this.fTCShapeCoeffient0_2 = HexToFloatConverter(fTCShapeCoeffient0_2);
            this.fTCShapeCoeffient1_2 = HexToFloatConverter(fTCShapeCoeffient1_2);
            this.fTCShapeCoeffient2_2 = HexToFloatConverter(fTCShapeCoeffient2_2);
            this.fTCShapeCoeffient3_2 = HexToFloatConverter(fTCShapeCoeffient3_2);
            this.fTCShapeKp_2 = HexToFloatConverter(fTCShapeKp_2);
            this.fTCShapeCoeffient0_3 = HexToFloatConverter(fTCShapeCoeffient0_3);
            this.fTCShapeCoeffient1_3 = HexToFloatConverter(fTCShapeCoeffient1_3);
            this.fTCShapeCoeffient2_3 = HexToFloatConverter(fTCShapeCoeffient2_3);
            this.fTCShapeCoeffient3_3 = HexToFloatConverter(fTCShapeCoeffient3_3);
            this.fTCShapeKp_3 = HexToFloatConverter(fTCShapeKp_3);
            this.fTCShapeCoeffient0_4 = HexToFloatConverter(fTCShapeCoeffient0_4);
            this.fTCShapeCoeffient1_4 = HexToFloatConverter(fTCShapeCoeffient1_4);
            this.fTCShapeCoeffient2_4 = HexToFloatConverter(fTCShapeCoeffient2_4);
            this.fTCShapeCoeffient3_4 = HexToFloatConverter(fTCShapeCoeffient3_4);
            this.fTCShapeKp_4 = HexToFloatConverter(fTCShapeKp_4);
            // The central value from tokens 202–205 is assigned last.
            this.fTCShapeCentral = HexToFloatConverter(fTCShapeCentralPressure);
        }
        
        /// <summary>
        /// Turns tokens start to end - 1 into characters. Example: tokens "31" and "32" with start
        /// 0 and end 2 give "12". Indexes past the array throw IndexOutOfRangeException.
        /// </summary>
        public static string HexString2Ascii(string[] hexString, int start, int end)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = start; i <= (end - 1); i++)
            {
                // Each token is read as a character code, so one byte becomes one character.
                sb.Append(Convert.ToChar(int.Parse(hexString[i], System.Globalization.NumberStyles.HexNumber)));
            }

            return sb.ToString();
        }

        //Temperature Sign Extended
        private int SignExtendTemperature(string hexString)
        {
            // Two tokens give at most four hex digits, so this parse cannot overflow.
            int result = Int32.Parse(hexString, System.Globalization.NumberStyles.HexNumber);

            int iSignedTemperature = 0;

            // Sign-extends a 14-bit reading. Example: 3FFF (16383) becomes -1. 2000 (8192) is not
            // greater than 8192, so it stays positive.
            if (result > (Math.Pow(2, 14) / 2))
            {
                iSignedTemperature = result - (Convert.ToInt32(Math.Pow(2, 14)));
            }
            else
            {
                iSignedTemperature = result;
            }

            return iSignedTemperature;
        }

        private double SignExtendPressure(string hexString)
        {
            // Three tokens give six hex digits, at most 16777215, which fits in Int32.
            int result = Int32.Parse(hexString, System.Globalization.NumberStyles.HexNumber);

            double dSignedPressure = 0.0;

            // Sign-extends a 24-bit two's-complement reading. Example: FFFFFF (16777215) becomes
            // -1. 800000 (8388608) is not greater than half of 2^24, so it stays +8388608.
            if (result > (Math.Pow(2, 24) / 2))
            {
                dSignedPressure = result - Math.Pow(2, 24);
            }
            else
            {
                dSignedPressure = result;
            }

            return dSignedPressure;
        }

        private double FindPressureValue(int pressureRawData)
        {
            // Example: a raw value of 1638 gives exactly DRangeData, and each further 13107 counts
            // adds one more DRangeData.
            double resultValue = (pressureRawData - 1638.0) * DRangeData;
            return Math.Round(((resultValue / 13107.0)) + DRangeData, 3, MidpointRounding.AwayFromZero);
        }

        private double FindTemperatureValue(int tempratureRawData)
        {
            // Example: 0 gives -50 and 2047 gives 150, rounded to 2 places.
            return Math.Round((tempratureRawData / 2047.0) * 200 - 50,
                 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Builds the config command text that Sensor_Config converts to bytes and writes.
        /// </summary>
        private string CreateConfigCommand(int sampleDataRate, int sensorDataRate, bool isNormalMode)
        {
            // The rate is written as 2 hex digits. Example: 20 gives "14" and 10 gives "0A". Rates
            // of 256 and above give more than two digits and shift every following byte.
            string hexSampleDataRate = sampleDataRate.ToString("X2");
            // Example: sampleDataRate 20, sensorDataRate 3 and normal mode give "3C 14 00 03".
            var dataratehex = GetDataRateHex(isNormalMode, sensorDataRate);
            // Wire layout: 3C, the sample rate byte, the mode byte (00 normal, 01 otherwise), then
            // the sensor rate byte.
            return configCommand + " " + hexSampleDataRate + " " + (isNormalMode ? "00" : "01") + " " + dataratehex;
        }

        /// <summary>
        /// Maps a sensor rate to its two-digit byte text. Both modes map 0–6 to the same digits.
        /// </summary>
        private string GetDataRateHex(bool isNormalMode, int sensorDataRate)
        {
            if (isNormalMode)
            {
                if (sensorDataRate == 0)
                    return "00";
                if (sensorDataRate == 1)
                    return "01";
                if (sensorDataRate == 2)
                    return "02";
                if (sensorDataRate == 3)
                    return "03";
                if (sensorDataRate == 4)
                    return "04";
                if (sensorDataRate == 5)
                    return "05";
                if (sensorDataRate == 6)
                    return "06";
            }
            else
            {
                if (sensorDataRate == 0)
                    return "00";
                if (sensorDataRate == 1)
                    return "01";
                if (sensorDataRate == 2)
                    return "02";
                if (sensorDataRate == 3)
                    return "03";
                if (sensorDataRate == 4)
                    return "04";
                if (sensorDataRate == 5)
                    return "05";
                if (sensorDataRate == 6)
                    return "06";
            }
            // Rates outside 0–6 in either mode fall through to "00".
            return "00";
        }

        /// <summary>
        /// Fills the four offset coefficient strings from tokens 70–85, each taken from four tokens
        /// in reverse order. The strings stay empty when the length check fails.
        /// </summary>
        private static void OffsetCoeffients(string[] strRange, ref string strOffsetCoeffient0,
            ref string strOffsetCoeffient1, ref string strOffsetCoeffient2,
            ref string strOffsetCoeffient3)
        {
            string result = string.Empty;
            for (int i = 0; i < strRange.Length; i++)
            {
                result = result + i + ":" + strRange[i] + "  ";
            }
            // The offset and span blocks need exactly 416 tokens. The spline and TCShape blocks
            // only need more than 200, so a short reply can fill some strings and leave others
            // empty.
            if (strRange.Length > 147 && strRange.Length == 416)
            {
                // Example: tokens 70–73 are read as 73, 72, 71, 70, so the last received byte
                // leads the hex text.
                for (int i = 73; i >= 70; i--)
                {
                    strOffsetCoeffient0 = strOffsetCoeffient0 + strRange[i];
                }
                for (int i = 77; i >= 74; i--)
                {
                    strOffsetCoeffient1 = strOffsetCoeffient1 + strRange[i];
                }
                for (int i = 81; i >= 78; i--)
                {
                    strOffsetCoeffient2 = strOffsetCoeffient2 + strRange[i];
                }
                for (int i = 85; i >= 82; i--)
                {
                    strOffsetCoeffient3 = strOffsetCoeffient3 + strRange[i];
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
        private static void SpanCoeffients(string[] strRange, ref string strSpanCoeffient0,
            ref string strSpanCoeffient1, ref string strSpanCoeffient2, ref string strSpanCoeffient3)
        {
            if (strRange.Length > 227 && strRange.Length == 416)
            {
                // The span coefficients follow the offset block directly: 86–89 for index 0
                // through 98–101 for index 3.
                for (int i = 89; i >= 86; i--)
                {
                    strSpanCoeffient0 = strSpanCoeffient0 + strRange[i];
                }
                for (int i = 93; i >= 90; i--)
                {
                    strSpanCoeffient1 = strSpanCoeffient1 + strRange[i];
                }
                for (int i = 97; i >= 94; i--)
                {
                    strSpanCoeffient2 = strSpanCoeffient2 + strRange[i];
                }
                for (int i = 101; i >= 98; i--)
                {
                    strSpanCoeffient3 = strSpanCoeffient3 + strRange[i];
                }
            }
        }

        //Spline Coefficients 0
        private static void SplineCoeffients_Index0(string[] strRange, ref string fSplineCoeffient0_0,
            ref string fSplineCoeffient1_0, ref string fSplineCoeffient2_0, ref string fSplineCoeffient3_0, ref string fSplineKp_0)
        {
            // The highest index read across the spline and TCShape blocks is 305. A reply of 201
            // to 305 tokens passes this check but throws IndexOutOfRangeException inside the
            // loops.
            if (strRange.Length > 200)
            {
                // Segment n's knot sits at 102 + 4n and its coefficients at 122 + 16n. For segment
                // 0 that is 102–105 and 122–137.
                for (int i = 105; i >= 102; i--)
                {
                    fSplineKp_0 = fSplineKp_0 + strRange[i];
                }
                for (int i = 125; i >= 122; i--)
                {
                    fSplineCoeffient0_0 = fSplineCoeffient0_0 + strRange[i];
                }
                for (int i = 129; i >= 126; i--)
                {
                    fSplineCoeffient1_0 = fSplineCoeffient1_0 + strRange[i];
                }
                for (int i = 133; i >= 130; i--)
                {
                    fSplineCoeffient2_0 = fSplineCoeffient2_0 + strRange[i];
                }
                for (int i = 137; i >= 134; i--)
                {
                    fSplineCoeffient3_0 = fSplineCoeffient3_0 + strRange[i];
                }
            }
        }

        //Spline Coefficients 1
        private static void SplineCoeffients_Index1(string[] strRange, ref string fSplineCoeffient0_1,
            ref string fSplineCoeffient1_1, ref string fSplineCoeffient2_1, ref string fSplineCoeffient3_1, ref string fSplineKp_1)
        {
            if (strRange.Length > 200)
            {
                // Segment 1 uses knot tokens 106–109 and coefficient tokens 138–153, matching 102
                // + 4n and 122 + 16n for n = 1.
                for (int i = 109; i >= 106; i--)
                {
                    fSplineKp_1 = fSplineKp_1 + strRange[i];
                }
                for (int i = 141; i >= 138; i--)
                {
                    fSplineCoeffient0_1 = fSplineCoeffient0_1 + strRange[i];
                }
                for (int i = 145; i >= 142; i--)
                {
                    fSplineCoeffient1_1 = fSplineCoeffient1_1 + strRange[i];
                }
                for (int i = 149; i >= 146; i--)
                {
                    fSplineCoeffient2_1 = fSplineCoeffient2_1 + strRange[i];
                }
                for (int i = 153; i >= 150; i--)
                {
                    fSplineCoeffient3_1 = fSplineCoeffient3_1 + strRange[i];
                }
            }
        }

        //Spline Coefficients 2
        private static void SplineCoeffients_Index2(string[] strRange, ref string fSplineCoeffient0_2,
            ref string fSplineCoeffient1_2, ref string fSplineCoeffient2_2, ref string fSplineCoeffient3_2, ref string fSplineKp_2)
        {
            if (strRange.Length > 200)
            {
                // Segment 2 uses knot tokens 110–113 and coefficient tokens 154–169.
                for (int i = 113; i >= 110; i--)
                {
                    fSplineKp_2 = fSplineKp_2 + strRange[i];
                }
                for (int i = 157; i >= 154; i--)
                {
                    fSplineCoeffient0_2 = fSplineCoeffient0_2 + strRange[i];
                }
                for (int i = 161; i >= 158; i--)
                {
                    fSplineCoeffient1_2 = fSplineCoeffient1_2 + strRange[i];
                }
                for (int i = 165; i >= 162; i--)
                {
                    fSplineCoeffient2_2 = fSplineCoeffient2_2 + strRange[i];
                }
                for (int i = 169; i >= 166; i--)
                {
                    fSplineCoeffient3_2 = fSplineCoeffient3_2 + strRange[i];
                }
            }
        }

        //Spline Coefficients 3
        private static void SplineCoeffients_Index3(string[] strRange, ref string fSplineCoeffient0_3,
            ref string fSplineCoeffient1_3, ref string fSplineCoeffient2_3, ref string fSplineCoeffient3_3, ref string fSplineKp_3)
        {
            if (strRange.Length > 200)
            {
                // Segment 3 uses knot tokens 114–117 and coefficient tokens 170–185.
                for (int i = 117; i >= 114; i--)
                {
                    fSplineKp_3 = fSplineKp_3 + strRange[i];
                }
                for (int i = 173; i >= 170; i--)
                {
                    fSplineCoeffient0_3 = fSplineCoeffient0_3 + strRange[i];
                }
                for (int i = 177; i >= 174; i--)
                {
                    fSplineCoeffient1_3 = fSplineCoeffient1_3 + strRange[i];
                }
                for (int i = 181; i >= 178; i--)
                {
                    fSplineCoeffient2_3 = fSplineCoeffient2_3 + strRange[i];
                }
                for (int i = 185; i >= 182; i--)
                {
                    fSplineCoeffient3_3 = fSplineCoeffient3_3 + strRange[i];
                }
            }
        }

        //Spline Coefficients 4
        private static void SplineCoeffients_Index4(string[] strRange, ref string fSplineCoeffient0_4,
            ref string fSplineCoeffient1_4, ref string fSplineCoeffient2_4, ref string fSplineCoeffient3_4, ref string fSplineKp_4)
        {
            if (strRange.Length > 200)
            {
                // Segment 4 uses knot tokens 118–121 and coefficient tokens 186–201, which ends
                // the spline block just before the central value at 202.
                for (int i = 121; i >= 118; i--)
                {
                    fSplineKp_4 = fSplineKp_4 + strRange[i];
                }
                for (int i = 189; i >= 186; i--)
                {
                    fSplineCoeffient0_4 = fSplineCoeffient0_4 + strRange[i];
                }
                for (int i = 193; i >= 190; i--)
                {
                    fSplineCoeffient1_4 = fSplineCoeffient1_4 + strRange[i];
                }
                for (int i = 197; i >= 194; i--)
                {
                    fSplineCoeffient2_4 = fSplineCoeffient2_4 + strRange[i];
                }
                for (int i = 201; i >= 198; i--)
                {
                    fSplineCoeffient3_4 = fSplineCoeffient3_4 + strRange[i];
                }
            }
        }

        //TCShape Coefficients 0
        private static void TCShapeCoeffients_Index0(string[] strRange, ref string fTCShapeCoeffient0_0,
            ref string fTCShapeCoeffient1_0, ref string fTCShapeCoeffient2_0, ref string fTCShapeCoeffient3_0, ref string fTCShapeKp_0)
        {
            if (strRange.Length > 200)
            {
                // TCShape segment n keeps its knot at 206 + 4n and its coefficients at 226 + 16n.
                // Segment 0 uses 206–209 and 226–241.
                for (int i = 209; i >= 206; i--)
                {
                    fTCShapeKp_0 = fTCShapeKp_0 + strRange[i];
                }
                for (int i = 229; i >= 226; i--)
                {
                    fTCShapeCoeffient0_0 = fTCShapeCoeffient0_0 + strRange[i];
                }
                for (int i = 233; i >= 230; i--)
                {
                    fTCShapeCoeffient1_0 = fTCShapeCoeffient1_0 + strRange[i];
                }
                for (int i = 237; i >= 234; i--)
                {
                    fTCShapeCoeffient2_0 = fTCShapeCoeffient2_0 + strRange[i];
                }
                for (int i = 241; i >= 238; i--)
                {
                    fTCShapeCoeffient3_0 = fTCShapeCoeffient3_0 + strRange[i];
                }
            }
        }

        //TCShape Coefficients 1
        private static void TCShapeCoeffients_Index1(string[] strRange, ref string fTCShapeCoeffient0_1,
            ref string fTCShapeCoeffient1_1, ref string fTCShapeCoeffient2_1, ref string fTCShapeCoeffient3_1, ref string fTCShapeKp_1)
        {
            if (strRange.Length > 200)
            {
                // TCShape segment 1 uses knot tokens 210–213 and coefficient tokens 242–257.
                for (int i = 213; i >= 210; i--)
                {
                    fTCShapeKp_1 = fTCShapeKp_1 + strRange[i];
                }
                for (int i = 245; i >= 242; i--)
                {
                    fTCShapeCoeffient0_1 = fTCShapeCoeffient0_1 + strRange[i];
                }
                for (int i = 249; i >= 246; i--)
                {
                    fTCShapeCoeffient1_1 = fTCShapeCoeffient1_1 + strRange[i];
                }
                for (int i = 253; i >= 250; i--)
                {
                    fTCShapeCoeffient2_1 = fTCShapeCoeffient2_1 + strRange[i];
                }
                for (int i = 257; i >= 254; i--)
                {
                    fTCShapeCoeffient3_1 = fTCShapeCoeffient3_1 + strRange[i];
                }
            }
        }

        //TCShape Coefficients 2
        private static void TCShapeCoeffients_Index2(string[] strRange, ref string fTCShapeCoeffient0_2,
            ref string fTCShapeCoeffient1_2, ref string fTCShapeCoeffient2_2, ref string fTCShapeCoeffient3_2, ref string fTCShapeKp_2)
        {
            if (strRange.Length > 200)
            {
                // TCShape segment 2 uses knot tokens 214–217 and coefficient tokens 258–273.
                for (int i = 217; i >= 214; i--)
                {
                    fTCShapeKp_2 = fTCShapeKp_2 + strRange[i];
                }
                for (int i = 261; i >= 258; i--)
                {
                    fTCShapeCoeffient0_2 = fTCShapeCoeffient0_2 + strRange[i];
                }
                for (int i = 265; i >= 262; i--)
                {
                    fTCShapeCoeffient1_2 = fTCShapeCoeffient1_2 + strRange[i];
                }
                for (int i = 269; i >= 266; i--)
                {
                    fTCShapeCoeffient2_2 = fTCShapeCoeffient2_2 + strRange[i];
                }
                for (int i = 273; i >= 270; i--)
                {
                    fTCShapeCoeffient3_2 = fTCShapeCoeffient3_2 + strRange[i];
                }
            }
        }

        //TCShape Coefficients 3
        private static void TCShapeCoeffients_Index3(string[] strRange, ref string fTCShapeCoeffient0_3,
            ref string fTCShapeCoeffient1_3, ref string fTCShapeCoeffient2_3, ref string fTCShapeCoeffient3_3, ref string fTCShapeKp_3)
        {
            if (strRange.Length > 200)
            {
                // TCShape segment 3 uses knot tokens 218–221 and coefficient tokens 274–289.
                for (int i = 221; i >= 218; i--)
                {
                    fTCShapeKp_3 = fTCShapeKp_3 + strRange[i];
                }
                for (int i = 277; i >= 274; i--)
                {
                    fTCShapeCoeffient0_3 = fTCShapeCoeffient0_3 + strRange[i];
                }
                for (int i = 281; i >= 278; i--)
                {
                    fTCShapeCoeffient1_3 = fTCShapeCoeffient1_3 + strRange[i];
                }
                for (int i = 285; i >= 282; i--)
                {
                    fTCShapeCoeffient2_3 = fTCShapeCoeffient2_3 + strRange[i];
                }
                for (int i = 289; i >= 286; i--)
                {
                    fTCShapeCoeffient3_3 = fTCShapeCoeffient3_3 + strRange[i];
                }
            }
        }

        //TCShape Coefficients 4
        private static void TCShapeCoeffients_Index4(string[] strRange, ref string fTCShapeCoeffient0_4,
            ref string fTCShapeCoeffient1_4, ref string fTCShapeCoeffient2_4, ref string fTCShapeCoeffient3_4, ref string fTCShapeKp_4)
        {
            if (strRange.Length > 200)
            {
                // TCShape segment 4 uses knot tokens 222–225 and coefficient tokens 290–305, the
                // highest token read from the info reply.
                for (int i = 225; i >= 222; i--)
                {
                    fTCShapeKp_4 = fTCShapeKp_4 + strRange[i];
                }
                for (int i = 293; i >= 290; i--)
                {
                    fTCShapeCoeffient0_4 = fTCShapeCoeffient0_4 + strRange[i];
                }
                for (int i = 297; i >= 294; i--)
                {
                    fTCShapeCoeffient1_4 = fTCShapeCoeffient1_4 + strRange[i];
                }
                for (int i = 301; i >= 298; i--)
                {
                    fTCShapeCoeffient2_4 = fTCShapeCoeffient2_4 + strRange[i];
                }
                for (int i = 305; i >= 302; i--)
                {
                    fTCShapeCoeffient3_4 = fTCShapeCoeffient3_4 + strRange[i];
                }
            }
        }

        /// <summary>
        /// Writes the stop opcode and then releases comPort. Only a later Sensor_Initialize,
        /// through OpenPort, installs a usable port again.
        /// </summary>
        public int Sensor_Close()
        {
            int Status = 11;
            try
            {

                // The stop byte is written before the port is released. If the write throws, the
                // status stays 11.
                byte[] bytes = HexToByte(stopCommand);
                comPort.Write(bytes, 0, bytes.Length);
                // Status becomes 0 as soon as Write returns; no reply is awaited.
                Status = 0;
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
            return Status;
        }

        /// <summary>
        /// Sensor_Config reads both values, so this must be called first. Otherwise rate 0 and
        /// normal mode false are sent.
        /// </summary>
        public void SetSensorDataRate(int sensorDataRate, bool isNormalDataRate)
        {
            // Only stores the values. Nothing is sent until Sensor_Config builds the command from
            // them.
            SensorDataRate = sensorDataRate;
            IsNormalDataRate = isNormalDataRate;
        }
        #endregion

        /// <summary>
        /// Appends one entry to the daily log. Every failure inside, including folder and
        /// permission errors, is swallowed, so logging never throws to the caller.
        /// </summary>
        protected static void WriteLog(Exception ex, string methodName)
        {
            try
            {
                // CommonApplicationData plus the folder constant gives one folder shared by all
                // users of the machine, while the file name keeps each user's entries apart.
                string strSensorEvalKitFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                  + strSensorCommonFolder;
                // One file per user per day, named with a ddMMyy stamp.
                string strErrorLogFile = "ErrorLog_" + Environment.UserName + "_" + DateTime.Now.ToString("ddMMyy") + ".txt";
                string strPathSensorEvalKitError = strSensorEvalKitFolder + "\\" + strErrorLogFile;
                // BuiltinUsers gets Modify only when this call creates the folder. An existing
                // folder keeps its permissions.
                SecurityIdentifier usersSid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                if (!Directory.Exists(strSensorEvalKitFolder))
                {
                    DirectoryInfo dirInfo = Directory.CreateDirectory(strSensorEvalKitFolder);
                    DirectorySecurity dirSecurityInfo = dirInfo.GetAccessControl();
                    // Modify lets members of the built-in Users group read, write and delete files
                    // in the new folder.
                    AccessRule accessRule = new FileSystemAccessRule(usersSid, FileSystemRights.Modify, AccessControlType.Allow);
                    bool result;
                    // ModifyAccessRule adds the rule only to the in-memory security descriptor.
                    // SetAccessControl on the next line applies it to the folder.
                    dirSecurityInfo.ModifyAccessRule(AccessControlModification.Add, accessRule, out result);
                    dirInfo.SetAccessControl(dirSecurityInfo);
                }
                if (!File.Exists(strPathSensorEvalKitError))
                {
                    using (FileStream fs = new FileStream(strPathSensorEvalKitError, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Close();
                    }
                }

                // The second argument opens the file in append mode, so entries from earlier calls
                // that day stay in the file.
                using (StreamWriter w = new StreamWriter(strPathSensorEvalKitError, true))
                {
                    w.WriteLine("*************************Start*****************************");
                    // The time is written in 12-hour form with an AM/PM marker, to the minute.
                    w.WriteLine("Log Time : " + DateTime.Now.ToString("dd/MM/yy hh:mm tt"));
                    w.WriteLine("Function Name : " + methodName);
                    // Calls with a null exception, such as the progress notes in
                    // Sensor_Initialize, write only the time and method name between the markers.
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
            catch (Exception)
            { }
        }
    }
}
