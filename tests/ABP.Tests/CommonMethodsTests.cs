/*
 * Drives CommonMethods against real files: a fresh temporary log folder for each test, and the
 * machine-wide common application data folder that the report, settings and log helpers use.
 * WriteSensorDetails writes the header, and AppendSensorDetails then adds rows to whichever file
 * log.DatafileName names. Tests read those lines back and compare them exactly. Dispose removes
 * the temporary folder, and removes the common folder only when this test created it. Test
 * parallelization is off for the assembly, so tests sharing that folder do not overlap.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using ABP.Model;
using ABP.ViewModel;
using Xunit;

namespace ABP.Tests
{
    /// <summary>
    /// CommonMethods' CSV log, report folder, app settings, update check and encryption. The code
    /// joins paths with backslashes, so these run under Mono with MONO_IOMAP=all.
    /// </summary>
    public class CommonMethodsTests : IDisposable
    {
        static readonly string commonFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SensorEvalKit002");
        /// <summary>
        /// xUnit builds a new instance for every test, so this records whether the common folder
        /// already existed before that test began.
        /// </summary>
        readonly bool commonFolderExisted = Directory.Exists(commonFolder);
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test's folder name is unique
        /// and safe to use as a path.
        /// </summary>
        readonly string logFolder = Path.Combine(Path.GetTempPath(), "abp-log-" + Guid.NewGuid().ToString("N"));

        public CommonMethodsTests()
        {
            Directory.CreateDirectory(logFolder);
        }

        public void Dispose()
        {
            Directory.Delete(logFolder, true);
            if (!commonFolderExisted && Directory.Exists(commonFolder))
            {
                Directory.Delete(commonFolder, true);
            }
        }

        /// <summary>
        /// DefaultFileSize "1" is small enough that the 100 rows in the rollover test push the
        /// first file over the limit.
        /// </summary>
        DeviceMaster NewLog()
        {
            return new DeviceMaster
            {
                DataLogFolder = logFolder,
                FileName = "log",
                DefaultFileSize = "1",
                SamplingRateText = "100",
                SerialNumber = "SN1",
                FirstAxisTitle = "PRESSURE",
                DataPressureUnits = "(psi)"
            };
        }

        static string[] Lines(DeviceMaster log)
        {
            // Reads whatever file DatafileName names at that moment, so after a rollover it
            // returns the newer file.
            return File.ReadAllLines(log.DatafileName, Encoding.Default);
        }

        [Fact]
        public void HeaderPutsEachValueOnItsOwnLine()
        {
            var log = NewLog();
            CommonMethods.WriteSensorDetails(log, "ABPDANN005PGAA5");

            // The log file name is today's date in ddMMMyyyy form, then "_", the FileName, and the
            // first number "_1.csv".
            Assert.Equal(DateTime.Now.ToString("ddMMMyyyy") + "_log_1.csv", Path.GetFileName(Directory.GetFiles(logFolder).Single()));
            var lines = Lines(log);
            // The header has five lines: date, data rate, part number, serial number and the
            // column titles. Data rows therefore start at index 5, which the other tests skip to.
            Assert.StartsWith("Date\t,", lines[0]);
            Assert.Equal(new[]
            {
                "Data Rate (SPS)\t,100",
                "Part Number\t,ABPDANN005PGAA5",
                "Serial Number\t,SN1",
                "TIME (hh:mm:ss)\t,RAW TEMPERATURE COUNT\t,RAW PRESSURE COUNT\t,TEMPERATURE(°C ) ,PRESSURE(psi)  ,"
            }, lines.Skip(1));
        }

        [Fact]
        public void RscHeaderCarriesTheCoefficients()
        {
            var log = NewLog();
            var coefficients = new Hashtable();
            string[] names = { "offset", "span", "shape" };
            // i / 4 picks the name and i % 4 the digit. Values 0 to 3 go to offset0 to offset3, 4
            // to 7 to span0 to span3, and 8 to 11 to shape0 to shape3.
            for (int i = 0; i < 12; i++)
            {
                coefficients.Add(names[i / 4] + (i % 4), (float)i);
            }
            CommonMethods.WriteSensorDetails(log, "RSCDRRM020NDSE3", coefficients);

            var lines = Lines(log);
            // The coefficients appear in reverse digit order: offset0 (value 0) is labelled TE03
            // and offset3 (value 3) is TE00. Span becomes TES and shape becomes PS, each on the
            // next header line.
            Assert.EndsWith(" , ,TE03: 0 ,TE02: 1 ,TE01: 2 ,TE00: 3 ,", lines[0]);
            Assert.Equal("Data Rate (SPS)\t,100 , ,TES3: 4 ,TES2: 5 ,TES1: 6 ,TES0: 7 ,", lines[1]);
            Assert.Equal("Part Number\t,RSCDRRM020NDSE3 , ,PS3: 8 ,PS2: 9 ,PS1: 10 ,PS0: 11 ,", lines[2]);
        }

        /// <summary>
        /// Intervals of 500, 500 and 1000 ms add up to 0.5, 1 and 2 s, which print as whole seconds
        /// 00:00:00, 00:00:01 and 00:00:02. In Fahrenheit, 25, 30 and 35 °C become 77, 86 and 95.
        /// The MPRLS part leaves both temperature columns empty, and the HPM part drops the first
        /// row.
        /// </summary>
        [Theory]
        [InlineData("ABPDANN005PGAA5", false, "00:00:00,11,21,25,1|00:00:01,12,22,30,2|00:00:02,13,23,35,3")]
        [InlineData("ABPDANN005PGAA5", true, "00:00:00,11,21,77,1|00:00:01,12,22,86,2|00:00:02,13,23,95,3")]
        [InlineData("MPRLS0025PG0000SA", true, "00:00:00,,21,,1|00:00:01,,22,,2|00:00:02,,23,,3")]
        [InlineData("HPMA115S0-XXX", true, "00:00:01,12,22,30,2|00:00:02,13,23,35,3")]
        public void RowsFollowThePartsColumnRules(string part, bool fahrenheit, string rows)
        {
            var log = NewLog();
            log.IsFahrenheitSelected = fahrenheit;
            CommonMethods.WriteSensorDetails(log, part);
            // Arguments follow the column order: time intervals, raw temperature counts, raw
            // pressure counts, temperatures, pressures, and finally the row count.
            CommonMethods.AppendSensorDetails(log, part, new[] { 500, 500, 1000 }, new[] { 11, 12, 13 }, new[] { 21, 22, 23 }, new double[] { 25, 30, 35 }, new double[] { 1, 2, 3 }, 3);

            Assert.Equal(rows.Split('|'), Lines(log).Skip(5));
        }

        [Fact]
        public void LogGoesOnInANewFileOnceItReachesTheDefaultSize()
        {
            var log = NewLog();
            CommonMethods.WriteSensorDetails(log, "ABPDANN005PGAA5");
            // One hundred rows of 1000 ms each are enough to take the first file past 1024 bytes.
            var time = Enumerable.Repeat(1000, 100).ToArray();
            var counts = new int[100];
            var values = new double[100];
            CommonMethods.AppendSensorDetails(log, "ABPDANN005PGAA5", time, counts, counts, values, values, 100);
            string first = log.DatafileName;
            Assert.True(new FileInfo(first).Length >= 1024);

            // A one-row append after the limit goes into _log_2.csv and leaves the first file at 5
            // header lines plus 100 rows. The new row reads 00:00:01, so its time does not carry
            // on from the earlier 100 s.
            CommonMethods.AppendSensorDetails(log, "ABPDANN005PGAA5", time, counts, counts, values, values, 1);

            Assert.EndsWith("_log_2.csv", log.DatafileName);
            Assert.Equal(105, File.ReadAllLines(first).Length);
            Assert.Equal("00:00:01,0,0,0,0", Lines(log).Skip(5).Single());
        }

        [Fact]
        public void NewFileTakesTheFirstFreeNumber()
        {
            // With x_1 and x_2 already present, a search starting at 1 skips both and returns x_3.
            // Paths are joined with a backslash, as the class comment explains.
            File.WriteAllText(Path.Combine(logFolder, "x_1.csv"), "");
            File.WriteAllText(Path.Combine(logFolder, "x_2.csv"), "");

            Assert.Equal(logFolder + "\\x_3.csv", CommonMethods.CreateNewFile(logFolder + "\\x", 1, "csv"));
        }

        [Fact]
        public void ReportFolderIsMadeInTheCommonFolder()
        {
            // The Report folder is created if it is absent. Dispose deletes it along with the
            // common folder when this test created that folder.
            string folder = CommonMethods.CreateReportFolder();

            Assert.EndsWith("\\SensorEvalKit002\\Report", folder);
            Assert.True(Directory.Exists(Path.Combine(commonFolder, "Report")));
        }

        [Fact]
        public void SettingsAreReadAndWrittenInTheCommonAppSettings()
        {
            // The settings file is written beforehand. SetKeyValue returns the value it stored,
            // and GetKeyValue returns an empty string for a key that is not present.
            Directory.CreateDirectory(commonFolder);
            File.WriteAllText(Path.Combine(commonFolder, "AppSettings.xml"),
                "<configuration><appSettings><add key=\"VersionNumber\" value=\"1.0.0.0\" /><add key=\"SetupName\" value=\"Setup.exe\" /></appSettings></configuration>");

            Assert.Equal("New.exe", CommonMethods.SetKeyValue("SetupName", "New.exe"));

            Assert.Equal("New.exe", CommonMethods.GetKeyValue("SetupName"));
            Assert.Equal("1.0.0.0", CommonMethods.GetKeyValue("VersionNumber"));
            Assert.Equal("", CommonMethods.GetKeyValue("Missing"));
        }

        [Theory]
        [InlineData("1.0.0.1", "1.0.0.1")]
        [InlineData("1.0.0.0", "")]
        public void UpdateCheckOffersOnlyANewerSetup(string number, string offered)
        {
            string file = Path.Combine(logFolder, "version.xml");
            File.WriteAllText(file, "<Versions><Version><Name>Setup.exe</Name><Number>" + number + "</Number></Version></Versions>");

            Assert.Equal(offered, CommonMethods.CheckForNewVersion(file));
        }

        [Fact]
        public void UpdateCheckRefusesXmlWithoutAVersion()
        {
            string file = Path.Combine(logFolder, "version.xml");
            File.WriteAllText(file, "<Versions><Setup /></Versions>");

            // An XML file without a Version element is rejected with a plain Exception rather than
            // an empty result.
            Assert.Equal("XML is not in correct format", Assert.Throws<Exception>(() => CommonMethods.CheckForNewVersion(file)).Message);
        }

        [Fact]
        public void EncryptionRoundTripsAndDecryptRefusesNonBase64()
        {
            // The ciphertext differs from the input and decrypts back to it. Input that is not
            // base64 makes DecryptData return null rather than throw.
            string secret = CommonMethods.EncryptData("kit board");

            Assert.NotEqual("kit board", secret);
            Assert.Equal("kit board", CommonMethods.DecryptData(secret));
            Assert.Null(CommonMethods.DecryptData("not base64!"));
        }
    }
}
