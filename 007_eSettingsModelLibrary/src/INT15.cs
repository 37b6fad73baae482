/*
 * Routes every firmware request through one static entry point that picks the 32- or 64-bit native
 * wrapper once, at type initialization, from the pointer size. It then forwards each call
 * unchanged and returns the result as is. Every method follows the same order: log the call and
 * its arguments, call INT15_32 or INT15_64, then log the result. All logging is skipped unless
 * debug output was on when the type loaded. Methods that return an IntPtr hand back the native
 * pointer directly, and callers read and interpret that memory themselves.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using log4net;

namespace eSettings.Model.Library
{
    public class INT15
    {
        #region Private Fields
        /// <summary>
        /// The initial true is replaced in the static constructor before any method can run, so it
        /// never decides a call.
        /// </summary>
        static bool is32Bit = true;
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger("INT15Logger");
        /// <summary>
        /// Read once at type load, so turning debug logging on or off later has no effect on these
        /// methods.
        /// </summary>
        private static readonly bool isDebugEnabled = logger.IsDebugEnabled;
#endregion Private Fields

        static INT15()
        {
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the choice follows
            // the process bitness, not the OS: a 32-bit process on 64-bit Windows still uses
            // INT15_32.
            is32Bit = (IntPtr.Size == 4);
        }

        
        public static IntPtr GetBootSequence()
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called");
            }

            IntPtr result;
            if (is32Bit)
            {
                result = INT15_32.GetBootSequence();
            }
            else
            {
                result = INT15_64.GetBootSequence();
            }

            if (isDebugEnabled)
            {
                // The boot sequence buffer is logged as hex up to its 0xff end marker; see
                // getBufferContentString.
                logger.DebugFormat("{0}", getBufferContentString(result));
            }

            return result;
        }

        /// <summary>
        /// Takes the new order as raw bytes with an explicit count; the count is passed on as
        /// given, not taken from the array.
        /// </summary>
        public static bool SetBootSequenceNB(byte[] sequence, int length)
        {
            if (isDebugEnabled)
            {
                System.Text.StringBuilder b = new System.Text.StringBuilder();
                // Only the first length bytes are logged. With debug on, a length larger than
                // sequence.Length therefore throws IndexOutOfRangeException before the native call
                // is made.
                for (int i = 0; i < length; ++i)
                {
                    b.Append(string.Format("{0:X2} ", sequence[i]));
                }
                logger.DebugFormat("Called, parameter: {0}, length: {1} ", b.ToString(), length);
            }

            bool result;
            if (is32Bit)
            {
                result = INT15_32.SetBootSequenceNB(sequence, length);
            }
            else
            {
                result = INT15_64.SetBootSequenceNB(sequence, length);
            }

            if (isDebugEnabled)
            {
                logger.DebugFormat("Result is {0}", result);
            }

            return result;
        }

        public static bool SetBootSequenceDT(int preset)
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called, parameter: {0}", preset);
            }

            bool result;
            if (is32Bit)
            {
                result = INT15_32.SetBootSequenceDT(preset);
            }
            else
            {
                result = INT15_64.SetBootSequenceDT(preset);
            }

            if (isDebugEnabled)
            {
                logger.DebugFormat("Result is {0}", result);
            }

            return result;
        }

        public static bool IsBIOSPasswordExist(BIOSUserLevel userlevel)
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called, parameter: {0}", userlevel);
            }

            bool result;
            if (is32Bit)
            {
                result = INT15_32.IsBIOSPasswordExist(userlevel);
            }
            else
            {
                result = INT15_64.IsBIOSPasswordExist(userlevel);
            }

            if (isDebugEnabled)
            {
                logger.DebugFormat("Result is {0}", result);
            }

            return result;
        }

        public static bool SetBIOSPassword(BIOSUserLevel userlevel, char[] password)
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called, parameter: userlevel:{0}, password:{1}", userlevel, password);
            }

            bool result;
            if (is32Bit)
            {
                result = INT15_32.SetBIOSPassword(userlevel, password);
            }
            else
            {
                result = INT15_64.SetBIOSPassword(userlevel, password);
            }

            if (isDebugEnabled)
            {
                logger.DebugFormat("Result is {0}", result);
            }

            return result;
        }
        
        public static bool RemoveBIOSPassword(BIOSUserLevel userlevel)
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called, parameter: {0}", userlevel);
            }

            bool result;
            if (is32Bit)
            {
                result = INT15_32.RemoveBIOSPassword(userlevel);
            }
            else
            {
                result = INT15_64.RemoveBIOSPassword(userlevel);
            }

            if (isDebugEnabled)
            {
                logger.DebugFormat("Result is {0}", result);
            }

            return result;
        }

        public static bool CheckBIOSPassword(BIOSUserLevel userlevel, char[] password)
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called, parameter: userlevel:{0}, password:{1}", userlevel, password);
            }

            bool result;
            if (is32Bit)
            {
                result = INT15_32.CheckBIOSPassword(userlevel, password);
            }
            else
            {
                result = INT15_64.CheckBIOSPassword(userlevel, password);
            }

            if (isDebugEnabled)
            {
                logger.DebugFormat("Result is {0}", result);
            }

            return result;
        }

        public static bool GetFastBoot()
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called");
            }

            bool result;
            if (is32Bit)
            {
                result = INT15_32.GetFastBoot();
            }
            else
            {
                result = INT15_64.GetFastBoot();
            }

            if (isDebugEnabled)
            {
                logger.DebugFormat("Result is {0}", result);
            }

            return result;
        }
        public static bool SetFastBoot(bool state)
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called, parameter: {0}", state);
            }

            bool result;
            if (is32Bit)
            {
                result = INT15_32.SetFastBoot(state);
            }
            else
            {
                result = INT15_64.SetFastBoot(state);
            }

            if (isDebugEnabled)
            {
                logger.DebugFormat("Result is {0}", result);
            }

            return result;
        }

        public static IntPtr GetAssetTag()
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called");
            }

            IntPtr result;
            if (is32Bit)
            {
                result = INT15_32.GetAssetTag();
            }
            else
            {
                result = INT15_64.GetAssetTag();
            }

            if (isDebugEnabled)
            {
                // Reads the returned pointer as a null-terminated ANSI string for the log only;
                // the caller still receives the raw pointer.
                logger.DebugFormat("Result is {0}", Marshal.PtrToStringAnsi(result));
            }

            return result;
        }

        public static bool SetAssetTag(char[] asset)
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called, parameter: {0}", asset);
            }

            bool result;
            if (is32Bit)
            {
                result = INT15_32.SetAssetTag(asset);
            }
            else
            {
                result = INT15_64.SetAssetTag(asset);
            }

            if (isDebugEnabled)
            {
                logger.DebugFormat("Result is {0}", result);
            }

            return result;
        }

        public static IntPtr GetSerialPortStatus(int portNumber)
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called, parameter: {0}", portNumber);
            }

            IntPtr result;
            if (is32Bit)
            {
                result = INT15_32.GetSerialPortStatus(portNumber);
            }
            else
            {
                result = INT15_64.GetSerialPortStatus(portNumber);
            }

            // Unlike most methods here, the result is returned without being logged.
            return result;
        }
        public static IntPtr GetParallelPortStatus()
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called");
            }

            IntPtr result;
            if (is32Bit)
            {
                result = INT15_32.GetParallelPortStatus();
            }
            else
            {
                result = INT15_64.GetParallelPortStatus();
            }

            if (isDebugEnabled)
            {
                // Logs the pointer value itself, an address, not the status it points to.
                logger.DebugFormat("Result is {0}", result);
            }

            return result;
        }

        public static IntPtr GetCPUInfo()
        {
            if (isDebugEnabled)
            {
                logger.DebugFormat("Called");
            }

            IntPtr result;
            if (is32Bit)
            {
                result = INT15_32.GetCPUInfo();
            }
            else
            {
                result = INT15_64.GetCPUInfo();
            }

            // Returned without a log entry, like the serial port status.
            return result;
        }

        /// <summary>
        /// Renders a native byte buffer as hex for the debug log, treating the first 0xff byte as
        /// its end marker. A buffer 01 02 FF gives "buffer length 2, data: 01 02 ", and a zero
        /// pointer gives "NULL BUFFER".
        /// </summary>
        private static string getBufferContentString(IntPtr dataPointer)
        {
            int length = 0;
            if (dataPointer != IntPtr.Zero)
            {
                // The scan counts bytes until it meets 0xff, so the marker itself is neither
                // counted nor printed. The buffer must contain such a byte for the loop to stop.
                while(Marshal.ReadByte(dataPointer, length) != 0xff)
                {
                    ++length;  
                }
                
                byte d;
                StringBuilder b = new StringBuilder();
                b.Append(string.Format("buffer length {0}, data: ", length));
                for(int i = 0; i < length; ++i)
                {
                    d = Marshal.ReadByte(dataPointer, i);
                    b.Append(string.Format("{0:X2} ", d));
                }

                return b.ToString();
            }
            else
            {
                return "NULL BUFFER";
            }
        }
    }
}
