/*
 * Defines three data rate modes and an entry that pairs an int key and display text with one mode,
 * plus a flag marking the default entry.
 */
namespace ABP.Model
{
    public enum DataRateMode
    {
        /// <summary>
        /// The explicit numbers fix each mode's int value, so casts between int and DataRateMode
        /// stay the same if the members are reordered.
        /// </summary>
        Normal = 0,
        Fast = 1,
        Low = 2,
    }

    public class DataRateMaster
    {
        DataRateMode parentKeyValue;

        public DataRateMode ParentKeyValue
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
        bool isDefaultValue;

        public bool IsDefaultValue
        {
            get { return isDefaultValue; }
            set { isDefaultValue = value; }
        }
    }
}
