using System;
using eSettings.Model.ComputerInterface.Component.SMBIOS;

namespace eSettings.Model.Computer.Component.Hardware
{
    /// <summary>
    /// System UUID (16 bytes) as read from SMBIOS structure type 1
    /// </summary>
    [Serializable]
    internal class SystemInfo : ISystemInfo
    {
        private byte[] uuid;

        public SystemInfo(byte[] uuid)
        {
            this.uuid = uuid;
        }

        public byte[] UUID
        {
            get { return uuid; }
        }
    }
}
