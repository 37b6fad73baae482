/*
 * Win32 declarations used by the model: SetupAPI and the configuration manager for device
 * enumeration, the registry calls that read device and class keys, the window class and message
 * functions of the hidden device-change windows, device notifications, and the kernel32 and
 * user32 calls behind disk, memory and operating system information. Each group sits in its own
 * nested class; the window functions and the system information helpers sit at the top level.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace eSettings.Model.Library
{
    /// <summary>
    /// Holds declarations, constants and three property queries, and keeps no state of its own.
    /// </summary>
    public static class NativeAPI
    {
        #region Window class and messages (user32)
        /// <summary>
        /// Window procedure of a native window; the monitors handle WM_NCCREATE, WM_CLOSE, WM_DEVICECHANGE
        /// and WM_NCDESTROY.
        /// </summary>
        public delegate int WndProc(int hwnd, int message, int wParam, int lParam);

        /// <summary>
        /// The standard Win32 WM_CLOSE message id, passed as Msg to PostMessage or SendMessage.
        /// </summary>
        public const int WM_CLOSE = 0x0010;

        /// <summary>
        /// Field order and types must match the Win32 WNDCLASSA layout, because RegisterClass reads
        /// the structure by position; the two strings are marshalled as ANSI pointers for the
        /// length of the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct WNDCLASS
        {
            public uint style;
            /// <summary>
            /// The delegate is turned into a native function pointer that stays callable only while
            /// the managed delegate is reachable, so its owner must hold a reference for as long as
            /// the class is registered.
            /// </summary>
            public WndProc lpfnwndproc;
            public int cbClsextra;
            public int cbWndExtra;
            public IntPtr hInstance;
            public IntPtr hIcon;
            public IntPtr hCursor;
            public IntPtr hbrBackground;
            public string lpszMenuName;
            public string lpszClassName;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// Filled by GetMessage. wParam and lParam are pointer-sized here, unlike the int
        /// parameters of WndProc and PostMessage.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MSG
        {
            public IntPtr hwnd;
            public uint message;
            public IntPtr wParam;
            public IntPtr lParam;
            public uint time;
            public POINT pt;
        }

        /// <summary>
        /// Returns the class atom, or 0 on failure; because SetLastError is set, the cause can be
        /// read with Marshal.GetLastWin32Error right after the call.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern ushort RegisterClass(ref WNDCLASS lpWndClass);

        /// <summary>
        /// Fails while windows of the class still exist, so those windows must be destroyed first.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool UnregisterClass(string lpClassName, IntPtr hInstance);

        /// <summary>
        /// Returns IntPtr.Zero on failure. hWndParent is an int, so a parent handle must fit in 32
        /// bits.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr CreateWindowEx(uint dwExStyle, string lpClassName, string lpWindowName, uint dwStyle,
            int x, int y, int nWidth, int nHeight, int hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Returns a positive value for a message, 0 when WM_QUIT arrives and -1 on error, so a
        /// pump loop must test for greater than zero; a plain nonzero test would keep looping on
        /// -1.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern int GetMessage(out MSG lpMsg, IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax);

        [DllImport("user32.dll")]
        public static extern bool TranslateMessage(ref MSG lpMsg);

        /// <summary>
        /// Calls the window procedure of the message's window; TranslateMessage comes first in each
        /// pass of the pump.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr DispatchMessage(ref MSG lpMsg);

        /// <summary>
        /// Queues the message and returns at once; SendMessage, below, waits until the window
        /// procedure has handled the message.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Only the thread that created a window can destroy it.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool DestroyWindow(IntPtr hWnd);
        #endregion

        #region System information (kernel32, user32)
        /// <summary>
        /// Index values for GetSystemMetrics; each query returns nonzero on a system of that
        /// edition.
        /// </summary>
        private const int SM_TABLETPC = 86;
        private const int SM_MEDIACENTER = 87;
        private const ushort PROCESSOR_ARCHITECTURE_AMD64 = 9;

        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEM_INFO
        {
            public ushort wProcessorArchitecture;
            public ushort wReserved;
            public uint dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public UIntPtr dwActiveProcessorMask;
            public uint dwNumberOfProcessors;
            public uint dwProcessorType;
            public uint dwAllocationGranularity;
            public ushort wProcessorLevel;
            public ushort wProcessorRevision;
        }

        /// <summary>
        /// Memory figures in bytes; the SIZE_T members are 64-bit, as in a 64-bit process.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MEMORYSTATUS
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public ulong dwTotalPhys;
            public ulong dwAvailPhys;
            public ulong dwTotalPageFile;
            public ulong dwAvailPageFile;
            public ulong dwTotalVirtual;
            public ulong dwAvailVirtual;
        }

        /// <summary>
        /// Returns 0 for an index the system does not support, which IsMCE and IsTablet read as
        /// false.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);

        [DllImport("kernel32.dll")]
        public static extern void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        [DllImport("kernel32.dll")]
        public static extern void GlobalMemoryStatus(ref MEMORYSTATUS lpBuffer);

        /// <summary>
        /// The three outputs are, in order: free bytes the calling user may use after any quota,
        /// total bytes, and free bytes on the whole volume. The call returns false on failure.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailable,
            out ulong lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);

        /// <summary>
        /// Returns nonzero on success. Buffer sizes are given in characters, and lpRootPathName
        /// must end in a backslash.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int GetVolumeInformation(string lpRootPathName, StringBuilder lpVolumeNameBuffer, uint nVolumeNameSize,
            out uint lpVolumeSerialNumber, out uint lpMaximumComponentLength, out uint lpFileSystemFlags,
            StringBuilder lpFileSystemNameBuffer, uint nFileSystemNameSize);

        /// <summary>
        /// Windows XP Media Center Edition
        /// </summary>
        public static bool IsMCE
        {
            // Asked anew on every read; nothing is cached.
            get { return GetSystemMetrics(SM_MEDIACENTER) != 0; }
        }

        /// <summary>
        /// Windows XP Tablet PC Edition
        /// </summary>
        public static bool IsTablet
        {
            get { return GetSystemMetrics(SM_TABLETPC) != 0; }
        }

        /// <summary>
        /// The operating system runs on an x64 processor, whatever the bitness of this process.
        /// </summary>
        public static bool IsX64
        {
            get
            {
                SYSTEM_INFO info = new SYSTEM_INFO();
                // GetNativeSystemInfo reports the machine's own processor even to a 32-bit process
                // under WOW64, so a 32-bit build on 64-bit Windows gets 9 here and IsX64 returns
                // true.
                GetNativeSystemInfo(ref info);
                // Only the AMD64 value counts; any other architecture value gives false.
                return info.wProcessorArchitecture == PROCESSOR_ARCHITECTURE_AMD64;
            }
        }

        public static class OS
        {
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public struct OSVERSIONINFO
            {
                /// <summary>
                /// Must be set to Marshal.SizeOf(typeof(OSVERSIONINFO)) before GetVersionEx is
                /// called, or the call fails.
                /// </summary>
                public int dwOSVersionInfoSize;
                public int dwMajorVersion;
                public int dwMinorVersion;
                public int dwBuildNumber;
                public int dwPlatformId;
                /// <summary>
                /// With CharSet.Ansi the 128 characters are stored inline as 128 bytes, matching
                /// the fixed array of OSVERSIONINFOA.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
                public string szCSDVersion;
            }

            [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
            public static extern bool GetVersionEx(ref OSVERSIONINFO osVersionInfo);
        }
        #endregion

        /// <summary>
        /// Setup class GUIDs, the same values as DeviceGUID.
        /// </summary>
        public class SystemDeviceGUID : DeviceGUID
        {
        }

        public static class SetupAPI
        {
            public const uint MAX_DEV_LEN = 1000;
            /// <summary>
            /// SetupDiGetClassDevsA and the SetupAPI key functions signal failure with this value,
            /// so their results are compared with new IntPtr(INVALID_HANDLE_VALUE), not with
            /// IntPtr.Zero.
            /// </summary>
            public const int INVALID_HANDLE_VALUE = -1;

            /// <summary>
            /// Combined into the Flags of SetupDiGetClassDevsA: DIGCF_PRESENT keeps only devices
            /// that are attached now, and DIGCF_DEVICEINTERFACE makes the GUID an interface class;
            /// together they give 0x12.
            /// </summary>
            public const uint DIGCF_PRESENT = 0x00000002;
            public const uint DIGCF_DEVICEINTERFACE = 0x00000010;

            public const uint SPDRP_DEVICEDESC = 0x00000000;
            public const uint SPDRP_DRIVER = 0x00000009;
            public const uint SPDRP_FRIENDLYNAME = 0x0000000C;
            public const uint SPDRP_ENUMERATOR_NAME = 0x00000016;

            /// <summary>
            /// A bit in the status from CM_Get_DevNode_Status; when status &amp; DN_HAS_PROBLEM is
            /// nonzero, the device has a problem code, written to pulProblemNumber.
            /// </summary>
            public const uint DN_HAS_PROBLEM = 0x00000400;

            public const uint DICS_FLAG_GLOBAL = 0x00000001;
            public const uint DIREG_DEV = 0x00000001;
            public const uint DIOCR_INSTALLER = 0x00000001;
            public const uint KEY_QUERY_VALUE = 0x0001;
            public const uint MAXIMUM_ALLOWED = 0x02000000;
            public const uint REG_SZ = 1;

            /// <summary>
            /// ERROR_INSUFFICIENT_BUFFER is the expected failure of a size-probing first call;
            /// ERROR_NO_MORE_ITEMS is how enumeration by index reports that the index has passed
            /// the last item.
            /// </summary>
            public const int ERROR_INSUFFICIENT_BUFFER = 122;
            public const int ERROR_NO_MORE_ITEMS = 259;

            /// <summary>
            /// cbSize is 32 in a 64-bit process and 28 in a 32-bit one; callers set it.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public class SP_DEVINFO_DATA
            {
                public int cbSize;
                public Guid ClassGuid;
                public int DevInst;
                public ulong Reserved;
            }

            [StructLayout(LayoutKind.Sequential)]
            public class SP_DEVICE_INTERFACE_DATA
            {
                /// <summary>
                /// Set at construction, so a new instance is ready to pass; the value differs
                /// between 32-bit and 64-bit processes.
                /// </summary>
                public int cbSize = Marshal.SizeOf(typeof(SP_DEVICE_INTERFACE_DATA));
                public Guid InterfaceClassGuid;
                public int Flags;
                public IntPtr Reserved;
            }

            /// <summary>
            /// Header of the variable-sized detail record; the device path starts at DevicePath and
            /// runs on past the structure, null terminated.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public struct SP_DEVICE_INTERFACE_DETAIL_DATA
            {
                /// <summary>
                /// Takes the size of the fixed header, not of the whole buffer; the buffer size
                /// goes in DeviceInterfaceDetailDataSize.
                /// </summary>
                public int cbSize;
                public char DevicePath;
            }

            [DllImport("setupapi.dll", SetLastError = true)]
            public static extern bool SetupDiClassNameFromGuidA(ref Guid ClassGuid, StringBuilder ClassName, uint ClassNameSize, ref uint RequiredSize);

            /// <summary>
            /// Returns a device information set, or INVALID_HANDLE_VALUE; each set obtained must be
            /// released with SetupDiDestroyDeviceInfoList.
            /// </summary>
            [DllImport("setupapi.dll", SetLastError = true)]
            public static extern IntPtr SetupDiGetClassDevsA(ref Guid ClassGuid, uint Enumerator, IntPtr hwndParent, uint Flags);

            /// <summary>
            /// Enumeration starts MemberIndex at 0 and counts up until the call returns false with
            /// ERROR_NO_MORE_ITEMS. [In, Out] copies the filled fields back into the class
            /// instance.
            /// </summary>
            [DllImport("setupapi.dll", SetLastError = true)]
            public static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, uint MemberIndex, [In, Out] SP_DEVINFO_DATA DeviceInfoData);

            /// <summary>
            /// PropertyBufferSize is in bytes; passing IntPtr.Zero for RequiredSize skips reporting
            /// the size needed.
            /// </summary>
            [DllImport("setupapi.dll", SetLastError = true)]
            public static extern bool SetupDiGetDeviceRegistryPropertyA(IntPtr DeviceInfoSet, [In] SP_DEVINFO_DATA DeviceInfoData, uint Property,
                uint PropertyRegDataType, StringBuilder PropertyBuffer, uint PropertyBufferSize, IntPtr RequiredSize);

            /// <summary>
            /// Returns a registry key handle, or INVALID_HANDLE_VALUE; a valid handle is closed
            /// with RegCloseKey.
            /// </summary>
            [DllImport("setupapi.dll", SetLastError = true)]
            public static extern IntPtr SetupDiOpenDevRegKey(IntPtr DeviceInfoSet, [In] SP_DEVINFO_DATA DeviceInfoData, uint Scope,
                uint HwProfile, uint KeyType, uint samDesired);

            [DllImport("setupapi.dll", SetLastError = true)]
            public static extern IntPtr SetupDiOpenClassRegKeyExA(ref Guid ClassGuid, uint samDesired, uint Flags, IntPtr MachineName, uint Reserved);

            /// <summary>
            /// Passing null for DeviceInfoData enumerates the interfaces of every device in the
            /// set.
            /// </summary>
            [DllImport("setupapi.dll", SetLastError = true)]
            public static extern bool SetupDiEnumDeviceInterfaces(IntPtr DeviceInfoSet, [In] SP_DEVINFO_DATA DeviceInfoData,
                ref Guid InterfaceClassGuid, int MemberIndex, [In, Out] SP_DEVICE_INTERFACE_DATA DeviceInterfaceData);

            /// <summary>
            /// Called twice. The first call passes IntPtr.Zero and size 0 to learn RequiredSize and
            /// fails with ERROR_INSUFFICIENT_BUFFER; the second passes an unmanaged buffer of that
            /// size whose first int holds the header size.
            /// </summary>
            [DllImport("setupapi.dll", CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet, [In] SP_DEVICE_INTERFACE_DATA DeviceInterfaceData,
                IntPtr DeviceInterfaceDetailData, uint DeviceInterfaceDetailDataSize, ref uint RequiredSize, [In, Out] SP_DEVINFO_DATA DeviceInfoData);

            [DllImport("setupapi.dll", SetLastError = true)]
            public static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

            /// <summary>
            /// Returns CR_SUCCESS and writes the parent's device instance into pdnDevInst.
            /// </summary>
            [DllImport("cfgmgr32.dll")]
            public static extern int CM_Get_Parent(ref int pdnDevInst, int dnDevInst, int ulFlags);

            [DllImport("cfgmgr32.dll", CharSet = CharSet.Ansi)]
            public static extern int CM_Get_Device_ID(int dnDevInst, StringBuilder Buffer, int BufferLen, int ulFlags);

            /// <summary>
            /// Returns a Win32 error code, 0 on success, not a bool. lpcbData goes in as the buffer
            /// size in bytes and comes back as the number of bytes written or needed.
            /// </summary>
            [DllImport("advapi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern int RegQueryValueEx(IntPtr hKey, string lpValueName, int lpReserved, out uint lpType,
                StringBuilder lpData, ref uint lpcbData);

            /// <summary>
            /// Passing 0 for lpSubKey queries the default value of hKey itself.
            /// </summary>
            [DllImport("advapi32.dll", SetLastError = true)]
            public static extern int RegQueryValueA(IntPtr hKey, int lpSubKey, StringBuilder lpValue, ref uint lpcbValue);

            [DllImport("advapi32.dll", SetLastError = true)]
            public static extern int RegCloseKey(IntPtr hKey);
        }

        public static class PnPConfigurationManagerAPI
        {
            public const int CR_SUCCESS = 0;

            /// <summary>
            /// Returns CR_SUCCESS or a CR_ error code; the two outputs hold meaningful values only
            /// on CR_SUCCESS.
            /// </summary>
            [DllImport("cfgmgr32.dll")]
            public static extern int CM_Get_DevNode_Status(ref uint pulStatus, ref uint pulProblemNumber, int dnDevInst, int ulFlags);
        }

        public static class DevNotification
        {
            public const int DBT_DEVTYP_DEVICEINTERFACE = 5;
            /// <summary>
            /// Tells RegisterDeviceNotification that hRecipient is a window handle, so
            /// notifications arrive at that window as WM_DEVICECHANGE.
            /// </summary>
            public const uint DEVICE_NOTIFY_WINDOW_HANDLE = 0;

            public static Guid GUID_DEVINTERFACE_USB_DEVICE = DeviceGUID.GUID_DEVINTERFACE_USB_DEVICE;
            public static Guid GUID_DEVINTERFACE_CDROM_DEVICE = DeviceGUID.GUID_DEVINTERFACE_CDROM_DEVICE;

            /// <summary>
            /// Used as the filter for RegisterDeviceNotification: dbcc_size takes Marshal.SizeOf of
            /// the structure and dbcc_devicetype takes DBT_DEVTYP_DEVICEINTERFACE. The structure
            /// must be copied to unmanaged memory, because the call takes an IntPtr.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct DEV_BROADCAST_DEVICEINTERFACE
            {
                public int dbcc_size;
                public int dbcc_devicetype;
                public int dbcc_reserved;
                public Guid dbcc_classguid;
                /// <summary>
                /// The first character of the device name; in a received notification the name runs
                /// on past the structure, null terminated.
                /// </summary>
                public short dbcc_name;
            }

            /// <summary>
            /// Returns a notification handle, or IntPtr.Zero on failure; each handle is released
            /// with UnregisterDeviceNotification.
            /// </summary>
            [DllImport("user32.dll", SetLastError = true)]
            public static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, uint Flags);

            [DllImport("user32.dll", SetLastError = true)]
            public static extern bool UnregisterDeviceNotification(IntPtr Handle);
        }

        public static class LanScope
        {
            /// <summary>
            /// 1 when the machine is managed by LanScope, 0 when it is not, anything else when the
            /// state cannot be read.
            /// </summary>
            [DllImport("LanScope.dll")]
            public static extern int fnIsManaged();
        }
    }
}
