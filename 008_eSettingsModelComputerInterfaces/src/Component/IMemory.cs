namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// IMemory (interface)
    /// </summary>
    public interface IMemory
    {
        /// <summary>
        /// Updating memory slot information or not
        /// </summary>
        bool Updating { get; set; }

        /// <summary>
        /// Total installed physical RAM
        /// </summary>
        ulong TotalMemorySize { get; }
        
        /// <summary>
        /// Total upgradable RAM
        /// </summary>
        ulong MaxMemorySize { get; }

        /// <summary>
        /// Error Correction level
        /// </summary>
        string ErrorCorrection { get; }

        /// <summary>
        /// Memory Type (eg. DIMM)
        /// </summary>
        string MemoryType { get; }
        
        /// <summary>
        /// How many memery slots in system
        /// </summary>
        uint SlotCount { get; }

        /// <summary>
        /// Installed memory slots information
        /// </summary>
        Collection<ISlot> Slots { get; }

        /// <summary>
        /// Available RAM
        /// </summary>
        ulong AvailableMemory { get; }
        
        /// <summary>
        /// Check Memory ready(OS Reboot every update)
        /// </summary>
        bool Ready { get; }
    }
}
