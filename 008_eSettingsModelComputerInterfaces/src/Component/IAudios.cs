namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections.ObjectModel;
    /// <summary>
    /// Interface of audio devices
    /// </summary>
    public interface IAudios 
    {
        /// <summary>
        /// All audio devices
        /// </summary>
        Collection<IAudio> Devices { get; }
        
        /// <summary>
        /// Check audio devices ready(OS Reboot after update)
        /// </summary>
        bool Ready { get; }
    }
}
