/*
 * Holds one sample rate option. It has a parent key string, an int key and display text, and int
 * timing values in seconds and milliseconds. It also has a count to average over, minor and major
 * steps and a maximum as doubles, and an int remove count. Every setter only stores its value.
 */
namespace ABP.Model
{
    public class SampleRateMaster
    {
        /// <summary>
        /// This is a string here, while DataRateMaster types its ParentKeyValue as DataRateMode.
        /// Matching one against the other needs a conversion.
        /// </summary>
        string parentKeyValue;

        public string ParentKeyValue
        {
            get { return parentKeyValue; }
            set { parentKeyValue = value; }
        }
        int keyValue;

        public int KeyValue
        {
            get { return keyValue; }
            set { keyValue = value; }
        }
        string textValue;

        public string TextValue
        {
            get { return textValue; }
            set { textValue = value; }
        }
        /// <summary>
        /// SecondsPerRecords, AvgForRecords and MillSecondsToRead are ints, so they cannot hold
        /// fractional seconds or milliseconds.
        /// </summary>
        int secondsPerRecords;

        public int SecondsPerRecords
        {
            get { return secondsPerRecords; }
            set { secondsPerRecords = value; }
        }
        int avgForRecords;

        public int AvgForRecords
        {
            get { return avgForRecords; }
            set { avgForRecords = value; }
        }
        int millSecondsToRead;

        public int MillSecondsToRead
        {
            get { return millSecondsToRead; }
            set { millSecondsToRead = value; }
        }
        /// <summary>
        /// The step and maximum values are doubles, unlike the int key, timing and remove values.
        /// </summary>
        double minorStepValue;

        public double MinorStepValue
        {
            get { return minorStepValue; }
            set { minorStepValue = value; }
        }
        double majorStepValue;

        public double MajorStepValue
        {
            get { return majorStepValue; }
            set { majorStepValue = value; }
        }

        double maximumValue;

        public double MaximumValue
        {
            get { return maximumValue; }
            set { maximumValue = value; }
        }
        int removeValue;

        public int RemoveValue
        {
            get { return removeValue; }
            set { removeValue = value; }
        }
    }
}
