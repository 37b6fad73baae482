/*
 * Counts physical processor cores by asking Windows, through kernel32's
 * GetLogicalProcessorInformation, for its list of logical processor relationship entries. The
 * bitness of the running process decides which of two explicit struct layouts is marshaled,
 * because the field offsets differ between 32 and 64 bit. Each native entry is copied into a small
 * ProcessorInfo holder. GetPhysicalProcessorCount then tallies the entries whose relationship is
 * the core kind. Helper properties also report process and OS bitness from pointer size and the
 * machine-level PROCESSOR_ARCHITECTURE variable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace eSettings.Model.Computer.Component.Processor
{
    /// <summary>
    /// All members are static and nothing is cached, so every count call queries the OS again.
    /// </summary>
    class ProcessorInfomation
    {
        /// <summary>
        /// The two overloads differ only in array element type; the compiler picks one by the
        /// argument's static type, which is why the null arrays passed in the size probes are
        /// typed.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GetLogicalProcessorInformation(
            [Out] SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx86[] infos,
            ref UInt32 infoSize);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GetLogicalProcessorInformation(
            [Out] SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx64[] infos,
            ref UInt32 infoSize);

        /// <summary>
        /// The offsets reproduce the 32-bit native layout: the mask is at 0 and the relationship at
        /// 4. Flags, Cache, NodeNumber and Reserved1 all overlap at 8 as one union, so only the
        /// field that matches Relationship is meaningful.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx86
        {
            [FieldOffset(0)]
            public uint ProcessorMask;
            [FieldOffset(4), MarshalAs(UnmanagedType.U4)]
            public RelationProcessorCore Relationship;
            [FieldOffset(8)]
            public Byte Flags;
            [FieldOffset(8)]
            public CACHE_DESCRIPTOR Cache;
            [FieldOffset(8)]
            public UInt32 NodeNumber;
            [FieldOffset(8)]
            public UInt64 Reserved1;
            [FieldOffset(16)]
            public UInt64 Reserved2;
        }

        /// <summary>
        /// This is the 64-bit counterpart, with the relationship at 8 and the union members
        /// overlapping at 12.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx64
        {
            [FieldOffset(0)]
            public uint ProcessorMask;
            /// <summary>
            /// U4 marshals the enum as a 4-byte integer, matching the native enumeration size.
            /// </summary>
            [FieldOffset(8), MarshalAs(UnmanagedType.U4)]
            public RelationProcessorCore Relationship;
            [FieldOffset(12)]
            public Byte Flags;
            [FieldOffset(12)]
            public CACHE_DESCRIPTOR Cache;
            [FieldOffset(12)]
            public UInt32 NodeNumber;
            [FieldOffset(12)]
            public UInt64 Reserved1;
            [FieldOffset(20)]
            public UInt64 Reserved2;
        }

        /// <summary>
        /// This struct only fills the union space; its fields are private and never read here.
        /// </summary>
        private struct CACHE_DESCRIPTOR
        {
            private Byte Level;
            private Byte Associativity;
            private UInt16 LineSize;
            private UInt32 Size;
            [MarshalAs(UnmanagedType.U4)]
            private PROCESSOR_CACHE_TYPE Type;
        }

        private enum PROCESSOR_CACHE_TYPE
        {
            UnifiedCache,
            InstructionCache,
            DataCache,
            TraceCache
        }

        /// <summary>
        /// Members take the values 0 to 3 in declaration order, and the native integer maps
        /// straight onto them, so the order must not change.
        /// </summary>
        private enum RelationProcessorCore
        {
            RelationProcessorCore,
            RelationNumaNode,
            RelationCache,
            RelationProcessorPackage
        }

        /// <summary>
        /// This is a managed copy holding just the three fields the counter needs, detached from
        /// the marshaled struct.
        /// </summary>
        private class ProcessorInfo
        {
            private RelationProcessorCore _Relationship;
            private byte _Flags;
            private UInt32 _ProcessorMask;
            public ProcessorInfo(RelationProcessorCore relationShip, byte flags, UInt32 processorMask)
            {
                this._Relationship = relationShip;
                this._Flags = flags;
                this._ProcessorMask = processorMask;
            }
            public RelationProcessorCore Relationship { get { return this._Relationship; } }
            public byte Flags { get { return this._Flags; } }
            public UInt32 ProcessorMask { get { return this._ProcessorMask; } }
        }

        #region Process Success

        /// <summary>
        /// This is the Win32 error the size probe expects when it is given no buffer.
        /// </summary>
        private const int ERROR_INSUFFICIENT_BUFFER = 122;

        public static Boolean Is64BitProcess
        {
            // IntPtr is 8 bytes only in a 64-bit process, so this reflects the process, not the
            // OS.
            get { return (Marshal.SizeOf(typeof(IntPtr)) == 8); }
        }

        ///
        /// Checks if the OS in 64 bit. Note that this will return true for an application running in
        /// WOW64 on a 64 bit OS.
        ///
        public static Boolean Is64BitWindows
        {
            get
            {
                try
                {
                    // The Machine target reads the system-wide value, so a 32-bit process under
                    // WOW64 still sees the OS architecture rather than its own.
                    string arch = Environment.GetEnvironmentVariable(
                         "PROCESSOR_ARCHITECTURE",
                         EnvironmentVariableTarget.Machine);

                    // For example, "AMD64" contains "64" and gives true, "x86" gives false, and a
                    // missing variable (null) gives false.
                    if (arch != null && arch.Contains("64"))
                        return true;
                    else
                        return false;
                }
                catch (System.NotSupportedException)
                {
                    return false;
                }
                catch (System.ArgumentException)
                {
                    return false;
                }
            }
        }

        ///
        /// Checks if a 32 bit process is running under 64bit Windows
        ///
        public static Boolean IsWow64Process
        {
            get { return Is64BitWindows && !Is64BitProcess; }
        }
            
        private static List<ProcessorInfo> GetProcessorInfo86()
        {
            uint returnLength = 0;
            SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx86[] emptyInfos = null;
            // The first call, with no array and a zero length, is a size probe that writes the
            // needed byte count into returnLength; if it succeeds instead, null is returned.
            if (GetLogicalProcessorInformation(emptyInfos, ref returnLength))
                return null;

            int errorCode = Marshal.GetLastWin32Error();
            // Any failure other than a too-small buffer aborts with null.
            if (errorCode != ERROR_INSUFFICIENT_BUFFER)
                return null;

            uint byteOffset = (uint)Marshal.SizeOf(typeof(SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx86)); ;
            // For example, a required length of 96 bytes with a 24-byte element gives 4 entries.
            uint arrayElementCount = returnLength / byteOffset;
            SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx86[] infos = new SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx86[arrayElementCount];
            // This passes the size actually allocated, which is smaller than returnLength if the
            // reported size was not an exact multiple.
            uint returnLength2 = arrayElementCount * byteOffset;
            if (!GetLogicalProcessorInformation(infos, ref returnLength2))
                return null;
            List<ProcessorInfo> list = new List<ProcessorInfo>();
            // Only relationship, flags and mask are copied; cache and node data are dropped.
            foreach (SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx86 i in infos)
                list.Add(new ProcessorInfo(i.Relationship, i.Flags, i.ProcessorMask));
            return list;
        }

        /// <summary>
        /// This mirrors GetProcessorInfo86 with the 64-bit layout and follows the same
        /// probe-then-fill sequence.
        /// </summary>
        private static List<ProcessorInfo> GetProcessorInfo64()
        {
            uint returnLength = 0;
            SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx64[] emptyInfos = null;
            if (GetLogicalProcessorInformation(emptyInfos, ref returnLength))
                return null;

            int errorCode = Marshal.GetLastWin32Error();
            if (errorCode != ERROR_INSUFFICIENT_BUFFER)
                return null;

            uint byteOffset = (uint)Marshal.SizeOf(typeof(SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx64)); ;
            uint arrayElementCount = returnLength / byteOffset;
            SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx64[] infos = new SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx64[arrayElementCount];
            uint returnLength2 = arrayElementCount * byteOffset;
            if (!GetLogicalProcessorInformation(infos, ref returnLength2))
                return null;
            List<ProcessorInfo> list = new List<ProcessorInfo>();
            foreach (SYSTEM_LOGICAL_PROCESSOR_INFORMATIONx64 i in infos)
                list.Add(new ProcessorInfo(i.Relationship, i.Flags, i.ProcessorMask));
            return list;
        }

        public static int GetPhysicalProcessorCount()
        {
            List<ProcessorInfo> infos;
            // The layout is chosen by the process's pointer size, because marshaling follows the
            // process and not the OS.
            if (Is64BitProcess)
            {
                infos = ProcessorInfomation.GetProcessorInfo64();                
            }
            else
            {
                infos = ProcessorInfomation.GetProcessorInfo86();
            }
            int count = 0;
            #region Debug
            count = 0;
            // Windows reports one core-kind entry per physical core, so a 4-core, 8-thread CPU
            // yields 4 matching entries and a count of 4.
            foreach (ProcessorInfo info in infos)
            {
                if (info.Relationship == RelationProcessorCore.RelationProcessorCore)
                {
                    count++;
                }
            }
            #endregion
            if (count > 0)
            {
                return count;
            }
            else
            {
                return 0;
            }
        }
        #endregion
    }
}
