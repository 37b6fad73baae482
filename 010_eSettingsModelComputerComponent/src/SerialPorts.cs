/*
 * Builds a list of the computer's COM serial ports from the device class enumeration for the ports
 * class. The constructor runs Init once. Init keeps only devices whose port name is COM followed
 * by a digit, makes one Port for each and sets the aggregate Enabled flag. It then sets Ready
 * under lock (this), the same monitor the Synchronized event accessors take.
 * ChangeNotificationCallback reruns Init and then raises OnChangeNotification with
 * UpdateItem.SERAIL.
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
    class SerialPorts:MarshalByRefObject, IPorts, IActive
    {
        #region Member variables
        /// <summary>
        /// Replaced wholesale by Init with a fully built collection, so readers never see a
        /// half-filled list.
        /// </summary>
        Collection<IPort> serialPortDevices;

        private OnChangeNotificationHandler OnChangeNotificationHandler;

        private bool exist = false;
        /// <summary>
        /// True when at least one accepted COM port was enabled in the last scan. Devices rejected
        /// by the name filter never affect it.
        /// </summary>
        private bool enabled = false;

        private bool ready = false;

        #endregion

        #region Interface implementation
        /// <summary>
        /// A collection of serial port devices items present in the computer
        /// </summary>
        public Collection<IPort> PortDevices
        {
            get
            {
                // Gives an empty list rather than null before the first assignment.
                if (serialPortDevices == null)
                {
                    serialPortDevices = new Collection<IPort>();
                }

                return serialPortDevices;
            }
        }

        /// <summary>
        /// Whether serial port devices are present in the computer or not
        /// </summary>
        public bool Exist
        {
            get
            {
                return exist;
            }
        }

        /// <summary>
        /// Whether serial port devices are enabled or not
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
        }

        /// <summary>
        /// Read and written under lock (this), and true once the first Init finishes.
        /// </summary>
        public bool Ready
        {
            get
            {
                bool ReturnValue;
                lock (this)
                {
                    ReturnValue = ready;
                }
                return ReturnValue;
            }
            set
            {
                lock (this)
                {
                    ready = value;
                }
            }
        }

        /// <summary>
        /// Event handler for notifying client about the data change.
        /// </summary>
        public event OnChangeNotificationHandler OnChangeNotification
        {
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

        #region Constructors
        public SerialPorts()
        {
            // Init wraps only the per-device checks in try, so an exception from the enumeration
            // itself leaves this constructor.
            Init();            
        }

        /// <summary>
        /// Initialize Serial port devices
        /// </summary>
        private void Init()
        {
            LogWrapper.InfoFormat("[SerialPorts]: Start to retrieve serial port information from SetupAPI");
            DeviceClass deviceClass = new DeviceClass(DeviceGUID.Ports);
            // Reset before the scan so a refresh with no enabled COM port reports false.
            enabled = false;

            // Fill a fresh collection and publish it once complete
            Collection<IPort> devices = new Collection<IPort>();

            //creates port object
            Port portDevice;

            //Retrieve information from retrieved devices
            foreach (Device device in deviceClass.Devices)
            {
                // Port names of three characters or fewer are skipped, which also keeps the index
                // 3 read below within range.
                if (device.PortName.Length > 3)
                {
                    try
                    {
                        // Case-insensitive prefix test plus a digit in the fourth place. "COM1"
                        // and "com12" pass, while "COMX" and "LPT1" do not.
                        if ((String.Compare(device.PortName.Substring(0, 3), "COM", true) == 0) &&
                            (Char.IsDigit(device.PortName[3])))
                        {
                            portDevice = new Port();
                            //Initiate Port device object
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
                            LogWrapper.DebugFormat("[SerialPorts]: Device name = {0}", portDevice.Name);
                            LogWrapper.DebugFormat("[SerialPorts]: Device status = {0}", portDevice.Status.ToString());
                            devices.Add(portDevice);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure on one device is logged and the loop goes on to the next
                        // device.
                        LogWrapper.ErrorFormat("{0}\n{1}", e.Message, e.StackTrace);
                    }
                }
            }

            // Publishes the new list in one assignment after the loop.
            serialPortDevices = devices;

            LogWrapper.DebugFormat("[SerialPorts]: devices.Count = {0}", PortDevices.Count);
            Ready = true;
            LogWrapper.InfoFormat("[SerialPorts]: End to retrieve serial port information from SetupAPI");
      }

        /// <summary>
        /// Changes notification callback to support USB Serial port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void ChangeNotificationCallback(object sender, EventArrivedEventArgs e)
        {
            LogWrapper.InfoFormat("[SerialPorts]: received SerialPorts change notification");
            // Refreshes before raising the event so handlers read the updated list.
            Init();

            // With no subscribers only the refresh happens.
            if (OnChangeNotificationHandler != null)
            {
                OnChangeNotificationHandler(this, new UpdateEventArgs(UpdateItem.SERAIL));
            }
        }
        #endregion
    }
}
