namespace eSettings.Model.Library.SMBIOS.Interfaces
{
    /// <summary>
    /// Table 12 — System Information (Type 1)
    /// </summary>
    public interface ISystemInfo
    {
        /// <summary>
        /// Manufacturer name (string)
        /// </summary>
        string Manufacturer { get; }

        /// <summary>
        /// ProductName (string)
        /// </summary>
        string ProductName { get; }

        /// <summary>
        /// Version: version (string)
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Serial Number (string)
        /// </summary>
        string Serial { get; }

        /// <summary>
        /// Universal (sometimes also called Globally) Unique IDentifier
        /// </summary>
        byte[] UUID { get; }
    }
}
