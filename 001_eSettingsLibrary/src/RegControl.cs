/*
 * Reads and writes single registry values addressed by one string that joins a root, a key path
 * and a value name. OpenRegValue splits that string, opens the key under HKEY_LOCAL_MACHINE or
 * HKEY_CURRENT_USER and hands back the open key with the value name. RegGetValue and RegSetValue
 * use that pair, close the key and swallow failures in the read or write itself.
 * GetBoolRegistryConfig builds on both to read a 0/1 flag that falls back to writing 1.
 */
using System;
using System.Collections;
using Microsoft.Win32;

namespace eSettings.Library
{
    /// <summary>
    /// Registry控制
    /// </summary>
    public class RegControl
    {
        /// <summary>
        /// 获取指定路径下注冊表的值
        /// </summary>
        /// <param name="fullValuePath">value的路径</param>
        /// <returns></returns>
        public static object RegGetValue(string fullValuePath)
        {
            // Exceptions raised inside OpenRegValue happen outside the try below and reach the
            // caller.
            ArrayList oValue = OpenRegValue(fullValuePath, RegOpenType.READ);
            object resultValue = null;
            if (oValue != null)
            {
                try
                {
                    RegistryKey pRegKey = (RegistryKey)oValue[0];
                    string pSubKey = (string)oValue[1];

                    if (pRegKey != null)
                    {
                        // GetValue gives null when the value name does not exist under the key.
                        resultValue = pRegKey.GetValue(pSubKey);
                        pRegKey.Close();
                    }
                }
                catch { }
            }
            return resultValue;
        }

        /// <summary>
        /// 设置指定路径下注冊表的值
        /// </summary>
        /// <param name="fullValuePath">value的路径</param>
        /// <returns></returns>
        public static void RegSetValue(string fullValuePath, object value)
        {
            ArrayList oValue = OpenRegValue(fullValuePath, RegOpenType.WRITE);
            if (oValue == null) { return; } // wrong path

            try
            {
                RegistryKey pRegKey = (RegistryKey)oValue[0];
                string pSubKey = (string)oValue[1];

                if (pRegKey != null)
                {
                    // With an int argument, SetValue stores a DWORD, which is what
                    // GetBoolRegistryConfig writes.
                    pRegKey.SetValue(pSubKey, value);
                    pRegKey.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns a two-item list, the open RegistryKey followed by the value name, or null when
        /// the key could not be opened; the caller owns the key and must close it.
        /// </summary>
        public static System.Collections.ArrayList OpenRegValue(string fullValuePath, RegOpenType type)
        {

            // Any path not starting with an HKCU prefix, including an unknown root, stays on
            // LocalMachine.
            int nType = 0; // 类型为LocalMachine
            string strRegKeyPath, strRegKey1; ;
            RegistryKey pRegKey1 = null;

            if (fullValuePath.StartsWith("HKLM") || fullValuePath.StartsWith("HKEY_LOCAL_MACHINE"))
            {
                nType = 0; // 类型为LocalMachine
            }
            else
            {
                if (fullValuePath.StartsWith("HKCU") || fullValuePath.StartsWith("HKEY_CURRENT_USER"))
                {
                    nType = 1; // 类型为CurrentUser
                }
            }

            // Example: "HKCU\Software\App\Enabled" gives the value name "Enabled"; trimming those
            // 7 characters leaves "HKCU\Software\App\", and removing through the first backslash
            // gives the key path "Software\App\". A path with no backslash becomes the value name
            // in full, with an empty key path.
            strRegKey1 = fullValuePath.Remove(0, fullValuePath.LastIndexOf("\\") + 1);
            strRegKeyPath = fullValuePath.Remove(fullValuePath.Length - strRegKey1.Length, strRegKey1.Length).Remove(0, fullValuePath.IndexOf("\\") + 1);

            switch (nType)
            {
                case 0:
                    // Read mode opens the key read-only and gives null for a missing key; write
                    // mode uses CreateSubKey, which creates missing keys and opens them writable.
                    if (type == RegOpenType.READ)
                    {
                        pRegKey1 = Registry.LocalMachine.OpenSubKey(strRegKeyPath);
                    }
                    else
                    {
                        pRegKey1 = Registry.LocalMachine.CreateSubKey(strRegKeyPath);                  
                    }
                    break;
                case 1:
                    if (type == RegOpenType.READ)
                    {
                        pRegKey1 = Registry.CurrentUser.OpenSubKey(strRegKeyPath);
                    }
                    else
                    {
                        pRegKey1 = Registry.CurrentUser.CreateSubKey(strRegKeyPath);
                    }                    
                    break;
                default:
                    break;
            }

            if (pRegKey1 == null)
            {
                return null;
            }
            System.Collections.ArrayList oValue = new System.Collections.ArrayList();
            oValue.Add(pRegKey1);
            oValue.Add(strRegKey1);
            return oValue;
        }

        public enum RegOpenType
        {
            READ,
            WRITE,
        }

        /// <summary>
        /// 读取布尔型注冊表配置，缺失或无效时写入1并返回true
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool GetBoolRegistryConfig(string path)
        {
            bool value;
            object oValue = RegGetValue(path);
            if (oValue != null)
            {
                try
                {
                    // Any value convertible to an int other than 1 counts as false, for example
                    // the string "0" or the number 2.
                    if (Convert.ToInt32(oValue) == 1)
                    {
                        value = true;
                    }
                    else
                    {
                        value = false;
                    }
                }
                catch
                {
                    // Data that cannot be converted, such as the string "abc" (FormatException) or
                    // a binary value (InvalidCastException), is overwritten with 1.
                    value = true;
                    RegSetValue(path, 1);
                }
            }
            else
            {
                value = true;
                RegSetValue(path, 1);
            }
            return value;
        }
    }
}
