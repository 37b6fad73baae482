#region Using directives

using eSettings.Model.ComputerInterface.Component.SMBIOS;

using System;
using System.Text;

#endregion

namespace eSettings.Model.Computer.Component.SMBIOS
{

	#region MemoryDevice

	/// <summary>
	/// Creates the MemoryDevice class
	/// </summary>
	[Serializable()]
	class MemoryDevice :
		IMemoryDevice
	{

		#region Declarations

		/// <summary>
		/// Declaration of physicalMemoryArrayHandle
		/// </summary>
		private UInt16 physicalMemArrayHandle;

		/// <summary>
		/// Declaration of totalWidth
		/// </summary>
		private UInt16 totalWidth;

		/// <summary>
		/// Declaration of dataWidth
		/// </summary>
		private UInt16 dataWidth;

		/// <summary>
		/// Declaration of size
		/// </summary>
		private UInt64 size;

		/// <summary>
		/// Declaration of formFactor
		/// </summary>
		private string formFactor;

		/// <summary>
		/// Declaration of deviceLocator
		/// </summary>
		private string deviceLocator;

		/// <summary>
		/// Declaration of bankLocator
		/// </summary>
		private string bankLocator;

		/// <summary>
		/// Declaration of memoryType
		/// </summary>
		private string memoryType;

		/// <summary>
		/// Declaration of memoryTypeDetail
		/// </summary>
		private string memoryTypeDetail;

		/// <summary>
		/// Declaration of speed
		/// </summary>
		private string speed;

		/// <summary>
		/// Declaration of manufacturer
		/// </summary>
		private string manufacturer;

		/// <summary>
		/// Declaration of serial
		/// </summary>
		private string serial;

		/// <summary>
		/// Declaration of assetTag
		/// </summary>
		private string assetTag;

		/// <summary>
		/// Declaration of partNumber
		/// </summary>
		private string partNumber;

		#endregion

		#region Properties

		/// <summary>
		/// Property of physicalMemArrayHandle
		/// </summary>
		public UInt16 PhysicalMemoryArrayHandle
		{
			get
			{
				return this.physicalMemArrayHandle;
			}
			set
			{
				physicalMemArrayHandle = value;
			}
		}

		/// <summary>
		/// Property of totalWidth
		/// </summary>
		public UInt16 TotalWidth
		{
			get
			{
				return this.totalWidth;
			}
			set
			{
				totalWidth = value;
			}
		}

		/// <summary>
		/// Property of dataWidth
		/// </summary>
		public UInt16 DataWidth
		{
			get
			{
				return this.dataWidth;
			}
			set
			{
				dataWidth = value;
			}
		}

		/// <summary>
		/// Property of size
		/// </summary>
		public UInt64 Size
		{
			get
			{
				return this.size;
			}
			set
			{
				size = value;
			}
		}

		/// <summary>
		/// Property of formFactor
		/// </summary>
		public string FormFactor
		{
			get
			{
				return this.formFactor;
			}
			set
			{
				formFactor = value;
			}
		}

		/// <summary>
		/// Property of deviceLocator
		/// </summary>
		public string DeviceLocator
		{
			get
			{
				return this.deviceLocator;
			}
			set
			{
				deviceLocator = value;
			}
		}

		/// <summary>
		/// Property of bankLocator
		/// </summary>
		public string BankLocator
		{
			get
			{
				return this.bankLocator;
			}
			set
			{
				bankLocator = value;
			}
		}

		/// <summary>
		/// Property of memoryType
		/// </summary>
		public string MemoryType
		{
			get
			{
				return this.memoryType;
			}
			set
			{
				memoryType = value;
			}
		}

		/// <summary>
		/// Property of memoryTypeDetail
		/// </summary>
		public string MemoryTypeDetail
		{
			get
			{
				return this.memoryTypeDetail;
			}
			set
			{
				memoryTypeDetail = value;
			}
		}

		/// <summary>
		/// Property of speed
		/// </summary>
		public string Speed
		{
			get
			{
				return this.speed;
			}
			set
			{
				speed = value;
			}
		}

		/// <summary>
		/// Property of manufacturer
		/// </summary>
		public string Manufacturer
		{
			get
			{
				return this.manufacturer;
			}
			set
			{
				manufacturer = value;
			}
		}

		/// <summary>
		/// Property of serial
		/// </summary>
		public string Serial
		{
			get
			{
				return this.serial;
			}
			set
			{
				serial = value;
			}
		}

		/// <summary>
		/// Property of assetTag
		/// </summary>
		public string AssetTag
		{
			get
			{
				return this.assetTag;
			}
			set
			{
				assetTag = value;
			}
		}

		/// <summary>
		/// Property of partNumber
		/// </summary>
		public string PartNumber
		{
			get
			{
				return this.partNumber;
			}
			set
			{
				partNumber = value;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="physicalMemArrayHandle">Handle, or instance number, associated with the Physical Memory Array to which
		/// this Memory Device belongs</param>
		/// <param name="totalWidth">Total Width, in bits, of this memory device, including any check or error-correction
		/// bits.  If there are no error-correction bits, this value should be equal to Data Width.
		/// If the width is unknown, the field is set to 0xFFFF.</param>		
		/// <param name="dataWidth">Data Width, in bits, of this memory device.  A Data Width of 0 and a Total Width of 8 indicates that
		/// the device is being used solely to provide 8 error-correction bits.  If the width is unknown,
		/// the field is set to 0xFFFF.</param>		
		/// <param name="size">
		///  Size of the memory device.
		///  If the value is 0, no memory device is installed in the socket.
		///  If the size is unknown, the field value is 0xFFFF.
		///  If bit 15 is clear, bits 14:0 give the size in MB;
		///  if bit 15 is set, bits 14:0 give the size in KB.
		///  The stored size is expressed in KB.
		/// </param>		
		/// <param name="formFactor">Form Factor of memory device
		/// 0x01 = Other
		///	0x02 = Unknown
		///	0x03 = SIMM
		///	0x04 = SIP
		///	0x05 = Chip
		///	0x06 = DIP
		///	0x07 = ZIP
		///	0x08 = Proprietary Card
		///	0x09 = DIMM
		///	0x0A = TSOP
		///	0x0B = Row of chips
		///	0x0C = RIMM
		///	0x0D = SODIMM 
		///	0x0E = SRIMM
		///	0x0F = FB-DIMM 
		///	</param>		
		/// <param name="deviceLocator">String that identifies the physically labeled socket or board position where
		/// the memory device is located</param>		
		/// <param name="bankLocator">String that identifies the physically labeled bank where the
		/// memory device is located</param>		
		/// <param name="memoryType">
		/// Type of memory in use
		/// 0x01 = DDR3
		/// 0x02 = Unknown
		/// 0x03 = DRAM
		/// 0x04 = EDRAM
		/// 0x05 = VRAM
		/// 0x06 = SRAM
		/// 0x07 = RAM
		/// 0x08 = ROM
		/// 0x09 = FLASH
		/// 0x0A = EEPROM
		/// 0x0B = FEPROM
		/// 0x0C = EPROM
		/// 0x0D = CDRAM
		/// 0x0E = 3DRAM
		/// 0x0F = SDRAM
		/// 0x10 = SGRAM
		/// 0x11 = RDRAM
		/// 0x12 = DDR
		/// 0x13 = DDR2
		/// 0x14 = DDR2 FB-DIMM
		/// </param> 
		/// <param name="memoryTypeDetail">
		/// Additional detail on the attributes of the memory device.
		/// Field Name Bit Description 
		/// Reserved 0 Reserved for future use, must be 0 
		///	Other 1 Other 
		///	Unknown 2 Unknown
		///	Fast-paged 3 Fast-paged 
		///	Static column 4 Static column 
		///	Pseudo-static 5 Pseudo-static 
		///	RAMBUS 6 RAMBUS 
		///	Synchronous 7 Synchronous 
		///	CMOS 8 CMOS 
		///	EDO 9 EDO 
		///	Window DRAM 10 Window DRAM
		///	Cache DRAM 11 Cache DRAM
		///	Nonvolatile 12 Nonvolatile
		/// </param>        
		/// <param name="speed">
		/// Speed of the memory device, expressed in megahertz (MHz).
		/// If the speed is unknown, the field is set to 0.
		/// </param>		
		/// <param name="manufacturer">String that identifies the manufacturer of the memory device</param>	        
		/// <param name="serial">String that gives the serial number of the memory device</param>		
		/// <param name="assetTag">String that gives the asset tag of the memory device</param>		
		/// <param name="partNumber">String that gives the part number of the memory device</param>		
		public MemoryDevice(UInt16 physicalMemArrayHandle,
							UInt16 totalWidth,
							UInt16 dataWidth,
							UInt16 size,
							byte formFactor,
							string deviceLocator,
							string bankLocator,
							byte memoryType,
							UInt16 memoryTypeDetail,
							UInt16 speed,
							string manufacturer,
							string serial,
							string assetTag,
							string partNumber)
		{
			this.physicalMemArrayHandle = physicalMemArrayHandle;
			this.totalWidth = totalWidth;
			this.dataWidth = dataWidth;

			// If bit 15 of size is set, the value is already in KB
			if ((size & 32768) == 32768)
			{
				this.size = (UInt64)(size & 32767);			
			}
			else
			{
				this.size = (UInt64)size * (UInt64)1024; // convert MB to KB
			}

			switch (formFactor)
			{
				case 0x01:
					this.formFactor = "Other";
					break;
				case 0x02:
					this.formFactor = "Unknown";
					break;
				case 0x03:
					this.formFactor = "SIMM";
					break;
				case 0x04:
					this.formFactor = "SIP";
					break;
				case 0x05:
					this.formFactor = "Chip";
					break;
				case 0x06:
					this.formFactor = "DIP";
					break;
				case 0x07:
					this.formFactor = "ZIP";
					break;
				case 0x08:
					this.formFactor = "Proprietary Card";
					break;
				case 0x09:
					this.formFactor = "DIMM";
					break;
				case 0x0A:
					this.formFactor = "TSOP";
					break;
				case 0x0B:
					this.formFactor = "Row of chips";
					break;
				case 0x0C:
					this.formFactor = "RIMM";
					break;
				case 0x0D:
					this.formFactor = "SODIMM";
					break;
				case 0x0E:
					this.formFactor = "SRIMM";
					break;
				case 0x0F:
					this.formFactor = "FB-DIMM";
					break;
				default:
					this.formFactor = "Unknown";
					break;
			}

			this.deviceLocator = deviceLocator;
			this.bankLocator = bankLocator;

			switch (memoryType)
			{
				case 0x01:
					this.memoryType = "DDR3";
					break;
				case 0x02:
					this.memoryType = "Unknown";
					break;
				case 0x03:
					this.memoryType = "DRAM";
					break;
				case 0x04:
					this.memoryType = "EDRAM";
					break;
				case 0x05:
					this.memoryType = "VRAM";
					break;
				case 0x06:
					this.memoryType = "SRAM";
					break;
				case 0x07:
					this.memoryType = "RAM";
					break;
				case 0x08:
					this.memoryType = "ROM";
					break;
				case 0x09:
					this.memoryType = "FLASH";
					break;
				case 0x0A:
					this.memoryType = "EEPROM";
					break;
				case 0x0B:
					this.memoryType = "FEPROM";
					break;
				case 0x0C:
					this.memoryType = "EPROM";
					break;
				case 0x0D:
					this.memoryType = "CDRAM";
					break;
				case 0x0E:
					this.memoryType = "3DRAM";
					break;
				case 0x0F:
					this.memoryType = "SDRAM";
					break;
				case 0x10:
					this.memoryType = "SGRAM";
					break;
				case 0x11:
					this.memoryType = "RDRAM";
					break;
				case 0x12:
					this.memoryType = "DDR";
					break;
				case 0x13:
					this.memoryType = "DDR2";
					break;
				case 0x14:
					this.memoryType = "DDR2 FB-DIMM";
					break;
				default:
					this.memoryType = "Unknown";
					break;
			}

			StringBuilder sb = new StringBuilder();

			for (int whichBit = 0; whichBit < 13; memoryTypeDetail >>= 1, whichBit++)
			{
				if ((memoryTypeDetail & 0x1) == 0x1)
				{
					if (sb.Length > 0)
					{
						sb.Append(", ");
					}

					switch (whichBit)
					{
						case 1:
							sb.Append("Other");
							break;
						case 2:
							sb.Append("Unknown");
							break;
						case 3:
							sb.Append("Fast-paged");
							break;
						case 4:
							sb.Append("Static column");
							break;
						case 5:
							sb.Append("Pseudo-static");
							break;
						case 6:
							sb.Append("RAMBUS");							
							break;
						case 7:
							sb.Append("Synchronous");
							break;
						case 8:
							sb.Append("CMOS");
							break;
						case 9:
							sb.Append("EDO");
							break;
						case 10:
							sb.Append("Window DRAM");
							break;
						case 11:
							sb.Append("Cache DRAM");
							break;
						case 12:
							sb.Append("Non-volatile");
							break;
					}
				}
			}

			this.memoryTypeDetail = sb.ToString();

			if (speed == 0)
			{
				this.speed = "Unknown";
			}
			else
			{
				this.speed = speed.ToString() + "MHz";
			}

			this.manufacturer = manufacturer;
			this.serial = serial;
			this.assetTag = assetTag;
			this.partNumber = partNumber;
		}

		#endregion

	}

	#endregion

}
