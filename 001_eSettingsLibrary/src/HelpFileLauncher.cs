/*
 * Opens a compiled HTML help (.CHM) file in a separate process and brings its window to the front.
 * LaunchHelp builds the file path from an optional folder, a base name and the current UI culture,
 * and falls back to an English file when no localized one exists. The working directory is read
 * once from the registry and cached in a shared ProcessStartInfo. Only one help process is tracked
 * at a time: the Exited handler disposes it and clears the field so the next launch can start
 * another, and Close asks it to shut its main window. A mutex serializes launches and a lock
 * object guards the process field.
 */
using System;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using Framework.Utility;

namespace eSettings.Library
{
    public class HelpFileLauncher
    {
        /// <summary>
        /// These are window-show commands for ShowWindow; this class uses only SW_RESTORE.
        /// </summary>
        public const int SW_HIDE = 0;
        public const int SW_SHOWNORMAL = 1;
        public const int SW_NORMAL = 1;
        public const int SW_SHOWMINIMIZED = 2;
        public const int SW_SHOWMAXIMIZED = 3;
        public const int SW_MAXIMIZE = 3;
        public const int SW_SHOWNOACTIVATE = 4;
        public const int SW_SHOW = 5;
        public const int SW_MINIMIZE = 6;
        public const int SW_SHOWMINNOACTIVE = 7;
        public const int SW_RESTORE = 9;
        public const int SW_SHOWDEFAULT = 10;
        public const int SW_FORCEMINIMIZE = 11;
        public const int SW_MAX = 11;
        // https://msdn.microsoft.com/zh-tw/library/windows/desktop/ms633545(v=vs.85).aspx
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        private static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);
        private static readonly IntPtr HWND_TOP = new IntPtr(0);
        private static readonly IntPtr HWND_BOTTOM = new IntPtr(1);

        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOREDRAW = 0x0008;
        private const uint SWP_NOACTIVATE = 0x0010;
        private const uint SWP_FRAMECHANGED = 0x0020;  /* The frame changed: send WM_NCCALCSIZE */
        private const uint SWP_SHOWWINDOW = 0x0040;
        private const uint SWP_HIDEWINDOW = 0x0080;
        private const uint SWP_NOCOPYBITS = 0x0100;
        private const uint SWP_NOOWNERZORDER = 0x0200;  /* Don't do owner Z ordering */
        private const uint SWP_NOSENDCHANGING = 0x0400;/* Don't send WM_WINDOWPOSCHANGING */
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        /// <summary>
        /// Registry key under HKEY_LOCAL_MACHINE whose BaseFolder value becomes the working
        /// directory of the help process.
        /// </summary>
        private const string ETFRegistry = "SOFTWARE\\Alririo\\Empowering Technology 3.0\\Framework";
        /// <summary>
        /// Created on the first launch and reused afterwards, so the registry is read at most once
        /// per process, even when that read fails.
        /// </summary>
        private static ProcessStartInfo startInfo = null;

        /// <summary>
        /// The running help process, or null when none has been started or the last one has exited.
        /// </summary>
        private static Process helpFileProcess = null;
        /// <summary>
        /// Created unowned. LaunchHelp takes it with a one-second timeout and releases it at the
        /// end.
        /// </summary>
        private static Mutex helpFileMutex = new Mutex(false);
        private static object helpFileProcessLock = new object();

        /// <summary>
        /// Polls for a top-level window of class "HH Parent" with the given title, sleeping 500 ms
        /// after each miss. It gives up after the sixth miss, about three seconds in all. If the
        /// window is found, it is restored and focused, and only then does the method return true.
        /// </summary>
        public static bool BringUpWindowByCaption(string caption)
        {
            bool result = false;

            if (caption != null)
            {
                int win = 0;
                int nTimes = 0;

                while ((win = FindWindow("HH Parent", caption)) == 0)
                {
                    System.Threading.Thread.Sleep(500);
                    nTimes++;
                    if (nTimes > 5)
                    {
                        // Coult not found Help file window
                        break;
                    }
                }
                if (win != 0)
                {
                    ShowWindow((IntPtr)win, SW_RESTORE);
                    SetForegroundWindow((IntPtr)win);
                    result = true;
                }
            }

            return result;
        }

