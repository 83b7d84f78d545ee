/*
 * Checks the static lookup tables in SensorSelectionData. Series hang under sensor types through
 * ParentValue, sampling and averaging rows are keyed by type, and data rates are keyed by
 * DataRateMode. Each part-number builder fills a static collection instead of returning one, so
 * tests call the builder and then read the property. Because these lists are shared statics and
 * CommonMethodsTests share a machine-wide folder, parallel test runs are turned off for the whole
 * assembly.
 */
using System.Collections.ObjectModel;
using System.Linq;
using ABP.Model;
using ABP.ViewModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ABP.Tests
{
    public class SelectionListTests
    {
        [Fact]
        public void SeriesHangUnderTheirSensorType()
        {
            // The first sensor type has an empty key, and no series hangs under it.
            var types = SensorSelectionData.GetSensorType().Select(t => t.KeyValue);
            Assert.Equal(new[] { "", "PRESSURE", "HUMIDITY", "FORCE", "HPM" }, types);

            // ToLookup keeps the source order within each group, so the series lists are compared
            // in order.
            var series = SensorSelectionData.GetSensorSeries().ToLookup(s => s.ParentValue, s => s.KeyValue);
            Assert.Equal(new[] { "ABP", "MPR" }, series["PRESSURE"]);
            Assert.Equal(new[] { "HIH6000", "HIH6100", "HIH7000", "HIH8000", "HIH9000" }, series["HUMIDITY"]);
            Assert.Equal(new[] { "FSA" }, series["FORCE"]);
            Assert.Equal(new[] { "HPM" }, series["HPM"]);
            // An ILookup returns an empty sequence for a key it has no entries for; it does not
            // throw.
            Assert.Empty(series[""]);
        }

        [Fact]
        public void EachSensorTypeHasOneSamplingRowAndThreeAveragingRows()
        {
            var sampling = SensorSelectionData.GetSamplingRates();
            var averaging = SensorSelectionData.GetAvgRates();
            foreach (string type in new[] { "PRESSURE", "HUMIDITY", "FORCE", "HPM" })
            {
                Assert.Single(sampling, s => s.ParentKeyValue == type);
                // Averaging keys are 0, 5 and 10 for every type, in that order.
                Assert.Equal(new[] { 0, 5, 10 }, averaging.Where(a => a.ParentKeyValue == type).Select(a => a.KeyValue));
            }
            SampleRateMaster hpm = sampling.Single(s => s.ParentKeyValue == "HPM");
            Assert.Equal("1", hpm.TextValue);
            // The HPM row reads "1", with one reading every 1000 ms.
            Assert.Equal(1000, hpm.MillSecondsToRead);
            // For humidity, averaging key 10 maps to 60000 ms.
            Assert.Equal(60000, averaging.Single(a => a.ParentKeyValue == "HUMIDITY" && a.KeyValue == 10).MillSecondsToRead);
        }

        [Fact]
        public void DataRatesHaveEightKeysAndOneDefaultPerMode()
        {
            var rates = SensorSelectionData.GetSensorDataRates();
            foreach (DataRateMode mode in new[] { DataRateMode.Low, DataRateMode.Normal })
            {
                var modeRates = rates.Where(r => r.ParentKeyValue == mode).ToList();
                // Each mode has keys 0 to 7 in order, and key 0 is the single default.
                Assert.Equal(Enumerable.Range(0, 8), modeRates.Select(r => r.KeyValue));
                Assert.Equal(0, modeRates.Single(r => r.IsDefaultValue).KeyValue);
            }
            // The same key 2 reads "90" in Low mode and "180" in Normal mode.
            Assert.Equal("90", rates.Single(r => r.ParentKeyValue == DataRateMode.Low && r.KeyValue == 2).TextValue);
            Assert.Equal("180", rates.Single(r => r.ParentKeyValue == DataRateMode.Normal && r.KeyValue == 2).TextValue);
        }

        /// <summary>
        /// Calls a series' builder as the program does and hands back the static list it fills.
        /// </summary>
        static ObservableCollection<PartMaster> Build(string series)
        {
            // Builders return nothing the test uses; each one fills its static property. Any name
            // not listed, including HIH9000, falls to the HIH9000 builder.
            switch (series)
            {
                case "ABP": SensorSelectionData.GetPressurePartNumberList(); return SensorSelectionData.PressurePartNumberList;
                case "MPR": SensorSelectionData.GetMicroPressurePartNumberList(); return SensorSelectionData.PressurePartNumberListMPR;
                case "RSC": SensorSelectionData.GetTS24BPressurePartNumberList(); return SensorSelectionData.PressurePartNumberListTS24B;
                case "HSC": SensorSelectionData.GetHSCPressurePartNumberList(); return SensorSelectionData.PressurePartNumberListHSC;
                case "SSC": SensorSelectionData.GetSSCPressurePartNumberList(); return SensorSelectionData.PressurePartNumberListSSC;
                case "HPM": SensorSelectionData.GetHPMPartNumberList(); return SensorSelectionData.HPMPartNumbersList;
                case "HIH6000": SensorSelectionData.GetHumidityPartNumberListHIH6000(); return SensorSelectionData.HumidityPartNumberList6000;
                case "HIH6100": SensorSelectionData.GetHumidityPartNumberListHIH6100(); return SensorSelectionData.HumidityPartNumberList6100;
                case "HIH7000": SensorSelectionData.GetHumidityPartNumberListHIH7000(); return SensorSelectionData.HumidityPartNumberList7000;
                case "HIH8000": SensorSelectionData.GetHumidityPartNumberListHIH8000(); return SensorSelectionData.HumidityPartNumberList8000;
                default: SensorSelectionData.GetHumidityPartNumberListHIH9000(); return SensorSelectionData.HumidityPartNumberList9000;
            }
        }

        /// <summary>
        /// RSC, HSC and SSC have builders but appear under no sensor type in GetSensorSeries. Each
        /// row gives a series, its list size, one part expected in it, and that part's
        /// IsTemperature flag.
        /// </summary>
        [Theory]
        [InlineData("ABP", 365568, "ABPDANT005PGAA5", false)]
        [InlineData("MPR", 50160, "MPRSS0001PGA0000A", true)]
        [InlineData("RSC", 9912, "RSCMRRE150PGSE5", true)]
        [InlineData("HSC", 996864, "HSCDANN001PG2A3", false)]
        [InlineData("SSC", 996864, "SSCDANN001PG2A3", false)]
        [InlineData("HPM", 1, "HPMA115S0-XXX", true)]
        [InlineData("HIH6000", 12, "HIH6030-000-001", true)]
        [InlineData("HIH6100", 12, "HIH6131-021-001", true)]
        [InlineData("HIH7000", 12, "HIH7030-021-001", true)]
        [InlineData("HIH8000", 12, "HIH8131-021-001S", true)]
        [InlineData("HIH9000", 12, "HIH9120-021-001¹", true)]
        public void PartNumberBuilderFillsItsList(string series, int count, string partNumber, bool isTemperature)
        {
            ObservableCollection<PartMaster> parts = Build(series);
            Assert.Equal(count, parts.Count);
            // A single part must match all three: the number, a ParentValue equal to the series
            // name, and the temperature flag.
            Assert.Contains(parts, p => p.PartNumber == partNumber && p.ParentValue == series && p.IsTemperature == isTemperature);
            // The pressure lists are large (HSC and SSC about a million parts each); let them go.
            SensorSelectionData.PressurePartNumberList = SensorSelectionData.PressurePartNumberListMPR = SensorSelectionData.PressurePartNumberListTS24B = null;
            SensorSelectionData.PressurePartNumberListHSC = SensorSelectionData.PressurePartNumberListSSC = null;
        }

        [Fact]
        public void PartDescriptionNamesItsRangeAndOutputType()
        {
            // The ABP part's PressureUnits holds only the range. DisplayText starts with that
            // range, then the bus and the address.
            PartMaster abp = Build("ABP").Single(p => p.PartNumber == "ABPDNNN006KD4D3");
            Assert.Equal("±6 kPa", abp.PressureUnits);
            Assert.StartsWith("±6 kPa, I²C, Address 0x48, ", abp.DisplayText);

            // Among MPRSF0001PG parts ending in 0000A, the SPI variant says so in its text. Every
            // variant's DisplayText must be distinct, so each can be told apart in a list.
            var mpr = Build("MPR").Where(p => p.PartNumber.StartsWith("MPRSF0001PG") && p.PartNumber.EndsWith("0000A")).ToList();
            Assert.Contains(mpr, p => p.PartNumber == "MPRSF0001PGS0000A" && p.DisplayText.Contains(", Output Type: SPI, "));
            Assert.Equal(mpr.Count, mpr.Select(p => p.DisplayText).Distinct().Count());
            // Releases the two lists this test filled so that later tests do not keep them in
            // memory.
            SensorSelectionData.PressurePartNumberList = SensorSelectionData.PressurePartNumberListMPR = null;
        }
    }
}
