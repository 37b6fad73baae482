/*
 * Keeps a list of installed modems, each with its device name and, when a driver key is known,
 * driver and firmware versions read from the registry. The list is first filled on a thread-pool
 * worker started by the constructor. It is rebuilt either by Invalidate or by
 * ChangeNotificationCallback, which the constructor registers with WMI.Watcher for
 * Win32_POTSModem; both clear the list, rerun QueryProc and then raise OnChangeNotification with
 * UpdateItem.MODEM. Ready is false while a rebuild runs, and the list and the flag share
 * lock(this).
 */
using System;
using System.Management;
using System.Collections.ObjectModel;
using Microsoft.Win32;

using eSettings.Logger;
using eSettings.Model.Library;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;

namespace eSettings.Model.Computer.Component
{
    /// <summary>
    /// Plain value holder for one modem; every string starts empty, so unset fields never read as
    /// null.
    /// </summary>
    class Modem : MarshalByRefObject, IModem
    {
        private string devName = "";
        public string DeviceName
        {
            get { return devName; }
            set { devName = value; }
        }

        private string driverVersion = "";
        public string DriverVersion
        {
            get { return driverVersion; }
            set { driverVersion = value; }
        }

        private string firmwareVersion = "";
        public string FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        #region Class Constructors
        public Modem()
        {
        }

        public Modem(string name)
        {
            devName = name;
        }

        public Modem(string name, string driverVer, string firmwareVer)
        {
            devName = name;
            driverVersion = driverVer;
            firmwareVersion = firmwareVer;
        }
        #endregion
    }

    class Modems : MarshalByRefObject, IModems, IActive
    {
        #region Class Properties
        /// <summary>
        /// Created on first access; QueryProc adds to it and both refresh paths clear it, each
        /// inside lock(this).
        /// </summary>
        private Collection<IModem> modemDevices;
        public Collection<IModem> ModemDevices
        {
            get
            {
                if (modemDevices == null)
                {
                    modemDevices = new Collection<IModem>();
                }
                return modemDevices;
            }
        }

        private bool ready = false;
        public bool Ready
        {
            get { lock (this) return ready; }
            set { lock (this) ready = value; }
        } 
        #endregion

        /// <summary>
        /// Blocks the caller until the refresh finishes: Ready is cleared before the list is
        /// emptied and the worker queued, then polled every 5 ms until QueryProc sets it, and only
        /// then are listeners notified.
        /// </summary>
        public void Invalidate()
        {
            LogWrapper.DebugFormat("[MODEM] Client requests to invalidate modem information");
            this.Ready = false;
            lock (this)
            {
                if (ModemDevices.Count > 0)
                {
                    ModemDevices.Clear();
                }
            }
            this.QueryModemDevice();

            while (this.Ready == false)
            {
                System.Threading.Thread.Sleep(5);
            }

            if (this.OnChangeNotification != null)
            {
                this.OnChangeNotification(this, new UpdateEventArgs(UpdateItem.MODEM));
            }
        }

        #region Implement for OnChangeNotification event of IModems interface
        /// <summary>
        /// Raised by both refresh paths once the list is rebuilt; the constructor's initial query
        /// raises nothing.
        /// </summary>
        public event OnChangeNotificationHandler OnChangeNotification;
        #endregion Implement for OnChangeNotification event of IModems interface

        #region Class Methods
        /// <summary>
        /// Starts the first enumeration on a worker before registering the change callback; Ready
        /// is false until that worker finishes.
        /// </summary>
        public Modems()
        {
            this.QueryModemDevice();
            eSettings.Model.Library.WMI.Watcher(
                new eSettings.Model.Library.WMIChangeNotification("Win32_POTSModem", new EventArrivedEventHandler(ChangeNotificationCallback)));
        }

        private void QueryModemDevice()
        {
            // Returns at once; QueryProc runs on a thread-pool thread and signals completion
            // through Ready.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(QueryProc));
        }

        /// <summary>
        /// Also called directly by ChangeNotificationCallback on that handler's own thread. Ready
        /// is set at the end even when no modem devices are found, so waiting callers are released.
        /// </summary>
        private void QueryProc(object stateInfo)
        {
            eSettings.Logger.LogWrapper.Info("[MODEM]: Start to retrieve modem information from SetupAPI");
            
            DeviceClass deviceClass = new DeviceClass(DeviceGUID.Modem);
            if (deviceClass.Devices.Count > 0)
            {
                foreach (Device device in deviceClass.Devices)
                {
                    Modem modem = new Modem();

                    modem.DeviceName = device.Name;
                    LogWrapper.DebugFormat("[MODEM]: DeviceName      = {0}", modem.DeviceName);
                    // Devices without a driver key keep empty version strings.
                    if (device.DriverKey != null && device.DriverKey != "")
                    {
                        GetDriverVersion(ref modem, device.DriverKey);
                        LogWrapper.DebugFormat("[MODEM]: Driver version   = {0}", modem.DriverVersion);
                        LogWrapper.DebugFormat("[MODEM]: Fireware version = {0}", modem.FirmwareVersion);
                    }
                    lock (this)
                    {
                        // Added one at a time under lock(this) while Ready is still false, so a
                        // reader that ignores Ready can see a partial list.
                        ModemDevices.Add(modem);
                    }
                }
            }
            this.Ready = true;
            LogWrapper.InfoFormat("[MODEM]: Finish to retrieve modem information from SetupAPI");
        }

        private void GetDriverVersion(ref Modem modem, string driverkey)
        {
            try
            {
                // Opened read-only under the driver key. A missing key leaves both versions empty,
                // and any exception is logged and swallowed, so one bad device does not stop the
                // enumeration.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Class\" + driverkey, false);
                if (key != null)
                {
                    object propertyValue = key.GetValue("DriverVersion", null);
                    modem.DriverVersion = (propertyValue == null) ? "" : propertyValue.ToString();

                    propertyValue = key.GetValue("FwVersion", null);
                    modem.FirmwareVersion = (propertyValue == null) ? "" : propertyValue.ToString();

                    key.Close();
                }
            }
            catch (System.Exception e)
            {
                LogWrapper.ErrorFormat("{0}\n{1}", e.Message, e.StackTrace);
            }
        }

	    #region Handler WMI change notification
	    /// <summary>
	    /// Handle modem change notification from WMI watcher
	    /// </summary>
	    private void ChangeNotificationCallback( object sender, EventArrivedEventArgs e )
	    {
            // Waits for a refresh in progress: after four 50 ms sleeps, about 200 ms, a Ready that
            // is still false makes it return and the event is dropped. Otherwise it clears the
            // list and reruns QueryProc synchronously on this thread before notifying.
            LogWrapper.InfoFormat("[MODEM]: receive modem change notification");
            int cnt = 4;
            while (this.Ready == false)
            {
                LogWrapper.InfoFormat("[MODEM]: modem is not ready");
                if (cnt == 0)
                {
                    return;
                }
                System.Threading.Thread.Sleep(50);
                cnt--;
            }

            this.Ready = false;
            lock (this)
            {
                if (ModemDevices.Count > 0)
                {
                    ModemDevices.Clear();
                }
            }

            QueryProc(null);

            // Send change notification to clients
            if (this.OnChangeNotification != null)
            {
                this.OnChangeNotification(this, new UpdateEventArgs(UpdateItem.MODEM));
            }
        } 
	    #endregion
        #endregion
    }
}
