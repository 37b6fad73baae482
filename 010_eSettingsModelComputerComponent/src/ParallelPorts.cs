/*
 * Finds the machine's LPT ports among the devices of the ports class, records each port's name and
 * enabled state, and raises a change event when WMI reports a change to Win32_ParallelPort. The
 * constructor scans synchronously and then registers the watcher. Each WMI event reruns the scan
 * before listeners are notified. Every scan builds a new collection and swaps it in at the end.
 * Enabled is true only when at least one LPT port was found enabled.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceProcess;
using eSettings.Logger;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.Library;
using System.Management;

namespace eSettings.Model.Computer.Component
{
    internal class ParallelPorts : MarshalByRefObject, IPorts, IActive
    {
        Collection<IPort> parallelPortDevices;
        private bool exist = false;
        private bool enabled = false;
        private bool ready;

        public Collection<IPort> PortDevices
        {
            get
            {
                if (parallelPortDevices == null)
                {
                    parallelPortDevices = new Collection<IPort>();
                }

                return parallelPortDevices;
            }
        }

        public bool Exist
        {
            get { return exist; }
        }

        public bool Enabled
        {
            get { return enabled; }
        }

        public bool Ready
        {
            get 
            {
                lock (this)
                {
                    return this.ready;
                }
            }
            set 
            {
                lock (this)
                {
                    this.ready = value;
                }
            }
        }

        public event OnChangeNotificationHandler OnChangeNotification;

        public ParallelPorts()
        {
            Init();

            // Registered after the first scan, so no callback rescan can start before PortDevices
            // is first filled.
            WMI.Watcher(new WMIChangeNotification("Win32_ParallelPort", new EventArrivedEventHandler(ChangeNotificationCallback)));
        }

        private void Init()
        {
            LogWrapper.InfoFormat("[ParallelPorts]: Start to retrieve parallel port information from SetupAPI");

            // Refer from http://msdn.microsoft.com/en-us/library/1d5w1tcf.aspx
            DeviceClass classPorts = new DeviceClass(DeviceGUID.Ports);     // ports
           
            // Reset before each scan so it reflects only the ports found this time; it turns true
            // as soon as one enabled LPT port is seen.
            enabled = false;

            // Fill a fresh collection and publish it once complete
            Collection<IPort> devices = new Collection<IPort>();

            Port eachPort;
            // Keeps a device only when its port name is longer than three characters, starts with
            // LPT in any case, and has a digit in the fourth position. "LPT1" and "lpt2" pass,
            // while "COM1" and a bare "LPT" do not. The length check guarantees that PortName[3]
            // exists.
            foreach (Device _device in classPorts.Devices)
            {
                //enum the LPT port name
                if (_device.PortName.Length > 3)
                {
                    // A failure on one device is logged and the loop moves on, so one bad entry
                    // does not end the scan.
                    try
                    {
                        if (String.Compare(_device.PortName.Substring(0, 3), "LPT", true) == 0)
                        {
                            if (Char.IsDigit(_device.PortName[3]))
                            {
                                eachPort = new Port();

                                eachPort.Name = _device.Name;

                                //The result of Device.Enabled is as same as the windows device manager,so we don't query DeviceCapabilitiesDescriptions further.
                                if (_device.Enabled)
                                {
                                    eachPort.status = WMI.DeviceStatusInfo.Enabled;
                                    enabled = true;
                                }
                                else
                                {
                                    eachPort.status = WMI.DeviceStatusInfo.Disabled;
                                }

                                LogWrapper.DebugFormat("[ParallelPorts]: Device name = {0}", eachPort.Name);
                                LogWrapper.DebugFormat("[ParallelPorts]: Device status = {0}", eachPort.Status.ToString());

                                devices.Add(eachPort);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        LogWrapper.ErrorFormat("{0}\n{1}", exp.Message, exp.StackTrace);
                    }
                }
            }

            // Replaces the published collection in one assignment, so PortDevices returns either
            // the previous complete list or the new one.
            parallelPortDevices = devices;

            LogWrapper.DebugFormat("[ParallelPorts]: devices.Count = {0}", PortDevices.Count);
             
            // This class never sets Ready back to false, so after the first scan it stays true
            // through later rescans.
            Ready = true;

            LogWrapper.Info("[ParallelPorts]: End to retrieve parallel port information from SetupAPI");
        }

        void ChangeNotificationCallback(object sender, EventArrivedEventArgs e)
        {
            LogWrapper.Info("[ParallelPorts]: receive ParallelPorts change notification");

            // Rescans before notifying so that listeners who read PortDevices see the updated
            // list.
            Init();
            
            if (OnChangeNotification != null)
            {
                OnChangeNotification(this, new UpdateEventArgs(UpdateItem.PARALLEL));
            }
        }
    }
}
