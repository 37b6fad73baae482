namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections.ObjectModel;
    using System.Net;

    /// <summary>
    /// Interface of a network device
    /// </summary>
    public interface INetwork
    {
        #region Static infomation
        /// <summary>
        /// Network device name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Adapter Driver Version (From Registry)
        /// </summary>
        string DriverVersion { get; }
        
        /// <summary>
        /// Adapter Driver Date (From Registry)
        /// </summary>
        string DriverDate { get; }

        /// <summary>
        /// MAC Address
        /// </summary>
        string MAC { get; }
        
        /// <summary>
        /// Adapter Firmware version
		/// </summary>
		string FirmwareVersion { get; }
 
		/// <summary>
        /// Display the estimated receive bandwidth, in bits per second (bps), for the interface.
		/// </summary>
        uint CurrentLinkSpeed { get; }

        /// <summary>
        /// Display the maximum speed, in bits per second (bps), of the Network Interface Card (NIC).
        /// <para>Required</para>
		/// </summary>
        uint MaxLinkSpeed { get; }

        /// <summary>
        /// Network is connected or not
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// DHCP enabled or not
        /// </summary>
         bool DHCPEnabled { get; }
		/// <summary>
        /// Network Device is wireless or not
        /// </summary>
        bool IsWireless { get; }

        /// <summary>
        /// All IP address assigned
        /// </summary>
        Collection<IPAddress> IP { get; }

        /// <summary>
        /// All subnet mask
        /// <para>null if a correspond of IP doesn't exist</para>
        /// <para>number of Mask == number of IP</para>
        /// </summary>
        Collection<IPAddress> Mask { get; }

        /// <summary>
        /// All gateway address assigned
        /// </summary>
        Collection<IPAddress> Gateway { get; }
        #endregion 

        /// <summary>
        /// Incoming Packets / Sec : provided by WMI
        /// <para>data = [-1 if not supported]</para>
        /// </summary>
        float IncomingPktsPerSecond { get; }

        /// <summary>
        /// Outgoing Packets / Sec : provided by WMI
        /// <para>data = [-1 if not supported]</para>
        /// </summary>
        float OutgotingPktsPerSecond { get; }

        /// <summary>
        /// Received bytes / Sec : provided by WMI
        /// <para>data = [-1 if not supported]</para>
        /// </summary>
        float ReceivedBytesPerSecond { get; }

        /// <summary>
        ///  Sent bytes / Sec : provided by WMI
        /// <para>data = [-1 if not supported]</para>
        /// </summary>
        float SentBytesPerSecond { get; }
    }
}
