namespace ABP.Model
{
    /// <summary>
    /// Base of the models: the model's twin of BaseViewModel, which this assembly cannot see.
    /// </summary>
    public class BaseModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        ///  Notify the UI that the property has been changed
        /// </summary>
        /// <param name="propertyName"></param>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
