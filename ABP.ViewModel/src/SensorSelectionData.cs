/*
 * Supplies the fixed lookup data behind sensor selection: thirteen static collections of
 * PartMaster part numbers, each behind a plain get/set property, and five factory methods that
 * build combo and rate lists from literals. The part-number fields start null and hold whatever
 * reference a setter last stored, with no copy, null check or change notification, so every reader
 * shares that one instance. Each factory method builds a new collection on every call, so a caller
 * can edit its result without affecting other callers. The sensor-type keys from GetSensorType tie
 * the lists together: series entries point to them through ParentValue, sampling and average rate
 * entries through ParentKeyValue.
 */
namespace ABP.ViewModel
{
    // *********************** USING ***********************

    #region USING REGION
    using ABP.Model;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    #endregion <<USING>>

    /// <summary>
    /// Class for all common SensorSelection data.
    /// </summary>
    public partial class SensorSelectionData
    {
        #region NON-PUBLIC STATIC FIELDS REGION

        /// <summary>
        /// PressurePartNumberList.
        /// </summary>
        private static ObservableCollection<PartMaster> pressurePartNumberList;

        /// <summary>
        /// PressurePartNumberListMPR.
        /// </summary>
        private static ObservableCollection<PartMaster> pressurePartNumberListMPR;

        /// <summary>
        /// PressurePartNumberListTS24B.
        /// </summary>
        private static ObservableCollection<PartMaster> pressurePartNumberListTS24B;

        /// <summary>
        /// PressurePartNumberListHSC.
        /// </summary>
        private static ObservableCollection<PartMaster> pressurePartNumberListHSC;

        /// <summary>
        /// PressurePartNumberListSSC.
        /// </summary>
        private static ObservableCollection<PartMaster> pressurePartNumberListSSC;

        /// <summary>
        /// HPMPartNumbersList.
        /// </summary>
        private static ObservableCollection<PartMaster> hPMPartNumbersList;

        /// <summary>
        /// HumidityPartNumberList6000.
        /// </summary>
        private static ObservableCollection<PartMaster> humidityPartNumberList6000;

        /// <summary>
        /// HumidityPartNumberList6100.
        /// </summary>
        private static ObservableCollection<PartMaster> humidityPartNumberList6100;

        /// <summary>
        /// HumidityPartNumberList7000.
        /// </summary>
        private static ObservableCollection<PartMaster> humidityPartNumberList7000;

        /// <summary>
        /// HumidityPartNumberList8000.
        /// </summary>
        private static ObservableCollection<PartMaster> humidityPartNumberList8000;

        /// <summary>
        /// HumidityPartNumberList9000.
        /// </summary>
        private static ObservableCollection<PartMaster> humidityPartNumberList9000;

        /// <summary>
        /// ForceFSAPartNumberList.
        /// </summary>
        private static ObservableCollection<PartMaster> forceFSAPartNumberList;

        /// <summary>
        /// ForceFMAPartNumberList.
        /// </summary>
        private static ObservableCollection<PartMaster> forceFMAPartNumberList;

        #endregion <<NON-PUBLIC STATIC FIELDS>>

        #region ****** PUBLIC STATIC PROPERTY COLLECTIONS ******

        /// <summary>
        /// Gets or sets PressurePartNumberList.
        /// </summary>
        public static ObservableCollection<PartMaster> PressurePartNumberList
        {
            // Returns null until some caller has assigned the list, because the backing field has
            // no initializer; code that reads it before the list is filled must cope with null.
            get
            {
                return pressurePartNumberList;
            }

            // Stores the reference exactly as given, without copying, so later Add or Remove calls
            // on the caller's collection show up here; replacing the list raises no notification,
            // and anything that fetched the old collection keeps holding the old one.
            set
            {
                pressurePartNumberList = value;
            }
        }

        /// <summary>
        /// Gets or sets PressurePartNumberListMPR.
        /// </summary>
        public static ObservableCollection<PartMaster> PressurePartNumberListMPR
        {
            // Independent of PressurePartNumberList: setting one pressure list leaves the other
            // four untouched, so each of the five pressure lists has to be assigned on its own.
            get
            {
                return pressurePartNumberListMPR;
            }

            // Same store-the-reference rule as the other setters; the MPR list is the only
            // pressure list whose suffix also appears as a series key in GetSensorSeries.
            set
            {
                pressurePartNumberListMPR = value;
            }
        }

        /// <summary>
        /// Gets or sets PressurePartNumberListTS24B.
        /// </summary>
        public static ObservableCollection<PartMaster> PressurePartNumberListTS24B
        {
            get
            {
                return pressurePartNumberListTS24B;
            }

            set
            {
                pressurePartNumberListTS24B = value;
            }
        }

