namespace eSettings.Model.ComputerInterfaces.Component
{
    using WMI = Library.WMI;
    /// <summary>
    /// Interface of port
    /// </summary>
    public interface IPort
    {
        /// <summary>
        /// Port name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Port baud rate in bytes
        /// </summary>
        int MaxBaudRate { get; }

        /// <summary>
        /// Port status info
        /// </summary>
        WMI.DeviceStatusInfo Status { get; }
    }
}
