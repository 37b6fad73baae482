/*
 * Holds the BIOS version and release date strings exactly as passed to the constructor, read-only;
 * being serializable and not MarshalByRefObject, an instance is copied by value when it crosses a
 * remoting boundary.
 */
using System;
using eSettings.Model.ComputerInterface.Component.SMBIOS;

namespace eSettings.Model.Computer.Component.Hardware
{
    /// <summary>
    /// BIOS version and release date as read from SMBIOS structure type 0
    /// </summary>
    [Serializable]
    internal class BIOSInfo : IBIOSInfo
    {
        private string version;
        private string releaseDate;

        public BIOSInfo(string version, string releaseDate)
        {
            this.version = version;
            this.releaseDate = releaseDate;
        }

        public string Version
        {
            get { return version; }
        }

        public string ReleaseDate
        {
            get { return releaseDate; }
        }
    }
}
