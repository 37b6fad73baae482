/*
 * Reads the computer's product name and identifying number from the WMI class
 * Win32_ComputerSystemProduct and exposes them as model and serial number. The constructor hands a
 * query with WMIQueryCallback to WMI.Query. The callback fills the fields and then sets Ready, so
 * Model and SerialNumber are empty strings until Ready turns true.
 */
using System;
using System.Management;
using eSettings.Logger;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.Library;

namespace eSettings.Model.Computer.Component
{
    internal class Motherboard : MarshalByRefObject, IMotherBoard
    {
        private string model = "";
        private string sn = "";
        private bool ready = false;

        public Motherboard()
        {
            WMIQuery q = new WMIQuery("Win32_ComputerSystemProduct", new WMIQueryCallBack(WMIQueryCallback));
            WMI.Query(q, true);
        } 
       
        /// <summary>
        /// Member names double as WMI property names through ToString, so renaming a member changes
        /// which property is read.
        /// </summary>
        private enum MBProperties
        {
            Name,
            IdentifyingNumber,
            Vendor
        }

        private void WMIQueryCallback(ManagementObjectCollection objects)
        {
            LogWrapper.InfoFormat("[MOTHERBOARD]: Start to retrieve motherboard information from WMI");
            if (objects != null)
            {
                object value;
                // If WMI returns several objects, the last one's values are kept; each object is
                // disposed once read.
                foreach (ManagementObject obj in objects)
                {
                    value = obj[MBProperties.Name.ToString()];
                    // A missing property yields an empty string rather than null.
                    model = (value == null) ? "" : value.ToString();

                    value = obj[MBProperties.IdentifyingNumber.ToString()];
                    sn = (value == null) ? "" : value.ToString();

                    LogWrapper.DebugFormat("[MOTHERBOARD]: Model name is {0}", model);
                    LogWrapper.DebugFormat("[MOTHERBOARD]: Serial number is {0}",sn);

                    obj.Dispose();
                }
                objects.Dispose();
            }
            // Set even when objects is null, so Ready means the query finished, not that values
            // were found.
            Ready = true;
            LogWrapper.InfoFormat("[MOTHERBOARD]: Finish to retrieve motherboard information from WMI");
        }

        public string Model
        {
            get { return model; }
        }

        public string SerialNumber
        {
            get { return sn; }
        }

        public bool Ready
        {
            get
            {
                lock (this)
                {
                    return ready;
                }
            }
            set
            {
                lock (this)
                {
                    ready = value;
                }
            }
        }
    }
}
