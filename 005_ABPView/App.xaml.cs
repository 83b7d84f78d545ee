using System.Windows;
using ABP.ViewModel;

namespace ABP.View
{
    /// <summary>
    /// The program: makes the settings file, then opens MainWindow (StartupUri).
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Copies the appSettings to the AppSettings.xml that GetKeyValue and SetKeyValue read.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            CommonMethods.CopyAppSettings();
        }
    }
}
