/*
 * Routes sensor calls from the rest of the program to one of several driver objects, chosen first
 * by a sensor family string and then by part-number prefix. SelectSensor records the family,
 * Sensor_Initialize picks the driver within that family and records its choice in boolean flags,
 * and Sensor_Config, Sensor_Read and Sensor_Close branch on the same family and flags to reach the
 * driver that was initialized. The public static rate and auto-zero fields are pushed into some
 * drivers during config and read calls, so callers set them before those calls. WriteLog appends
 * exception details to a text file per user and per day under the common application data folder.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using ABPSensor_SolteNo;
using AirFlow24BSensor_SolteNo;
using FSASensor_SolteNo;
using FMASensor_SolteNo;
using HPMSensor_SolteNo;
using HSCSensor_SolteNo;
using MPRSensor_SolteNo;
using SSCSensor_SolteNo;
using TS24BSensor_SolteNo;

namespace ABP.DataAccess
{
    /// <summary>
    /// Enum for Sensor Type
    /// </summary>
    public enum enumSensorType
    {
        Pressure,
        Humidity,
        AirFlow,
        HPM,
        Force,
        /// <summary>
        /// Others has no driver of its own: Sensor_Initialize, Sensor_Config, Sensor_Read and
        /// Sensor_Close all send it to the humidity driver, the same as Humidity.
        /// </summary>
        Others
    }

    /// <summary>
    /// Static front end for all sensor drivers. All state lives in static fields, so a process
    /// works with one selected sensor at a time. SelectSensor must run before Sensor_Initialize,
    /// and Sensor_Initialize sets the family flags that Sensor_Config, Sensor_Read and Sensor_Close
    /// use to pick a driver.
    /// </summary>
    public class DeviceInterface
    {
        #region Variable Declaration

        /// <summary>
        /// Set by Sensor_Initialize for pressure part numbers that start with none of ABP, MPR, HSC
        /// or SSC; those parts use the TS24B driver. After a pressure initialization at most one of
        /// these four pressure flags is true, and all four false means the ABP driver.
        /// </summary>
        private static bool isRSCSensor = false;
        private static bool isMPRSensor = false;
        /// <summary>
        /// Only assigned in the Force branch of Sensor_Initialize; true for FSA prefixes, and false
        /// sends force calls to the FMA driver.
        /// </summary>
        private static bool isFSASensor = false;
        private static bool isHSCSensor = false;
        private static bool isSSCSensor = false;
        /// <summary>
        /// Passed as an argument to the MPR, ABP and FSA reads; for MPR it is also copied into the
        /// driver's own isAutoZeroFeature field just before the read.
        /// </summary>
        public static bool isAutoZeroFeature = false;

        //! Instance variable for Sensor Library SolteNo
        private static ABPSensorSolteNo objSensor = new ABPSensorSolteNo();
        //! Instance variable for MPR Sensor Library SolteNo
        private static MPRSensorSolteNo objMPRSensor = new MPRSensorSolteNo();
        /// <summary>
        /// Force-family drivers; isFSASensor picks between them.
        /// </summary>
        private static FSASensorSolteNo objFSASensor = new FSASensorSolteNo();
        private static FMASensorSolteNo objFMASensor = new FMASensorSolteNo();

        //! Instance variable for AirFlow Library SolteNo
        private static AirFlow24BSensorSolteNo objAirFlow = new AirFlow24BSensorSolteNo();
        
        //! Instance variable for HPM Library SolteNo
        private static HPMSensorSolteNo objHPMSensor = new HPMSensorSolteNo();
        //! Instance variable for RSC Library SolteNo
        private static TS24BSensorSolteNo objTS24BSensor = new TS24BSensorSolteNo();
        //! Instance variable for HSC Library SolteNo
        private static HSCSensorSolteNo objHSCSensor = new  HSCSensorSolteNo();
        //! Instance variable for SSC Library SolteNo
        private static SSCSensorSolteNo objSSCSensor = new SSCSensorSolteNo();
        //! Instance variable for Humidity Sensor Library SolteNo
        private static HumiditySensor_SolteNo objHumidity = new HumiditySensor_SolteNo();
        /// <summary>
        /// Averaging rate given to SetAvgRate of the TS24B, HSC, SSC, MPR, ABP, FSA and airflow
        /// drivers just before each read; the HPM, FMA and humidity reads do not receive it.
        /// </summary>
        public static int iAvgRate = 0;
        public static bool isAutoZero = false;
        /// <summary>
        /// sensorDataRate and isNormalDataRate are passed as a pair to SetSensorDataRate of the
        /// TS24B and airflow drivers, in Sensor_Config and again in Sensor_Read, so a change made
        /// between the two still reaches the driver.
        /// </summary>
        public static int sensorDataRate = 0;
        public static bool isNormalDataRate = true;
        /// <summary>
        /// Holds default(enumSensorType), which is Pressure as the first enum value, until
        /// SelectSensor runs.
        /// </summary>
        private static enumSensorType objSelectedSensor { get; set; }

        #endregion

        /// <summary>
        /// To Identify the Selected Sensor
        /// </summary>
        /// <param name="SelectedSensor"></param>
        public static void SelectSensor(string SelectedSensor)
        {
            // String.Equals here is ordinal and case-sensitive, so "pressure" or "Pressure" falls
            // through to Others. A null argument throws NullReferenceException because Equals is
            // called on it.
            if (SelectedSensor.Equals("PRESSURE"))
            {
                objSelectedSensor = enumSensorType.Pressure;
            }
            else if (SelectedSensor.Equals("HUMIDITY"))
            {
                objSelectedSensor = enumSensorType.Humidity;
            }
            else if (SelectedSensor.Equals("AIRFLOW"))
            {
                objSelectedSensor = enumSensorType.AirFlow;
            }
            else if (SelectedSensor.Equals("HPM"))
            {
                objSelectedSensor = enumSensorType.HPM;
            }
            else if (SelectedSensor.Equals("FORCE"))
            {
                objSelectedSensor = enumSensorType.Force;
            }
            else
            {
                objSelectedSensor = enumSensorType.Others;
            }
        }

        #region Variables
        /// <summary>
        /// Appended to the CommonApplicationData path in WriteLog; the leading backslash is the
        /// separator between the two parts.
        /// </summary>
        private const string strSensorCommonFolder = "\\SensorEvalKit002";
        #endregion

        #region Methods
        #region Sensor Specific methods

        /// <summary>
        /// Initialize the Sensor with the device information
        /// </summary>
        public static int Sensor_Initialize(string PartNumber)
        {
            // Each branch sets the flags before calling the driver, so the flags name the new
            // driver even when its Sensor_Initialize returns an error code. A null PartNumber
            // throws in the Pressure and Force branches, where StartsWith is called on it.
            if (objSelectedSensor.Equals(enumSensorType.Pressure))
            {
                // StartsWith is case-sensitive, so a lowercase "abp" prefix matches none of the
                // four checks and ends in the TS24B branch with isRSCSensor true.
                if (PartNumber.StartsWith("ABP"))
                {
                    isRSCSensor = false;
                    isHSCSensor = false;
                    isSSCSensor = false;
                    isMPRSensor = false;
                    return objSensor.Sensor_Initialize(PartNumber);
                }
                else if (PartNumber.StartsWith("MPR"))
                {
                    isRSCSensor = false;
                    isHSCSensor = false;
                    isSSCSensor = false;
                    isMPRSensor = true;
                    return objMPRSensor.Sensor_Initialize(PartNumber);
                }
                else if (PartNumber.StartsWith("HSC"))
                {
                    isRSCSensor = false;
                    isHSCSensor = true;
                    isSSCSensor = false;
                    isMPRSensor = false;
                    return objHSCSensor.Sensor_Initialize(PartNumber);
                }
                else if (PartNumber.StartsWith("SSC"))
                {
                    isRSCSensor = false;
                    isHSCSensor = false;
                    isSSCSensor = true;
                    isMPRSensor = false;
                    return objSSCSensor.Sensor_Initialize(PartNumber);
                }
                else
                {
                    // Catch-all for pressure: any part number such as "XYZ123" that matches none
                    // of the listed prefixes is handed to the TS24B driver.
                    isRSCSensor = true;
                    isHSCSensor = false;
                    isSSCSensor = false;
                    isMPRSensor = false;
                    return objTS24BSensor.Sensor_Initialize(PartNumber);
                }
            }
            else if (objSelectedSensor.Equals(enumSensorType.HPM))
            {
                // GetAllCoefficients and GetAllDeviceDetails test isRSCSensor before the sensor
                // type, so it is cleared here as in every branch that is not RSC.
                isRSCSensor = false;
                // The other pressure flags keep their old values; Sensor_Config, Sensor_Read and
                // Sensor_Close only read them inside the Pressure branch.
                return objHPMSensor.Sensor_Initialize(PartNumber);
            }
            else if (objSelectedSensor.Equals(enumSensorType.Force))
            {
                isRSCSensor = false;
                // isFSASensor is assigned in both branches, so it always reflects the latest force
                // initialization.
                if (PartNumber.StartsWith("FSA"))
                {
                    isFSASensor = true;
                    return objFSASensor.Sensor_Initialize(PartNumber);
                }
                else
                {
                    isFSASensor = false;
                    return objFMASensor.Sensor_Initialize(PartNumber);
                }

            }
            else if (objSelectedSensor.Equals(enumSensorType.AirFlow))
            {
                isRSCSensor = false;
                // Normal data rate is set on every airflow initialization; later rate settings
                // come from SetSensorDataRate in Sensor_Config and Sensor_Read.
                objAirFlow.IsNormalDataRate = true;
                return objAirFlow.Sensor_Initialize(PartNumber);
            }
            else
            {
                isRSCSensor = false;
                return objHumidity.Sensor_Initialize(PartNumber);
            }

        }

        /// <summary>
        /// Get the device/sensor information
        /// </summary>        
        public static int Sensor_GetInfo()
        {
            // Returns 1 without contacting any driver.
            return 1;
        }

        /// <summary>
        /// Configure the device
        /// </summary>
        public static int Sensor_Config(int DataRate)
        {
            // Branch order matches Sensor_Initialize and Sensor_Read; the pressure flag checks act
            // as exclusive choices because initialization sets at most one of them.
            if (objSelectedSensor.Equals(enumSensorType.Pressure))
            {
                if (isRSCSensor)
                {
                    // The TS24B driver receives the static data-rate pair before its own
                    // Sensor_Config, so sensorDataRate and isNormalDataRate must hold their
                    // intended values before this call.
                    objTS24BSensor.SetSensorDataRate(sensorDataRate, isNormalDataRate);
                    return objTS24BSensor.Sensor_Config(DataRate);
                }
                else if (isHSCSensor)
                {
                    return objHSCSensor.Sensor_Config(DataRate);
                }
                else if (isSSCSensor)
                {
                    return objSSCSensor.Sensor_Config(DataRate);
                }
                else if (isMPRSensor)
                {
                    return objMPRSensor.Sensor_Config(DataRate);
                }
                else
                {
                    return objSensor.Sensor_Config(DataRate);
                }
            }
            else if (objSelectedSensor.Equals(enumSensorType.Force))
            {
                if (isFSASensor)
                {
                    return objFSASensor.Sensor_Config(DataRate);
                }
                else
                {
                    return objFMASensor.Sensor_Config(DataRate);
                }
            }
            else if (objSelectedSensor.Equals(enumSensorType.AirFlow))
            {
                // Same ordering as the TS24B branch: the rate pair is applied before the airflow
                // driver is configured.
                objAirFlow.SetSensorDataRate(sensorDataRate, isNormalDataRate);
                return objAirFlow.Sensor_Config(DataRate);
            }
            else if (objSelectedSensor.Equals(enumSensorType.HPM))
            {
                return objHPMSensor.Sensor_Config(DataRate);
            }
            else
            {
                return objHumidity.Sensor_Config(DataRate);
            }

        }

        /// <summary>
        /// Returns a new empty Hashtable on each call; no driver is contacted.
        /// </summary>
        public static Hashtable ReadEPPROMData()
        {
            return new Hashtable();
        }
        /// <summary>
        /// Read the sensor data from the device
        /// </summary>
        public static int Sensor_Read(out int[] TimeStamp, out int[] TemperatureADC, out double[] TemperatureData, out int[] PressureADC, out double[] PressureData,out string ArraySize, out int len1, out int len2, out int len3, out int len4, out int len5, out int len6)
        {
            // Results come only through the out parameters and the driver's return code, which are
            // passed back unchanged. Rates are pushed right before each read, so a change to
            // iAvgRate takes effect on the next read without reconfiguring.
            if (objSelectedSensor.Equals(enumSensorType.Pressure))
            {
                if (isRSCSensor)
                {
                    objTS24BSensor.SetSensorDataRate(sensorDataRate, isNormalDataRate);
                    objTS24BSensor.SetAvgRate(iAvgRate);
                    return objTS24BSensor.Sensor_Read(out TimeStamp, out TemperatureADC, out TemperatureData, out PressureADC, out PressureData, out ArraySize, out len1, out len2, out len3, out len4, out len5, out len6);
                }
                else if (isHSCSensor)
                {
                    objHSCSensor.SetAvgRate(iAvgRate);
                    return objHSCSensor.Sensor_Read(out TimeStamp, out TemperatureADC, out TemperatureData, out PressureADC, out PressureData, out ArraySize, out len1, out len2, out len3, out len4, out len5, out len6);
                }
                else if (isSSCSensor)
                {
                    objSSCSensor.SetAvgRate(iAvgRate);
                    return objSSCSensor.Sensor_Read(out TimeStamp, out TemperatureADC, out TemperatureData, out PressureADC, out PressureData, out ArraySize, out len1, out len2, out len3, out len4, out len5, out len6);
                }
                else if (isMPRSensor)
                {
                    // Copies the static flag into the MPR driver on every read, so toggling
                    // isAutoZeroFeature takes effect on the next read; the same value also goes as
                    // an argument to Sensor_Read together with 0d.
                    if (isAutoZeroFeature)
                        objMPRSensor.isAutoZeroFeature = true;
                    else
                        objMPRSensor.isAutoZeroFeature = false;

                    objMPRSensor.SetAvgRate(iAvgRate);

                    if(isAutoZero)
                        objMPRSensor.SetAvgRate(iAvgRate);

                    return objMPRSensor.Sensor_Read(out TimeStamp, out TemperatureADC, out TemperatureData, out PressureADC, out PressureData, out ArraySize, out len1, out len2, out len3, out len4, out len5, out len6, isAutoZeroFeature, 0d);
                }
                else
                {
                    // The ABP driver gets the auto-zero flag only as a read argument, not as a
                    // field.
                    objSensor.SetAvgRate(iAvgRate);
                    return objSensor.Sensor_Read(out TimeStamp, out TemperatureADC, out TemperatureData, out PressureADC, out PressureData, out ArraySize, out len1, out len2, out len3, out len4, out len5, out len6, isAutoZeroFeature);
                }
                
            }
            else if(objSelectedSensor.Equals(enumSensorType.HPM))
            {
                return objHPMSensor.Sensor_Read(out TimeStamp, out TemperatureADC, out TemperatureData, out PressureADC, out PressureData, out ArraySize, out len1, out len2, out len3, out len4, out len5, out len6);
            }
            else if (objSelectedSensor.Equals(enumSensorType.Force))
            {
                if (isFSASensor)
                {
                    objFSASensor.SetAvgRate(iAvgRate);
                    // FSA reads take both the averaging rate and the auto-zero flag; the FMA
                    // branch below takes neither.
                    return objFSASensor.Sensor_Read(out TimeStamp, out TemperatureADC, out TemperatureData, out PressureADC, out PressureData, out ArraySize, out len1, out len2, out len3, out len4, out len5, out len6, isAutoZeroFeature);
                }
                else
                {
          
                    return objFMASensor.Sensor_Read(out TimeStamp, out TemperatureADC, out TemperatureData, out PressureADC, out PressureData, out ArraySize, out len1, out len2, out len3, out len4, out len5, out len6);
                }
            }
            else if (objSelectedSensor.Equals(enumSensorType.AirFlow))
            {
                // Averaging rate is applied before the data-rate pair, then the airflow driver
                // reads.
                objAirFlow.SetAvgRate(iAvgRate);
                objAirFlow.SetSensorDataRate(sensorDataRate, isNormalDataRate);
                return objAirFlow.Sensor_Read(out TimeStamp, out TemperatureADC, out TemperatureData, out PressureADC, out PressureData, out ArraySize, out len1, out len2, out len3, out len4, out len5, out len6);
            }
            else
            {
                return objHumidity.Sensor_Read(out TimeStamp, out TemperatureADC, out TemperatureData, out PressureADC, out PressureData, out ArraySize, out len1, out len2, out len3, out len4, out len5, out len6);
            }

        }


        /// <summary>
        /// Get All Coefficients from the device/sensor
        /// </summary>
        public static Hashtable GetAllCoefficients()
        {
            // Returns the TS24B table when the last initialization chose that driver, the airflow
            // table when the family is AirFlow, and null for every other driver; for example after
            // initializing an "HSC" part the caller receives null.
            if (isRSCSensor)
            {
                return objTS24BSensor.GetAllCoeffientsUnits();
            }
            else if (objSelectedSensor.Equals(enumSensorType.AirFlow))
            {
                return objAirFlow.GetAllCoeffientsUnits();
            }
            return null;
        }

        /// <summary>
        /// Get All Device details
        /// </summary>
        public static Hashtable GetAllDeviceDetails()
        {
            // Same selection as GetAllCoefficients: TS24B details, airflow details, or null for
            // all other drivers.
            if (isRSCSensor)
            {
                return objTS24BSensor.GetAllDeviceDetails();
            }
            else if (objSelectedSensor.Equals(enumSensorType.AirFlow))
            {
                return objAirFlow.GetAllDeviceDetails();
            }           
            return null;
        }
        /// <summary>
        /// Close the sensor/device session
        /// </summary>
        public static int Sensor_Close()
        {
            // For pressure, the RSC, HSC, SSC and MPR flags pick their own driver, and every other
            // case closes the ABP driver object.
            if (objSelectedSensor.Equals(enumSensorType.Pressure))
            {
                if (isRSCSensor)
                {
                    return objTS24BSensor.Sensor_Close();
                }
                else if (isHSCSensor)
                {
                    return objHSCSensor.Sensor_Close();
                }
                else if (isSSCSensor)
                {
                    return objSSCSensor.Sensor_Close();
                }
                else if (isMPRSensor)
                {
                    return objMPRSensor.Sensor_Close();
                }
                else
                {
                    return objSensor.Sensor_Close();
                }
            }
            else if (objSelectedSensor.Equals(enumSensorType.Force))
            {
                if (isFSASensor)
                {
                    return objFSASensor.Sensor_Close();
                }
                else
                {
                    return objFMASensor.Sensor_Close();
                }
            }
            else if (objSelectedSensor.Equals(enumSensorType.AirFlow))
            {
                return objAirFlow.Sensor_Close();
            }
            else if (objSelectedSensor.Equals(enumSensorType.HPM))
            {
                return objHPMSensor.Sensor_Close();
            }
            else if (objSelectedSensor.Equals(enumSensorType.Humidity))
            {
                return objHumidity.Sensor_Close();
            }
            else
            {
                return objHumidity.Sensor_Close();
            }
        }
                
        #endregion
        #region Log Writing
        /// <summary>
        /// Protected and static, so only this class and derived classes can call it. Every
        /// exception inside, including access-control and I/O errors, is caught and discarded, so
        /// logging does not throw to the caller.
        /// </summary>
        protected static void WriteLog(Exception ex, string methodName)
        {
            try
            {
                string FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + strSensorCommonFolder;
                // The day-month-two-digit-year stamp gives one file per user per day; the first
                // entry on a new day starts a new file.
                string FileName = "ErrorLog_" + Environment.UserName + "_" + DateTime.Now.ToString("ddMMyy") + ".txt";
                string FilePath = FolderPath + "\\" + FileName;

                //Get directroy specific rights to Assign for the built-in Users group
                SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);

                //Create the directory & Assign the rights
                if (!Directory.Exists(FolderPath))
                {
                    // Only a newly created folder gets the added Modify rule for the built-in
                    // Users group; an existing folder's permissions are left as they are.
                    // SetAccessControl on a directory is a Windows-only API.
                    DirectoryInfo objDirInfo = Directory.CreateDirectory(FolderPath);
                    DirectorySecurity objDirSecurity = objDirInfo.GetAccessControl();
                    FileSystemAccessRule objFSAR = new FileSystemAccessRule(sid, FileSystemRights.Modify, AccessControlType.Allow);
                    bool IfCreated;
                    // The Add modification merges the rule into the existing access list; the
                    // IfCreated result is not checked afterward.
                    objDirSecurity.ModifyAccessRule(AccessControlModification.Add, objFSAR, out IfCreated);
                    objDirInfo.SetAccessControl(objDirSecurity);
                }

                //Create File If not EXIST and CLOSE IT
                if (!File.Exists(FilePath))
                {
                    // The stream is opened and closed at once so the file exists, empty, before
                    // the appending writer opens it.
                    using (FileStream fs = new FileStream(FilePath, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Close();
                    }
                }
                //Write the content to the File
                using (StreamWriter sw = new StreamWriter(FilePath, true))
                {
                    sw.WriteLine("*************************Start*****************************");
                    // hh with tt gives a 12-hour clock with an AM/PM marker, and the day comes
                    // before the month.
                    sw.WriteLine("Log Time : " + DateTime.Now.ToString("dd/MM/yy hh:mm tt"));
                    sw.WriteLine("Function Name : " + methodName);
                    // A null exception still writes the banner, time and method name, so the call
                    // can record a plain entry that marks when a method ran.
                    if (ex != null)
                    {
                        sw.WriteLine("Message : " + ex.Message);
                        sw.WriteLine("StackTrace :" + ex.StackTrace);
                    }
                    sw.WriteLine("*************************End*****************************");
                    sw.WriteLine("");
                    sw.Close();
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion
        #endregion
    }
}
