/*
 * Turns managed arguments into the forms the INT15 calls take and hands back their answers.
 * PasswordType becomes a BIOSUserLevel through GetUserLevel, and the boot sequence is converted
 * between an int array and one byte per device. Every bool method passes the native result
 * straight back, with no retry; only GetAssetTag logs, and only on failure. The class has no
 * fields, so instances are interchangeable and calls need no order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using eSettings.Logger;
using eSettings.Model.Library;
using eSettings.Model.Computer.Enumerator;

namespace eSettings.Model.Computer.Component
{
    /// <summary>
    /// BIOS settings for the BIOS component, read and written through the library's INT15 wrapper:
    /// strings become char arrays, returned buffers become strings or boot device ids.
    /// </summary>
    class Int15
    {
        // the boot sequence buffer ends with this byte
        private const byte BootSequenceEnd = 0xff;

        private static BIOSUserLevel GetUserLevel(PasswordType type)
        {
            // Any value other than Supervisor, including User, maps to BIOSUserLevel.USER.
            return (type == PasswordType.Supervisor) ? BIOSUserLevel.ADMIN : BIOSUserLevel.USER;
        }

        public bool GetFastBootStatus()
        {
            return INT15.GetFastBoot();
        }

        public bool SetFastBootStatus(bool enabled)
        {
            return INT15.SetFastBoot(enabled);
        }

        public string GetAssetTag()
        {
            IntPtr tag = INT15.GetAssetTag();
            if (tag == IntPtr.Zero)
            {
                LogWrapper.DebugFormat("[BIOS]: Failed to get asset tag.");
                return null;
            }
            // The string is copied out of the library's buffer, and the buffer is not freed here.
            return Marshal.PtrToStringAnsi(tag);
        }

        public bool SetAssetTag(string assetTag)
        {
            // A null assetTag throws NullReferenceException here, before the native call; the same
            // happens for a null password in SetPassword and CheckPassword.
            return INT15.SetAssetTag(assetTag.ToCharArray());
        }

        public bool CheckPasswordExistence(PasswordType type)
        {
            return INT15.IsBIOSPasswordExist(GetUserLevel(type));
        }

        public bool SetPassword(PasswordType type, string password)
        {
            return INT15.SetBIOSPassword(GetUserLevel(type), password.ToCharArray());
        }

        public bool RemoveBIOSPassword(PasswordType type)
        {
            return INT15.RemoveBIOSPassword(GetUserLevel(type));
        }

        public bool CheckPassword(PasswordType type, string password)
        {
            return INT15.CheckBIOSPassword(GetUserLevel(type), password.ToCharArray());
        }

        /// <summary>
        /// Boot devices (BootDeviceID values) in boot order, or null when the BIOS gives none.
        /// </summary>
        public int[] GetBootSequence()
        {
            IntPtr buffer = INT15.GetBootSequence();
            if (buffer == IntPtr.Zero)
            {
                return null;
            }

            List<int> sequence = new List<int>();
            byte device;
            // Reads one byte at a time at offset sequence.Count until it reaches 0xff. For
            // example, bytes 3, 1, 2, 0xff give [3, 1, 2], and a buffer that starts with 0xff
            // gives an empty array.
            while ((device = Marshal.ReadByte(buffer, sequence.Count)) != BootSequenceEnd)
            {
                sequence.Add(device);
            }
            return sequence.ToArray();
        }

        public bool SetBootSequence(int[] sequence)
        {
            byte[] devices = new byte[sequence.Length];
            for (int i = 0; i < sequence.Length; i++)
            {
                // Each id is cast to byte, so only 0 to 255 keep their value; in an unchecked
                // context 257 becomes 1. No 0xff end marker is appended, because the length is
                // passed separately.
                devices[i] = (byte)sequence[i];
            }
            return INT15.SetBootSequenceNB(devices, devices.Length);
        }
    }
}
