namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections.ObjectModel;
    using eSettings.Model.ComputerInterfaces.ActiveComponent;
    /// <summary>
    /// Interface of network devices
    /// </summary>
    public interface INetworks
    {
        /// <summary>
        /// Network devices
        /// </summary>
        Collection<INetwork> Devices { get; }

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

        /// <summary>
        /// Check network component ready state
        /// </summary>
        bool Ready { get; }

        bool NetworkInfoUpdateEnable { get; set;}

        event OnChangeNotificationHandler OnPacketMonitoringEvent;

    }
}
