/*
 * Holds one audio device's name and status; the status is stored as a WMI.DeviceStatusInfo value
 * and exposed only as its enum name string. Deriving from MarshalByRefObject lets callers in
 * another application domain reach it through a proxy.
 */
using System;

using eSettings.Model.Library;
using eSettings.Model.ComputerInterface.Component;

namespace eSettings.Model.Computer.Component
{
    class Audio : MarshalByRefObject, IAudio
    {
        public Audio(): this("", WMI.DeviceStatusInfo.Unknown)
        {

        }

        public Audio(string devName, WMI.DeviceStatusInfo devStatus)
        {
            name = devName;
            status = devStatus;
        }

        private string name = "";
        public string DeviceName
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        internal WMI.DeviceStatusInfo status = WMI.DeviceStatusInfo.Unknown;
        public string DeviceStatus
        {
            get
            {
                return status.ToString();
            }
        }
    }
}
