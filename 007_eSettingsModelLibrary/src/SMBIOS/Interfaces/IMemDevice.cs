namespace eSettings.Model.Library.SMBIOS.Interfaces
{
    //https://msdn.microsoft.com/en-us/library/aa394131(v=vs.85).aspx
    public interface IMemDevice
    {
        ushort PhysicalMemArrayHandle { get; }

        /// <summary>
        /// Width, in bits, of this memory device, including any check or error correction bits.
        /// <para />
        /// If the value is 0xFFFF, the width is unknown.
        /// <para />
        /// For 64-bit nonparity systems, this field has the value 64.
        /// <para />
        /// For systems with parity, the value of this field is 72.
        /// <para />
        /// For 64-bit nonparity memory that is implemented using 9x8 chip organization, the value is 72.
        /// 
        /// <para />
        /// <para />
        /// Tipo de Contenido : long
        /// <para />
        /// Número total de anchura (en bits) de este dispositivo de memoria, incluyendo cualquier bit de corrección de errores o comprobación.
        /// <para />
        /// Si el valor es 0xFFFF, el ancho es un valor desconocido.
        /// <para />
        /// Para sistemas de 64 bits sin Paridad, el valor de este campo tendrá 64.
        /// <para />
        /// Para sistemas de 64 bits con Paridad, el valor de este campo tendrá 72.
        /// <para />
        /// En sistemas de 64 bits con Paridad que estén implementados con la técnica 9x8, el valor de este campo será 72.
        /// <para />
        /// </summary>
        ushort TotalWidth { get; }

        /// <summary>
        /// Width, in bits, of this memory device. If the value is 0xFFFF, the width is unknown.
        /// 
        /// <para />
        /// <para />
        /// Tipo de Contenido : long
        /// <para />
        /// Número total de anchura (en bits) de este dispositivo de memoria.
        /// <para />
        /// Si el valor es 0xFFFF, el ancho es un valor desconocido.
        /// </summary>
        ushort DataWidth { get; }

        /// <summary>  
        /// Size of the memory device, in Bytes. If the value is 0xFFFF, the size of the device is unknown.  
        /// <para />  
        /// 
        /// <para />  
        /// <para />  
        /// Tipo de Contenido : long  
        /// <para />  
        /// Tamaño del dispositivo de memoria, en Bytes. Si el valor es 0xFFFF, el tamaño del dispositivo es desconocido.  
        /// <para />  
        /// </summary>  
        ulong Size { get; }

        /// <summary>
        /// Format of the memory device, such as DIP, SIMM, or SODIMM.
        /// <para />
        /// The value corresponds to the list of enumerated values for Type 17 - Physical Memory Array (SM DSP0134 3.2.0)
        /// <para />
        /// 
        /// <para />
        /// <para />
        /// Tipo de Contenido : Texto
        /// <para />
        /// Formato del dispositivo de la memoria, como DIP, SIMM, o SODIMM.
        /// <para />
        /// El valor corresponde a la lista de valores enumerados en Tipo 17 – Físico de cuerpo de la memoria (SMBios 3.2.0)
        /// <para />
        /// </summary>
        string FormFactor { get; }

        /// <summary>
        /// Identifies the physically labeled socket or board position where the memory device is located, 
        /// such as "Bank 1", "Bank 2", “SODIMM 0” or "J202".
        /// 
        /// <para />
        /// <para />
        /// Tipo de Contenido : Texto
        /// <para />
        /// Identifica la toma etiqueta físicamente o la posición en la placa donde se puede encontrar dispositivo de la memoria, 
        /// como “Bank 1”, "Bank 2", “SODIMM 0” o "J202". 
        /// <para />
        /// </summary>
        string DeviceLocator { get; }

        /// <summary>
        /// Bank location of the memory device that corresponds to the socket or card slot.
        /// 
        /// <para />
        /// <para />
        /// Tipo de Contenido : Texto
        /// <para />
        /// Ubicación de la franja de la memoria de que corresponde al socket o anuncie la ranura.
        /// <para />
        /// </summary>
        string BankLocator { get; }

        /// <summary>
        /// Type of memory device, such as DRAM or EDO.
        /// <para />
        /// The value corresponds to the list of enumerated values for Type 17 - Physical Memory Array (SM DSP0134 3.2.0)
        /// 
        /// <para />
        /// <para />
        /// Tipo de Contenido : Texto
        /// <para />
        /// Tipo del dispositivo de la memoria, como el DRAM o EDO.
        /// <para />
        /// El valor corresponde a la lista de valores enumerados en Tipo 17 – Físico de cuerpo de la memoria (SMBios 3.2.0)
        /// <para />
        /// </summary>
        string MemoryType { get; }

        /// <summary>
        /// Additional information about the memory device type.
        /// <para />
        /// Example: "Synchronous", "Non-Volatile", "Registered (Buffered)", "Unbuffered (Unregistered)"
        /// </summary>
        string MemoryTypeDetail { get; }

        /// <summary>
        /// Operating speed of this memory device in MHz (megahertz). If the value is 0, the speed is unknown.
        /// 
        /// <para />
        /// <para />
        /// Tipo de Contenido : Texto
        /// <para />
        /// Velocidad de funcionamiento de este dispositivo de la memoria en MHz (megahertz).
        /// Si el valor es 0, tiene la velocidad desconocida.
        /// <para />
        /// </summary>
        string Speed { get; }

        /// <summary>
        /// 	Manufacturer ID of this memory device.
        /// </summary>
        string Manufacturer { get; }

        /// <summary>
        /// 	Serial number of the memory device, as assigned by the manufacturer.
        /// <para />
        /// Valid on SMBIOS 2.3 or higher firmware.
        /// </summary>
        string Serial { get; }

        /// <summary>
        /// 	Asset tag of the memory device, as assigned by the manufacturer.
        /// <para />
        /// Valid on SMBIOS 2.3 or higher firmware.
        /// </summary>
        string AssetTag { get; }

        /// <summary>
        /// Part number of the memory device, as assigned by the manufacturer.
        /// <para />
        /// Valid on SMBIOS 2.3 or higher firmware.
        /// </summary>
        string PartNumber { get; }
    }
}
