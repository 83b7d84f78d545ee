/*
 * Describes one part: a parent value, a part number, display text, an image path, pressure and
 * force unit strings, and two flags. It derives from BaseModel, but none of its setters call
 * OnPropertyChanged, so each property only stores its value.
 */
namespace ABP.Model
{
    public class PartMaster : BaseModel
    {
        string parentValue;

        public string ParentValue
        {
            get { return parentValue; }
            set { parentValue = value; }
        }
        string partNumber;

        public string PartNumber
        {
            get { return partNumber; }
            set { partNumber = value; }
        }
        /// <summary>
        /// Nothing in this class links this flag to PressureUnits or ForceUnits; each is set on its
        /// own.
        /// </summary>
        bool isTemperature;

        public bool IsTemperature
        {
            get { return isTemperature; }
            set { isTemperature = value; }
        }
        string displayText;

        public string DisplayText
        {
            get { return displayText; }
            set { displayText = value; }
        }
        string imagePath;

        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }

        /// <summary>
        /// The field and the property both use a lower-case l, as in IslabelVisible. Anything that
        /// binds to this property by name must use that exact spelling.
        /// </summary>
        bool islabelVisible;

        public bool IslabelVisible
        {
            get { return islabelVisible; }
            set { islabelVisible = value; }
        }
        string pressureUnits;

        public string PressureUnits
        {
            get { return pressureUnits; }
            set { pressureUnits = value; }
        }

        string forceUnits;

        public string ForceUnits
        {
            get { return forceUnits; }
            set { forceUnits = value; }
        }
    }
}
