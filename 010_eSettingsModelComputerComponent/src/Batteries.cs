/*
 * Builds the list of batteries from a WMI query of Win32_Battery. The constructor hands
 * WMIQueryCallback to WMI.Query, and the callback turns each returned object into a Battery
 * holding a capacity string and a chemistry name, then adds it to BatteryDevices. Ready is set
 * last, after the loop, so BatteryDevices is complete only once Ready reads true.
 */
using System;
using System.Collections.ObjectModel;
using System.Management;

using eSettings.Logger;
using eSettings.Model.Library;
using eSettings.Model.ComputerInterface.Component;

namespace eSettings.Model.Computer.Component
{
    class Battery : MarshalByRefObject, IBattery
    {
        private string capacity = "";
        public string Capacity
        {
            get { return capacity; }
            set { capacity = value; }
        }

        private string chemistry = "";
        public string Chemistry
        {
            get { return chemistry; }
            set { chemistry = value; }
        }
    }

    /// <summary>
    /// Batteries, read from WMI (Win32_Battery); a desktop has none.
    /// </summary>
    class Batteries : MarshalByRefObject, IBatteries
    {
        /// <summary>
        /// Members are used through ToString() as WMI property keys, so each name must match the
        /// Win32_Battery property exactly.
        /// </summary>
        private enum BatteryProperties
        {
            DesignCapacity,     // mWh
            FullChargeCapacity, // mWh
            Chemistry
        }

        // Win32_Battery.Chemistry values 1 to 8; the presenter shows LION (lithium-ion) as LI-ION
        private static readonly string[] chemistries = {
            "Other", "Unknown", "Lead Acid", "Nickel Cadmium", "Nickel Metal Hydride", "LION", "Zinc air", "Lithium Polymer" };

        /// <summary>
        /// Created on the first read of BatteryDevices and filled only by WMIQueryCallback.
        /// </summary>
        private Collection<IBattery> batteryDevices;
        public Collection<IBattery> BatteryDevices
        {
            get
            {
                if (batteryDevices == null)
                {
                    batteryDevices = new Collection<IBattery>();
                }
                return batteryDevices;
            }
        }

        private bool ready = false;
        public bool Ready
        {
            // Locked on this instance so that a reader on another thread sees the value
            // WMIQueryCallback sets after the list is filled.
            get { lock (this) return ready; }
            set { lock (this) ready = value; }
        }

        public Batteries()
        {
            WMI.Query(new WMIQuery("Win32_Battery", new WMIQueryCallBack(WMIQueryCallback)), true);
        }

        private void WMIQueryCallback(ManagementObjectCollection objects)
        {
            LogWrapper.Info("[Battery]: Start to retrieve battery information from WMI");
            // A null collection still ends with Ready set and BatteryDevices empty, the same
            // result as a machine with no battery.
            if (objects != null)
            {
                foreach (ManagementObject item in objects)
                {
                    Battery battery = new Battery();

                    object value = item[BatteryProperties.DesignCapacity.ToString()];
                    if (value == null)
                    {
                        // DesignCapacity is preferred; FullChargeCapacity is used only when
                        // DesignCapacity is missing, and Capacity becomes "" when both are
                        // missing.
                        value = item[BatteryProperties.FullChargeCapacity.ToString()];
                    }
                    battery.Capacity = (value == null) ? "" : value.ToString();

                    value = item[BatteryProperties.Chemistry.ToString()];
                    // A missing value becomes 2, which maps to chemistries[1], "Unknown". For
                    // example, 6 gives chemistries[5], "LION", while 0 or 9 fall outside 1 to 8
                    // and also give "Unknown".
                    int chemistry = (value == null) ? 2 : Convert.ToInt32(value);
                    battery.Chemistry = (chemistry >= 1 && chemistry <= chemistries.Length) ? chemistries[chemistry - 1] : chemistries[1];

                    LogWrapper.DebugFormat("[Battery]: Capacity = {0}, chemistry = {1}", battery.Capacity, battery.Chemistry);
                    BatteryDevices.Add(battery);
                    // Each WMI object is disposed once its values are read, and the collection is
                    // disposed after the loop.
                    item.Dispose();
                }
                objects.Dispose();
            }
            Ready = true;
            LogWrapper.Info("[Battery]: Finish to retrieve battery information from WMI");
        }
    }
}