        /// <summary>
        /// Gets or sets PressurePartNumberListHSC.
        /// </summary>
        public static ObservableCollection<PartMaster> PressurePartNumberListHSC
        {
            get
            {
                return pressurePartNumberListHSC;
            }

            set
            {
                pressurePartNumberListHSC = value;
            }
        }

        /// <summary>
        /// Gets or sets PressurePartNumberListSSC.
        /// </summary>
        public static ObservableCollection<PartMaster> PressurePartNumberListSSC
        {
            get
            {
                return pressurePartNumberListSSC;
            }

            set
            {
                pressurePartNumberListSSC = value;
            }
        }

        /// <summary>
        /// Gets or sets HPMPartNumbersList.
        /// </summary>
        public static ObservableCollection<PartMaster> HPMPartNumbersList
        {
            get
            {
                // Like every list here, one static instance serves every reader, so assigning it
                // from one screen changes what every other reader of HPMPartNumbersList sees.
                return hPMPartNumbersList;
            }

            set
            {
                // A null value is accepted and simply makes later reads return null again.
                hPMPartNumbersList = value;
            }
        }

        /// <summary>
        /// Gets or sets HumidityPartNumberList6000.
        /// </summary>
        public static ObservableCollection<PartMaster> HumidityPartNumberList6000
        {
            // The five humidity lists are separate fields even though GetSensorSeries offers all
            // five HIH series under one HUMIDITY type, so each series' list is read and written
            // independently.
            get
            {
                return humidityPartNumberList6000;
            }

            set
            {
                humidityPartNumberList6000 = value;
            }
        }

        /// <summary>
        /// Gets or sets HumidityPartNumberList6100.
        /// </summary>
        public static ObservableCollection<PartMaster> HumidityPartNumberList6100
        {
            get
            {
                return humidityPartNumberList6100;
            }

            set
            {
                humidityPartNumberList6100 = value;
            }
        }

        /// <summary>
        /// Gets or sets HumidityPartNumberList7000.
        /// </summary>
        public static ObservableCollection<PartMaster> HumidityPartNumberList7000
        {
            get
            {
                return humidityPartNumberList7000;
            }

            set
            {
                humidityPartNumberList7000 = value;
            }
        }

        /// <summary>
        /// Gets or sets HumidityPartNumberList8000.
        /// </summary>
        public static ObservableCollection<PartMaster> HumidityPartNumberList8000
        {
            get
            {
                return humidityPartNumberList8000;
            }

            set
            {
                humidityPartNumberList8000 = value;
            }
        }

        /// <summary>
        /// Gets or sets HumidityPartNumberList9000.
        /// </summary>
        public static ObservableCollection<PartMaster> HumidityPartNumberList9000
        {
            get
            {
                return humidityPartNumberList9000;
            }

            set
            {
                humidityPartNumberList9000 = value;
            }
        }

        /// <summary>
        /// Gets or sets ForceFSAPartNumberList.
        /// </summary>
        public static ObservableCollection<PartMaster> ForceFSAPartNumberList
        {
            get
            {
                // Returns whatever collection was last assigned, or null if none was; the getter
                // builds nothing on demand.
                return forceFSAPartNumberList;
            }

            set
            {
                forceFSAPartNumberList = value;
            }
        }

        /// <summary>
        /// Gets or sets ForceFMAPartNumberList.
        /// </summary>
        public static ObservableCollection<PartMaster> ForceFMAPartNumberList
        {
            get
            {
                return forceFMAPartNumberList;
            }

            // Overwrites the shared FMA list for all readers; no check compares the new value with
            // the old one.
            set
            {
                forceFMAPartNumberList = value;
            }
        }

        #endregion <ALL Collection PROPERTIES>

        #region ********** METHODS **********

        /// <summary>
        /// Method to gets sensor type.
        /// </summary>
        /// <returns>List of sensor type.</returns>
        public static ObservableCollection<ComboMaster> GetSensorType()
        {
            // Built in display order with a placeholder row first; its KeyValue is string.Empty,
            // which matches no parent key used in the series or rate lists, so filtering those by
            // the placeholder's key returns no rows. The four real keys are upper-case codes while
            // TextValue holds the label shown to the user, so matching must use KeyValue:
            // "HUMIDITY" and "Humidity" differ in case.
            ObservableCollection<ComboMaster> sensorType = new ObservableCollection<ComboMaster>()
                                                           {
                                                               new ComboMaster() { KeyValue = string.Empty, TextValue = "----Select----" },
                                                               new ComboMaster() { KeyValue = "PRESSURE", TextValue = "Pressure" },
                                                               new ComboMaster() { KeyValue = "HUMIDITY", TextValue = "Humidity" },
                                                               new ComboMaster() { KeyValue = "FORCE", TextValue = "Force" },
                                                               new ComboMaster() { KeyValue = "HPM", TextValue = "HPM" }
                                                           };
            // A new collection per call, so a caller may add, remove or reorder items, for example
            // drop the placeholder, without changing what the next caller gets.
            return sensorType;
        }

