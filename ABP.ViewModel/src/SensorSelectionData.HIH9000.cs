/*
 * Fills the static humidity part list for the HIH9000 series with a fixed set of PartMaster
 * records that the part selection screens can bind to. Each call builds a new collection and adds
 * twelve entries in a set order. The entries come in pairs: a full-quantity part and a five-unit
 * sample whose part number ends in S. All entries share the parent value, the temperature flag,
 * the visible label and the %RH units, so filtering on ParentValue "HIH9000" selects the whole
 * list.
 */
using System;
using ABP.Model;
using System.Collections.ObjectModel;

namespace ABP.ViewModel
{
    /// <summary>
    /// Part Selection Data
    /// </summary>
    public partial class SensorSelectionData
    {
        /// <summary>
        /// Get Honeywell HIH9000 String and add as it as Honeywell HIH9000
        /// </summary>
        public static void GetHumidityPartNumberListHIH9000()
        {
            // A new collection replaces the old one rather than clearing it, so calling this again
            // never duplicates entries. Any reference taken before the call still points at the
            // old collection and does not see the new items.
            HumidityPartNumberList9000 = new ObservableCollection<PartMaster>();
            // The part number ends in a superscript one character, which is part of the stored
            // string. Any lookup that compares PartNumber by exact text has to include it, or it
            // will not match this entry.
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9120-021-001¹", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, I2C, ±1.7 %RH accuracy,SIP 4 Pin, without filter, non-condensing, 100 units on tape", ImagePath = "/Images/PartImages/HIH9000/HIH9120.png", IslabelVisible = true, PressureUnits = "%RH"});
            // The sample variant is the same part as the line above with an S suffix instead of
            // the superscript mark. It reuses the same image path.
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9120-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, I2C, ±1.7 %RH accuracy,SIP 4 Pin, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH9000/HIH9120.png", IslabelVisible = true, PressureUnits = "%RH"});
            // HIH9121 differs from HIH9120 only in having a filter and being
            // condensation-resistant. It has its own image and keeps the same superscript-marked
            // numbering.
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9121-021-001¹", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, I2C, ±1.7 %RH accuracy,SIP 4 Pin, with filter, condensation-resistant, 100 units on tape", ImagePath = "/Images/PartImages/HIH9000/HIH9121.png", IslabelVisible = true, PressureUnits = "%RH"});
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9121-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, I2C, ±1.7 %RH accuracy,SIP 4 Pin, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH9000/HIH9121.png", IslabelVisible = true, PressureUnits = "%RH"});
            // The -000 suffix is listed with SPI in the display text. The -021 entries below are
            // listed with I2C, and both suffixes share one image per base number.
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9130-000-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, SPI, ±1.7 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH9000/HIH9130.png", IslabelVisible = true, PressureUnits = "%RH"});
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9130-000-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, SPI, ±1.7 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH9000/HIH9130.png", IslabelVisible = true, PressureUnits = "%RH"});
            // This is the I2C counterpart of the HIH9130 SPI pair above, with the same package,
            // image and quantities.
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9130-021-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, I2C, ±1.7 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH9000/HIH9130.png", IslabelVisible = true, PressureUnits = "%RH"});
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9130-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, I2C, ±1.7 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH9000/HIH9130.png", IslabelVisible = true, PressureUnits = "%RH"});
            // From here on the HIH9131 filtered, condensation-resistant parts repeat the HIH9130
            // pattern: SPI then I2C, each followed by its sample.
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9131-000-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, SPI, ±1.7 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH9000/HIH9131.png", IslabelVisible = true, PressureUnits = "%RH"});
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9131-000-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, SPI, ±1.7 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH9000/HIH9131.png", IslabelVisible = true, PressureUnits = "%RH"});
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9131-021-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, I2C, ±1.7 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH9000/HIH9131.png", IslabelVisible = true, PressureUnits = "%RH"});
            // The last of the twelve entries. The list order set here is the order consumers see
            // when they iterate the collection.
            HumidityPartNumberList9000.Add(new PartMaster() { ParentValue = "HIH9000", PartNumber = "HIH9131-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH9000 Series, I2C, ±1.7 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH9000/HIH9131.png", IslabelVisible = true, PressureUnits = "%RH"});
        }
    }
}
