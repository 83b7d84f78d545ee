/*
 * Carries the strings that describe one sensor: type, series, part number, serial number, label
 * and image path. It derives from BaseModel, yet its setters only store values and call nothing.
 * Changes made after an instance is created are therefore not reported through OnPropertyChanged.
 */
namespace ABP.Model
{
    public class SelectionPanelMaster : BaseModel
    {
        #region Properties

        string sensorType;

        public string SensorType
        {
            get { return sensorType; }
            set { sensorType = value; }
        }
        string sensorSeries;

        public string SensorSeries
        {
            get { return sensorSeries; }
            set { sensorSeries = value; }
        }
        string partNumber;

        public string PartNumber
        {
            get { return partNumber; }
            set { partNumber = value; }
        }
        string serialNumber;

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }
        string sensorLabel;

        public string SensorLabel
        {
            get { return sensorLabel; }
            set { sensorLabel = value; }
        }

        /// <summary>
        /// This holds only a path string; no file is opened or checked here.
        /// </summary>
        string imagePath;

        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }
        #endregion Properties
    }
}