        /// <summary>
        /// Method to gets sensor series.
        /// </summary>
        /// <returns>List of sensor series.</returns>
        public static ObservableCollection<ComboMaster> GetSensorSeries()
        {
            // Each ParentValue is one of the sensor-type keys, giving two PRESSURE series, one
            // HPM, one FORCE and five HUMIDITY; filtering on ParentValue "HUMIDITY" yields HIH6000
            // through HIH9000 in that order. There is no placeholder row here, and the HPM type
            // and its single series share the key "HPM", so a search by KeyValue alone cannot tell
            // whether a type or a series was meant.
            ObservableCollection<ComboMaster> sensorSeries = new ObservableCollection<ComboMaster>()
                                                             {
                                                                 new ComboMaster() { ParentValue = "PRESSURE", KeyValue = "ABP", TextValue = "ABP Series" },
                                                                 new ComboMaster() { ParentValue = "PRESSURE", KeyValue = "MPR", TextValue = "Micro Pressure" },
                                                                 new ComboMaster() { ParentValue = "HPM", KeyValue = "HPM", TextValue = "HPM Series" },
                                                                 new ComboMaster() { ParentValue = "FORCE", KeyValue = "FSA", TextValue = "FSA" },
                                                                 new ComboMaster() { ParentValue = "HUMIDITY", KeyValue = "HIH6000", TextValue = "HIH 6000" },
                                                                 new ComboMaster() { ParentValue = "HUMIDITY", KeyValue = "HIH6100", TextValue = "HIH 6100" },
                                                                 new ComboMaster() { ParentValue = "HUMIDITY", KeyValue = "HIH7000", TextValue = "HIH 7000" },
                                                                 new ComboMaster() { ParentValue = "HUMIDITY", KeyValue = "HIH8000", TextValue = "HIH 8000" },
                                                                 new ComboMaster() { ParentValue = "HUMIDITY", KeyValue = "HIH9000", TextValue = "HIH 9000" }
                                                             };
            // Fresh instance on each call, as with GetSensorType.
            return sensorSeries;
        }

        /// <summary>
        /// Method to gets sampling rates.
        /// </summary>
        /// <returns>List of sampling rates.</returns>
        public static ObservableCollection<SampleRateMaster> GetSamplingRates()
        {
            // One row per sensor type and every row has KeyValue 0, so a lookup must select by
            // ParentKeyValue; keying on KeyValue alone matches all four. FORCE repeats the
            // PRESSURE row exactly, HUMIDITY differs from it only in MinorStepValue (0.25 against
            // 0.2), and HPM differs most: TextValue "1", SecondsPerRecords 1, MillSecondsToRead
            // 1000 and MinorStepValue 1. MaximumValue 20 and RemoveValue 250 hold in every row.
            return new ObservableCollection<SampleRateMaster>()
                   {
                       new SampleRateMaster() { ParentKeyValue = "PRESSURE", KeyValue = 0, TextValue = "5", SecondsPerRecords = 200, MillSecondsToRead = 500, MinorStepValue = 0.2, MajorStepValue = 1, MaximumValue = 20, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "FORCE", KeyValue = 0, TextValue = "5", SecondsPerRecords = 200, MillSecondsToRead = 500, MinorStepValue = 0.2, MajorStepValue = 1, MaximumValue = 20, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "HPM", KeyValue = 0, TextValue = "1", SecondsPerRecords = 1, MillSecondsToRead = 1000, MinorStepValue = 1, MajorStepValue = 1, MaximumValue = 20, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "HUMIDITY", KeyValue = 0, TextValue = "5", SecondsPerRecords = 200, MillSecondsToRead = 500, MinorStepValue = 0.25, MajorStepValue = 1, MaximumValue = 20, RemoveValue = 250 }
                   };
        }

