/*
 * Lists the devices of the imaging device class on a thread-pool thread that the constructor
 * starts. Each device name is paired with the DriverVersion value under its driver key, and Ready
 * is set at the end. WebcamChangeNotificationCallback waits briefly for Ready, then clears and
 * re-runs the query on the caller's thread. It raises OnChangeNotification only when the resulting
 * name list differs from the old one, counting duplicates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using Microsoft.Win32;

using eSettings.Logger;
using eSettings.Model.Library;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;

namespace eSettings.Model.Computer.Component
{
    /// <summary>
    /// Webcams, the devices of the imaging device class, read from SetupAPI; the version is the
    /// driver version kept under the device's driver key.
    /// </summary>
    class WebCams : MarshalByRefObject, IWebCams, IActive
    {
        private Collection<IWebCam> webCamDevices;
        /// <summary>
        /// Created on first use; QueryProc adds to it under lock(this), the same lock that Ready
        /// uses.
        /// </summary>
        public Collection<IWebCam> WebCamDevices
        {
            get
            {
                if (webCamDevices == null)
                {
                    webCamDevices = new Collection<IWebCam>();
                }
                return webCamDevices;
            }
        }

        private bool ready = false;
        public bool Ready
        {
            get { lock (this) return ready; }
            set { lock (this) ready = value; }
        }

        public event OnChangeNotificationHandler OnChangeNotification;

        public WebCams()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryProc));
        }

        /// <summary>
        /// Adds to WebCamDevices without clearing it, so a repeated run depends on the caller
        /// clearing the list first.
        /// </summary>
        private void QueryProc(object stateInfo)
        {
            LogWrapper.Info("[WEBCAM]: Start to retrieve webcam information from SetupAPI");

            DeviceClass deviceClass = new DeviceClass(DeviceGUID.Image);
            foreach (Device device in deviceClass.Devices)
            {
                // A device without a driver key gets an empty version.
                WebCam webcam = new WebCam(device.Name, GetDriverVersion(device.DriverKey));
                LogWrapper.DebugFormat("[WEBCAM]: Device name = {0}, version = {1}", webcam.DeviceName, webcam.Version);
                lock (this)
                {
                    WebCamDevices.Add(webcam);
                }
            }

            Ready = true;
            LogWrapper.Info("[WEBCAM]: Finish to retrieve webcam information from SetupAPI");
        }

        private string GetDriverVersion(string driverKey)
        {
            string version = "";
            // A null or empty key skips the registry read; any registry failure is logged and
            // leaves the version empty.
            if (driverKey != null && driverKey != "")
            {
                try
                {
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(ConstDef.CONTROLSET_CONTROL_CLASS_REG + "\\" + driverKey, false);
                    if (key != null)
                    {
                        object propertyValue = key.GetValue("DriverVersion", null);
                        version = (propertyValue == null) ? "" : propertyValue.ToString();
                        key.Close();
                    }
                }
                catch (System.Exception e)
                {
                    LogWrapper.ErrorFormat("{0}\n{1}", e.Message, e.StackTrace);
                }
            }
            return version;
        }

        /// <summary>
        /// Called on a USB device change: reads the webcams again and notifies when the set changed.
        /// </summary>
        public void WebcamChangeNotificationCallback()
        {
            LogWrapper.Debug("[WEBCAM]: Receive device change notification.");
            // Allows the startup query at most 4 × 50 ms; if it is still running, the change is
            // ignored.
            int cnt = 4;
            while (this.Ready == false)
            {
                if (cnt == 0)
                {
                    return;
                }
                Thread.Sleep(50);
                cnt--;
            }

            List<string> oldNames = new List<string>();
            foreach (IWebCam webcam in WebCamDevices)
            {
                oldNames.Add(webcam.DeviceName);
            }

            WebCamDevices.Clear();
            // Re-runs the query on this thread, so the comparison below sees the fresh list.
            QueryProc(null);

            // Counts must match, and each new name must remove one old entry. For example, old [A,
            // A] and new [A, B] differ because removing B fails.
            bool same = (oldNames.Count == WebCamDevices.Count);
            foreach (IWebCam webcam in WebCamDevices)
            {
                same = same && oldNames.Remove(webcam.DeviceName);
            }

            if (!same && OnChangeNotification != null)
            {
                LogWrapper.Debug("[WEBCAM]: Send webcam change notification");
                OnChangeNotification(this, new UpdateEventArgs(UpdateItem.WEBCAM));
            }
        }
    }
}
