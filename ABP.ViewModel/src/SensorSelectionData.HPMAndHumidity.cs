/*
 * Builds the fixed part catalogues for the particle sensor and the four HumidIcon humidity
 * families. Each catalogue lives in its own static ObservableCollection<PartMaster>. Each method
 * replaces its collection with a new one and adds hard-coded entries, so the list order is simply
 * the order of the Add calls. The methods read nothing and share no state, so they may run in any
 * order. Each list exists only after its own method has run. The HPM list holds one entry, and
 * each humidity list holds twelve: six full-quantity parts, each followed by its sample.
 */
using System.Collections.ObjectModel;

using ABP.Model;

namespace ABP.ViewModel
{
    public partial class SensorSelectionData
    {
        #region Fetch Part Numbers
        /// <summary>
        /// Fills HPMPartNumbersList with its single particle sensor entry. It must run before
        /// anything reads that list, because the list is only created here.
        /// </summary>
        public static void GetHPMPartNumberList()
        {
            // A new collection is assigned rather than the old one cleared, so each call starts
            // from an empty list and repeated calls never leave duplicate entries. Anything still
            // holding the previous instance keeps the old contents.
            HPMPartNumbersList = new ObservableCollection<PartMaster>();
            // The unit text here begins with a space and is wrapped in parentheses, while the
            // humidity entries use a bare "%RH". Whatever displays PressureUnits shows it as
            // stored, so keep this formatting if the entry changes.
            HPMPartNumbersList.Add(new PartMaster { ParentValue = "HPM", PartNumber = @"HPMA115S0-XXX", IsTemperature = true, DisplayText = "HPM Series PM2.5 Particle Sensor with UART output", ImagePath = "/Images/PartImages/HPM.JPG", IslabelVisible = true, PressureUnits = " (µg/m3)" });

        }

        /// <summary>
        /// Fills HumidityPartNumberList6000. Entries appear in the order added: each part is
        /// followed by its sample, grouped by package and then by filter. Reordering these calls
        /// changes the on-screen order.
        /// </summary>
        public static void GetHumidityPartNumberListHIH6000()
        {
            // Every entry in this method uses ParentValue "HIH6000". A new entry needs the same
            // value to be grouped with this family.
            HumidityPartNumberList6000 = new ObservableCollection<PartMaster>();
            // The superscript "¹" is part of the PartNumber string itself. Any lookup or
            // comparison by part number must include it exactly, or it will not match this entry.
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6020-021-001¹", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, I2C, ±4.5 %RH accuracy, SIP 4 Pin, without filter, non-condensing, 100 units on tape", ImagePath = "/Images/PartImages/HIH6000/HIH6020.png", IslabelVisible = true, PressureUnits = "%RH" });
            // Sample variants share the base part number with an "S" suffix and reuse the same
            // image and unit as their full-quantity pair.
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6020-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, I2C, ±4.5 %RH accuracy,SIP 4 Pin, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6000/HIH6020.png", IslabelVisible = true, PressureUnits = "%RH" });

