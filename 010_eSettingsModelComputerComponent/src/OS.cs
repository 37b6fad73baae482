/*
 * Collects the operating system's name, version, service pack and last boot time for the IOS
 * interface. The constructor hands a Win32_OperatingSystem WMI query to WMI.Query with
 * WMIQueryCallback as its callback. The callback reads three WMI properties, then takes the
 * version number from the native GetVersionEx call, or from Environment.OSVersion if that call
 * fails. The service pack string comes from WMI when present and from the same version source
 * otherwise. Ready becomes true only after every field is written, so callers should check it
 * before trusting the getters.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;
using eSettings.Logger;
using eSettings.Model.Library;
using eSettings.Model.ComputerInterface.Component;
using NativeOS = eSettings.Model.Library.NativeAPI.OS;

namespace eSettings.Model.Computer.Component
{
    internal class OS : MarshalByRefObject, IOS
    {

        /// <summary>
        /// Each member's ToString() is used as a WMI property name, so a renamed member would read
        /// a property that does not exist.
        /// </summary>
        private enum OSProperties
        {
            Caption,
            CSDVersion,
            LastBootUpTime
        }

        /// <summary>
        /// Guarded by lock(this) in the Ready accessors; it is the only field set from the callback
        /// that takes a lock.
        /// </summary>
        bool ready = false;
        private string osName = "";
        private string osVersion = "";
        private string spVersion = "";
        private string lastBoot = "";

        public string OSName
        {
            get { return osName; }
        }

        public string OSVersion
        {
            get { return osVersion; }
        }
        
        public string ServicePackVersion
        {
            get { return spVersion; }
        }

        public string LastBoot
        {
            get { return lastBoot; }
        }

        /// <summary>
        /// The fields stay empty strings until the callback has run, and Ready stays false until
        /// then.
        /// </summary>
        public OS()
        {
            WMI.Query(new WMIQuery("Win32_OperatingSystem",
                new WMIQueryCallBack(WMIQueryCallback)),
                true);
        }

        private void WMIQueryCallback(ManagementObjectCollection objects)
        {
            LogWrapper.InfoFormat("[OperatingSystem]: Start to retrieve OS information from WMI");
            if (objects != null)
            {
                // Every returned object overwrites the same three fields, so if several objects
                // arrive, the last one's values are kept.
                foreach (ManagementObject current in objects)
                {
                    object data = current[((OSProperties)OSProperties.Caption).ToString()];
                    osName = (data != null) ? data.ToString() : "";
                    data = current[((OSProperties)OSProperties.CSDVersion).ToString()];
                    spVersion = (data != null) ? data.ToString() : "";
                    data = current[((OSProperties)OSProperties.LastBootUpTime).ToString()];
                    lastBoot = (data != null) ? data.ToString() : "";
                    current.Dispose();
                }
                objects.Dispose();
            }
            NativeOS.OSVERSIONINFO osVersionInfo = new NativeOS.OSVERSIONINFO();
            // GetVersionEx expects dwOSVersionInfoSize to hold the structure's size before the
            // call, so this must be set first.
            osVersionInfo.dwOSVersionInfoSize = Marshal.SizeOf(osVersionInfo);
            if (NativeOS.GetVersionEx(ref osVersionInfo))
            {
                // Builds "major.minor.build" from the native fields; for example 6, 1 and 7601
                // give "6.1.7601".
                osVersion = String.Format("{0}.{1}.{2}",
                    osVersionInfo.dwMajorVersion,
                    osVersionInfo.dwMinorVersion,
                    osVersionInfo.dwBuildNumber);
                // The WMI CSDVersion value wins, and the native string is used only when WMI gave
                // nothing.
                if (spVersion == "")
                {
                    spVersion = osVersionInfo.szCSDVersion;
                    LogWrapper.DebugFormat("[OperatingSystem]: Get ServicePack version {0} from GetVersionEx",
                        osVersionInfo.szCSDVersion);
                }
            }
            else
            {
                // Used when GetVersionEx returns false, with the same "major.minor.build" format
                // as the native path.
                osVersion = String.Format("{0}.{1}.{2}",
                    Environment.OSVersion.Version.Major,
                    Environment.OSVersion.Version.Minor,
                    Environment.OSVersion.Version.Build);
                if (spVersion == "")
                {
                    spVersion = Environment.OSVersion.ServicePack;
                    LogWrapper.DebugFormat("[OperatingSystem]: Get ServicePack version {0} from System.Environment.OSVersion",
                        Environment.OSVersion.ServicePack);
                }
            }

            LogWrapper.DebugFormat("[OperatingSystem]: OS Name             = {0}", osName);
            LogWrapper.DebugFormat("[OperatingSystem]: OS Version          = {0}", osVersion);
            LogWrapper.DebugFormat("[OperatingSystem]: ServicePack version = {0}", spVersion);


            // Set after every field is assigned, so a caller that sees Ready true also sees the
            // final values.
            Ready = true;
            LogWrapper.InfoFormat("[OperatingSystem]: Finish to retrieve OS information from WMI");
        }

        public bool Ready
        {
            get { lock(this) { return ready; } }
            set { lock(this) { ready = value; } }
        }
    }
}
