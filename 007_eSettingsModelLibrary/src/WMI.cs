/*
 * Runs WQL "select *" queries against a named WMI class and passes the result collection to a
 * caller's callback, either on the calling thread or on a thread pool thread. It also sets up
 * event watchers that report instance changes of a class, and maps numeric status strings to a
 * small enum. WMIQuery carries the namespace, class name and callback into WMI.Query.
 * WMIChangeNotification is handed to WMI.Watcher, which builds a ManagementEventWatcher and gives
 * it to the notification; the notification then owns it until Dispose. Class names are checked to
 * hold only letters, digits and underscores before they are joined into query text.
 */
using System;
using System.Management;
using System.Threading;

namespace eSettings.Model.Library
{
    /// <summary>
    /// WMI (Windows Management Instrumentation )
    /// </summary>
    public sealed class WMI
    {

        /// <summary>
        /// update device status
        /// </summary>
        public static DeviceStatusInfo GetDeviceStatusInfo(string status)
        {
            // An empty string maps to Disabled before the switch; a null string matches no case
            // and also ends in the default, Disabled.
            if (status == "")
                return DeviceStatusInfo.Disabled;
            // Only "3" gives Enabled and only "1" gives Other; "2", "4", "5" and any other text
            // all give Disabled, so Unknown and NotApplicable are never returned here.
            switch (status)
            {
                case "1":
                    {
                        return DeviceStatusInfo.Other;
                    }
                case "2":
                    {
                        return DeviceStatusInfo.Disabled;
                    }
                case "3":
                    {
                        return DeviceStatusInfo.Enabled;
                    }
                case "4":
                    {
                        return DeviceStatusInfo.Disabled;
                    }
                case "5":
                    {
                        return DeviceStatusInfo.Disabled;
                    }
                default:
                    return DeviceStatusInfo.Disabled;
            }
        }

