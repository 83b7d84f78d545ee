using System.Windows;

namespace ABP.Model
{
    /// <summary>
    /// One entry in the file clip list. IsVisible holds a WPF Visibility value rather than a bool,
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
        Visibility isVisible;

        public Visibility IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; OnPropertyChanged("IsVisible"); }
        }
    }
}
