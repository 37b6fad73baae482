/*
 * Copies battery and webcam details from model component interfaces into plain presenter objects,
 * reading each value once at construction. BatteryInfo can also be built empty and filled through
 * its setters, while WebCamInfo is read-only afterwards.
 */
using System;
using eSettings.Model.ComputerInterface.Component;
using Framework.Library;

namespace eSettings.Presenter
{
    public class BatteryInfo
    {
        /// <summary>
        /// Starts as an empty string so the parameterless constructor yields non-null values.
        /// </summary>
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

        public BatteryInfo()
        { 
            
        }

        /// <summary>
        /// Values are read once here, so later changes on the battery do not show up.
        /// </summary>
        public BatteryInfo(IBattery battery)
        {
            capacity = battery.Capacity;
            chemistry = battery.Chemistry;
        }
    }

    public class WebCamInfo
    {
        private string deviceName;
        private string driverVersion;

        public string DeviceName
        {
            get { return deviceName; }
        }

        public string DriverVersion
        {
            get { return driverVersion; }
        }

        public WebCamInfo(IWebCam webcam)
        {
            deviceName = webcam.DeviceName;
            // The webcam's Version is exposed as DriverVersion.
            driverVersion = webcam.Version;
        }
    }
}
