/*
 * Drives DeviceInterface's static sensor calls (select, initialize, config, read, close) against a
 * KitBoard serving frames on a pseudo-terminal, with a socat echo port beside it. Each test starts
 * the board through StartBoard, configures the part, sleeps and reads through Read, closes, then
 * checks raw counts and converted values. Tests that turn SendsFrames off write whole frames
 * themselves as 41, the payload, 01 90 and 42, so they choose exactly which bytes each read sees.
 * DeviceInterface keeps static settings such as isAutoZeroFeature and iAvgRate, so tests that
 * change them put them back in finally blocks.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ABP.DataAccess;
using ABP.Stubs;
using Xunit;

namespace ABP.Tests
{
    /// <summary>
    /// Each sensor family through DeviceInterface as the program calls it, against the kit board
    /// stand-in (stubs/KitBoard). The board's timestamp is its 200 ms frame interval in half
    /// milliseconds, which the drivers halve, so every timestamp of a read is 200. The board sits
    /// on /dev/ttyACM10 and an echoing port on /dev/ttyACM1, listed before it, whose name the
    /// board's caption also holds.
    /// </summary>
    public class SensorDriverTests : IDisposable
    {
        /// <summary>
        /// Path of the socat echo link that StartBoard creates and Dispose deletes.
        /// </summary>
        private const string strNeighbourLink = "/dev/ttyACM1";
        /// <summary>
        /// Set by StartBoard and left null when a test starts no board, which Dispose relies on to
        /// skip cleanup.
        /// </summary>
        private Process neighbour;

        public void Dispose()
        {
            if (neighbour != null)
            {
                // The process is killed and waited for before its link is deleted, so the link is
                // removed only after socat has exited.
                neighbour.Kill();
                neighbour.WaitForExit();
                File.Delete(strNeighbourLink);
            }
        }

        /// <summary>
        /// Expected counts follow the payload bytes: 20 00 is 8192, 66 60 is 0x6660 &gt;&gt; 5 =
        /// 819, 80 00 00 is 8388608, HIH's 5F FF is 8191 once its top two bits are dropped, and
        /// HPM's 19 and 23 are 25 and 35.
        /// </summary>
        [Theory]
        [InlineData("PRESSURE", "ABPDANN005PGAA5", "20 00 66 60", 8192, 2.5, 819, 30.02)]
        [InlineData("PRESSURE", "MPRLS0001PG0000SA", "40 80 00 00 80 00 00", 8388608, 0.5, 8388608, 22.5)]
        [InlineData("PRESSURE", "HSCDANN001PG2A3", "20 00 66 60", 8192, 0.5, 819, 30.02)]
        [InlineData("PRESSURE", "SSCDANN001PG2A3", "20 00 66 60", 8192, 0.5, 819, 30.02)]
        [InlineData("HUMIDITY", "HIH6130-021-001", "5F FF 66 80", 8191, 50.0, 6560, 26.07)]
        [InlineData("HPM", "HPMA115S0-XXX", "00 00 00 00 19 00 23 00", 25, 25.0, 35, 35.0)]
        [InlineData("FORCE", "FSAGPDXX005WC2A3", "20 00 66 60", 8192, 2.5, 819, 30.02)]
        [InlineData("FORCE", "FMA005NC2A3", "40 80 00 00 80 00 00", 8388608, 2.5, 8388608, 22.5)]
        public void FamilyReadsTheBoardsSample(string sensor, string part, string payload, int pressureCount, double pressure, int temperatureCount, double temperature)
        {
            // The board gets only the part's first three characters, such as ABP, MPR or HSC.
            using (StartBoard(new KitBoard(part.Substring(0, 3), payload)))
            {
                Configure(sensor, part);
                Samples samples = Read();
                Assert.Equal(0, DeviceInterface.Sensor_Close());

                // The board repeats one payload, so every frame in the window must decode to the
                // same values.
                Assert.All(samples.PressureADC, v => Assert.Equal(pressureCount, v));
                Assert.All(samples.PressureData, v => Assert.Equal(pressure, v, 2));
                Assert.All(samples.TemperatureADC, v => Assert.Equal(temperatureCount, v));
                Assert.All(samples.TemperatureData, v => Assert.Equal(temperature, v, 2));
            }
        }

        [Fact]
        public void RscPartReadsWithTheCoefficientsOfItsInfoBlock()
        {
            // The twelve floats are read back below as offset0 at position 0, span0 at position 4
            // and shape1 at position 9.
            KitBoard board = new KitBoard("RSC", "40 00 00 03 20")
            {
                PartNumber = "RSCDRRM100MDSE3",
                SerialNumber = "SN123456789",
                Range = 100,
                Unit = "mbar",
                Reference = "D",
                Coefficients = new float[] { 1, 0, 0, 0, 16777216, 0, 0, 0, 0, 1, 0, 0 }
            };
            using (StartBoard(board))
            {
                DeviceInterface.SelectSensor("PRESSURE");
                Assert.Equal(0, DeviceInterface.Sensor_Initialize("RSCDRRM100MDSE3"));
                Hashtable coefficients = DeviceInterface.GetAllCoefficients();
                Hashtable details = DeviceInterface.GetAllDeviceDetails();
                Assert.Equal(0, DeviceInterface.Sensor_Config(1));
                Samples samples = Read();
                Assert.Equal(0, DeviceInterface.Sensor_Close());

                Assert.Equal(new object[] { 1f, 16777216f, 1f }, new[] { coefficients["offset0"], coefficients["span0"], coefficients["shape1"] });
                Assert.Equal(new object[] { "RSCDRRM100MDSE3", "SN123456789", "mbar", "D" }, new[] { details["PartNumber"], details["SerialNumber"], details["PressureUnit"], details["PressureReference"] });
                Assert.All(samples.PressureData, v => Assert.Equal(25.0, v, 3));
                Assert.All(samples.TemperatureData, v => Assert.Equal(25.0, v, 3));
            }
            // The board is disposed by now, so the HPM part fails with 2, and the RSC coefficients
            // are no longer returned.
            DeviceInterface.SelectSensor("HPM");
            Assert.Equal(2, DeviceInterface.Sensor_Initialize("HPMA115S0-XXX"));
            Assert.Null(DeviceInterface.GetAllCoefficients());
        }

        [Theory]
        [InlineData("40 00 00 04 00", 4194304, 0.25)]
        [InlineData("20 00 00 04 00", 2097152, 0.0)]
        public void AirFlowCompensatesAtTheTemperatureItReads(string payload, int pressureCount, double pressure)
        {
            // 59 floats from byte 70: offset 0-3, span 0-3, spline knots 0-4, spline segments 0-4
            // (c0-c3 each), central value, TC knots 0-4, TC segments 0-4.
            float[] coefficients = new float[59];
            // Position 1 is offset1, position 4 is span0, and position 14 is the c1 term of spline
            // segment 0.
            coefficients[1] = 2048;
            coefficients[4] = 8388608;
            coefficients[14] = 1;
            for (int knot = 0; knot < 5; knot++)
            {
                // Spline knots sit at positions 8 to 12 and TC knots at 34 to 38, both set to 0
                // through 4, so fTCShapeKp_4 reads back as 4.
                coefficients[8 + knot] = knot;
                coefficients[34 + knot] = knot;
            }
            KitBoard board = new KitBoard("AIRFLOW", payload)
            {
                PartNumber = "AFS0200SCCM4AX5",
                SerialNumber = "SN987654321",
                Unit = "SCCM",
                Reference = "G",
                Coefficients = coefficients
            };
            using (StartBoard(board))
            {
                DeviceInterface.SelectSensor("AIRFLOW");
                Assert.Equal(0, DeviceInterface.Sensor_Initialize("AFS0200SCCM4AX5"));
                Hashtable allCoefficients = DeviceInterface.GetAllCoefficients();
                Hashtable details = DeviceInterface.GetAllDeviceDetails();
                Assert.Equal(0, DeviceInterface.Sensor_Config(10));
                Samples samples = Read();
                Assert.Equal(0, DeviceInterface.Sensor_Close());

                Assert.Equal(new object[] { 2048f, 8388608f, 1f, 4f }, new[] { allCoefficients["offset1"], allCoefficients["span0"], allCoefficients["fSplineCoeffient1_0"], allCoefficients["fTCShapeKp_4"] });
                Assert.Equal(new object[] { "AFS0200SCCM4AX5", "SN987654321", "SCCM", "G" }, new[] { details["PartNumber"], details["SerialNumber"], details["PressureUnit"], details["PressureReference"] });
                // (count - 2048 * 1024) / 8388608 through a unit spline and no TC term; at zero it
                // lies on the lowest knots.
                Assert.All(samples.PressureADC, v => Assert.Equal(pressureCount, v));
                // For 40 00 00 04 00 the count is 0x400000 = 4194304, and (4194304 - 2097152) /
                // 8388608 = 0.25; for 20 00 00 04 00 the count is 2097152, which gives 0.
                Assert.All(samples.PressureData, v => Assert.Equal(pressure, v, 6));
                Assert.All(samples.TemperatureData, v => Assert.Equal(32.0, v, 3));
            }
        }

        [Fact]
        public void AbpAutoZeroTakesAFrameAsZero()
        {
            using (StartBoard(new KitBoard("ABP", "20 00 66 60")))
            {
                Configure("PRESSURE", "ABPDANN005PGAA5");
                // Auto zero must be on before the first read so that read's frame is taken as the
                // zero point.
                DeviceInterface.isAutoZeroFeature = true;
                try
                {
                    // Frame checks are skipped here because only the zeroed pressure matters;
                    // every value comes out 0 because the frame itself became the zero.
                    Samples first = Read(false);
                    Assert.NotEmpty(first.PressureData);
                    Assert.All(first.PressureData, v => Assert.Equal(0.0, v, 3));
                    Samples samples = Read();
                    // Later frames repeat the same payload, so they still read 0, while
                    // temperature is left uncorrected.
                    Assert.All(samples.PressureData, v => Assert.Equal(0.0, v, 3));
                    Assert.All(samples.TemperatureData, v => Assert.Equal(30.02, v, 2));
                }
                finally
                {
                    // Restored even on failure, since the flag is static and would zero readings
                    // in other tests.
                    DeviceInterface.isAutoZeroFeature = false;
                }
                Assert.Equal(0, DeviceInterface.Sensor_Close());
            }
        }

        [Theory]
        [InlineData("PRESSURE", "ABPDANN005PGAA5", "20 41 66 60", "20 00 66 60", 8257, 8192)]
        [InlineData("PRESSURE", "MPRLS0001PG0000SA", "40 80 41 00 80 00 00", "40 80 00 00 80 00 00", 8405248, 8388608)]
        [InlineData("PRESSURE", "HSCDANN001PG2A3", "20 41 66 60", "20 00 66 60", 8257, 8192)]
        [InlineData("PRESSURE", "SSCDANN001PG2A3", "20 41 66 60", "20 00 66 60", 8257, 8192)]
        [InlineData("HUMIDITY", "HIH6130-021-001", "1F 41 66 80", "1F FF 66 80", 8001, 8191)]
        [InlineData("HPM", "HPMA115S0-XXX", "00 00 00 00 41 00 23 00", "00 00 00 00 19 00 23 00", 65, 25)]
        [InlineData("FORCE", "FSAGPDXX005WC2A3", "20 41 66 60", "20 00 66 60", 8257, 8192)]
        [InlineData("FORCE", "FMA005NC2A3", "40 80 41 00 80 00 00", "40 80 00 00 80 00 00", 8405248, 8388608)]
        public void FrameWithA41OrCutBetweenReadsIsRead(string sensor, string part, string payloadA, string payloadB, int pressureCountA, int pressureCountB)
        {
            // With SendsFrames off, the "00" payload is never sent; the test writes every byte
            // itself.
            KitBoard board = new KitBoard(part.Substring(0, 3), "00") { SendsFrames = false };
            using (StartBoard(board))
            {
                Configure(sensor, part);
                string frameB = "41 " + payloadB + " 01 90 42";
                // Payload A's second byte is 41, the same as the start byte, and the write ends
                // with frame B's first nine characters, "41 " plus two payload bytes, so frame B
                // is cut mid-payload.
                board.SendHex("41 " + payloadA + " 01 90 42 " + frameB.Substring(0, 9));
                Samples first = Read(false);
                // The rest of frame B arrives only now, so the second read must join it to the
                // bytes the first read left over.
                board.SendHex(frameB.Substring(9));
                Samples second = Read(false);
                Assert.Equal(0, DeviceInterface.Sensor_Close());

                // For example, 20 41 gives 0x2041 = 8257 and HIH's 1F 41 gives 8001, which shows
                // the inner 41 was read as data.
                Assert.Equal(new[] { pressureCountA }, first.PressureADC);
                Assert.Equal(new[] { pressureCountB }, second.PressureADC);
            }
        }

        [Theory]
        [InlineData("PRESSURE", "ABPDANN005PGAA5", "20 40 66 60", "20 00 66 60", 8224)]
        [InlineData("PRESSURE", "MPRLS0001PG0000SA", "40 80 40 00 80 00 00", "40 80 00 00 80 00 00", 8396800)]
        [InlineData("PRESSURE", "HSCDANN001PG2A3", "20 40 66 60", "20 00 66 60", 8224)]
        [InlineData("PRESSURE", "SSCDANN001PG2A3", "20 40 66 60", "20 00 66 60", 8224)]
        [InlineData("FORCE", "FSAGPDXX005WC2A3", "20 40 66 60", "20 00 66 60", 8224)]
        public void AveragingRateAveragesThatManyFrames(string sensor, string part, string payloadA, string payloadB, int meanPressureCount)
        {
            KitBoard board = new KitBoard(part.Substring(0, 3), "00") { SendsFrames = false };
            using (StartBoard(board))
            {
                Configure(sensor, part);
                // Two frames are averaged into one sample.
                DeviceInterface.iAvgRate = 2;
                try
                {
                    // Both frames arrive in one write, so a single read holds exactly one averaged
                    // sample.
                    board.SendHex("41 " + payloadA + " 01 90 42 41 " + payloadB + " 01 90 42");
                    Samples samples = Read(false);
                    // For example, 20 40 is 8256 and 20 00 is 8192, whose mean is 8224; for MPR,
                    // 8404992 and 8388608 average to 8396800.
                    Assert.Equal(new[] { meanPressureCount }, samples.PressureADC);
                    // The averaged sample carries 400, the two frames' timestamps of 200 each
                    // added together.
                    Assert.Equal(new[] { 400 }, samples.TimeStamp);
                }
                finally
                {
                    // Reset because iAvgRate is static and would change every later read.
                    DeviceInterface.iAvgRate = 0;
                }
                Assert.Equal(0, DeviceInterface.Sensor_Close());
            }
        }

        [Theory]
        [InlineData(false, "PRESSURE", "ABPDANN005PGAA5", 2)]
        [InlineData(true, "FORCE", "FSG015WNPB", 1)]
        [InlineData(true, "FORCE", "FSAGPDXX005WC2D3", 1)]
        [InlineData(true, "PRESSURE", "MPRLS0009PG0000SA", 1)]
        [InlineData(true, "PRESSURE", "RSCDRRM100MDSE3", 1)]
        [InlineData(true, "AIRFLOW", "AFS0200SCCM4AX5", 1)]
        public void InitializeReportsNoBoardAndARefusedPart(bool isBoardAttached, string sensor, string part, int expected)
        {
            // The board's info block is a byte too long, which the RSC and airflow drivers refuse.
            using (isBoardAttached ? StartBoard(new KitBoard("FORCE", "00") { InfoLength = 416 }) : null)
            {
                // Sensor_Initialize returns 2 when no board is attached and 1 when an attached
                // board's part is refused.
                DeviceInterface.SelectSensor(sensor);
                Assert.Equal(expected, DeviceInterface.Sensor_Initialize(part));
            }
        }

        #region Helpers
        /// <summary>
        /// Starts the board stand-in on /dev/ttyACM10, then the echoing neighbour; the caller
        /// disposes the board, which removes its links.
        /// </summary>
        private KitBoard StartBoard(KitBoard board)
        {
            // The board is always placed on ttyACM10, after the neighbour in port order.
            board.PortLink = "/dev/ttyACM10";
            board.Start();
            neighbour = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + strNeighbourLink + " PIPE") { UseShellExecute = false });
            // Polls up to 50 times at 100 ms, five seconds in all, and goes on even if the link
            // never appears.
            for (int wait = 0; wait < 50 && !File.Exists(strNeighbourLink); wait++)
            {
                Thread.Sleep(100);
            }
            return board;
        }

        /// <summary>
        /// Selects the sensor, then initializes and configures the part as the program does.
        /// </summary>
        private static void Configure(string sensor, string part)
        {
            DeviceInterface.SelectSensor(sensor);
            // Initialize and config must both succeed with 0, and in this order, before any read.
            Assert.Equal(0, DeviceInterface.Sensor_Initialize(part));
            Assert.Equal(0, DeviceInterface.Sensor_Config(10));
        }

        /// <summary>
        /// Waits a second for frames, then reads them as the program does. Unless told otherwise,
        /// at least two frames must come, each with the timestamp 200.
        /// </summary>
        private static Samples Read(bool isFramesChecked = true)
        {
            // At one frame every 200 ms, the second holds about five frames, well above the two
            // that are checked.
            Thread.Sleep(1000);
            Samples samples = new Samples();
            string arraySize;
            int len1, len2, len3, len4, len5, len6;
            // The array size string and the six lengths are read but not checked.
            Assert.Equal(0, DeviceInterface.Sensor_Read(out samples.TimeStamp, out samples.TemperatureADC, out samples.TemperatureData, out samples.PressureADC, out samples.PressureData, out arraySize, out len1, out len2, out len3, out len4, out len5, out len6));
            if (isFramesChecked)
            {
                // The frame count is in the message so a short read shows how many frames arrived.
                Assert.True(samples.TimeStamp.Length >= 2, "frames read: " + samples.TimeStamp.Length);
                Assert.All(samples.TimeStamp, t => Assert.Equal(200, t));
            }
            return samples;
        }

        /// <summary>
        /// Holds Sensor_Read's arrays, one element per frame or per averaged group of frames.
        /// </summary>
        private class Samples
        {
            public int[] TimeStamp;
            public int[] TemperatureADC;
            public double[] TemperatureData;
            public int[] PressureADC;
            public double[] PressureData;
        }
        #endregion
    }
}
