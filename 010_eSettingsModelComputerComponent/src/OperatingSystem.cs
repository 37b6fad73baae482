/*
 * Collects operating system and machine identity details by issuing two WMI queries from the
 * constructor, one for Win32_OperatingSystem and one for Win32_ComputerSystemProduct. Each query's
 * callback fills its own fields, disposes each returned object and then calls readyControl, which
 * counts down a shared counter under a lock on the instance. Ready turns true only after both
 * callbacks have reported. The other properties read their fields without locking, so callers
 * should check Ready before trusting them.
 */
using System;
using eSettings.Model.ComputerInterfaces.Component;
using log4net;
using System.Management;
using eSettings.Model.Library;

using log4net.Config;

namespace eSettings.Model.Computer.Component
{
    internal class OperatingSystem : MarshalByRefObject, ComputerInterfaces.Component.IOperatingSystem
    {
        public string Name { get { return name; } }
        public OSType Type { get { return type; } }
        public bool IsX64 { get { return isX64; } }
        public string Version { get { return version; } }
        public string LastBoot { get { return lastBoot; } }
        public string UUID { get { return uuid; } }
        public string Serial { get { return serial; } }
        /// <summary>
        /// Takes the same lock as readyControl, so the flag is read consistently with the
        /// countdown.
        /// </summary>
        public bool Ready { get { lock (this) return ready; } }
        

        private string name = "";
        private string version = "";
        private string lastBoot = "";
        private string uuid = "";
        private string serial = "";
        private OSType type;
        private bool isX64;
        private bool ready;
        private int readyCounter;
        private static readonly ILog logger = LogManager.GetLogger("eSettingLogger");
        #region Constructor
        /// <summary>
        /// Constructor
        /// 
        /// Query components from WMI server
        /// </summary>
        public OperatingSystem()
        {
            log4net.Config.XmlConfigurator.Configure();
            // One count per WMI query issued below; adding or removing a query without changing
            // this value makes Ready turn true too early or never.
            readyCounter = 2;
            WMI.Query(new WMIQuery("Win32_OperatingSystem", new WMIQueryCallBack(operatingSystemQueryCallback)));
            WMI.Query(new WMIQuery("Win32_ComputerSystemProduct",new WMIQueryCallBack(computerSystemProductQueryCallback)));
            
        }
        #endregion Constructor

        #region private method
        /// <summary>
        /// operating system query callback
        /// </summary>
        /// <param name="objects">WMI result</param>
        private void operatingSystemQueryCallback(ManagementObjectCollection objects)
        {
            logger.Info("[OS]: Start operatingSystemQueryCallback to retrieve information from WMI");

            //Check OS type
            if (Environment.OSVersion.Version.Major != 6)
            {
                if (NativeAPI.IsMCE)
                {
                    this.type = OSType.MCE;

                }
                else if (NativeAPI.IsTablet)
                {
                    this.type = OSType.TABLET;
                }
            }
            else
            {
                this.type = OSType.STANDARD;
            }

            //Check CPU Mode
            this.isX64 = NativeAPI.IsX64;

            // A null collection leaves the fields at their initial values, but readyControl is
            // still called so Ready can still become true.
            if (objects != null)
            {
                foreach (ManagementObject obj in objects)
                {
                    switch (type)
                    {
                        case OSType.STANDARD:

                            name = WMI.GetStringFromWMIObject(obj["Caption"]);
                            break;
                        case OSType.MCE:
                            name = "Microsoft Windows XP Media Center Edition";
                            break;
                        case OSType.TABLET:
                            name = "Microsoft Windows XP Tablet PC Edition";
                            break;
                    }                
                    // Version comes from Environment.OSVersion rather than the WMI object, e.g.
                    // major 6, minor 1, build 7601 gives "6.1.7601"; with several objects in the
                    // collection, the last one's values remain.
                    this.version = string.Format("{0}.{1}.{2}", Environment.OSVersion.Version.Major, Environment.OSVersion.Version.Minor, Environment.OSVersion.Version.Build);
                    this.lastBoot = WMI.GetStringFromWMIObject(obj["LastBootUpTime"]);
                    obj.Dispose();
                }
            }
            readyControl();
            logger.Info("[OS]: operatingSystemQueryCallback finish");
        }

        /// <summary>
        /// computer system product query callback
        /// </summary>
        /// <param name="objects">WMI result</param>
        private void computerSystemProductQueryCallback(ManagementObjectCollection objects)
        {
            logger.Info("[OS]: Start computerSystemProductQueryCallback to retrieve information from WMI");

            if (objects != null)
            {
                foreach (ManagementObject obj in objects)
                {
                    // As with the OS callback, the last object in the collection determines uuid
                    // and serial.
                    this.uuid = WMI.GetStringFromWMIObject(obj["UUID"]);
                    //Serial number is stored in IdentifyingNumber
                    this.serial = WMI.GetStringFromWMIObject(obj["IdentifyingNumber"]);
                    obj.Dispose();
                }
            }
            readyControl();
            logger.Info("[OS]: computerSystemProductQueryCallback finish");
        }

       
        /// <summary>
        /// Decrements the shared counter once per finished callback: 2 becomes 1 after the first,
        /// then 0 after the second, which sets ready; clamping to 0 keeps any further calls from
        /// driving it negative.
        /// </summary>
        private void readyControl()
        {
            lock (this)
            {
                readyCounter--;
                if (readyCounter <= 0)
                {
                    ready = true;
                    readyCounter = 0;
                }
            }
        }
        #endregion private method
    }
}
