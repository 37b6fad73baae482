using System;

namespace eSettings.Model.Library.SMBIOS.Interfaces
{
    /// <summary>
    /// Interface of Type 04 – Processor Information http://www.dmtf.org/sites/default/files/standards/documents/DSP0134_3.1.1.pdf
    /// </summary>
    public interface IProcessorInfo
    {
        /// <summary>
        /// String number for reference designation, EIA for socketed. Example: "U9.PROCESSOR".
        /// </summary>
        string SocketDesignation { get; }

        /// <summary>
        /// Processor type, for example CPU, GPU are part of the "Table 20 — Processor Information — Processor Type" of SMBIOS.
        /// <para />
        /// For further information see "DSP0134_3.1.1 - System Management BIOS (SMBIOS) Reference Specification".
        /// <para />
        /// http://www.dmtf.org/sites/default/files/standards/documents/DSP0134_3.1.1.pdf
        /// </summary>
        ProcessorType ProcessorType { get; }

        /// <summary>
        /// Processor Family per "Table 21 — Processor Information — Processor Family".
        /// <para />
        /// For further information see "DSP0134_3.1.1 - System Management BIOS (SMBIOS) Reference Specification".
        /// <para />
        /// http://www.dmtf.org/sites/default/files/standards/documents/DSP0134_3.1.1.pdf
        /// </summary>
        ProcessorFamily ProcessorFamily { get; }

        /// <summary>
        /// String with processor manufacturer: e.g. "Intel"
        /// </summary>
        string Manufacturer { get; }

        /// <summary>
        /// The ID of the processor
        /// </summary>
        ulong ID { get; }

        /// <summary>
        /// Version (String)
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Voltages available (Bit Field per "http://www.dmtf.org/sites/default/files/standards/documents/DSP0134_3.1.1.pdf")...
        /// <para />
        /// Voltage capabilities of the processor
        /// <para />
        /// 5 volts = 1h = 0000 0001.
        /// <para />
        /// 3.3 volts = 2h = 0000 0010.
        /// <para />
        /// 2.9 volts = 4h = 0000 0100.
        /// <para />
        /// Other bits are reserved and shall be set to 0.
        /// </summary>
        string Voltage { get; }

        /// <summary>
        /// External clock signal frequency, in megahertz or 0 if unknown
        /// </summary>
        ushort ExternalClock { get; }

        /// <summary>
        /// The maximum speed in megahertz of the processor or 0 if unknown.
        /// </summary>
        ushort MaxSpeed { get; }

        /// <summary>
        /// The speed in megahertz (MHz). If the speed is unknown, the field is set to 0.
        /// </summary>
        ushort CurrentSpeed { get; }

        /// <summary>
        /// Socket status (enumerated type)
        /// </summary>
        SocketStatus SocketStatus { get; }

        /// <summary>
        /// Describes the active CPU state of the processor.The status code is located in Bits 0, 1 and 2
        /// <para />
        /// <para />
        /// http://blogs.msdn.com/b/wmi/archive/2008/11/01/wmi-sdk-documentation-updated.aspx
        /// </summary>
        CPUStatus CPUStatus { get; }

        /// <summary>
        /// Defines the socket or circuit board type for the processor.
        /// <para />
        /// The value corresponds to the list of enumerated values for Type 04 - Processor Information (SM DSP0134 3.2.0)
        /// </summary>
        ProcessorUpgrade ProcessorUpgrade { get; }


        /// <summary>
        /// Serial number of the processor, as assigned by the manufacturer.
        /// </summary>
        string Serial { get; }

        /// <summary>
        /// Asset tag of the processor, as assigned by the manufacturer.
        /// <para /> 
        /// The BIOS might not know this information, since it isn’t assigned until the SMBIOS is programmed on the factory floor.
        /// </summary>
        string AssetTag { get; }

        /// <summary>
        /// Part number of the processor, as assigned by the manufacturer.
        /// </summary>
        string PartNumber { get; }
    }
}
