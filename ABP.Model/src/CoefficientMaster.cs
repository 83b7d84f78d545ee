/*
 * Stores twelve coefficient strings in three groups of four: TEO0 to TEO3, TES0 to TES3 and PS0 to
 * PS3. Each setter stores the value and then passes that property's own name to OnPropertyChanged,
 * which comes from BaseModel. The values are kept as text. Nothing here parses or checks them, so
 * null, empty or non-numeric strings are stored as given.
 */
namespace ABP.Model
{
    public class CoefficientMaster : BaseModel
    {
        string tEO0;

        public string TEO0
        {
            get { return tEO0; }
            // The name is a string literal that the compiler does not check against the property.
            // If a property is renamed and this literal is not, OnPropertyChanged will still
            // receive the old name.
            set { tEO0 = value; OnPropertyChanged("TEO0"); }
        }
        string tEO1;

        public string TEO1
        {
            get { return tEO1; }
            set { tEO1 = value; OnPropertyChanged("TEO1"); }
        }
        string tEO2;

        public string TEO2
        {
            get { return tEO2; }
            set { tEO2 = value; OnPropertyChanged("TEO2"); }
        }
        string tEO3;

        public string TEO3
        {
            get { return tEO3; }
            set { tEO3 = value; OnPropertyChanged("TEO3"); }
        }
        string tES0;

        public string TES0
        {
            get { return tES0; }
            set { tES0 = value; OnPropertyChanged("TES0"); }
        }
        string tES1;

        public string TES1
        {
            get { return tES1; }
            set { tES1 = value; OnPropertyChanged("TES1"); }
        }
        string tES2;

        public string TES2
        {
            get { return tES2; }
            set { tES2 = value; OnPropertyChanged("TES2"); }
        }
        string tES3;

        public string TES3
        {
            get { return tES3; }
            set { tES3 = value; OnPropertyChanged("TES3"); }
        }
        string pS0;

        /// <summary>
        /// The PS group follows the same store-then-notify pattern as the TEO and TES groups.
        /// </summary>
        public string PS0
        {
            get { return pS0; }
            set { pS0 = value; OnPropertyChanged("PS0"); }
        }
        string pS1;

        public string PS1
        {
            get { return pS1; }
            set { pS1 = value; OnPropertyChanged("PS1"); }
        }
        string pS2;

        public string PS2
        {
            get { return pS2; }
            set { pS2 = value; OnPropertyChanged("PS2"); }
        }
        string pS3;

        public string PS3
        {
            get { return pS3; }
            set { pS3 = value; OnPropertyChanged("PS3"); }
        }



    }
}
