/*
 * Holds one port's name and status for the port lists. Status gives the DeviceStatusInfo value by
 * name, such as "Enabled" or "Disabled".
 */
using System;

using eSettings.Model.ComputerInterface.Component;
using DeviceStatusInfo = eSettings.Model.Library.WMI.DeviceStatusInfo;

namespace eSettings.Model.Computer.Component
{
    class Port:MarshalByRefObject, IPort
    {
        #region Member variables
        /// <summary>
        /// Internal so the enumerating classes can set it directly while IPort exposes only the
        /// string form. It stays Unknown if never set.
        /// </summary>
        internal DeviceStatusInfo status = DeviceStatusInfo.Unknown;
        string name = null;

        #endregion

        #region Constructor
        public Port()
        {            
        }
        #endregion

        #region Interface Properties

        /// <summary>
        /// Port name.
        /// </summary>
        public String Name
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

        /// <summary>
        /// Port status
        /// </summary>
        public String Status
        {
            get
            {
                return status.ToString();
            }
        }

        #endregion
    }
}
