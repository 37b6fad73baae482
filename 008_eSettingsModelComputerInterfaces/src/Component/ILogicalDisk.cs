namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
    /// Interface of Volume
    /// </summary>
    public interface ILogicalDisk
    {
        /// <summary>
        /// Drive letter
        /// </summary>
        string DriverLetter { get; }

        /// <summary>
        /// Total number of bytes
        /// </summary>
        ulong TotalBytes { get; }

        /// <summary>
        /// Number of free bytes
        /// </summary>
        ulong FreeBytes { get; }

        /// <summary>
        /// File system name
        /// </summary>
        string FileSystemName { get; }
    }
}
