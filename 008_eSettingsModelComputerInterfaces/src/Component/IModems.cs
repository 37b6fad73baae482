namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Interface of Modms
    /// </summary>
    public interface IModems
    {
        /// <summary>
        /// Modem devices
        /// </summary>
        Collection<IModem> Devices { get; }

        /// <summary>
        /// Check modem ready(OS reboot after update)
        /// </summary>
        bool Ready { get; }
    }
}
