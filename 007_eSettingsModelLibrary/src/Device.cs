/*
 * Reads device information through SetupAPI and the configuration manager, and watches for device
 * plug and unplug events. The DeviceClass constructor takes a setup class GUID and resolves the
 * class name. It then enumerates present devices of that class into Device records and finally
 * reads the class description from the class registry key. Root-enumerated devices are skipped,
 * and each record holds the name, enumerator, driver key, enabled state and, for ports, the port
 * name. Device is a read-only record filled once by its constructors. DeviceChangeMonitor runs its
 * own thread with a zero-sized window that receives device interface notifications for one GUID
 * and raises OnDeviceChanges on that thread.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Text;
using eSettings.Logger;

namespace eSettings.Model.Library
{
    /// <summary>
    /// All values are gathered in the constructor; ClassName and ClassDesc stay "Unknown" when
    /// their lookups fail.
    /// </summary>
    public class DeviceClass
    {
        private Guid devGuid;
        public Guid DevGuid
        {
            get
            {
                return devGuid;
            }
        }

        private string className = "Unknown";
        public string ClassName
        {
            get
            {
                return className;
            }
        }

        private string classDesc = "Unknown";
        public string ClassDesc
        {
            get
            {
                return classDesc;
            }
        }

        private Collection<Device> devices;
        public Collection<Device> Devices
        {
            get
            {
                // Created lazily so callers get an empty collection even when enumeration added
                // nothing or the constructor returned early.
                if (devices == null)
                {
                    devices = new Collection<Device>();
                }
                return devices;
            }
        }

        public DeviceClass(Guid devGuid) : this(devGuid, true)
        {
        }

        /// <summary>
        /// presentOnly false also lists devices of the class that are not attached now.
        /// </summary>
        public DeviceClass(Guid devGuid, bool presentOnly)
        {
            this.devGuid = devGuid;

            //Get class name from GUID
            StringBuilder szName = new StringBuilder("");
            // A zero-capacity buffer with a passed size of 0 makes the first call only report the
            // needed length in dwReqLength; the second call then fills a buffer of exactly that
            // size. If nothing is reported, the length stays 0 and className keeps "Unknown".
            szName.Capacity = 0;
            uint dwReqLength = 0;
            NativeAPI.SetupAPI.SetupDiClassNameFromGuidA(ref this.devGuid, szName, dwReqLength, ref dwReqLength);
            if (dwReqLength > 0)
            {
                szName.Capacity = (int)dwReqLength;
                NativeAPI.SetupAPI.SetupDiClassNameFromGuidA(ref this.devGuid, szName, dwReqLength, ref dwReqLength);

                className = szName.ToString();
                LogWrapper.InfoFormat("[DeviceClass] Get device name {0}", className);
            }

            IntPtr hDevInfo = IntPtr.Zero;
            bool deviceEnumerateStatus = false;
            StringBuilder property = new StringBuilder("");
            // One buffer of MAX_DEV_LEN is reused for every registry property; each successful
            // read overwrites it, so property holds whichever value was read last.
            property.Capacity = (int)NativeAPI.SetupAPI.MAX_DEV_LEN;
            string szEnumeratorName = "";
            string szDeviceName = "";
            string szDriverKeyName = "";
            // Position passed to SetupDiEnumDeviceInfo; it advances once per pass, including
            // passes that skip a root device.
            uint dwIndex = 0;

            do
            {
                // DIGCF_PRESENT limits the list to devices currently attached; an invalid handle
                // ends the constructor, leaving ClassDesc "Unknown" and Devices as built so far.
                hDevInfo = NativeAPI.SetupAPI.SetupDiGetClassDevsA(ref this.devGuid, 0, IntPtr.Zero, presentOnly ? NativeAPI.SetupAPI.DIGCF_PRESENT : 0);
                if (hDevInfo.ToInt64() == NativeAPI.SetupAPI.INVALID_HANDLE_VALUE)
                { 
                    return;
                }

                NativeAPI.SetupAPI.SP_DEVINFO_DATA devInfoData = new NativeAPI.SetupAPI.SP_DEVINFO_DATA();
                // cbSize must equal the native struct size for the current pointer width: a 4-byte
                // size, 16-byte GUID, 4-byte DevInst and pointer-sized Reserved give 28 bytes on
                // 32-bit and 32 bytes with alignment padding on 64-bit.
                devInfoData.cbSize = (IntPtr.Size == 8 ? 32 : 28);
                devInfoData.DevInst = 0;
                devInfoData.ClassGuid = Guid.Empty;
                devInfoData.Reserved = 0;

                // Returns false once dwIndex passes the last device; the body is then skipped and
                // the do-while condition ends the loop.
                deviceEnumerateStatus = NativeAPI.SetupAPI.SetupDiEnumDeviceInfo(hDevInfo, dwIndex, devInfoData);
                if (deviceEnumerateStatus == true)
                {
                    //Get device information
                    //Get the enumerator name
                    if (NativeAPI.SetupAPI.SetupDiGetDeviceRegistryPropertyA(hDevInfo, devInfoData, NativeAPI.SetupAPI.SPDRP_ENUMERATOR_NAME, 0, property, NativeAPI.SetupAPI.MAX_DEV_LEN, IntPtr.Zero) == true)
                    {
                        szEnumeratorName = property.ToString();
                        //Ignore root device
                        if (szEnumeratorName.Equals("ROOT"))
                        {
                            // Example: with a root-enumerated device at index 0, dwIndex becomes 1
                            // and continue jumps to the while test, which is still true, so index
                            // 1 is read next and no Device is added for index 0.
                            dwIndex++;
                            continue;
                        }
                        LogWrapper.InfoFormat("[DeviceClass]: Get the enumerator name [{0}] of the device", property.ToString());
                    }
                    //get driverkey
                    if (NativeAPI.SetupAPI.SetupDiGetDeviceRegistryPropertyA(hDevInfo, devInfoData, NativeAPI.SetupAPI.SPDRP_DRIVER, 0, property, NativeAPI.SetupAPI.MAX_DEV_LEN, IntPtr.Zero) == true)
                    {
                        // The driver key is kept only for devices outside the ports class; port
                        // records are built with the overload that has no driver key.
                        szDriverKeyName = property.ToString();
                        LogWrapper.InfoFormat("[DeviceClass]: Get the driver key [{0}] of the device", property.ToString());
                    }
                    //Get the friendly name 
                    if (NativeAPI.SetupAPI.SetupDiGetDeviceRegistryPropertyA(hDevInfo, devInfoData, NativeAPI.SetupAPI.SPDRP_FRIENDLYNAME, 0, property, NativeAPI.SetupAPI.MAX_DEV_LEN, IntPtr.Zero) == true)
                    {
                        szDeviceName = property.ToString();
                        LogWrapper.InfoFormat("[DeviceClass]: Get the frendly name {0} of the device", property.ToString());
                    }
                    else
                    {
                        // When the device has no friendly name, its device description becomes the
                        // display name.
                        NativeAPI.SetupAPI.SetupDiGetDeviceRegistryPropertyA(hDevInfo, devInfoData, NativeAPI.SetupAPI.SPDRP_DEVICEDESC, 0, property, NativeAPI.SetupAPI.MAX_DEV_LEN, IntPtr.Zero);
                        szDeviceName = property.ToString();
                        LogWrapper.InfoFormat("[DeviceClass]: Get the description {0} of the device", property.ToString());
                    }

                    //Get device state
                    bool bDevEnabled = false;
                    uint status = 0;
                    uint problem = 0;
                    // DevInst from the enumeration identifies the device node; a failed status
                    // query keeps bDevEnabled false, so the device is reported as disabled.
                    if (NativeAPI.PnPConfigurationManagerAPI.CM_Get_DevNode_Status(ref status, ref problem, devInfoData.DevInst, 0) != NativeAPI.PnPConfigurationManagerAPI.CR_SUCCESS)
                    {
                        LogWrapper.ErrorFormat("couldn't get status from CM_Get_DevNode_Status for {0}", property.ToString());
                    }
                    else
                    {
                        //22: CM_PROB_DISABLED
                        if (((status & NativeAPI.SetupAPI.DN_HAS_PROBLEM) != 0) || (problem == 22))
                        {
                            // A device counts as enabled only when the node carries no problem
                            // flag and the problem code is not the disabled code.
                            bDevEnabled = false;
                        }
                        else
                        {
                            bDevEnabled = true;
                        }
                        // property still holds the name read just above, so the log line names the
                        // device.
                        LogWrapper.InfoFormat("Get current {0} state: {1}", property, bDevEnabled ? "Enabled" : "Disabled");
                    }

                    // devGuid is the constructor parameter, equal to the field, so this branch
                    // applies only when the whole class is the ports class.
                    if (devGuid == DeviceGUID.Ports)
                    {
                        //Get port name for ports
                        StringBuilder strPortName = new StringBuilder("");
                        //open the hardware device key
                        IntPtr hKey = NativeAPI.SetupAPI.SetupDiOpenDevRegKey(hDevInfo, devInfoData, NativeAPI.SetupAPI.DICS_FLAG_GLOBAL, 0, NativeAPI.SetupAPI.DIREG_DEV, NativeAPI.SetupAPI.KEY_QUERY_VALUE);

                        // When the device key cannot be opened, strPortName stays empty and the
                        // Device gets an empty port name.
                        if (hKey != IntPtr.Zero)
                        {
                            strPortName.Capacity = (int)NativeAPI.SetupAPI.MAX_DEV_LEN;
                            // Buffer size on input; the call rewrites it with the number of bytes
                            // it stored.
                            uint lPortNameSize = NativeAPI.SetupAPI.MAX_DEV_LEN;
                            uint type = 0;
                            //Query the "PortName"
                            if (NativeAPI.SetupAPI.RegQueryValueEx(hKey, "PortName", 0,out type, strPortName, ref lPortNameSize) != 0 || type != NativeAPI.SetupAPI.REG_SZ)
                            {
                                // A failed query or a value that is not REG_SZ discards anything
                                // partly written, so PortName is either a string value or empty.
                                if (strPortName.Length > 0)
                                {
                                    strPortName.Remove(0, strPortName.Length);
                                }
                            }

                            NativeAPI.SetupAPI.RegCloseKey(hKey);
                        }
                        LogWrapper.InfoFormat("[DeviceClass]: PortName {0}", strPortName.ToString());
                        this.Devices.Add(new Device(szDeviceName, szEnumeratorName, bDevEnabled, strPortName.ToString()));

                    }
                    else
                    {
                        this.Devices.Add(new Device(szDeviceName, szEnumeratorName, szDriverKeyName, bDevEnabled));
                    }

                    // Cleared so the next device does not carry these values over when its own
                    // reads fail.
                    szEnumeratorName = "";
                    szDriverKeyName = "";
                }
                dwIndex++;
            } while (deviceEnumerateStatus == true);

            //Get class registry key
            IntPtr hClassRegKey = NativeAPI.SetupAPI.SetupDiOpenClassRegKeyExA(ref this.devGuid, NativeAPI.SetupAPI.MAXIMUM_ALLOWED, NativeAPI.SetupAPI.DIOCR_INSTALLER, IntPtr.Zero, 0);
            // An invalid handle returns before the description is read, so ClassDesc keeps
            // "Unknown".
            if (hClassRegKey.ToInt64() == NativeAPI.SetupAPI.INVALID_HANDLE_VALUE)
            {
                return;
            }
         
            uint classRegSize = NativeAPI.SetupAPI.MAX_DEV_LEN;

            StringBuilder classRegName = new StringBuilder("");
            classRegName.Capacity = (int)NativeAPI.SetupAPI.MAX_DEV_LEN;
            // A null subkey reads the default value of the class key itself; any nonzero result
            // code keeps "Unknown".
            uint result = (uint)NativeAPI.SetupAPI.RegQueryValueA(hClassRegKey, 0, classRegName, ref classRegSize);
            if (result != 0)
            {
                classDesc = "Unknown";
            }
            else
            {
                classDesc = classRegName.ToString();
            }
            LogWrapper.InfoFormat("[DeviceClass]: Class description {0}", classDesc);
            NativeAPI.SetupAPI.SetupDiDestroyDeviceInfoList(hDevInfo);
        }

        /// <summary>
        /// Walks the present CD-ROM device interfaces by index. For each interface it gets the
        /// device node through the interface detail call, then reads the ID of that node's parent.
        /// </summary>
        private void GetDeviceProperties(NativeAPI.SetupAPI.SP_DEVINFO_DATA devInfo)
        {
            bool devEnunmerate = true;
            int index = 0;
            int lastError = -1;
            uint requiredSize = 0;
            IntPtr hDevInfo = IntPtr.Zero;

            //Open the device handle list
            hDevInfo = NativeAPI.SetupAPI.SetupDiGetClassDevsA(ref DeviceGUID.GUID_DEVINTERFACE_CDROM_DEVICE, 0, IntPtr.Zero, NativeAPI.SetupAPI.DIGCF_DEVICEINTERFACE | NativeAPI.SetupAPI.DIGCF_PRESENT);

            if (hDevInfo.ToInt64() != NativeAPI.SetupAPI.INVALID_HANDLE_VALUE
                && hDevInfo != IntPtr.Zero)
            {
                while (devEnunmerate)
                {
                    NativeAPI.SetupAPI.SP_DEVICE_INTERFACE_DATA devInterfaceData = new NativeAPI.SetupAPI.SP_DEVICE_INTERFACE_DATA();
                    // Each pass asks for the interface at index; a failure with any error other
                    // than ERROR_NO_MORE_ITEMS stops the walk.
                    devEnunmerate = NativeAPI.SetupAPI.SetupDiEnumDeviceInterfaces(hDevInfo, null, ref DeviceGUID.GUID_DEVINTERFACE_CDROM_DEVICE, index, devInterfaceData);
                    if (!devEnunmerate)
                    {
                        lastError = Marshal.GetLastWin32Error();
                        if (lastError != NativeAPI.SetupAPI.ERROR_NO_MORE_ITEMS)
                        {
                            break;
                        }
                    }

                    NativeAPI.SetupAPI.SP_DEVINFO_DATA devinfo = new NativeAPI.SetupAPI.SP_DEVINFO_DATA();
                    devinfo.cbSize = (IntPtr.Size == 8 ? 32 : 28);

                    // Called first with no buffer only to learn requiredSize; failing with
                    // ERROR_INSUFFICIENT_BUFFER is the expected outcome, and any other error stops
                    // the walk.
                    if (!NativeAPI.SetupAPI.SetupDiGetDeviceInterfaceDetail(hDevInfo, devInterfaceData, IntPtr.Zero, 0, ref requiredSize, devinfo))
                    {
                        lastError = Marshal.GetLastWin32Error();
                        if (lastError != NativeAPI.SetupAPI.ERROR_INSUFFICIENT_BUFFER)
                        {
                            break;
                        }
                    }

                    //Allocate memory
                    IntPtr detailDataBuffer = Marshal.AllocHGlobal((int)requiredSize);
                    NativeAPI.SetupAPI.SP_DEVICE_INTERFACE_DETAIL_DATA detailData = new NativeAPI.SetupAPI.SP_DEVICE_INTERFACE_DETAIL_DATA();
                    // The detail struct's cbSize is copied into the start of the unmanaged buffer
                    // before the second call, because the API checks that field.
                    detailData.cbSize = Marshal.SizeOf(typeof(NativeAPI.SetupAPI.SP_DEVICE_INTERFACE_DETAIL_DATA));

                    try
                    {
                        Marshal.StructureToPtr(detailData, detailDataBuffer, false);
                    }
                    catch (ArgumentException)
                    {
                    }
                    //Get device interface detail
                    if (!NativeAPI.SetupAPI.SetupDiGetDeviceInterfaceDetail(hDevInfo, devInterfaceData, detailDataBuffer, requiredSize, ref requiredSize, devinfo))
                    {
                        // Freed before leaving the loop so a failed detail call does not keep the
                        // allocation.
                        Marshal.FreeHGlobal(detailDataBuffer);
                        break;
                    }

                    //Get the device id of the parent
                    int parentHandle = 0;
                    // Moves from the node filled into devinfo by the detail call to its parent
                    // node, whose ID is then read into a 1024-character buffer.
                    NativeAPI.SetupAPI.CM_Get_Parent(ref parentHandle, devinfo.DevInst, 0);
                    StringBuilder parentDeviceID = new StringBuilder(1024);
                    NativeAPI.SetupAPI.CM_Get_Device_ID(parentHandle, parentDeviceID, parentDeviceID.Capacity, 0);

                    Marshal.FreeHGlobal(detailDataBuffer);
                    index++;
                }
                // Runs after the loop on every exit path, including the breaks above.
                NativeAPI.SetupAPI.SetupDiDestroyDeviceInfoList(hDevInfo);
            }
        }
    }

    /// <summary>
    /// Read-only description of one device. Fields the chosen constructor does not set keep their
    /// defaults: an empty enumerator, driver key and port name, and Enabled false.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Device name
        /// </summary>
        private string deviceName = "Unknown";
        public string Name
        {
            get
            {
                return deviceName;
            }
        }

        /// <summary>
        /// Enumerator
        /// </summary>
        private string enumerator = "";
        public string Enumerator
        {
            get
            {
                return enumerator;
            }
        }

        /// <summary>
        /// Driver key name, like "{4d36e96e-e325-11ce-bfc1-08002be10318}-0004"
        /// </summary>
        private string driverKey = "";
        public string DriverKey
        {
            get
            {
                return driverKey;
            }
        }


        //device state: enabled: true, disabled: false
        private bool bEnabled;
        public bool Enabled
        {
            get
            {
                return bEnabled;
            }
        }

        //Port name if this device is a port 
        private string szPortName = "";
        public string PortName
        {
            get
            {
                return szPortName;
            }
        }

        /// <summary>
        /// Construction for device name
        /// </summary>
        /// <param name="name">Device name</param>
        public Device(string name)
        {
            this.deviceName = name;
        }

        /// <summary>
        /// Construction for device name and device enumerator name
        /// </summary>
        /// <param name="devName">Device name</param>
        /// <param name="devEnumerator">Device enumerator</param>
        public Device(string devName, string devEnumerator)
        {
            this.deviceName = devName;
            this.enumerator = devEnumerator;
        }

        /// <summary>
        /// Construction for device name, enumerator and driver key
        /// </summary>
        /// <param name="devName">Device name</param>
        /// <param name="devEnumerator">Device enumerator</param>
        /// <param name="driverKey">Driver key name</param>
        public Device(string devName, string devEnumerator, string driverKey)
        {
            this.deviceName = devName;
            this.enumerator = devEnumerator;
            this.driverKey = driverKey;
        }

        /// <summary>
        /// Construction for device name, enumerator and its state
        /// </summary>
        /// <param name="devName">Device name</param>
        /// <param name="devEnumerator">Device enumerator</param>
        /// <param name="bDevEnabled">Device state</param>
        public Device(string devName, string devEnumerator, bool bDevEnabled)
        {
            this.deviceName = devName;
            this.enumerator = devEnumerator;
            this.bEnabled = bDevEnabled;
        }

        /// <summary>
        /// Construction for device name, enumerator, driver key and its state
        /// </summary>
        /// <param name="devName">Device name</param>
        /// <param name="devEnumerator">Device enumerator</param>
        /// <param name="driverkey">Driver key name</param>
        /// <param name="bDevEnabled">Device state</param>
        public Device(string devName, string devEnumerator, string driverkey, bool bDevEnabled)
        {
            this.deviceName = devName;
            this.enumerator = devEnumerator;
            this.driverKey = driverkey;
            this.bEnabled = bDevEnabled;
        }

        /// <summary>
        /// Construction for device name, enumerator and its state, port name
        /// </summary>
        /// <param name="devName">Device name</param>
        /// <param name="devEnumerator">Device enumerator</param>
        /// <param name="bDevEnabled">Device state</param>
        /// <param name="strPortName">Port name</param>
        public Device(string devName, string devEnumerator, bool bDevEnabled, string strPortName)
        {
            this.deviceName = devName;
            this.enumerator = devEnumerator;
            this.bEnabled = bDevEnabled;
            this.szPortName = strPortName;
        }

        /// <summary>
        /// Construcion for device name, enumerator, driver key, state and port name
        /// </summary>
        /// <param name="devName">Device name</param>
        /// <param name="devEnumerator">Device enumerator</param>
        /// <param name="driverKey">Driver key name</param>
        /// <param name="bDevEnabled">Device state</param>
        /// <param name="strPortName">Port name</param>
        public Device(string devName, string devEnumerator, string driverKey, bool bDevEnabled, string strPortName)
        {
            this.deviceName = devName;
            this.enumerator = devEnumerator;
            this.driverKey = driverKey;
            this.bEnabled = bDevEnabled;
            this.szPortName = strPortName;
        }
    }

    /// <summary>
    /// Creating an instance starts the monitor thread at once; Dispose stops it.
    /// </summary>
    public class DeviceChangeMonitor : IDisposable
    {
        public enum DeviceChangeType
        {
            ARRIVAL,
            REMOVE,
        };

        private readonly string className;
        private readonly Guid classGuid;

        private IntPtr hInst = IntPtr.Zero;
        private IntPtr wndHandle = IntPtr.Zero;
        private System.Threading.Thread deviceChangeMonitorThread;
        private IntPtr deviceNotificationHandle = IntPtr.Zero;
        /// <summary>
        /// Holds the delegate given to the native window class so it is not garbage collected while
        /// Windows can still call it through the function pointer.
        /// </summary>
        private NativeAPI.WndProc monitorProc;

        public delegate void DeviceChangeCallback();
        /// <summary>
        /// Raised on the monitor thread for both arrival and removal, with no detail about which
        /// device changed.
        /// </summary>
        public event DeviceChangeCallback OnDeviceChanges;

        public DeviceChangeMonitor(String classname, Guid classguid)
        {
            // Takes the instance handle of the module that declares this type; it is used both to
            // register the window class and to create the window.
            String module = System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.Module.ToString();
            hInst = Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().GetModule(module));
            LogWrapper.DebugFormat("[DeviceChangeMonitor]: module name {0}", module);
            className = classname;
            classGuid = classguid;

            // Window creation, notification registration and the message loop all run on this
            // thread, since a window receives messages only on the thread that created it.
            deviceChangeMonitorThread = new System.Threading.Thread(this.CreateDeviceChangeMonitorWnd);
            deviceChangeMonitorThread.IsBackground = true;
            deviceChangeMonitorThread.Start();
        }

        private void CreateDeviceChangeMonitorWnd()
        {
            try
            {
                NativeAPI.WNDCLASS wc;
                wc = new NativeAPI.WNDCLASS();
                wc.style = 0;
                monitorProc = this.MonitorProc;
                wc.lpfnwndproc = monitorProc;
                wc.cbClsextra = 0;
                wc.cbWndExtra = 0;
                wc.hInstance = hInst;
                wc.hIcon = IntPtr.Zero;
                wc.hCursor = IntPtr.Zero;
                wc.hbrBackground = IntPtr.Zero;
                wc.lpszMenuName = null;
                wc.lpszClassName = className;

                // A zero atom means registration failed; the thread logs the error and ends, so no
                // events are ever raised.
                if (NativeAPI.RegisterClass(ref wc) == 0)
                {
                    LogWrapper.DebugFormat("[DeviceChangeMonitor]: Failed on RegsiterClass, error {0}", Marshal.GetLastWin32Error().ToString());
                    return;
                }

                // The window has zero size; only its procedure matters, as it is the target of the
                // device notifications.
                wndHandle = NativeAPI.CreateWindowEx(0, className, string.Empty, 0, 0, 0, 0, 0, 0, IntPtr.Zero, hInst, IntPtr.Zero);
                if (wndHandle == IntPtr.Zero)
                {
                    LogWrapper.DebugFormat("[DeviceChangeMonitoring]: Failed to CreateWindow, error {0}", Marshal.GetLastWin32Error().ToString());
                    return;
                }

                NativeAPI.ShowWindow(wndHandle, 5);

                RegisterDeviceNotification(wndHandle); //must be new thread

                int result;
                NativeAPI.MSG msg;
                // GetMessage returns 0 on WM_QUIT, ending the loop, and -1 on error, in which case
                // nothing is dispatched and the loop asks again.
                while ((result = NativeAPI.GetMessage(out msg, wndHandle, 0, 0)) != 0)
                {
                    if (result != -1)
                    {
                        NativeAPI.TranslateMessage(ref msg);
                        NativeAPI.DispatchMessage(ref msg);
                    }
                }
            }
            catch
            {
                // ThreadAbortException is raised when Dispose aborts the monitor thread
            }
        }

        /// <summary>
        /// Window procedure of the monitor window; messages not handled here return 0 instead of
        /// going to default processing.
        /// </summary>
        private int MonitorProc(int hwnd, int message, int wParam, int lParam)
        {
            switch (message)
            {
                case 0x0081: // WM_NCCREATE
                    // Returning nonzero lets window creation continue; returning 0 here would make
                    // CreateWindowEx fail.
                    return 1;
                case NativeAPI.WM_CLOSE:
                    NativeAPI.DestroyWindow(new IntPtr(hwnd));
                    return 0;
                case 0x0219: //WM_DEVICECHANGE
                    // Only arrival and removal-complete raise the event; other device-change codes
                    // are ignored but still answered with 1.
                    DeviceChangeCallback handler = OnDeviceChanges;
                    switch (wParam)
                    {
                        case 0x8000: //DBT_DEVICEARRIVAL
                            if (handler != null)
                            {
                                handler();
                            }
                            break;
                        case 0x8004: //DBT_DEVICEREMOVECOMPLETE
                            if (handler != null)
                            {
                                handler();
                            }
                            break;
                    }
                    return 1;

                case 0x82: // WM_NCDESTROY
                    // Runs as the window is destroyed, so notifications end together with the
                    // window.
                    UnregisterDeviceNotification();
                    return 0;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Asks for device-interface notifications of classGuid to be sent to the given window. The
        /// filter struct is copied into unmanaged memory sized by Marshal.SizeOf and freed right
        /// after the call. A zero handle means registration failed and is only logged.
        /// </summary>
        private void RegisterDeviceNotification(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;

            NativeAPI.DevNotification.DEV_BROADCAST_DEVICEINTERFACE devBroadcastDeviceInterface = new NativeAPI.DevNotification.DEV_BROADCAST_DEVICEINTERFACE();
            devBroadcastDeviceInterface.dbcc_size = Marshal.SizeOf(devBroadcastDeviceInterface);
            devBroadcastDeviceInterface.dbcc_devicetype = NativeAPI.DevNotification.DBT_DEVTYP_DEVICEINTERFACE;
            devBroadcastDeviceInterface.dbcc_reserved = 0;
            devBroadcastDeviceInterface.dbcc_classguid = classGuid;
            devBroadcastDeviceInterface.dbcc_name = 0;

            IntPtr devBroadcastDeviceInterfaceBuffer = Marshal.AllocHGlobal(devBroadcastDeviceInterface.dbcc_size);
            Marshal.StructureToPtr(devBroadcastDeviceInterface, devBroadcastDeviceInterfaceBuffer, true);

            deviceNotificationHandle = NativeAPI.DevNotification.RegisterDeviceNotification(handle, devBroadcastDeviceInterfaceBuffer, NativeAPI.DevNotification.DEVICE_NOTIFY_WINDOW_HANDLE);
            Marshal.FreeHGlobal(devBroadcastDeviceInterfaceBuffer);
            if (deviceNotificationHandle != IntPtr.Zero)
            {
                LogWrapper.DebugFormat("[DeviceChangeMonitoring]: Register device notification {0} ...[done]", deviceNotificationHandle.ToString());
            }
            else
            {
                LogWrapper.DebugFormat("[DeviceChangeMonitoring]: Register device notification ...[failed]");
            }
        }

        private void UnregisterDeviceNotification()
        {
            if (deviceNotificationHandle != IntPtr.Zero)
            {
                NativeAPI.DevNotification.UnregisterDeviceNotification(deviceNotificationHandle);
                // Reset so a second call does nothing.
                deviceNotificationHandle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Sends WM_CLOSE to the window, aborts the monitor thread and unregisters the window
        /// class. Each step is guarded, so Dispose also runs when the thread never created a window
        /// or never registered the class.
        /// </summary>
        public void Dispose()
        {
            if (wndHandle != IntPtr.Zero)
            {
                NativeAPI.SendMessage(wndHandle, NativeAPI.WM_CLOSE, 0, 0);
            }
            if (deviceChangeMonitorThread != null)
            {
                deviceChangeMonitorThread.Abort();
                deviceChangeMonitorThread = null;
            }
            if (className != null && hInst != IntPtr.Zero)
            {
                NativeAPI.UnregisterClass(className, hInst);
            }
        }
    }
}
