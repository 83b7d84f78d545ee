/*
 * Holds setup details: a name, current and recent version strings, a recent setup path and XML,
 * the installed path, and an update flag. It has no base class and no logic. IsUpdateAvailable is
 * not worked out from the versions here; whatever fills this object must set it.
 */
namespace ABP.Model
{
    public class SetupFileMaster
    {
        string setupName;

        public string SetupName
        {
            get { return setupName; }
            set { setupName = value; }
        }
        
        /// <summary>
        /// The versions are kept as strings, and nothing here parses or compares them.
        /// </summary>
        string currentVersion;

        public string CurrentVersion
        {
            get { return currentVersion; }
            set { currentVersion = value; }
        }
        string recentVersion;

        public string RecentVersion
        {
            get { return recentVersion; }
            set { recentVersion = value; }
        }
        string recentSetupPath;

        public string RecentSetupPath
        {
            get { return recentSetupPath; }
            set { recentSetupPath = value; }
        }
        string setupInstalledPath;

        public string SetupInstalledPath
        {
            get { return setupInstalledPath; }
            set { setupInstalledPath = value; }
        }
        /// <summary>
        /// This is stored apart from RecentSetupPath, and setting one does not change the other.
        /// </summary>
        string recentSetupXml;

        public string RecentSetupXml
        {
            get { return recentSetupXml; }
            set { recentSetupXml = value; }
        }
        bool isUpdateAvailable;

        public bool IsUpdateAvailable
        {
            get { return isUpdateAvailable; }
            set { isUpdateAvailable = value; }
        }
    }
}
