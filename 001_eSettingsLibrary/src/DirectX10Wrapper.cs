/*
 * Exposes graphics-adapter queries from a native helper library to managed code, choosing the
 * 32-bit or 64-bit build of that library by the process pointer size. Each public method first
 * checks that the matching DLL exists in the application base directory and only then calls
 * through P/Invoke. When the DLL is absent, the method returns a neutral default (false,
 * IntPtr.Zero or an empty string) instead of throwing DllNotFoundException. The two private nested
 * classes hold identical extern declarations that differ only in the DLL they bind to, and no
 * state is kept between calls.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;


namespace eSettings.Library
{
    public class DirectX10Wrapper
    {
        /// <summary>
        /// These are bare file names, so the loader resolves them on the first call, while the
        /// public methods only check for them under the application base directory.
        /// </summary>
        private const string DXNative32Dll = "DXNativeIface.dll";
        private const string DXNative64Dll = "DXNativeIface_64.dll";

        /// <summary>
        /// These bindings are used only when IntPtr.Size is 4, meaning a 32-bit process, because a
        /// process of one bitness cannot load the other's DLL.
        /// </summary>
        private class DirectX10Wrapper_32
        {
            [DllImport(DXNative32Dll)]
            public static extern bool HasWDDMDriver();

            [DllImport(DXNative32Dll)]
            public static extern IntPtr GetSharedSystemMemory();

            [DllImport(DXNative32Dll)]
            public static extern IntPtr GetDedicatedVideoMemory();

            [DllImport(DXNative32Dll)]
            public static extern IntPtr GetDedicatedSystemMemory();

            [DllImport(DXNative32Dll)]
            public static extern IntPtr GetDescription();
        }

        private class DirectX10Wrapper_64
        {
            [DllImport(DXNative64Dll)]
            public static extern bool HasWDDMDriver();

            [DllImport(DXNative64Dll)]
            public static extern IntPtr GetSharedSystemMemory();

            [DllImport(DXNative64Dll)]
            public static extern IntPtr GetDedicatedVideoMemory();

            [DllImport(DXNative64Dll)]
            public static extern IntPtr GetDedicatedSystemMemory();

            [DllImport(DXNative64Dll)]
            public static extern IntPtr GetDescription();
        }

        /// <summary>
        /// Returns false both when the native call reports false and when the DLL for this bitness
        /// is absent, so callers cannot tell those two cases apart.
        /// </summary>
        public static bool HasWDDMDriver()
        {
            if (IntPtr.Size == 4)
            {
                if (File.Exists(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, DXNative32Dll)))
                {
                    return DirectX10Wrapper_32.HasWDDMDriver();
                }
            }
            else
            {
                if (File.Exists(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, DXNative64Dll)))
                {
                    return DirectX10Wrapper_64.HasWDDMDriver();
                }
            }

            return false;
        }

        /// <summary>
        /// Memory amounts come back as pointer-sized integers: 32 bits wide in a 32-bit process and
        /// 64 bits in a 64-bit one. IntPtr.Zero also stands for an absent DLL.
        /// </summary>
        public static IntPtr GetSharedSystemMemory()
        {
            if (IntPtr.Size == 4)
            {
                if (File.Exists(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, DXNative32Dll)))
                {
                    return DirectX10Wrapper_32.GetSharedSystemMemory();
                }
            }
            else
            {
                if (File.Exists(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, DXNative64Dll)))
                {
                    return DirectX10Wrapper_64.GetSharedSystemMemory();
                }
            }

            return IntPtr.Zero;
        }

        public static IntPtr GetDedicatedVideoMemory()
        {
            if (IntPtr.Size == 4)
            {
                if (File.Exists(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, DXNative32Dll)))
                {
                    return DirectX10Wrapper_32.GetDedicatedVideoMemory();
                }
            }
            else
            {
                if (File.Exists(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, DXNative64Dll)))
                {
                    return DirectX10Wrapper_64.GetDedicatedVideoMemory();
                }
            }

            return IntPtr.Zero;
        }

        public static IntPtr GetDedicatedSystemMemory()
        {
            if (IntPtr.Size == 4)
            {
                if (File.Exists(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, DXNative32Dll)))
                {
                    return DirectX10Wrapper_32.GetDedicatedSystemMemory();
                }
            }
            else
            {
                if (File.Exists(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, DXNative64Dll)))
                {
                    return DirectX10Wrapper_64.GetDedicatedSystemMemory();
                }
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// The native function returns a pointer to an ANSI string, which is converted here. A null
        /// pointer or an absent DLL gives "".
        /// </summary>
        public static string GetDescription()
        {
            IntPtr description= IntPtr.Zero;

            if (IntPtr.Size == 4)
            {
                if (File.Exists(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, DXNative32Dll)))
                {
                    description= DirectX10Wrapper_32.GetDescription();
                }
            }
            else
            {
                if (File.Exists(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, DXNative64Dll)))
                {
                    description= DirectX10Wrapper_64.GetDescription();
                }
            }

            // The native buffer is copied into a managed string and is not freed here.
            string _description = (description != IntPtr.Zero) ? Marshal.PtrToStringAnsi(description) : "";

            return _description;
        }
    }
}
