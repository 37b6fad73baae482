/*
 * Watches for devices of one interface class being attached or removed and turns the Windows
 * notifications into DeviceChangeEvent calls. The constructor only records the class name and GUID
 * and starts a worker thread. That thread registers a window class, creates the window, registers
 * it for device interface notifications and then pumps its messages, and monitorProc raises the
 * event from there. Handlers therefore run on the worker thread, not the caller's. Dispose sends a
 * close message, aborts the thread and unregisters the class; the notification handle is released
 * when the window receives its final destroy message.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Threading;
using log4net;

namespace eSettings.Model.Library
{
    public class DeviceChangeMonitoring : IDisposable
    {
        #region Events
        public event DeviceChangeCallback DeviceChangeEvent;
        #endregion

        #region Members
        /// <summary>
        /// Ready-made class GUIDs to pass to the constructor, copied from NativeAPI at type load;
        /// they are mutable static fields.
        /// </summary>
        public static Guid GUID_DEVINTERFACE_USB_DEVICE = NativeAPI.DevNotification.GUID_DEVINTERFACE_USB_DEVICE;
        public static Guid GUID_DEVINTERFACE_CDROM_DEVICE = NativeAPI.DevNotification.GUID_DEVINTERFACE_CDROM_DEVICE;

        IntPtr hInst = IntPtr.Zero;
        IntPtr wndHandle = IntPtr.Zero;
        IntPtr deviceNotificationHandle = IntPtr.Zero;

        readonly string className;
        readonly Guid classGuid;

        Thread createDeviceChangeMonitorWndThread = null;
        NativeAPI.WndProc wndProc = null;
        #endregion
        
        #region Using Declerations
        public enum DeviceChangeType
        {
            ARRIVAL = 0,
            REMOVE = 1
        }

        public delegate void DeviceChangeCallback(DeviceChangeType type);
        #endregion

        public DeviceChangeMonitoring(string className, Guid classGuid)
        {
            log4net.Config.XmlConfigurator.Configure();

            //hInst is mandatory
            string moduleName = MethodBase.GetCurrentMethod().DeclaringType.Module.ToString();
            // The module's HINSTANCE is needed because RegisterClass and CreateWindowEx take it,
            // and Dispose uses it again to unregister the class.
            hInst = Marshal.GetHINSTANCE(Assembly.GetExecutingAssembly().GetModule(moduleName));
            logger.Debug("[DeviceChangeMonitoring]: module name " + moduleName);

            this.className = className;
            this.classGuid = classGuid;

            createDeviceChangeMonitorWndThread = new Thread(createDeviceChangeMonitorWnd);
            createDeviceChangeMonitorWndThread.IsBackground = true;

            // The worker thread's UI culture becomes the parent of the caller's, for example "en"
            // for "en-US".
            createDeviceChangeMonitorWndThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Parent;

            createDeviceChangeMonitorWndThread.Start();
        }


        private static readonly log4net.ILog logger = LogManager.GetLogger("eSettingLogger");
        /// <summary>
        /// Runs entirely on the worker thread. Every failure path, and any exception, ends the
        /// thread after at most a debug log, so the monitor then delivers no events.
        /// </summary>
        private void createDeviceChangeMonitorWnd()
        {
            try
            {
                //Register WNDCLASS
                NativeAPI.WNDCLASS wclass = new NativeAPI.WNDCLASS();
                wclass.style = 0;
                wclass.lpfnwndproc = wndProc = new NativeAPI.WndProc(monitorProc);
                wclass.cbClsextra = 0;
                wclass.cbWndExtra = 0;
                wclass.hInstance = hInst;
                wclass.hIcon = IntPtr.Zero;
                wclass.hCursor = IntPtr.Zero;
                wclass.hbrBackground = IntPtr.Zero;
                wclass.lpszMenuName = null;
                wclass.lpszClassName = className;

                // RegisterClass fails when a class of this name already exists for the same
                // module, so a second monitor with the same className in one process gets no
                // window.
                if (NativeAPI.RegisterClass(ref wclass) == 0)
                {
                    logger.Debug("[DeviceChangeMonitoring]: Failed on RegsiterClass, error: " + Marshal.GetLastWin32Error().ToString());
                    return;
                }

                //Create window
                if ((wndHandle = NativeAPI.CreateWindowEx(0, className, string.Empty, 0, 0, 0, 0, 0, 0, IntPtr.Zero, hInst, IntPtr.Zero)) == IntPtr.Zero)
                {
                    logger.Debug("[DeviceChangeMonitoring]: Failed to CreateWindow, error: " + Marshal.GetLastWin32Error().ToString());
                    return;
                }

                // 5 is SW_SHOW; the window has zero size and an empty title.
                NativeAPI.ShowWindow(wndHandle, 5);

                //Register for device connection
                registerDeviceNotification(wndHandle);

                //Process message loop
                int retNum = 0;
                NativeAPI.MSG msg;                
                // GetMessage returns 0 on WM_QUIT, which ends the loop, and -1 on error, which is
                // skipped instead of dispatched. Filtering by wndHandle retrieves only this
                // window's messages.
                while ((retNum = NativeAPI.GetMessage(out msg, wndHandle, 0, 0)) != 0)
                {
                    if (retNum != -1)
                    {
                        //Translate the message
                        NativeAPI.TranslateMessage(ref msg);
                        NativeAPI.DispatchMessage(ref msg);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug("[DeviceChangeMonitoring]: Monitor thread ended with exception: " + ex.ToString());
            }
        }

        [DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("User32.dll", SetLastError = true)]
        private static extern bool DestroyWindow(IntPtr hWnd);

        #region Windows Message Handling
        /// <summary>
        /// 0x0081 is WM_NCCREATE, where a non-zero return lets window creation continue. 0x0219 is
        /// WM_DEVICECHANGE, with 0x8000 (DBT_DEVICEARRIVAL) and 0x8004 (DBT_DEVICEREMOVECOMPLETE)
        /// mapped to the event. 0x0082 is WM_NCDESTROY, the last message the window gets, where the
        /// notification is released.
        /// </summary>
        private int monitorProc(int hwnd, int message, int wParam, int lParam)
        {       
            switch (message)
            {
                case 0x0081:
                    return 1;
                case NativeAPI.WM_CLOSE:
                    DestroyWindow(new IntPtr(hwnd));
                    return 0;
                case 0x0219:
                    switch (wParam)
                    {
                        case 0x8000:
                            DeviceChangeCallback arrivalHandler = DeviceChangeEvent;
                            if (arrivalHandler != null)
                                arrivalHandler(DeviceChangeType.ARRIVAL);
                            break;

                        case 0x8004:
                            DeviceChangeCallback removeHandler = DeviceChangeEvent;
                            if (removeHandler != null)
                                removeHandler(DeviceChangeType.REMOVE);
                            break;
                    }
                    return 1;
                case 0x0082:
                    unregisterDeviceNotification();
                    break;
            }

            return 0;
        }
        #endregion

        private void registerDeviceNotification(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;

            NativeAPI.DevNotification.DEV_BROADCAST_DEVICEINTERFACE devBroadcastDeviceInterface = new NativeAPI.DevNotification.DEV_BROADCAST_DEVICEINTERFACE();

            devBroadcastDeviceInterface.dbcc_size = Marshal.SizeOf(devBroadcastDeviceInterface);
            // The filter matches devices that expose the interface class in dbcc_classguid.
            devBroadcastDeviceInterface.dbcc_devicetype = NativeAPI.DevNotification.DBT_DEVTYP_DEVICEINTERFACE;
            devBroadcastDeviceInterface.dbcc_reserved = 0;
            devBroadcastDeviceInterface.dbcc_classguid = this.classGuid;
            devBroadcastDeviceInterface.dbcc_name = 0;

            // The structure is copied to unmanaged memory because RegisterDeviceNotification takes
            // a pointer; the block is freed as soon as that call returns.
            IntPtr devBroadcastDeviceInterfacePtr = Marshal.AllocHGlobal(devBroadcastDeviceInterface.dbcc_size);
            Marshal.StructureToPtr(devBroadcastDeviceInterface,
                                   devBroadcastDeviceInterfacePtr,
                                   true);

            // Notifications arrive as messages to this window.
            deviceNotificationHandle =
                    NativeAPI.DevNotification.RegisterDeviceNotification(handle,
                                                                          devBroadcastDeviceInterfacePtr,
                                                                          NativeAPI.DevNotification.DEVICE_NOTIFY_WINDOW_HANDLE);
            Marshal.FreeHGlobal(devBroadcastDeviceInterfacePtr);

            // set result string
            if (deviceNotificationHandle != IntPtr.Zero)
            {
                logger.Info("[DeviceChangeMonitoring]: Register device notification " + deviceNotificationHandle.ToString() + "...[done]");
            }
            else
            {
                logger.Info("[DeviceChangeMonitoring]: Register device notification...[failed]");
            }
        }

        private void unregisterDeviceNotification()
        {
            if (deviceNotificationHandle != IntPtr.Zero)
            {
                NativeAPI.DevNotification.UnregisterDeviceNotification(deviceNotificationHandle);
                // Clearing the handle makes a repeated call do nothing.
                deviceNotificationHandle = IntPtr.Zero;
            }
        }

        #region IDisposable Member
        public void Dispose()
        {
            if (wndHandle != IntPtr.Zero)
                SendMessage(wndHandle, NativeAPI.WM_CLOSE, 0, 0);

            if (createDeviceChangeMonitorWndThread != null)
            {
                createDeviceChangeMonitorWndThread.Abort();
                createDeviceChangeMonitorWndThread = null;
            }

            // Uses the same className and hInst as RegisterClass, and runs only after the thread
            // has been aborted.
            if (className != null && hInst != IntPtr.Zero)
                NativeAPI.UnregisterClass(className, hInst);
        }
        #endregion
    }
}
