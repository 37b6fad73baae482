/*
 * Holds the SMBIOS system details as a serializable value object; the constructor stores each
 * argument as given, and the properties only store and return values.
 */
using System;
using eSettings.Model.Library.SMBIOS.Interfaces;

namespace eSettings.Model.Library.SMBIOS.Structures
{
    [Serializable]
    class SystemInfo : ISystemInfo
    {
        string manufacturer;

        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }
        string productName;

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }
        string version;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        string serial;

        public string Serial
        {
            get { return serial; }
            set { serial = value; }
        }
        /// <summary>
        /// The UUID array is kept by reference, not copied, so changing the caller's array, or the
        /// one returned by UUID, changes this object's value.
        /// </summary>
        byte[] uuid;

        public byte[] UUID
        {
            get { return uuid; }
            set { uuid = value; }
        }

        public SystemInfo(string manufacturer, string productName, string version, string serial, byte[] uuid)
        {
            this.manufacturer = manufacturer;
            this.productName = productName;
            this.version = version;
            this.serial = serial;
            this.uuid = uuid;
        }
    }
}
