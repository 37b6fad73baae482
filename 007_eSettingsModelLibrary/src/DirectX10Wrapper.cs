/*
 * Exposes graphics-adapter queries (WDDM driver presence, shared and dedicated memory amounts,
 * adapter description) from a native library. Each public method checks the pointer size of the
 * running process and forwards to the matching 32-bit or 64-bit import class. The two import
 * classes declare the same entry points and differ only in the DLL name. Memory figures are
 * returned as pointer-sized values as the native side gives them.
 */
using System;
using System.Runtime.InteropServices;

namespace eSettings.Model.Library
{
    public class DirectX10Wrapper
    {
		/// <summary>
		/// Imports for a 32-bit process; the DLL is loaded only when one of these members is first
		/// called.
		/// </summary>
		private class DirectX10Wrapper_32
		{
			[DllImport("DXNativeIface.dll")]
			public static extern bool HasWDDMDriver();

			[DllImport("DXNativeIface.dll")]
			public static extern IntPtr GetSharedSystemMemory();

			[DllImport("DXNativeIface.dll")]
			public static extern IntPtr GetDedicatedVideoMemory();

			[DllImport("DXNativeIface.dll")]
			public static extern IntPtr GetDedicatedSystemMemory();

			[DllImport("DXNativeIface.dll")]
			public static extern IntPtr GetDescription();
		}

		/// <summary>
		/// Imports for a 64-bit process, with the same signatures as the 32-bit class.
		/// </summary>
		private class DirectX10Wrapper_64
		{
			[DllImport("DXNativeIface_64.dll")]
			public static extern bool HasWDDMDriver();

			[DllImport("DXNativeIface_64.dll")]
			public static extern IntPtr GetSharedSystemMemory();

			[DllImport("DXNativeIface_64.dll")]
			public static extern IntPtr GetDedicatedVideoMemory();

			[DllImport("DXNativeIface_64.dll")]
			public static extern IntPtr GetDedicatedSystemMemory();

			[DllImport("DXNativeIface_64.dll")]
			public static extern IntPtr GetDescription();
		}

		public static bool HasWDDMDriver()
		{
			// A 4-byte pointer means a 32-bit process; any other size takes the 64-bit library, so
			// only one of the two DLLs is needed at run time.
			if (IntPtr.Size == 4)
			{
				return DirectX10Wrapper_32.HasWDDMDriver();
			}
			return DirectX10Wrapper_64.HasWDDMDriver();
		}

		public static IntPtr GetSharedSystemMemory()
		{
			if (IntPtr.Size == 4)
			{
				return DirectX10Wrapper_32.GetSharedSystemMemory();
			}
			return DirectX10Wrapper_64.GetSharedSystemMemory();
		}

		public static IntPtr GetDedicatedVideoMemory()
		{
			if (IntPtr.Size == 4)
			{
				return DirectX10Wrapper_32.GetDedicatedVideoMemory();
			}
			return DirectX10Wrapper_64.GetDedicatedVideoMemory();
		}

		public static IntPtr GetDedicatedSystemMemory()
		{
			if (IntPtr.Size == 4)
			{
				return DirectX10Wrapper_32.GetDedicatedSystemMemory();
			}
			return DirectX10Wrapper_64.GetDedicatedSystemMemory();
		}

		public static string GetDescription()
		{
			IntPtr pStr;

			if (IntPtr.Size == 4)
			{
				pStr = DirectX10Wrapper_32.GetDescription();
			}
			else
			{
				pStr = DirectX10Wrapper_64.GetDescription();
			}

			// Copies the ANSI text up to its first null byte into a managed string; a zero pointer
			// yields null.
			string description = Marshal.PtrToStringAnsi(pStr);
			return description;
		}
    }
}
