/*
 * Holds one memory array entry read from SMBIOS data. Its raw location and error correction byte
 * codes become readable text, while the handle, usage, maximum capacity and device count are kept
 * as given. The class is marked Serializable rather than deriving from MarshalByRefObject, so it
 * is passed by value. MemoryDevices is created empty on first read, and nothing in this class adds
 * to it or ties it to MemoryDevicesNumber.
 */
using System;
using System.Collections.ObjectModel;
using System.Management;
using eSettings.Logger;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.ComputerInterface.Component.SMBIOS;

namespace eSettings.Model.Computer.Component.SMBIOS
{
    [Serializable]
    internal class PhysicalMemoryArray : IPhysicalMemoryArray
    {
        ushort handle;
        string location;
        MemoryUsage use;
        string errorCorrection;
        uint maxCapacity;
        /// <summary>
        /// Holds the count passed to the constructor, widened from ushort, and can differ from
        /// MemoryDevices.Count.
        /// </summary>
        int memoryDevicesNumber;
        Collection<IMemoryDevice> memoryDevices;
        
        public ushort Handle
        {
            get
            {
                return handle;
            }
            set
            {
                handle = value;
            }
        }

        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        public MemoryUsage Use
        {
            get
            {
                return use;
            }
            set
            {
                use = value;
            }
        }

        public string ErrorCorrection
        {
            get
            {
                return errorCorrection;
            }
            set
            {
                errorCorrection = value;
            }
        }

        public uint MaxCapacity
        {
            get
            {
                return maxCapacity;
            }
            set
            {
                maxCapacity = value;
            }
        }

        public int MemoryDevicesNumber
        {
            get
            {
                return memoryDevicesNumber;
            }
            set
            {
                memoryDevicesNumber = value;
            }
        }

        public Collection<IMemoryDevice> MemoryDevices
        {
            get
            {
                if (memoryDevices == null)
                {
                    memoryDevices = new Collection<IMemoryDevice>();
                }

                return memoryDevices;
            }
        }

        /// <summary>
        /// Decodes location and errorCorrection into strings; handle and maxCapacity are stored
        /// unchanged, memDevicesNumber is widened to int, and use is cast to MemoryUsage.
        /// </summary>
        public PhysicalMemoryArray(ushort handle,
                                   byte location,
                                   byte use,
                                   byte errorCorrection,
                                   uint maxCapacity,
                                   ushort memDevicesNumber)
        {
            this.use = MemoryUsage.UNKNOWN;
            this.handle = handle;
            
            // Codes 0x01 to 0x0A and 0xA0 to 0xA3 have names. Any other byte, 0x00 included, gives
            // "Unknown", the same text as 0x02. Example: 0x03 yields "System board or
            // motherboard", and 0x0B yields "Unknown".
            switch (location)
            {
                case 0x01:
                    this.location = "Other";
                    break;
                case 0x02:
                    this.location = "Unknown";
                    break;
                case 0x03:
                    this.location = "System board or motherboard";
                    break;
                case 0x04:
                    this.location = "ISA add-on card";
                    break;
                case 0x05:
                    this.location = "EISA add-on card";
                    break;
                case 0x06:
                    this.location = "PCI add-on card";
                    break;
                case 0x07:
                    this.location = "MCA add-on card";
                    break;
                case 0x08:
                    this.location = "PCMCIA add-on card";
                    break;
                case 0x09:
                    this.location = "Proprietary add-on card";
                    break;
                case 0x0A:
                    this.location = "NuBus";
                    break;
                case 0xA0:
                    this.location = "PC98/C20 add-on card";
                    break;
                case 0xA1:
                    this.location = "PC98/C24 add-on card";
                    break;
                case 0xA2:
                    this.location = "PC98/E add-on card";
                    break;
                case 0xA3:
                    this.location = "PC98/Local add-on card";
                    break;
                default:
                    this.location = "Unknown";
                    break;
            }

            // A plain enum cast, so a byte with no named MemoryUsage member is still stored as its
            // number.
            this.use = (MemoryUsage)use;

            // This switch has no default, so codes outside 0x01 to 0x07, such as 0x00 or 0x08,
            // leave ErrorCorrection null rather than "Unknown".
            switch (errorCorrection)
            {
                case 0x01:
                    this.errorCorrection = "Other";
                    break;
                case 0x02:
                    this.errorCorrection = "Unknown";
                    break;
                case 0x03:
                    this.errorCorrection = "None";
                    break;
                case 0x04:
                    this.errorCorrection = "Parity";
                    break;
                case 0x05:
                    this.errorCorrection = "Single-bit ECC";
                    break;
                case 0x06:
                    this.errorCorrection = "Multi-bit ECC";
                    break;
                case 0x07:
                    this.errorCorrection = "CRC";
                    break;
            }

            // Stored as given, with no unit conversion.
            this.maxCapacity = maxCapacity;
            this.memoryDevicesNumber = memDevicesNumber;
        }
    }
}