        /// <summary>
        /// Query 
        /// </summary>
        public static void Query(WMIQuery query, bool threaded)
        {
            // Returns without any error when there is no class name or no callback, so the
            // callback simply never runs.
            if (query.ClassName == null || query.ClassName == "" || query.callback == null)
                return;

            // When threaded, Query returns before the callback runs and the callback executes on a
            // pool thread; otherwise the callback has finished by the time Query returns.
            if (true == threaded)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(QueryThreadProc), query);
            }
            else
            {
                QueryThreadProc(query);
            }
        }

        /// <summary>
        /// QueryThredProc
        /// </summary>
        public static void QueryThreadProc(Object queryObject)
        {
            // Public and reachable directly, so it checks its argument again: a non-WMIQuery
            // object or a bad class name makes it do nothing.
            WMIQuery query = queryObject as WMIQuery;
            if (query != null && IsValidClassName(query.ClassName))
            {
                // Any exception, whether from WMI or from the callback itself, is swallowed, so a
                // failed query looks the same as one whose callback was skipped.
                try
                {
                    // The class name reaches this point only after IsValidClassName, so the
                    // concatenation cannot add a WHERE clause or other WQL text.
                    WqlObjectQuery objQuery = new WqlObjectQuery("select * from " + query.ClassName);
                    ManagementScope scope = null;
                    // With no namespace the searcher uses its default scope; classes outside that
                    // namespace need the three-argument WMIQuery constructor.
                    if (query.NameSpace != null)
                    {
                        scope = new ManagementScope(query.NameSpace);
                    }
                    ManagementObjectSearcher searcher = null;
                    if (scope != null)
                        searcher = new ManagementObjectSearcher(scope, objQuery);
                    else
                        searcher = new ManagementObjectSearcher(objQuery);

                    if (searcher != null)
                    {
                        // Both the collection and the searcher are disposed as soon as the
                        // callback returns, so the callback must read the results during the call
                        // and not keep them.
                        using (searcher)
                        using (ManagementObjectCollection results = searcher.Get())
                        {
                            query.callback(results);
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// watcher
        /// </summary>
        public static void Watcher(WMIChangeNotification watcher)
        {
            // The watcher is always built on a pool thread, so this returns before it exists and
            // IsMonitoring stays false until Watch has run.
            if (watcher.ClassName == null || watcher.ClassName == "" || watcher.callback == null)
                return;

            ThreadPool.QueueUserWorkItem(new WaitCallback(Watch), watcher);
        }

        /// <summary>
        /// Watch Method
        /// </summary>
        private static void Watch(Object watchObject)
        {
            WMIChangeNotification notification = watchObject as WMIChangeNotification;
            if (notification != null && IsValidClassName(notification.ClassName))
            {
                // __InstanceOperationEvent covers creation, modification and deletion, and ISA
                // also matches subclasses; WITHIN 30 makes WMI poll every 30 seconds, so a change
                // can be reported up to that late.
                string queryStr = "Select * from __InstanceOperationEvent WITHIN 30 WHERE TargetInstance ISA \"" + notification.ClassName + "\"";
                ManagementEventWatcher watcher = new ManagementEventWatcher(new WqlEventQuery(queryStr));

                if (watcher != null)
                {
                    // The setter attaches the callback to EventArrived, and Start then begins
                    // delivery on the new watcher.
                    notification.Watcher = watcher;
                    notification.Start();
                }
            }
        }

        /// <summary>
        /// WMI class names may only hold letters, digits and underscores
        /// </summary>
        private static bool IsValidClassName(string className)
        {
            // Example: "Win32_DiskDrive" passes, while "Win32_DiskDrive where 1=1" fails at its
            // first space; char.IsLetterOrDigit also accepts non-ASCII letters.
            if (string.IsNullOrEmpty(className))
                return false;
            foreach (char c in className)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// WMIClass
        /// </summary>
        public class WMIClass
        {
            /// <summary>
            /// Audio
            /// </summary>
            public const string AudioClass = "Win32_SoundDevice";

            /// <summary>
            /// Video
            /// </summary>
            public const string VideoClass = "Win32_VideoController";

            /// <summary>
            /// OS
            /// </summary>
            public const string OperatingSystemClass = "Win32_OperatingSystem";

            /// <summary>
            /// ComputerSystemProduct
            /// </summary>
            public const string ComputerSystemProductClass = "Win32_ComputerSystemProduct";

            /// <summary>
            /// Modem
            /// </summary>
            public const string ModemClass = "Win32_POTSModem";

            /// <summary>
            /// SMBIOS
            /// </summary>
            public const string SMBIOSClass = "MSSmBios_RawSMBiosTables";

            /// <summary>
            /// BIOS
            /// </summary>
            public const string BIOSClass = "Win32_Bios";

            public const string IRPortClass = "Win32_InfraredDevice";

            public const string SeriaPortlClass = "Win32_SerialPort";

            public const string ParallelPortClass = "Win32_ParallelPort";

            public const string HDDClass = "Win32_DiskDrive";

            public const string LogicalDiskClass = "Win32_LogicalDiskToPartition";

            public const string CDROMClass = "Win32_CDROMDrive";

            public const string PhysicalMemoryArrayClass = "Win32_PhysicalMemoryArray";

            public const string PhysicalMemoryClass = "Win32_PhysicalMemory";

            /// <summary>
            /// MSNdis classes live in the root\wmi namespace, not the default one, so they need a
            /// query built with a scope.
            /// </summary>
            public const string LinkSpeedClass = "MSNdis_LinkSpeed";

            public const string NetworkClass = "Win32_NetworkAdapter";
            public const string NetAdapterArrivalClass = "MSNdis_NotifyAdapterArrival";

            public const string NetAdapterRemovalClass = "MSNdis_NotifyAdapterRemoval";
        }

        /// <summary>
        /// 裝置狀態
        /// </summary>
        public enum DeviceStatusInfo : int
        {
            /// <summary>
            /// Other
            /// </summary>
            Other = 1,
            /// <summary>
            /// Unknown
            /// </summary>
            Unknown = 2,
            /// <summary>
            /// Enabled
            /// </summary>
            Enabled = 3,
            /// <summary>
            /// Disabled
            /// </summary>
            Disabled = 4,
            /// <summary>
            /// Not Applicable
            /// </summary>
            NotApplicable = 5,
        }
    }

    /// <summary>
    /// WMIQuery
    /// </summary>
    public class WMIQuery
    {
        /// <summary>
        /// NameSpace
        /// </summary>
        private string nameSpace = null;

        /// <summary>
        /// Class Name
        /// </summary>
        private string className = null;

        /// <summary>
        /// Read-only; the value comes only from a constructor.
        /// </summary>
        public string ClassName
        {
            get
            {
                return className;
            }
        }

        /// <summary>
        /// NameSpace
        /// </summary>
        internal string NameSpace
        {
            get
            {
                return nameSpace;
            }
        }

        /// <summary>
        /// call back method
        /// </summary>
        public WMIQueryCallBack callback;

        /// <summary>
        /// query
        /// </summary>
        public WMIQuery(String classname, WMIQueryCallBack callback)
        {
            // Leaves the namespace null, so the query runs in the searcher's default scope.
            className = classname;
            this.callback = callback;
        }

        /// <summary>
        /// query
        /// </summary>
        public WMIQuery(string scope, String classname, WMIQueryCallBack callback)
        {
            // The scope string becomes a ManagementScope path, for example "root\\wmi".
            nameSpace = scope;
            className = classname;
            this.callback = callback;
        }
    }

    /// <summary>
    /// WMI Change Notification
    /// </summary>
    public class WMIChangeNotification : IDisposable
    {
        /// <summary>
        /// class name
        /// </summary>
        private string className;

        /// <summary>
        /// IsMonitoring
        /// </summary>
        private bool isMonitoring = false;

        /// <summary>
        /// ManagementEventWatcher
        /// </summary>
        private ManagementEventWatcher watcher = null;

        /// <summary>
        /// callback handler
        /// </summary>
        internal EventArrivedEventHandler callback;

        /// <summary>
        /// Class Name
        /// </summary>
        public string ClassName
        {
            get { return className; }
        }

        /// <summary>
        /// Is Monitoring
        /// </summary>
        public bool IsMonitoring
        {
            get
            {
                    return isMonitoring;
            }
        }

        /// <summary>
        /// watcher
        /// </summary>
        internal ManagementEventWatcher Watcher
        {
            set
            {
                // Only the first non-null watcher is accepted; later assignments are ignored and
                // the existing watcher stays in place.
                if (watcher == null && value != null)
                {
                    watcher = value;
                    if (callback != null)
                    {
                        watcher.EventArrived += callback;
                        // Set once the handler is attached, even before Start, so IsMonitoring can
                        // be true while the watcher is not yet started.
                        isMonitoring = true;
                    }
                }
            }
        }

        /// <summary>
        /// WMI Change Notification
        /// </summary>
        public WMIChangeNotification(string className, EventArrivedEventHandler callback)
        {
            // Builds no watcher; one exists only after this object is passed to WMI.Watcher and
            // its pool thread has run.
            this.className = className;
            this.callback = callback;
        }

        /// <summary>
        /// sart
        /// </summary>
        public void Start()
        {
            // Called before a watcher is assigned, this does nothing and IsMonitoring keeps its
            // value.
            if (watcher != null)
            {
                watcher.Start();
                isMonitoring = true;
            }
        }

        /// <summary>
        /// stop
        /// </summary>
        public void Stop()
        {
            if (watcher != null)
            {
                // Stop keeps the watcher and its handler, so a later Start resumes delivery.
                watcher.Stop();
                isMonitoring = false;
            }
        }

        /// <summary>
        /// Cleans up unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            if (watcher != null)
            {
                watcher.Stop();
                if (callback != null)
                {
                    // The handler is detached before disposal so the disposed watcher no longer
                    // refers to the callback; afterwards Start and Stop do nothing because the
                    // watcher is null.
                    watcher.EventArrived -= callback;
                }
                watcher.Dispose();
                watcher = null;
            }
        }
    }
}