        public static void LaunchHelp(string folderName, string helpFileBaseName, string caption)
        {
            // If another launch holds the mutex for more than one second, this call returns
            // without doing anything.
            bool lockMutex = helpFileMutex.WaitOne(1000, false);
            if (lockMutex == false)
                return;

            if (helpFileBaseName != null && helpFileBaseName != "")
            {
                if (startInfo == null)
                {
                    startInfo = new ProcessStartInfo();
                    try
                    {
                        RegistryKey rk = Registry.LocalMachine.OpenSubKey(ETFRegistry, false);
                        if (rk != null)
                        {
                            Object obj = rk.GetValue("BaseFolder", null);
                            if (obj != null)
                            {
                                startInfo.WorkingDirectory = obj.ToString();
                            }
                            rk.Close();
                        }
                    }
                    catch
                    {
                        //E.g. Administration right shortage
                    }
                }

                // With folderName "Tools" and base name "Guide", fn is "Tools\Help Files\Guide". A
                // null folder gives a path starting with "\Help Files\".
                string fn = string.Format("{0}\\Help Files\\{1}", (folderName != null) ? folderName : "", helpFileBaseName);
                // The parent culture is preferred, so "de-DE" becomes "de". When the parent is the
                // invariant culture, whose name is empty, the full culture name is used instead.
                string cultureName = eAPHelper.GetCurrentUICulture().Parent.Name;

                if (string.IsNullOrEmpty(cultureName))
                {
                    cultureName = eAPHelper.GetCurrentUICulture().Name;
                }

                // The Chinese neutral cultures are mapped to the names zh-CHT and zh-CHS, so the
                // file suffix uses those forms.
                switch (cultureName.ToLower())
                {
                    case "zh-hant":
                        cultureName = "zh-CHT";
                        break;
                    case "zh-hans":
                        cultureName = "zh-CHS";
                        break;
                    default:
                        break;
                }

                // Continuing the example, this gives "Tools\Help Files\Guide_de.CHM".
                string localizedFilePath = string.Format("{0}{1}.CHM", fn, cultureName != null && cultureName.Length > 0 ? "_" + cultureName : "");
                try
                {
                    // The localized file is looked up relative to the cached working directory. If
                    // it is not there, "Tools\Help Files\Guide_en.CHM" is chosen instead.
                    if (File.Exists(startInfo.WorkingDirectory + "\\" + localizedFilePath))
                    {
                        fn = localizedFilePath;
                    }
                    else
                    {
                        fn = fn + "_en" + ".CHM";
                    }

                    startInfo.FileName = fn;

                    lock (helpFileProcessLock)
                    {
                        // A help process that is still running is not replaced, so a second
                        // request only brings the existing window forward, even if it names a
                        // different file.
                        if (helpFileProcess == null)
                        {
                            helpFileProcess = Process.Start(startInfo);
                            helpFileProcess.Exited += new EventHandler(helpFileProcess_Exited);
                            helpFileProcess.EnableRaisingEvents = true;
                        }
                    }
                    // Runs whether or not a new process was started, and can block this thread for
                    // about three seconds while polling.
                    BringUpWindowByCaption(caption);
                }
                catch (Exception)
                {
                    // Coult not load Help file
                }
            }
            helpFileMutex.ReleaseMutex();            
        }

        /// <summary>
        /// Only requests a close of the main window. The process field is cleared later by the
        /// Exited handler, not here.
        /// </summary>
        public static void Close()
        {
            lock (helpFileProcessLock)
            {
                if (helpFileProcess != null)
                {
                    helpFileProcess.CloseMainWindow();
                }
            }
        }

        /// <summary>
        /// Runs because EnableRaisingEvents was set. Disposing the process and setting the field to
        /// null under the lock lets the next LaunchHelp start a fresh process.
        /// </summary>
        static void helpFileProcess_Exited(object sender, EventArgs e)
        {
            lock (helpFileProcessLock)
            {
                if (helpFileProcess != null)
                {
                    helpFileProcess.Dispose();
                }
                helpFileProcess = null;
            }
        }
    }
}
