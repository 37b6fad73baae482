using System.Collections.ObjectModel;

namespace eSettings.Model.Library.SMBIOS.Interfaces
{
    /// <summary>
    /// CIM_PhysicalMemory
    /// </summary>
    /// <remarks>http://msdn.microsoft.com/en-us/library/aa394347(v=VS.85).aspx</remarks>
    public interface IPhysicalMemArray
    {
        /// <summary>
        /// Type 16. Physical Memory Array Specifications
        /// <para />
        /// Field :
        /// <para />
        /// Structure Handle
        /// </summary>
        ushort Handle { get; }

        /// <summary>
        /// Location where the physical memory array is to be installed, such as 'System Board or Motherboard'.
        /// <para />
        /// The value corresponds to the list of enumerated values for Type 16 - Physical Memory Array (SM DSP0134 3.2.0)
        /// <para />
        /// Type 16. Physical Memory Array Specifications
        /// <para />
        /// Field :
        /// <para />
        /// Location
        /// </summary>
        string Location { get; }

        /// <summary>
        /// Indicates the intended utilization of the physical memory array.
        /// <para />
        /// The value corresponds to the list of enumerated values for Type 16 - Physical Memory Array (SM DSP0134 3.2.0)
        /// <para />
        /// Type 16. Physical Memory Array Specifications
        /// <para />
        /// Field :
        /// <para />
        /// Use
        /// </summary>
        MemoryUsage Use { get; }

        /// <summary>
        /// Describes the supported memory error-correction capability of this physical memory array.
        /// <para />
        /// The value corresponds to the list of enumerated values for Type 16 - Physical Memory Array (SM DSP0134 3.2.0)
        /// <para />
        /// Type 16. Physical Memory Array Specifications
        /// <para />
        /// Field :
        /// <para />
        /// ErrorCorrection
        /// </summary>
        string ErrorCorrection { get; }

        /// <summary>
        /// Maximum capacity of the total of all the members of this memory array in kilobytes If the capacity is
        /// 2 terabytes or greater, these fields contain 0x80000000, and the MaximumCapacityExtended field must be used.
        /// </summary>
        uint MaxCapacity { get; }

        /// <summary>
        /// Número total de dispositivo de memoria en el array.
        /// </summary>
        int MemDevicesNumber { get; }

        Collection<IMemDevice> MemDevices { get; }
    }
}
