/*
 * The native BIOS access libraries behind INT15: INT15_32.dll for 32-bit processes and
 * INT15_64.dll for 64-bit ones, with the same exports. Buffers they return belong to the library:
 * the boot sequence is a byte list of boot device ids ended by 0xff, the asset tag a null-terminated
 * ANSI string. Passwords and the asset tag are passed as ANSI character arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace eSettings.Model.Library
{
    /// <summary>
    /// Each declaration is resolved against INT15_32.dll by name at its first call. If the library
    /// or the export cannot be found, that call throws DllNotFoundException or
    /// EntryPointNotFoundException instead of returning false.
    /// </summary>
    internal static class INT15_32
    {
        private const string DllName = "INT15_32.dll";

        /// <summary>
        /// Returns a pointer into memory owned by the library. Int15 reads it in place, never frees
        /// it, and treats IntPtr.Zero as no sequence.
        /// </summary>
        [DllImport(DllName)]
        public static extern IntPtr GetBootSequence();

        /// <summary>
        /// The length is passed separately from the array; Int15 passes exactly the device bytes,
        /// without the 0xff end marker.
        /// </summary>
        [DllImport(DllName)]
        public static extern bool SetBootSequenceNB(byte[] sequence, int length);

        [DllImport(DllName)]
        public static extern bool SetBootSequenceDT(int preset);

        /// <summary>
        /// Each bool result here is marshalled as a 4-byte Win32 BOOL, so any nonzero value reads
        /// as true.
        /// </summary>
        [DllImport(DllName)]
        public static extern bool IsBIOSPasswordExist(BIOSUserLevel userlevel);

        /// <summary>
        /// With CharSet.Ansi each char of the array is converted to one ANSI byte before the call,
        /// so characters outside the ANSI code page are replaced by best-fit or substitute
        /// characters.
        /// </summary>
        [DllImport(DllName, CharSet = CharSet.Ansi)]
        public static extern bool SetBIOSPassword(BIOSUserLevel userlevel, char[] password);

        [DllImport(DllName)]
        public static extern bool RemoveBIOSPassword(BIOSUserLevel userlevel);

        [DllImport(DllName, CharSet = CharSet.Ansi)]
        public static extern bool CheckBIOSPassword(BIOSUserLevel userlevel, char[] password);

        [DllImport(DllName)]
        public static extern bool GetFastBoot();

        [DllImport(DllName)]
        public static extern bool SetFastBoot(bool state);

        /// <summary>
        /// Int15 reads this pointer with Marshal.PtrToStringAnsi and never frees it; IntPtr.Zero is
        /// taken as failure.
        /// </summary>
        [DllImport(DllName)]
        public static extern IntPtr GetAssetTag();

        [DllImport(DllName, CharSet = CharSet.Ansi)]
        public static extern bool SetAssetTag(char[] asset);

        [DllImport(DllName)]
        public static extern IntPtr GetSerialPortStatus(int portNumber);

        [DllImport(DllName)]
        public static extern IntPtr GetParallelPortStatus();

        [DllImport(DllName)]
        public static extern IntPtr GetCPUInfo();
    }

    /// <summary>
    /// Every declaration mirrors INT15_32 one for one. An export added or changed in one class must
    /// be changed in the other, or callers that pick a class by bitness will see different sets.
    /// </summary>
    internal static class INT15_64
    {
        /// <summary>
        /// This is the 64-bit library; loading it into a 32-bit process fails at the first call
        /// with BadImageFormatException.
        /// </summary>
        private const string DllName = "INT15_64.dll";

        [DllImport(DllName)]
        public static extern IntPtr GetBootSequence();

        [DllImport(DllName)]
        public static extern bool SetBootSequenceNB(byte[] sequence, int length);

        [DllImport(DllName)]
        public static extern bool SetBootSequenceDT(int preset);

        [DllImport(DllName)]
        public static extern bool IsBIOSPasswordExist(BIOSUserLevel userlevel);

        [DllImport(DllName, CharSet = CharSet.Ansi)]
        public static extern bool SetBIOSPassword(BIOSUserLevel userlevel, char[] password);

        [DllImport(DllName)]
        public static extern bool RemoveBIOSPassword(BIOSUserLevel userlevel);

        [DllImport(DllName, CharSet = CharSet.Ansi)]
        public static extern bool CheckBIOSPassword(BIOSUserLevel userlevel, char[] password);

        [DllImport(DllName)]
        public static extern bool GetFastBoot();

        [DllImport(DllName)]
        public static extern bool SetFastBoot(bool state);

        [DllImport(DllName)]
        public static extern IntPtr GetAssetTag();

        [DllImport(DllName, CharSet = CharSet.Ansi)]
        public static extern bool SetAssetTag(char[] asset);

        [DllImport(DllName)]
        public static extern IntPtr GetSerialPortStatus(int portNumber);

        [DllImport(DllName)]
        public static extern IntPtr GetParallelPortStatus();

        [DllImport(DllName)]
        public static extern IntPtr GetCPUInfo();
    }
}
