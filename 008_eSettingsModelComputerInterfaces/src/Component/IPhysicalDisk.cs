namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections.ObjectModel;
    /// <summary>
    /// Interface of Phyiscal Disk
    /// </summary>
    public interface IPhysicalDisk
    {
        /// <summary>
        /// Physical disk model
        /// </summary>
        string Model { get; }

        /// <summary>
        /// Physical disk serial no
        /// </summary>
        string Serial { get; }

        /// <summary>
        /// Physical disk type (IDE / SATA / UASP / NVME)
        /// </summary>
        string Interface { get; }
        
        /// <summary>
        /// Physical disk capacity in bytes
        /// </summary>
        ulong Size { get; }

        /// <summary>
        /// Disk type
        /// </summary>
        DiskType Type { get; }

        /// <summary>
        /// All logical disk assigned with this physical disk
        /// </summary>
        Collection<ILogicalDisk> Volumes { get; }
    }
}
