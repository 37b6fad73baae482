/*
 * Builds and keeps a list of the computer's infrared devices from the device class enumeration for
 * the infrared class, and rebuilds it when WMI reports a change to Win32_InfraredDevice. The
 * constructor runs Init once and then registers ChangeNotificationCallback with the WMI watcher.
 * Each callback reruns Init and then raises OnChangeNotification with UpdateItem.INFRARED. Init
 * makes one Port per device, sets the aggregate Enabled flag and ends by setting Ready.
 */
using System;
using System.Collections.ObjectModel;
using System.Management;
using System.Runtime.CompilerServices;

using eSettings.Model.Computer.Component;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.Library;
using DeviceStatusInfo = eSettings.Model.Library.WMI.DeviceStatusInfo;
using eSettings.Logger;

namespace eSettings.Model.Computer.Component
{
    class IRPorts:MarshalByRefObject, IPorts, IActive
    {
        #region Member variables
        /// <summary>
        /// Holds the list last published by Init. Init swaps in a fully built collection instead of
        /// editing this one, so a reader sees either the old list or the new one, never a partly
        /// filled one.
        /// </summary>
        Collection<IPort> irPortDevices;

        private OnChangeNotificationHandler OnChangeNotificationHandler;

        private bool exist = false;
        /// <summary>
        /// True when at least one device found by the last Init was enabled. For example, two
        /// devices with one enabled and one disabled give true.
        /// </summary>
        private bool enabled = false;

        /// <summary>
        /// Set to true at the end of Init, and read or written only under lock (this) through the
        /// Ready property.
        /// </summary>
        private bool ready = false;

        #endregion

        #region Interface implementation
        /// <summary>
        /// A collection of IR port devices items present in the computer
        /// </summary>
        public Collection<IPort> PortDevices
        {
            get
            {
                // Returns an empty collection instead of null if Init has not yet assigned one,
                // for instance when Init threw inside the constructor.
                if (irPortDevices == null)
                {
                    irPortDevices = new Collection<IPort>();
                }

                return irPortDevices;
            }
        }

        /// <summary>
        /// Whether IR port devices are present in the computer or not
        /// </summary>
        public bool Exist
        {
            get
            {
                return exist;
            }
        }

        /// <summary>
        /// Whether IR port devices are enabled or not
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
        }

        public bool Ready
        {
            get
            {
                bool result;
                lock (this)
                {
                    result = ready;
                }
                return result;
            }
            set
            {
                lock (this)
                {
                    ready = value;
                }
            }
        }


        public event OnChangeNotificationHandler OnChangeNotification
        {
            // MethodImplOptions.Synchronized on an instance accessor locks this instance, the same
            // monitor Ready uses, so subscribing waits while Ready is being read or written.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnChangeNotificationHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnChangeNotificationHandler -= value;
            }
        }
        #endregion

        #region Constructor
        public IRPorts()
        {
            try
            {
                // Init runs before the watcher is registered, so the list exists before any change
                // callback can run. If Init throws, the watcher is never registered, Ready stays
                // false and the failure is only logged at debug level.
                Init();
                WMI.Watcher(new WMIChangeNotification("Win32_InfraredDevice",
                    new EventArrivedEventHandler(ChangeNotificationCallback)));
            }
            catch (Exception e)
            {
                LogWrapper.DebugFormat("[IRPorts] {0}\n{1}", e.Message, e.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Initialize port
        /// </summary>
        private void Init()
        {
            LogWrapper.InfoFormat("[IRPorts]: Start to retrieve IR port information from SetupAPI");
            DeviceClass deviceClass = new DeviceClass(DeviceGUID.Infrared);
            // Reset before the scan so a refresh in which every device became disabled reports
            // false.
            enabled = false;

            // Fill a fresh collection and publish it once complete
            Collection<IPort> devices = new Collection<IPort>();

            //creates port object
            Port portDevice;
            //Port device will only have device name and status
            //Port name is same as device name
            foreach (Device device in deviceClass.Devices)
            {
                //Initiate Port device object
                portDevice = new Port();
                portDevice.Name = device.Name;
                if (device.Enabled)
                {
                    portDevice.status = DeviceStatusInfo.Enabled;
                    enabled = true;
                }
                else
                {
                    portDevice.status = DeviceStatusInfo.Disabled;
                }

                LogWrapper.DebugFormat("[IRPorts]: Device name = {0}", portDevice.Name);
                LogWrapper.DebugFormat("[IRPorts]: Device status = {0}", portDevice.Status.ToString());
                devices.Add(portDevice);
            }
            
            irPortDevices = devices;

            LogWrapper.DebugFormat("[IRPorts]: devices.Count = {0}", PortDevices.Count);
            Ready = true;
            LogWrapper.InfoFormat("[IRPorts]: End to retrieve IR port information from SetupAPI");
        }

        /// <summary>
        /// Changes notification callback to support IR port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void ChangeNotificationCallback(object sender, EventArrivedEventArgs e)
        {
            LogWrapper.InfoFormat("[IRPorts]: received IRPorts change notification");
            // Refreshes first so handlers that read PortDevices after the event get the new list.
            Init();

            if (OnChangeNotificationHandler != null)
            {
                OnChangeNotificationHandler(this, new UpdateEventArgs(UpdateItem.INFRARED));
            }
        }
    }
}
