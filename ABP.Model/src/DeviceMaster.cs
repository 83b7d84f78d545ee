/*
 * Holds one device's identity, settings, live readings and display text as bindable properties,
 * and checks two of them for a WPF view. Most setters store the value and then call
 * OnPropertyChanged with the property's own name so bound views can refresh; a few setters skip
 * that call. Validation runs on demand: when WPF reads the indexer for a column, ValidateUserInput
 * fills a message for FileName or DefaultFileSize, and the indexer records in HasError whether
 * that message is empty before returning it. CheckValidation raises change events for those two
 * names so the check can run again.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace ABP.Model
{
    /// <summary>
    /// Device settings, live readings and display state. IDataErrorInfo lets WPF bindings with
    /// error checking ask the indexer for a message about FileName and DefaultFileSize.
    /// </summary>
    public class DeviceMaster : BaseModel, IDataErrorInfo
    {
        /// <summary>
        /// Backing fields are scattered; samplingRate, avgingRate, samplingRateText and
        /// softwareVersion are declared further down, which C# allows because field order inside a
        /// class does not matter for access.
        /// </summary>
        string serialNumber;

        /// <summary>
        /// The name passed to OnPropertyChanged must match the property name exactly, or a binding
        /// listening for "SamplingRate" never hears of the change.
        /// </summary>
        public int SamplingRate
        {
            get { return samplingRate; }
            set { samplingRate = value; OnPropertyChanged("SamplingRate"); }
        }

        public int AvgingRate
        {
            get { return avgingRate; }
            set { avgingRate = value; OnPropertyChanged("AvgingRate"); }
        }

        /// <summary>
        /// The numeric rate and its text are stored separately, and nothing in this class keeps
        /// SamplingRateText in step with SamplingRate, so a caller that changes one must set the
        /// other.
        /// </summary>
        public string SamplingRateText
        {
            get { return samplingRateText; }
            set { samplingRateText = value; OnPropertyChanged("SamplingRateText"); }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; OnPropertyChanged("SerialNumber"); }
        }
        string partNumber;

        public string PartNumber
        {
            get { return partNumber; }
            set { partNumber = value; OnPropertyChanged("PartNumber"); }
        }
        /// <summary>
        /// The checksum is kept as text exactly as assigned; nothing here computes or verifies it.
        /// </summary>
        string eEPROMCheckSum;

        public string EEPROMCheckSum
        {
            get { return eEPROMCheckSum; }
            set { eEPROMCheckSum = value; OnPropertyChanged("EEPROMCheckSum"); }
        }
        string dataLogFolder;

        public string DataLogFolder
        {
            get { return dataLogFolder; }
            set { dataLogFolder = value; OnPropertyChanged("DataLogFolder"); }
        }
        string datafileName;

        public string DatafileName
        {
            get { return datafileName; }
            set { datafileName = value; OnPropertyChanged("DatafileName"); }
        }
        string tempUnits;

        public string TempUnits
        {
            get { return tempUnits; }
            set { tempUnits = value; OnPropertyChanged("TempUnits"); }
        }
        int dataRateSPSValue;

        /// <summary>
        /// Unlike most properties here, DataRateSPSValue and DataRateSPSText raise no change
        /// notification, so a bound view does not refresh when either is set.
        /// </summary>
        public int DataRateSPSValue
        {
            get { return dataRateSPSValue; }
            set { dataRateSPSValue = value; }
        }
        string dataRateSPSText;

        public string DataRateSPSText
        {
            get { return dataRateSPSText; }
            set { dataRateSPSText = value; }
        }

        string connectedDeviceText;

        public string ConnectedDeviceText
        {
            get { return connectedDeviceText; }
            set { connectedDeviceText = value; OnPropertyChanged("ConnectedDeviceText"); }
        }
        /// <summary>
        /// Running values are held as preformatted strings, so any unit conversion or rounding must
        /// happen before they are assigned; the class never parses them.
        /// </summary>
        string runningTime;

        public string RunningTime
        {
            get { return runningTime; }
            set { runningTime = value; OnPropertyChanged("RunningTime"); }
        }
        string runningPressure;

        public string RunningPressure
        {
            get { return runningPressure; }
            set { runningPressure = value; OnPropertyChanged("RunningPressure"); }
        }
        string runningTemperature;

        public string RunningTemperature
        {
            get { return runningTemperature; }
            set { runningTemperature = value; OnPropertyChanged("RunningTemperature"); }
        }
        /// <summary>
        /// FileName is one of the two properties checked by the indexer, so raising its change
        /// event is also what makes WPF ask for its error message again.
        /// </summary>
        string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; OnPropertyChanged("FileName"); }
        }

        /// <summary>
        /// Setting this flag does not touch TempUnits or TemperatureUnits; callers must update
        /// whichever unit text is displayed themselves.
        /// </summary>
        bool isFahrenheitSelected;

        public bool IsFahrenheitSelected
        {
            get { return isFahrenheitSelected; }
            set { isFahrenheitSelected = value; OnPropertyChanged("IsFahrenheitSelected"); }
        }

        string displayMessage;

        public string DisplayMessage
        {
            get { return displayMessage; }
            set { displayMessage = value; OnPropertyChanged("DisplayMessage"); }
        }

        string displayValue;

        public string DisplayValue
        {
            get { return displayValue; }
            set { displayValue = value; OnPropertyChanged("DisplayValue"); }
        }

        /// <summary>
        /// Stored as a string rather than an int, so a binding can hold text like "abc" and the
        /// indexer can report a readable message instead of the binding failing to convert it.
        /// </summary>
        string defaultFileSize;

        public string DefaultFileSize
        {
            get { return defaultFileSize; }
            set { defaultFileSize = value; OnPropertyChanged("DefaultFileSize"); }
        }

        /// <summary>
        /// The clip count and size are independent; setting one does not recompute the other.
        /// </summary>
        int fileClipsCount;

        public int FileClipsCount
        {
            get { return fileClipsCount; }
            set { fileClipsCount = value; OnPropertyChanged("FileClipsCount"); }
        }

        double fileClipsSize;

        public double FileClipsSize
        {
            get { return fileClipsSize; }
            set { fileClipsSize = value; OnPropertyChanged("FileClipsSize"); }
        }
        /// <summary>
        /// Like DataRateSPSValue, ImagePath raises no change event, so a view bound to it shows
        /// only the value it read first unless something else makes it reread.
        /// </summary>
        string imagePath;

        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }
        public string SoftwareVersion
        {
            get { return softwareVersion; }
            set { softwareVersion = value; OnPropertyChanged("SoftwareVersion"); }
        }

        string softwareVersion;
        int samplingRate;
        int avgingRate;
        string samplingRateText;
        string releaseDate;

        public string ReleaseDate
        {
            get { return releaseDate; }
            set { releaseDate = value; OnPropertyChanged("ReleaseDate"); }
        }

        /// <summary>
        /// Holds a reference to a shared CoefficientMaster; callers that change the object's
        /// members affect every holder of the same reference.
        /// </summary>
        CoefficientMaster coefficientDetails;

        /// <summary>
        /// Replacing the coefficient object raises no notification. Bindings to its members only
        /// update through CoefficientMaster's own events.
        /// </summary>
        public CoefficientMaster CoefficientDetails
        {
            get { return coefficientDetails; }
            set { coefficientDetails = value; }
        }
        string sensorHeader;

        public string SensorHeader
        {
            get { return sensorHeader; }
            set { sensorHeader = value; OnPropertyChanged("SensorHeader"); }
        }

        bool isEnggUnits;

        public bool IsEnggUnits
        {
            get { return isEnggUnits; }
            set { isEnggUnits = value; OnPropertyChanged("IsEnggUnits"); }
        }

        string displayPressureUnits;

        public string DisplayPressureUnits
        {
            get { return displayPressureUnits; }
            set { displayPressureUnits = value; OnPropertyChanged("DisplayPressureUnits"); }
        }

        bool displayTemperatureHeader;

        public bool DisplayTemperatureHeader
        {
            get { return displayTemperatureHeader; }
            set { displayTemperatureHeader = value; OnPropertyChanged("DisplayTemperatureHeader"); }
        }

        string dataPressureUnits;

        public string DataPressureUnits
        {
            get { return dataPressureUnits; }
            set { dataPressureUnits = value; OnPropertyChanged("DataPressureUnits"); }
        }
        string temperatureUnits;

        public string TemperatureUnits
        {
            get { return temperatureUnits; }
            set { temperatureUnits = value; OnPropertyChanged("TemperatureUnits"); }
        }

        /// <summary>
        /// UpdateStatus accepts any int; no range is enforced here, so meanings of particular
        /// values live with the code that sets it.
        /// </summary>
        int updateStatus;

        public int UpdateStatus
        {
            get { return updateStatus; }
            set { updateStatus = value; OnPropertyChanged("UpdateStatus"); }
        }

        string snapShotCount;

        public string SnapShotCount
        {
            get { return snapShotCount; }
            set { snapShotCount = value; OnPropertyChanged("SnapShotCount"); }
        }

        string versionNumber;

        public string VersionNumber
        {
            get { return versionNumber; }
            set { versionNumber = value; OnPropertyChanged("VersionNumber"); }
        }

        /// <summary>
        /// The value is stored unclamped, so a caller passing 150 or -1 gets it forwarded to the
        /// bound progress bar as is.
        /// </summary>
        int progressBarValue;

        public int ProgressBarValue
        {
            get { return progressBarValue; }
            set { progressBarValue = value; OnPropertyChanged("ProgressBarValue"); }
        }

        int helpItemValue;

        public int HelpItemValue
        {
            get { return helpItemValue; }
            set { helpItemValue = value; OnPropertyChanged("HelpItemValue"); }
        }

        string firstAxisTitle;

        public string FirstAxisTitle
        {
            get { return firstAxisTitle; }
            set { firstAxisTitle = value; OnPropertyChanged("FirstAxisTitle"); }
        }
        string secondAxisTitle;

        public string SecondAxisTitle
        {
            get { return secondAxisTitle; }
            set { secondAxisTitle = value; OnPropertyChanged("SecondAxisTitle"); }
        }
        string sampleLabel;

        public string SampleLabel
        {
            get { return sampleLabel; }
            set { sampleLabel = value; OnPropertyChanged("SampleLabel"); }
        }

        /// <summary>
        /// This always returns an empty string, so only the per-property messages from the indexer
        /// carry errors.
        /// </summary>
        public string Error
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// An ordinary auto-property with no change event; it can be set from outside, but the next
        /// indexer read overwrites it. Example: reading "FileName" with an empty name sets it true,
        /// then reading "DefaultFileSize" with "200" sets it back to false.
        /// </summary>
        public bool HasError { get; set; }

        /// <summary>
        /// WPF calls this for each bound property it checks. An empty string means no error for
        /// that column.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                // The message starts empty and ValidateUserInput writes to it only when a check
                // fails, so an empty result means the column passed or is not validated.
                string message = string.Empty;
                // Passed by ref so ValidateUserInput can replace the string in place; it leaves
                // the string unchanged for valid input or unknown columns.
                ValidateUserInput(ref message, columnName);
                // HasError is recomputed on every lookup, so it reflects only the column checked
                // last: true when that column has a message.
                HasError = !string.IsNullOrEmpty(message);
                return message;
            }

        }

        /// <summary>
        /// Raising change events for both checked properties makes WPF ask the indexer again and
        /// refresh their error messages.
        /// </summary>
        private void CheckValidation()
        {
            OnPropertyChanged("FileName");
            OnPropertyChanged("DefaultFileSize");
        }

        /// <summary>
        /// Reads the public properties, not the fields, so it sees exactly what the bindings have
        /// written.
        /// </summary>
        private void ValidateUserInput(ref string pstrMessage, string pstrColumnName)
        {
            // Any column not listed here gets an empty message, so it never shows an error.
            switch (pstrColumnName)
            {
                // Only null or an empty string fail here; a name made of spaces, such as "   ",
                // passes this check.
                case "FileName":
                    if (string.IsNullOrEmpty(FileName))
                        pstrMessage = "File Name is required.";
                    // Leaving the case keeps FileName errors from also running the DefaultFileSize
                    // checks.
                    break;

                case "DefaultFileSize":
                    // The checks run in order and the first failure wins. The pattern accepts only
                    // ASCII-style digit runs, so "-5", "1.5" and " 100" are all rejected before
                    // any conversion. Example: "0100" passes the pattern and converts to 100,
                    // which is accepted; "99" is rejected, and so is a number past Int32.
                    if (string.IsNullOrEmpty(DefaultFileSize))
                        pstrMessage = "Default File size is required";
                    else if (!Regex.IsMatch(DefaultFileSize, @"^\d+$"))
                        pstrMessage = "Only digits are allowed in Default File size field.";
                    else if (!int.TryParse(DefaultFileSize, out int fileSize))
                        pstrMessage = "Default File size is too large.";
                    else if (fileSize < 100)
                        pstrMessage = "Default File size should be greater than or equal to 100.";
                    // If every check passes the message stays empty. Example: "250" matches the
                    // pattern, parses to 250, and 250 is not below 100, so no error is reported.
                    break;
            }

        }
    }

}
