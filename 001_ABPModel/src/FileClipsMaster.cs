using System.Windows;

namespace ABP.Model
{
    /// <summary>
    /// One entry in the file clip list. IsVisble holds a WPF Visibility value rather than a bool,
    /// so it can bind straight to an element's Visibility.
    /// </summary>
    public class FileClipsMaster : BaseModel
    {
        string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; OnPropertyChanged("FileName"); }
        }
        Visibility isVisble;

        public Visibility IsVisble
        {
            get { return isVisble; }
            set { isVisble = value; OnPropertyChanged("IsVisble"); }
        }
    }
}