        /// <summary>
        /// Method to gets AVG rates.
        /// </summary>
        /// <returns>List of AVG rates.</returns>
        public static ObservableCollection<SampleRateMaster> GetAvgRates()
        {
            // Three rows per sensor type keyed 0, 5 and 10, so a row is found by ParentKeyValue
            // and KeyValue together, and TextValue is always the key as text. For PRESSURE, FORCE
            // and HPM, AvgForRecords equals the key and from key 0 to 5 to 10 MaximumValue halves
            // 20, 10, 5 while MinorStepValue falls 0.2, 0.1, 0.05 and MajorStepValue 1, 0.5, 0.25.
            // HUMIDITY breaks this pattern (AvgForRecords 10, 1, 1; MillSecondsToRead 250, 1000,
            // 60000), so its values cannot be derived from the key.
            return new ObservableCollection<SampleRateMaster>()
                   {
                       new SampleRateMaster() { ParentKeyValue = "PRESSURE", KeyValue = 0, TextValue = "0", AvgForRecords = 0, MillSecondsToRead = 0, MinorStepValue = 0.2, MajorStepValue = 1, MaximumValue = 20, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "PRESSURE", KeyValue = 5, TextValue = "5", AvgForRecords = 5, MillSecondsToRead = 5, MinorStepValue = 0.1, MajorStepValue = 0.5, MaximumValue = 10, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "PRESSURE", KeyValue = 10, TextValue = "10", AvgForRecords = 10, MillSecondsToRead = 10, MinorStepValue = 0.05, MajorStepValue = 0.25, MaximumValue = 5, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "FORCE", KeyValue = 0, TextValue = "0", AvgForRecords = 0, MillSecondsToRead = 1, MinorStepValue = 0.2, MajorStepValue = 1, MaximumValue = 20, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "FORCE", KeyValue = 5, TextValue = "5", AvgForRecords = 5, MillSecondsToRead = 5, MinorStepValue = 0.1, MajorStepValue = 0.5, MaximumValue = 10, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "FORCE", KeyValue = 10, TextValue = "10", AvgForRecords = 10, MillSecondsToRead = 10, MinorStepValue = 0.05, MajorStepValue = 0.25, MaximumValue = 5, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "HPM", KeyValue = 0, TextValue = "0", AvgForRecords = 0, MillSecondsToRead = 1, MinorStepValue = 0.2, MajorStepValue = 1, MaximumValue = 20, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "HPM", KeyValue = 5, TextValue = "5", AvgForRecords = 5, MillSecondsToRead = 5, MinorStepValue = 0.1, MajorStepValue = 0.5, MaximumValue = 10, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "HPM", KeyValue = 10, TextValue = "10", AvgForRecords = 10, MillSecondsToRead = 10, MinorStepValue = 0.05, MajorStepValue = 0.25, MaximumValue = 5, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "HUMIDITY", KeyValue = 0, TextValue = "0", AvgForRecords = 10, MillSecondsToRead = 250, MinorStepValue = 0.1, MajorStepValue = 0.5, MaximumValue = 10, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "HUMIDITY", KeyValue = 5, TextValue = "5", AvgForRecords = 1, MillSecondsToRead = 1000, MinorStepValue = 5, MajorStepValue = 1, MaximumValue = 20, RemoveValue = 250 },
                       new SampleRateMaster() { ParentKeyValue = "HUMIDITY", KeyValue = 10, TextValue = "10", AvgForRecords = 1, MillSecondsToRead = 60000, MinorStepValue = 10, MajorStepValue = 1, MaximumValue = 20, RemoveValue = 250 }
                   };
        }

        /// <summary>
        /// Method to gets sensor data rates.
        /// </summary>
        /// <returns>List of sensor data rates.</returns>
        public static ObservableCollection<DataRateMaster> GetSensorDataRates()
        {
            // Two modes, Low and Normal, each with keys 0 to 7, so a rate is identified by mode
            // and key together; in each mode only the key 0 row has IsDefaultValue set. Each
            // Normal rate is exactly twice the Low rate at the same key, for example key 3 gives
            // 175 in Low and 350 in Normal. Key 7 holds the text "Not used" in both modes, so
            // TextValue is not a number in every row and converting it to one fails for key 7.
            return new ObservableCollection<DataRateMaster>()
                   {
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Low, KeyValue = 0, TextValue = "20", IsDefaultValue = true },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Low, KeyValue = 1, TextValue = "45", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Low, KeyValue = 2, TextValue = "90", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Low, KeyValue = 3, TextValue = "175", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Low, KeyValue = 4, TextValue = "330", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Low, KeyValue = 5, TextValue = "600", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Low, KeyValue = 6, TextValue = "1000", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Low, KeyValue = 7, TextValue = "Not used", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Normal, KeyValue = 0, TextValue = "40", IsDefaultValue = true },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Normal, KeyValue = 1, TextValue = "90", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Normal, KeyValue = 2, TextValue = "180", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Normal, KeyValue = 3, TextValue = "350", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Normal, KeyValue = 4, TextValue = "660", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Normal, KeyValue = 5, TextValue = "1200", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Normal, KeyValue = 6, TextValue = "2000", IsDefaultValue = false },
                       new DataRateMaster() { ParentKeyValue = DataRateMode.Normal, KeyValue = 7, TextValue = "Not used", IsDefaultValue = false }
                   };
        }

        #endregion <METHODS>

    }
}
