namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Interface of Bluetooth devices
    /// </summary>
    public interface IBluetooths
    {
        /// <summary>
        /// All bluetooth Devices
        /// </summary>
        Collection<IBluetooth> Devices { get; }
        
        /// <summary>
        /// Bluetooth ready or not(OS reboot after update) 
        /// </summary>
        bool Ready { get; }
    }
}
