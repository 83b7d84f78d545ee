/*
 * Gives view models property-change notification for data binding and an error log written to a
 * text file in a shared folder under the machine's common application data directory. The first
 * log write creates that folder and grants built-in Users Modify rights on it. Logging swallows
 * every exception, so a failed write never reaches the caller.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Diagnostics;


namespace ABP.ViewModel
{
    public class BaseViewModel : System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        ///  Notify the UI that the property has been changed
        /// </summary>
        /// <param name="propertyName"></param>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, and invoking it would throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Error logged
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="methodName"></param>
        protected void WriteLog(Exception ex, string methodName)
        {
            try{
                string commonAppDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\SensorEvalKit002";
                                // The name joins the user name with a day-month-two-digit-year
                                // stamp, so all calls by one user on one day append to the same
                                // file.
                                string exceptionFile = "ErrorLog_" + System.Environment.UserName + "_" + System.DateTime.Now.ToString("ddMMyy") + ".txt";
                                string fileName = commonAppDataPath + "\\" + exceptionFile ;
                // Users gets Modify rights so accounts other than the one that created the shared
                // folder can still write their own logs there.
                SecurityIdentifier usersSecurityIdentifier = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                // Log directory exists?
                                if (!System.IO.Directory.Exists(commonAppDataPath))
                                {
                                    System.IO.DirectoryInfo dInfo = System.IO.Directory.CreateDirectory(commonAppDataPath);
                                    DirectorySecurity security = dInfo.GetAccessControl();
                                    FileSystemAccessRule rule = new System.Security.AccessControl.FileSystemAccessRule(usersSecurityIdentifier, System.Security.AccessControl.FileSystemRights.Modify, AccessControlType.Allow);
                                    bool modified;
                                    security.ModifyAccessRule(AccessControlModification.Add, rule, out modified);
                                    dInfo.SetAccessControl(security);
                                }
                                // Log file exists?
                if(!System.IO.File.Exists(fileName))
                {
                    using(System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
                    {
                        fs.Close();
                    }
                }
                // Passing true opens the file for appending, so earlier entries in the day's file
                // are kept.
                using(System.IO.StreamWriter sr = new System.IO.StreamWriter(fileName, true))
                {
                    sr.WriteLine("*************************Start*****************************");
                    // hh with tt is a 12-hour clock, so the AM/PM marker tells morning from
                    // evening.
                    sr.WriteLine("Log Time : " + System.DateTime.Now.ToString("dd/MM/yy hh:mm tt"));
                    sr.WriteLine("Function Name : " + methodName);
                    // With a null exception, the entry records only the time and method name.
                    if (ex != null)
                    {
                        sr.WriteLine("Message : " + ex.Message);
                        sr.WriteLine("StackTrace :" + ex.StackTrace);
                    }
                    sr.WriteLine("*************************End*****************************");
                    sr.WriteLine("");
                    sr.Close();
                }
            }
                catch(Exception)
            {

            }
        }

    }

}
