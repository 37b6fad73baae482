namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Interface of ports
    /// </summary>
    public interface IPorts
    {
        /// <summary>
        /// Ports
        /// </summary>
        Collection<IPort> Devices { get; }

        /// <summary>
        /// Port existed or not
        /// </summary>
        bool Exist { get; }

        /// <summary>
        /// Port enabled or not
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// Check port component ready
        /// </summary>
        bool Ready { get; }
    }
}
