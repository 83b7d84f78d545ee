/*
 * Static helpers for the view models. They build the shared data folder under common application
 * data, write and append CSV sensor logs, encrypt and decrypt strings, read and write keys in
 * AppSettings.xml, set file ACLs, and check an XML feed for a newer setup that they can then run
 * silently. For logging, WriteSensorDetails runs first: it picks a fresh numbered file through
 * CreateNewFile, stores that path on the DeviceMaster and resets the shared elapsed time.
 * AppendSensorDetails then adds rows to that file and calls WriteSensorDetails again to roll over
 * once the size limit is reached. AppSettings.xml, which CopyAppSettings creates, must already
 * exist before GetKeyValue or SetKeyValue run.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using ABP.Model;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Configuration;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Diagnostics;
using System.Threading;
using System.Security.Cryptography;

namespace ABP.ViewModel
{
    public static class CommonMethods
    {      
        public const string ReportFolder = "Report";
        /// <summary>
        /// The leading backslash lets this be concatenated straight after
        /// Environment.GetFolderPath, which returns a path without a trailing separator.
        /// </summary>
        public const string strSensorCommonFolder = "\\SensorEvalKit002";

        #region Private Variables
        /// <summary>
        /// A running millisecond total that all CSV rows share. AppendSensorDetails advances it and
        /// WriteSensorDetails resets it to zero whenever a new file starts; it is one value for
        /// every caller.
        /// </summary>
        private static int elapsedMilliseconds = 0;
        #endregion

        #region Public Methods
        /// <summary>
        /// This method returns string containing Report folder's local path.
        /// </summary>
        /// <returns></returns>
        public static string CreateReportFolder()
        {
            string reportFolder = string.Empty;
            try
            {
                // The path is the common application data folder, then strSensorCommonFolder, then
                // \Report.
                reportFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + strSensorCommonFolder + "\\" + ReportFolder;
                if (!Directory.Exists(reportFolder))
                {
                    Directory.CreateDirectory(reportFolder);
                }
                return reportFolder;
            }
            catch (IOException)
            {
                // Only IOException is caught. The computed path is still returned even though the
                // folder may not exist, and other exceptions such as UnauthorizedAccessException
                // propagate to the caller.
                return reportFolder;
            }
        }

        /// <summary>
        /// This method writes sensor details to a CSV file with time stamp in the FileName.
        /// </summary>
        public static void WriteSensorDetails(DeviceMaster objDeviceDetails, string partNumber, Hashtable hashCoefficients = null)
        {
            // The name is built from the log folder, a ddMMMyyyy date prefix and the device file
            // name. CreateNewFile then appends _n.csv, so a device's files for one day form a
            // numbered series.
            string fileName = objDeviceDetails.DataLogFolder + "\\" + DateTime.Now.ToString("ddMMMyyyy") + "_" + objDeviceDetails.FileName;
            // The chosen path is stored on the device object, which is where AppendSensorDetails
            // later looks for the file to append to.
            objDeviceDetails.DatafileName = CreateNewFile(fileName, 1, "csv");
            StringBuilder FileHeader = new StringBuilder();

            // The second argument, false, opens the file for overwrite, though CreateNewFile
            // normally returns a name that does not exist yet. Encoding.Default is the system ANSI
            // code page, which affects how the degree sign in the temperature header is stored.
            using (StreamWriter writer = new StreamWriter(objDeviceDetails.DatafileName, false, Encoding.Default))
            {
                FileHeader.Append("Date\t,");
                // For RSC parts with coefficients, each of the first three metadata rows gets a
                // blank spacer cell and four coefficient cells. The hashtable is read by the keys
                // offset0-3, span0-3 and shape0-3; a missing key yields null, which concatenates
                // as an empty value.
                if (partNumber.Contains("RSC") && (hashCoefficients != null))
                {

                    FileHeader.Append(DateTime.Now.ToString("dd-MMM-yyyy HH-mm-ss") + " ,");
                    FileHeader.Append(" ,");
                    FileHeader.Append("TE03: " + hashCoefficients["offset0"] + " ,");
                    FileHeader.Append("TE02: " + hashCoefficients["offset1"] + " ,");
                    FileHeader.Append("TE01: " + hashCoefficients["offset2"] + " ,");
                    FileHeader.Append("TE00: " + hashCoefficients["offset3"] + " ,");
                }
                else
                {
                    FileHeader.Append(DateTime.Now.ToString("dd-MMM-yyyy HH-mm-ss"));
                }
                FileHeader.AppendLine();
                //WriteElectricalFrequencyTo CSV            
                FileHeader.Append("Data Rate (SPS)\t,");

                if (partNumber.Contains("RSC") && (hashCoefficients != null))
                {

                    FileHeader.Append(objDeviceDetails.SamplingRateText + " ,");
                    FileHeader.Append(" ,");
                    FileHeader.Append("TES3: " + hashCoefficients["span0"] + " ,");
                    FileHeader.Append("TES2: " + hashCoefficients["span1"] + " ,");
                    FileHeader.Append("TES1: " + hashCoefficients["span2"] + " ,");
                    FileHeader.Append("TES0: " + hashCoefficients["span3"] + " ,");
                }
                else
                {
                    FileHeader.Append(objDeviceDetails.SamplingRateText);
                }
                FileHeader.AppendLine();

                //WritePart Number To CSV
                FileHeader.Append("Part Number\t,");

                if (partNumber.Contains("RSC") && (hashCoefficients != null))
                {
                    FileHeader.Append(partNumber + " ,");
                    FileHeader.Append(" ,");
                    FileHeader.Append("PS3: " + hashCoefficients["shape0"] + " ,");
                    FileHeader.Append("PS2: " + hashCoefficients["shape1"] + " ,");
                    FileHeader.Append("PS1: " + hashCoefficients["shape2"] + " ,");
                    FileHeader.Append("PS0: " + hashCoefficients["shape3"] + " ,");
                }
                else
                {
                    FileHeader.Append(partNumber);
                }
                FileHeader.AppendLine();

                //WriteSerialNumberTo CSV
                FileHeader.Append("Serial Number\t,");
                FileHeader.Append(objDeviceDetails.SerialNumber);
                FileHeader.AppendLine();


                //Write Header To CSV
                FileHeader.Append("TIME (hh:mm:ss)\t,");

                // For HPM parts the first data column holds the second axis quantity instead of
                // temperature. This matches AppendSensorDetails, which writes TemperatureData
                // unconverted for HPM.
                if (partNumber.Contains("HPM"))
                {
                    FileHeader.Append("RAW " + objDeviceDetails.SecondAxisTitle + " COUNT\t,");
                }
                else
                {
                    FileHeader.Append("RAW TEMPERATURE COUNT\t,");
                }
                FileHeader.Append("RAW " + objDeviceDetails.FirstAxisTitle + " COUNT\t,");
                if (partNumber.Contains("HPM"))
                {
                    FileHeader.Append(objDeviceDetails.SecondAxisTitle + " (" + objDeviceDetails.DataPressureUnits + " ) ,");
                }
                else
                {
                    // The F or C letter follows the same IsFahrenheitSelected flag that
                    // AppendSensorDetails uses to decide whether to convert temperatures.
                    FileHeader.Append("TEMPERATURE(°" + (objDeviceDetails.IsFahrenheitSelected ? "F" : "C") + " ) ,");
                }                
                // The pressure column shows the display units when engineering units are selected
                // and the raw data units otherwise.
                FileHeader.Append(objDeviceDetails.FirstAxisTitle + (objDeviceDetails.IsEnggUnits ? objDeviceDetails.DisplayPressureUnits : objDeviceDetails.DataPressureUnits) + "  ,");

                //Append Headers To CSV
                writer.WriteLine(FileHeader.ToString());
                writer.Flush();
            }
            // Reset here so the time column of each new file, including a rolled-over one, starts
            // again at 00:00:00.
            elapsedMilliseconds = 0;
        }

        /// <summary>
        /// This method returns the first numbered file name that does not exist yet.
        /// </summary>
        public static string CreateNewFile(string fileNamePath, int count, string fileType)
        {
            string outfile = string.Empty;

            // The loop bound grows each time a candidate exists, so the loop stops at the first
            // free number. For example, with count 1 and X_1.csv present, count becomes 2, X_2.csv
            // is tried, and if it is absent X_2.csv is returned.
            for (int i = 1; i < count + 1; i++)
            {
                outfile = fileNamePath + "_" + (i) + "." + fileType;

                if (File.Exists(outfile))
                {
                    count++;
                }
            }
            // If count is below 1 the loop never runs and an empty string is returned.
            return outfile;
        }

        /// <summary>
        /// This method Appends live data to existing CSV file.
        /// </summary>
        public static void AppendSensorDetails(DeviceMaster objDeviceDetails, string partNumber, int[] objTime, int[] TemperatureADC, int[] PressureADC, double[] TemperatureData, double[] PressureData, int arraySize, Hashtable hashCoefficients = null)
        {
            // If the current data file is missing, nothing from this batch is written.
            if (File.Exists(objDeviceDetails.DatafileName))
            {
                //Get Size of Report File.
                FileInfo fileInfo = new FileInfo(objDeviceDetails.DatafileName);

                // Size is compared in whole kilobytes against DefaultFileSize. For example,
                // 1,048,576 bytes gives 1024, so a limit of 1024 triggers a new file. The check
                // runs before appending, so a single batch can push a file past its limit.
                if ((fileInfo.Length / 1024) >= Convert.ToInt32(objDeviceDetails.DefaultFileSize))
                {
                    WriteSensorDetails(objDeviceDetails, partNumber, hashCoefficients);
                }

                //Append the Data.
                StringBuilder FileAppendData = new StringBuilder();
                // Every array must hold at least arraySize elements, and index i refers to the
                // same sample in each of them.
                for (int i = 0; i < arraySize; i++)
                {
                  // Convert.ToInt32 on a double rounds to the nearest integer, with ties going to
                  // even, so 1400 ms counts as second 1 and 1600 ms as second 2.
                  int initialSeconds=  Convert.ToInt32(TimeSpan.FromMilliseconds(elapsedMilliseconds).TotalSeconds);
                    bool isTimeChanged = true;
                    elapsedMilliseconds += objTime[i];
                    // HPM parts keep only samples that move the rounded second. For example, going
                    // from 1400 to 1600 ms changes the second from 1 to 2 and writes a row, while
                    // going from 1600 to 1800 ms stays at 2 and skips it.
                    if (partNumber.Contains("HPM"))
                    {
                        if (initialSeconds == Convert.ToInt32(TimeSpan.FromMilliseconds(elapsedMilliseconds).TotalSeconds))
                        {
                            isTimeChanged = false;
                        }
                    }
                    if (isTimeChanged)
                    {

                        // A TimeSpan built from whole seconds prints as hh:mm:ss; for example,
                        // 3725 seconds prints as 01:02:05.
                        FileAppendData.Append(new TimeSpan(0, 0, 0, Convert.ToInt32(TimeSpan.FromMilliseconds(elapsedMilliseconds).TotalSeconds)));
                        FileAppendData.Append(",");

                        // MPR parts leave the temperature cells empty but keep the commas, so
                        // every row has the same column count as the header.
                        if (!partNumber.Contains("MPR"))
                        {
                            FileAppendData.Append(TemperatureADC[i]);
                        }
                        FileAppendData.Append(",");
                        FileAppendData.Append(PressureADC[i]);
                        FileAppendData.Append(",");
                        if (!partNumber.Contains("MPR"))
                        {
                            if (partNumber.Contains("HPM"))
                            {
                                FileAppendData.Append(TemperatureData[i]);
                            }
                            else
                            {
                                // Only non-HPM temperatures are converted to Fahrenheit; for HPM
                                // the value is written exactly as supplied.
                                FileAppendData.Append(objDeviceDetails.IsFahrenheitSelected ? ConvertCelsiusToFahrenheit(TemperatureData[i]) : TemperatureData[i]);
                            }
                        }
                        FileAppendData.Append(",");
                        FileAppendData.Append(PressureData[i]);
                        FileAppendData.AppendLine();

                    }
                }
                // The whole batch goes to disk in one call, which opens and closes the file on its
                // own.
                File.AppendAllText(objDeviceDetails.DatafileName, FileAppendData.ToString());
            }
        }


        /// <summary>
        /// This method converts Celsius to Fahrenheit
        /// </summary>
        /// <param name="Celsius"></param>
        /// <returns></returns>
        public static double ConvertCelsiusToFahrenheit(double Celsius)
        {
            // Example: 25 °C gives 25 × 1.8 + 32 = 77 °F.
            return (Celsius * 1.8) + 32;
        }

        public static double ConvertBytesToMegabytes(long bytes)
        {
            // The division is done in float and rounded to three decimals; for example, 1,572,864
            // bytes gives 1.5.
            return Math.Round((bytes / 1024f) / 1024f, 3);
        }
        /// <summary>
        /// This method encrypts the provided string with a secret key.
        /// </summary>
        /// <param name="strOriginal"></param>
        /// <returns></returns>
        public static string EncryptData(string strOriginal)
        {
            try
            {
                // A fixed passphrase and salt with the default iteration count produce the same
                // byte stream on every call. DecryptData repeats this derivation, so it can
                // reverse the output.
                Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes("ENCRYPTION_KEY_PLACEHOLDER", Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
                // Text is encoded as UTF-16, and DecryptData decodes with the same
                // Encoding.Unicode.
                var plainBytes = Encoding.Unicode.GetBytes(strOriginal);
                using (var aes = System.Security.Cryptography.Aes.Create())
                {
                    // The first 32 derived bytes become the key and the next 16 the IV.
                    // DecryptData must request them in the same order to get matching values.
                    aes.Key = deriveBytes.GetBytes(32);
                    aes.IV = deriveBytes.GetBytes(16);
                    using (var ms = new MemoryStream())
                    {
                        // Closing the CryptoStream flushes the final padded block into the memory
                        // stream; reading ms.ToArray before Close would lose it. The ciphertext is
                        // then returned as Base64.
                        using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        { cs.Write(plainBytes, 0, plainBytes.Length); cs.Close(); } strOriginal = Convert.ToBase64String(ms.ToArray());
                    }
                }
                return strOriginal;
            }
            catch (Exception)
            {
                // Any failure returns null, so callers must check for it.
                return null;
            }
        }


        /// <summary>
        /// This method decrypts the provided encrypted string with a secret key.
        /// </summary>
        /// <param name="strEncrypted"></param>
        /// <returns></returns>
        public static string DecryptData(string strEncrypted)
        {
            try
            {
                Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes("ENCRYPTION_KEY_PLACEHOLDER", Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
                // Input that is not valid Base64 throws FormatException here, and a wrong key or
                // corrupt data fails on padding when the stream closes. Both cases end in the
                // catch and return null.
                var encryptedBytes = Convert.FromBase64String(strEncrypted);
                using (var aes = System.Security.Cryptography.Aes.Create())
                {
                    aes.Key = deriveBytes.GetBytes(32);
                    aes.IV = deriveBytes.GetBytes(16);
                    using (var ms = new MemoryStream())
                    {
                        using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                        { cs.Write(encryptedBytes, 0, encryptedBytes.Length); cs.Close(); } strEncrypted = Encoding.Unicode.GetString(ms.ToArray());
                    }
                }
                return strEncrypted;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This method retrieves the key value from the AppSettings.xml file.
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string GetKeyValue(string strKey)
        {
            string strValue = string.Empty;
            string strCommonFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + CommonMethods.strSensorCommonFolder;
            string strFileName = "AppSettings.xml";
            // Every "add" element in the document is scanned. If a key appears more than once the
            // last match wins, and an absent key leaves the empty string. Load errors, such as a
            // missing file, propagate because there is no catch.
            IEnumerable<XElement> con = from el in XDocument.Load(strCommonFile + "\\" + strFileName).Descendants("add") select el;
            foreach (XElement el in con)
            {
                if ((string)el.Attribute("key") == strKey)
                {
                    strValue = el.Attribute("value").Value;
                }
            }
            return strValue;
        }

        /// <summary>
        /// This method sets the key value in the AppSettings.xml file.
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string SetKeyValue(string strKey, string strValue)
        {
            try
            {
                string strCommonFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + CommonMethods.strSensorCommonFolder;
                string strFileName = "AppSettings.xml";
                XDocument xDoc = XDocument.Load(strCommonFile + "\\" + strFileName);
                IEnumerable<XElement> con = from el in xDoc.Descendants("add") select el;

                // Every element with a matching key is updated. A key that is not present is not
                // added, so the file is saved unchanged.
                foreach (XElement el in con)
                {
                    if ((string)el.Attribute("key") == strKey)
                    {
                        el.SetAttributeValue("value", strValue);
                    }
                }
                xDoc.Save(strCommonFile + "\\" + strFileName);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user, not rethrown, and the method still returns
                // strValue as if the save had succeeded.
                MessageBox.Show("Write access issues on save config: " + ex.Message);
            }
            return strValue;
        }

        public static void AddFileSecurity(string fileName, string account, FileSystemRights rights, AccessControlType controlType)
        {
            // The file's existing ACL is read, the new rule is added to it and the result is
            // written back, so existing rules are kept.
            var sec = System.IO.File.GetAccessControl(fileName);
            sec.AddAccessRule(new FileSystemAccessRule(account, rights, controlType));
            System.IO.File.SetAccessControl(fileName, sec);
        }

        public static void CopyAppSettings()
        {
            try
            {
                string CommonSensorFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + CommonMethods.strSensorCommonFolder;
                string appSettingsName = "AppSettings.xml";
                // The running executable's configuration is loaded here; SaveAs later writes its
                // content out as AppSettings.xml. That is why GetKeyValue and SetKeyValue find
                // appSettings "add" elements in the copy.
                Configuration _Config = ConfigurationManager.OpenExeConfiguration(System.Windows.Forms.Application.ExecutablePath);

                DirectorySecurity secDir = null;

                // A well-known SID is used instead of a group name, so the rule resolves to the
                // built-in Users group whatever the system language.
                SecurityIdentifier sidIdUser = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                if (!Directory.Exists(CommonSensorFolder))
                {
                    DirectoryInfo dInfo = Directory.CreateDirectory(CommonSensorFolder);
                    secDir = dInfo.GetAccessControl();
                    FileSystemAccessRule accDirRule = new FileSystemAccessRule(sidIdUser, FileSystemRights.Modify, AccessControlType.Allow);
                    bool addAccess;
                    // The Modify rule for Users is merged into the new folder's ACL; the success
                    // flag returned in addAccess is not checked.
                    secDir.ModifyAccessRule(AccessControlModification.Add, accDirRule, out addAccess);
                    dInfo.SetAccessControl(secDir);

                }
                string targetFile = CommonSensorFolder + "\\" + appSettingsName;
                // An existing AppSettings.xml is never overwritten, so values saved through
                // SetKeyValue survive restarts.
                if (File.Exists(targetFile) == false)
                {
                    _Config.SaveAs(targetFile);
                }
                // This runs on every call, including when the file already existed.
                AddFileSecurity(targetFile, "everyone", FileSystemRights.FullControl, AccessControlType.Allow);

            }
            catch (Exception ex)
            {
                // Any failure, including ACL errors, is shown in a message box and not rethrown.
                MessageBox.Show("Permission issues: " + ex.Message);
            }
        }



        /// <summary>
        /// Method that retrieves the version info from the xml URL.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string CheckForNewVersion(string filePath)
        {
            XDocument doc;
            // With DTD processing prohibited, a document that contains a DTD throws XmlException.
            // XmlReader.Create accepts either a local path or a URI here.
            using (XmlReader reader = XmlReader.Create(filePath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
            {
                doc = XDocument.Load(reader);
            }
            // Each Version element contributes its Name and Number children, but only the first
            // one is compared below.
            var versions = from version in doc.Descendants("Version")
                           select new Tuple<string, string>(version.Element("Name").Value, version.Element("Number").Value);
            if (versions.Count() > 0)
            {
                // VersionNumber from the running app's configuration must parse as a Version, or
                // the exception propagates.
                Version currentVersion = new Version(ConfigurationManager.AppSettings["VersionNumber"]);
                Tuple<string, string> latestversion = versions.ToList()[0];
                string appSetupName = ConfigurationManager.AppSettings["SetupName"];
                Version webVersion = new Version(latestversion.Item2);
                int result = webVersion.CompareTo(currentVersion);
                // An update is reported only when the feed names this app's setup and its number
                // is higher. For example, a current 1.2.0 against a feed 1.3 compares positive and
                // returns "1.3".
                if (latestversion.Item1.Equals(appSetupName) && result > 0)
                {
                    return Convert.ToString(webVersion);
                }
            }
            else
            {
                // A feed with no Version elements is treated as malformed.
                throw new Exception("XML is not in correct format");
            }
            return string.Empty;
        }

        /// <summary>
        /// Method that start the setup file in silent mode.
        /// </summary>
        public static void ExecuteUpdatedSetupFile()
        {
            // A hidden cmd.exe with redirected standard input runs the setup command, so no
            // console window appears.
            Process p = Process.Start(
                 new ProcessStartInfo(Environment.ExpandEnvironmentVariables("%SystemRoot%") + "\\System32\\cmd.exe")
                 {
                     WorkingDirectory = Environment.ExpandEnvironmentVariables("%SystemRoot%") + "\\System32\\",
                     RedirectStandardInput = true,
                     RedirectStandardOutput = true,
                     UseShellExecute = false,
                     WindowStyle = ProcessWindowStyle.Hidden
                 }
            );
            if (p != null)
            {
                // The setup executable is expected in the current working directory, and the same
                // directory is passed as the install folder.
                string setUpFullPath = Directory.GetCurrentDirectory();

                string setupName = ConfigurationManager.AppSettings["SetupName"];
                string setupCmd = "\"";
                setupCmd += Path.Combine(setUpFullPath, setupName);
                // The assembled line has the form "C:\App\Setup.exe" /s /v"/qn
                // INSTALLDIR=\"C:\App\"" /quiet. The install folder's quotes are backslash-escaped
                // because they sit inside the quoted /v argument.
                setupCmd += "\" /s /v\"/qn INSTALLDIR=\\\"";
                setupCmd += setUpFullPath;
                setupCmd += "\\\"";
                setupCmd += "\" /quiet";
                p.StandardInput.WriteLine(setupCmd);
                // Closing standard input ends cmd's input, so it exits after running the command.
                // The method does not wait for the setup to finish.
                p.StandardInput.Close();
            }
        }

        public static bool IsAdministrator()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            // This is true only when the current Windows identity is in the built-in
            // Administrators role.
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        #endregion
    }
}
