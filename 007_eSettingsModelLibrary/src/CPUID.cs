/*
 * Chooses, once per process, the native CPUID library that matches the process bitness and
 * forwards the cpuid and ProcSpeedCalc calls to it. The two wrapper classes differ only in the DLL
 * they import, and callers use the static CPUID class.
 */
using System;

namespace eSettings.Model.Library
{
    # region Managed wrapper
    /// <summary>
    /// Val structure defined in C++
    /// </summary>
    public struct CPUIDARGS
    {
        /// <summary>
        /// The struct is passed by reference, so the native cpuid can both read and overwrite these
        /// four values.
        /// </summary>
        public UInt32 eax;
        public UInt32 ebx;
        public UInt32 ecx;
        public UInt32 edx;
    }

    interface ICPUID
    {
        void cpuid(ref CPUIDARGS cpuidArgs);

        float ProcSpeedCalc();
    }

    /// <summary>
    /// Wrapper class for 32bit host
    /// </summary>
    class CPUID_32 : ICPUID
    {
        void ICPUID.cpuid(ref CPUIDARGS cpuidArgs)
        {
            CPUID_32.NativeMethods.cpuid(ref cpuidArgs);
        }

        float ICPUID.ProcSpeedCalc()
        {
            return CPUID_32.NativeMethods.ProcSpeedCalc();
        }

        private static class NativeMethods
        {
            /// <summary>
            /// The DLL is loaded on the first call, so a missing file surfaces as an exception from
            /// that call, not from the type initializer.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("CPUID.dll")]
            public static extern void cpuid(ref CPUIDARGS cpuidArgs);

            [System.Runtime.InteropServices.DllImport("CPUID.dll")]
            public static extern float ProcSpeedCalc();
        }
    }

    /// <summary>
    /// Wrapper class for 64bit host
    /// </summary>
    class CPUID_64 : ICPUID
    {
        void ICPUID.cpuid(ref CPUIDARGS cpuidArgs)
        {
            CPUID_64.NativeMethods.cpuid(ref cpuidArgs);
        }

        float ICPUID.ProcSpeedCalc()
        {
            return CPUID_64.NativeMethods.ProcSpeedCalc();
        }

        private static class NativeMethods
        {
            [System.Runtime.InteropServices.DllImport("CPUID_64.dll")]
            public static extern void cpuid(ref CPUIDARGS cpuidArgs);

            [System.Runtime.InteropServices.DllImport("CPUID_64.dll")]
            public static extern float ProcSpeedCalc();
        }
    }

    /// <summary>
    /// CPUID class
    /// </summary>
    public class CPUID
    {
        private static bool is32Bit = true;
        private static ICPUID cpuidObject = null;

        static CPUID()
        {
            // A 4-byte pointer means a 32-bit process; any other size selects the 64-bit library.
            is32Bit = (IntPtr.Size == 4);
            if (is32Bit)
            {
                cpuidObject = new CPUID_32();
                return;
            }
            cpuidObject = new CPUID_64();
        }

        public static void cpuid(ref CPUIDARGS cpuidArgs)
        {
            // Does nothing when no implementation is set, leaving the arguments unchanged.
            if (cpuidObject != null)
            {
                cpuidObject.cpuid(ref cpuidArgs);
            }
        }

        public static float ProcSpeedCalc()
        {
            if (cpuidObject != null)
            {
                return cpuidObject.ProcSpeedCalc();
            }
            else
            {
                throw new NullReferenceException("cpuidObject is null");
            }
        }
    }

    #endregion
}
