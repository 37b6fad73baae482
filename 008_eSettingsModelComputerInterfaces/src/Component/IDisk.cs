namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Interface of Disk component
    /// </summary>
    public interface IDisk
    {
        /// <summary>
        /// All phyical disks
        /// </summary>
        Collection<IPhysicalDisk> Disks { get; }
        
        /// <summary>
        /// Check disk ready(OS reboot after update) 
        /// </summary>
        bool Ready { get; }
    }
}
