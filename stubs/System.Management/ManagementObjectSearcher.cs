// Stand-in for the framework's System.Management (WMI) on Linux, holding only what the drivers in
// ABPSensorSolteNo use: new ManagementObjectSearcher(query), Get(), and ["Caption"] of each
// result. It answers the drivers' one query (PnP entities whose caption holds "(COM") the Linux
// way: one entry per link in /dev/serial/by-id, captioned "<link name> (<device it points to>)",
// for example "usb-Renesas_ABP-if00 (/dev/ttyACM0)". Any query gets that answer.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace System.Management
{
    /// <summary>
    /// Lists the serial devices that udev names in /dev/serial/by-id.
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        #region Variable Declaration
        private const string strSerialByIdFolder = "/dev/serial/by-id";
        #endregion

        /// <summary>
        /// The query is not read: the drivers send only the one for serial ports.
        /// </summary>
        public ManagementObjectSearcher(string queryString)
        {
        }

        #region Methods
        /// <summary>
        /// One object per link in /dev/serial/by-id, none when the folder is missing.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            List<ManagementBaseObject> objDevices = new List<ManagementBaseObject>();
            if (Directory.Exists(strSerialByIdFolder))
            {
                foreach (string strLink in Directory.GetFiles(strSerialByIdFolder))
                {
                    objDevices.Add(new ManagementBaseObject(Path.GetFileName(strLink) + " (" + LinkTarget(strLink) + ")"));
                }
            }
            return new ManagementObjectCollection(objDevices);
        }

        /// <summary>
        /// Nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The path a link points to, made absolute against the link's folder (udev writes
        /// "../../ttyACM0").
        /// </summary>
        private static string LinkTarget(string strLink)
        {
            byte[] buffer = new byte[4096];
            long length = (long)readlink(strLink, buffer, (IntPtr)buffer.Length);
            if (length < 0)
            {
                return strLink;
            }
            string strTarget = Encoding.UTF8.GetString(buffer, 0, (int)length);
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(strLink), strTarget));
        }

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);
        #endregion
    }

    /// <summary>
    /// The result of ManagementObjectSearcher.Get().
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementBaseObject> objItems;

        internal ManagementObjectCollection(List<ManagementBaseObject> objItems)
        {
            this.objItems = objItems;
        }

        public IEnumerator GetEnumerator()
        {
            return objItems.GetEnumerator();
        }
    }

    /// <summary>
    /// One device; only its Caption property is known.
    /// </summary>
    public class ManagementBaseObject
    {
        private Dictionary<string, object> objProperties = new Dictionary<string, object>();

        internal ManagementBaseObject(string caption)
        {
            objProperties["Caption"] = caption;
        }

        public object this[string propertyName]
        {
            get { return objProperties[propertyName]; }
        }
    }
}
