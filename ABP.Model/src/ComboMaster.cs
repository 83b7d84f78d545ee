/*
 * A key string, display text and parent value for one combo entry. It derives from BaseModel, but
 * its setters only store values and do not call OnPropertyChanged.
 */
namespace ABP.Model
{
    public class ComboMaster : BaseModel
    {
        string keyValue;

        public string KeyValue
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

        string parentValue;

        public string ParentValue
        {
            get { return parentValue; }
            set { parentValue = value; }
        }
    }
}
