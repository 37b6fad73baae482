/*
 * Detects whether another holder of a named mutex exists and can bring this application's windows
 * forward. The constructor creates the mutex with initial ownership, naming it from the executing
 * assembly name plus the caller's id, and IsSingleInstance reports whether this object created it.
 * Dispose or the finalizer releases that ownership, at most once.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Threading; 
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace eSettings.Library
{
    public class SingleInstance : IDisposable
    {
        private const int SW_NORMAL = 1;
        private const int SW_RESTORE = 9;  
        [DllImport("user32.dll")]  
        public static extern bool IsIconic(IntPtr hWnd);  
        [DllImport("user32.dll")]  
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);  
        [DllImport("user32.dll")]  
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        private Mutex singleInstMutex;
        private bool created; 
        public void Dispose()
        {
            ReleaseMutex();
            GC.SuppressFinalize(this);
        }

        public bool IsSingleInstance
        {
            get { return created; }
        }

        public SingleInstance(string id)
        {
            // With assembly name "eSettings" and id "Main", the mutex name is "eSettingsMain". The
            // flag created is true only if no such mutex existed, in which case this thread owns
            // it.
            this.singleInstMutex = new Mutex(true, String.Format("{0}{1}", Assembly.GetExecutingAssembly().GetName().Name, id), out created);
        }

        ~SingleInstance()
        {
            try
            {
                ReleaseMutex();
            }
            catch (ApplicationException)
            {
                // The finalizer thread does not own the mutex; the system abandons it when the owning thread exits.
            }
        }

        /// <summary>
        /// Restores and focuses the main window of every process whose name equals the entry
        /// assembly name, the current process included. A process with no main window gives a zero
        /// handle.
        /// </summary>
        public void RaiseProcess()
        {
            string fullPath = Assembly.GetEntryAssembly().GetName().Name;

            Process[] processes = Process.GetProcessesByName(fullPath);                        

            foreach (Process p in processes)
            {
                IntPtr hWnd = p.MainWindowHandle;
                if (IsIconic(hWnd))
                {
                    ShowWindowAsync(hWnd, SW_RESTORE);  
                }

                SetForegroundWindow(hWnd);
            }
        }

        private void ReleaseMutex()
        {
            // Releasing only when created avoids an ApplicationException for a mutex this object
            // never owned. Clearing the flag makes later calls no-ops, and IsSingleInstance then
            // reports false.
            if (created)
            {
                singleInstMutex.ReleaseMutex();
                created = false;
            }
        }
    }
}