            // HIH6021 is the with-filter counterpart of HIH6020, and it is the only pair in this
            // list that uses HIH6021.png. Unlike the first entry, its DisplayText has no space
            // after "accuracy,". The text is stored as written, so that spacing is exactly what
            // any display or text match will see.
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6021-021-001¹", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, I2C, ±4.5 %RH accuracy,SIP 4 Pin, with filter, condensation-resistant, 100 units on tape", ImagePath = "/Images/PartImages/HIH6000/HIH6021.png", IslabelVisible = true, PressureUnits = "%RH" });
            // The sample drops the "¹" and gains "S". HIH6021-021-001¹ therefore pairs with
            // HIH6021-021-001S, and the sample number is not the full number plus a suffix. Code
            // that derives one from the other has to remove the mark first.
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6021-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, I2C, ±4.5 %RH accuracy,SIP 4 Pin, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6000/HIH6021.png", IslabelVisible = true, PressureUnits = "%RH" });


            // The "-000-" parts are the SPI variants and the "-021-" parts are the I2C variants,
            // as their descriptions state. Both share one image per base part.
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6030-000-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, SPI, ±4.5 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH6000/HIH6030.png", IslabelVisible = true, PressureUnits = "%RH" });
            // Full-quantity SOIC-8 parts read 1000 units on tape and reel, while every sample,
            // whatever its package, reads five units on tape. The quantity exists only in
            // DisplayText, and no PartMaster field here records it as a number.
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6030-000-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, SPI, ±4.5 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6000/HIH6030.png", IslabelVisible = true, PressureUnits = "%RH" });
            // This pair has the same base part and image as the SPI pair above. Only the middle
            // group of the part number and the interface word in DisplayText differ, so all four
            // HIH6030 entries show one picture.
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6030-021-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, I2C, ±4.5 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH6000/HIH6030.png", IslabelVisible = true, PressureUnits = "%RH" });
            // This closes the without-filter SOIC-8 group. The HIH6031 group that follows repeats
            // the same order: SPI before I2C, and each part before its sample.
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6030-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, I2C, ±4.5 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6000/HIH6030.png", IslabelVisible = true, PressureUnits = "%RH" });


            // Filter and condensation resistance show only in the description text and in the
            // final digit of HIH6031. No PartMaster member set here marks a part as filtered.
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6031-000-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, SPI, ±4.5 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH6000/HIH6031.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6031-000-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, SPI, ±4.5 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6000/HIH6031.png", IslabelVisible = true, PressureUnits = "%RH" });
            // The I2C pair of HIH6031 reuses the SPI pair's image and unit. Only PartNumber and
            // the interface word in DisplayText tell it apart from the SPI pair above.
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6031-021-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, I2C, ±4.5 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH6000/HIH6031.png", IslabelVisible = true, PressureUnits = "%RH" });
            // This last Add leaves the list at twelve entries, and nothing in this method sorts or
            // trims the collection afterwards.
            HumidityPartNumberList6000.Add(new PartMaster { ParentValue = "HIH6000", PartNumber = @"HIH6031-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6000 Series, I2C, ±4.5 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6000/HIH6031.png", IslabelVisible = true, PressureUnits = "%RH" });
        }

        /// <summary>
        /// Fills HumidityPartNumberList6100. The pairing rule is the same as for the 6000 list:
        /// each full-quantity part is followed by its sample.
        /// </summary>
        public static void GetHumidityPartNumberListHIH6100()
        {
            // Unlike the 6000 list, the SOIC-8 entries here are grouped by interface first. Both
            // SPI parts come first (unfiltered, then filtered), then both I2C parts, and each part
            // is followed by its sample.
            HumidityPartNumberList6100 = new ObservableCollection<PartMaster>();
            // Image file names here are chosen per pair and do not follow the part number. Keep
            // the path as written when editing an entry rather than deriving it from PartNumber.
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6130-000-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, SPI, ±5 %RH total error band, SOIC-8 SMD, no filter, non-condensing, 1000 units on tape", ImagePath = "/Images/PartImages/HIH6100/HIH6120.png", IslabelVisible = true, PressureUnits = "%RH" });
            // The sample repeats its pair's image path exactly, HIH6120.png. Changing the picture
            // of a part therefore means editing both entries of the pair.
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6130-000-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, SPI, ±5 %RH total error band, SOIC-8 SMD, no filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6100/HIH6120.png", IslabelVisible = true, PressureUnits = "%RH" });

            // The filtered SPI pair takes HIH6121.png, a different picture from the unfiltered SPI
            // pair above.
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6131-000-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, SPI, ±5 %RH total error band, SOIC-8 SMD, hydrophobic filter, condensation-resistant, 1000 units on tape", ImagePath = "/Images/PartImages/HIH6100/HIH6121.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6131-000-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, SPI, ±5 %RH total error band, SOIC-8 SMD, hydrophobic filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6100/HIH6121.png", IslabelVisible = true, PressureUnits = "%RH" });

            // Both I2C SOIC-8 pairs, filtered and unfiltered, point at HIH6130.png, whereas the
            // two SPI pairs above use separate images.
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6130-021-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, I2C, ±5 %RH total error band, SOIC-8 SMD, no filter, non-condensing, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH6100/HIH6130.png", IslabelVisible = true, PressureUnits = "%RH" });
            // The full-quantity I2C parts here read "tape and reel", while the SPI ones above read
            // only "tape". The wording differs even though both state 1000 units.
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6130-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, I2C, ±5 %RH total error band, SOIC-8 SMD, no filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6100/HIH6130.png", IslabelVisible = true, PressureUnits = "%RH" });

            // HIH6131-021 shares HIH6130.png with the unfiltered I2C pair, so the picture alone
            // does not show whether this part has the hydrophobic filter.
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6131-021-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, I2C, ±5 %RH total error band, SOIC-8 SMD, hydrophobic filter, condensation-resistant, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH6100/HIH6130.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6131-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, I2C, ±5 %RH total error band, SOIC-8 SMD, hydrophobic filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6100/HIH6130.png", IslabelVisible = true, PressureUnits = "%RH" });


            // The SIP 4 pin parts come after the SOIC-8 parts in this list, unlike the other
            // families. Only the "¹" entries carry the superscript, and their samples do not.
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6120-021-001¹", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, I2C, ±5 %RH total error band, SIP 4 Pin, no filter, non-condensing, 100 units on tape", ImagePath = "/Images/PartImages/HIH6100/HIH6131.png", IslabelVisible = true, PressureUnits = "%RH" });
            // The 6120 and 6121 SIP parts both use HIH6131.png, and their text names the
            // HIH6130/6131 series. Neither the series wording nor the image name follows the part
            // number in these entries.
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6120-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, I2C, ±5 %RH total error band, SIP 4 Pin, no filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6100/HIH6131.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6121-021-001¹", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, I2C, ±5 %RH total error band, SIP 4 Pin, hydrophobic filter, condensation-resistant, 100 units on tape", ImagePath = "/Images/PartImages/HIH6100/HIH6131.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList6100.Add(new PartMaster { ParentValue = "HIH6100", PartNumber = @"HIH6121-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH6130/6131 Series, I2C, ±5 %RH total error band, SIP 4 Pin, hydrophobic filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH6100/HIH6131.png", IslabelVisible = true, PressureUnits = "%RH" });
        }

        /// <summary>
        /// Fills HumidityPartNumberList7000 with the same structure as the 6000 list: SIP 4 pin
        /// parts first, then SOIC-8 without and with filter.
        /// </summary>
        public static void GetHumidityPartNumberListHIH7000()
        {
            // The entries mirror the 6000 list one for one, with 60 replaced by 70 in part numbers
            // and image file names. The accuracy text stays at ±4.5 %RH.
            HumidityPartNumberList7000 = new ObservableCollection<PartMaster>();
            // Only this first entry has a space after "accuracy,"; the other eleven do not. The
            // first entries of the 6000 and 8000 lists follow the same pattern.
            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7020-021-001¹", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, I2C, ±4.5 %RH accuracy, SIP 4 Pin, without filter, non-condensing, 100 units on tape", ImagePath = "/Images/PartImages/HIH7000/HIH7020.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7020-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, I2C, ±4.5 %RH accuracy,SIP 4 Pin, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH7000/HIH7020.png", IslabelVisible = true, PressureUnits = "%RH" });

            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7021-021-001¹", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, I2C, ±4.5 %RH accuracy,SIP 4 Pin, with filter, condensation-resistant, 100 units on tape", ImagePath = "/Images/PartImages/HIH7000/HIH7021.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7021-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, I2C, ±4.5 %RH accuracy,SIP 4 Pin, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH7000/HIH7021.png", IslabelVisible = true, PressureUnits = "%RH" });


            // Each SOIC-8 base part fills four consecutive slots: full SPI, SPI sample, full I2C,
            // I2C sample. All four point at one image.
            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7030-000-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, SPI, ±4.5 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH7000/HIH7030.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7030-000-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, SPI, ±4.5 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH7000/HIH7030.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7030-021-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, I2C, ±4.5 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH7000/HIH7030.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7030-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, I2C, ±4.5 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH7000/HIH7030.png", IslabelVisible = true, PressureUnits = "%RH" });


            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7031-000-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, SPI, ±4.5 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH7000/HIH7031.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7031-000-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, SPI, ±4.5 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH7000/HIH7031.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7031-021-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, I2C, ±4.5 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH7000/HIH7031.png", IslabelVisible = true, PressureUnits = "%RH" });
            // This ends the list at twelve entries. A part added after this line appears last.
            HumidityPartNumberList7000.Add(new PartMaster { ParentValue = "HIH7000", PartNumber = @"HIH7031-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH7000 Series, I2C, ±4.5 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH7000/HIH7031.png", IslabelVisible = true, PressureUnits = "%RH" });

        }

        /// <summary>
        /// Fills HumidityPartNumberList8000 with the same layout as the 7000 list. Only the
        /// accuracy text and the part and image names differ.
        /// </summary>
        public static void GetHumidityPartNumberListHIH8000()
        {
            // In this family the SIP parts are HIH8120 and HIH8121, and the SOIC-8 parts are
            // HIH8130 and HIH8131. The image file names use the same numbers.
            HumidityPartNumberList8000 = new ObservableCollection<PartMaster>();
            // IsTemperature and IslabelVisible are true for every entry in all four lists. A part
            // that should differ has to set them explicitly.
            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8120-021-001¹", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, I2C, ±2.0 %RH accuracy, SIP 4 Pin, without filter, non-condensing, 100 units on tape", ImagePath = "/Images/PartImages/HIH8000/HIH8120.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8120-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, I2C, ±2.0 %RH accuracy,SIP 4 Pin, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH8000/HIH8120.png", IslabelVisible = true, PressureUnits = "%RH" });

            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8121-021-001¹", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, I2C, ±2.0 %RH accuracy,SIP 4 Pin, with filter, condensation-resistant, 100 units on tape", ImagePath = "/Images/PartImages/HIH8000/HIH8121.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8121-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, I2C, ±2.0 %RH accuracy,SIP 4 Pin, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH8000/HIH8121.png", IslabelVisible = true, PressureUnits = "%RH" });


            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8130-000-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, SPI, ±2.0 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH8000/HIH8130.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8130-000-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, SPI, ±2.0 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH8000/HIH8130.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8130-021-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, I2C, ±2.0 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH8000/HIH8130.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8130-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, I2C, ±2.0 %RH accuracy,SOIC-8 SMD, without filter, non-condensing, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH8000/HIH8130.png", IslabelVisible = true, PressureUnits = "%RH" });


            // All four with-filter SOIC-8 entries, SPI and I2C alike, use HIH8131.png.
            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8131-000-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, SPI, ±2.0 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH8000/HIH8131.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8131-000-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, SPI, ±2.0 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH8000/HIH8131.png", IslabelVisible = true, PressureUnits = "%RH" });
            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8131-021-001", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, I2C, ±2.0 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, 1000 units on tape and reel", ImagePath = "/Images/PartImages/HIH8000/HIH8131.png", IslabelVisible = true, PressureUnits = "%RH" });
            // This ends the list at twelve entries, the same count as the other three humidity
            // lists.
            HumidityPartNumberList8000.Add(new PartMaster { ParentValue = "HIH8000", PartNumber = @"HIH8131-021-001S", IsTemperature = true, DisplayText = "Honeywell HumidIcon™ Digital Humidity/Temperature Sensors: HIH8000 Series, I2C, ±2.0 %RH accuracy,SOIC-8 SMD, with filter, condensation-resistant, five units on tape (sample)", ImagePath = "/Images/PartImages/HIH8000/HIH8131.png", IslabelVisible = true, PressureUnits = "%RH" });
        }
        #endregion

    }
}
