/*
 * Turns the raw fields of an SMBIOS memory device record into a readable description. The
 * constructor converts the size to kilobytes, maps the form factor and memory type codes to names,
 * joins the set bits of the type-detail mask into a comma-separated list and renders the speed as
 * text. Other values are stored as given, and every property can be overwritten afterwards through
 * its setter.
 */
using System;
using eSettings.Model.Library.SMBIOS.Interfaces;
using System.Text;

namespace eSettings.Model.Library.SMBIOS.Structures
{
	[Serializable]
	class MemDevice : IMemDevice
	{
		ushort physicalMemArrayHandle;
		ushort totalWidth;
		ushort dataWidth;
		/// <summary>
		/// Always held in kilobytes after construction, whatever unit the raw value used.
		/// </summary>
		ulong size;
		string formFactor;
		string deviceLocator;
		string bankLocator;
		string memoryType;
		/// <summary>
		/// Comma-separated names of the set detail bits, or an empty string when none of bits 1 to
		/// 12 is set.
		/// </summary>
		string memoryTypeDetail;
		string speed;
		string manufacturer;
		string serial;
		string assetTag;
		string partNumber;

		public ushort PhysicalMemArrayHandle
		{
			get { return physicalMemArrayHandle; }
			set { physicalMemArrayHandle = value; }
		}

		public ushort TotalWidth
		{
			get { return totalWidth; }
			set { totalWidth = value; }
		}

		public ushort DataWidth
		{
			get { return dataWidth; }
			set { dataWidth = value; }
		}

		public ulong Size
		{
			get { return size; }
			set { size = value; }
		}

		public string FormFactor
		{
			get { return formFactor; }
			set { formFactor = value; }
		}

		public string DeviceLocator
		{
			get { return deviceLocator; }
			set { deviceLocator = value; }
		}

		public string BankLocator
		{
			get { return bankLocator; }
			set { bankLocator = value; }
		}

		public string MemoryType
		{
			get { return memoryType; }
			set { memoryType = value; }
		}

		public string MemoryTypeDetail
		{
			get { return memoryTypeDetail; }
			set { memoryTypeDetail = value; }
		}

		public string Speed
		{
			get { return speed; }
			set { speed = value; }
		}

		public string Manufacturer
		{
			get { return manufacturer; }
			set { manufacturer = value; }
		}

		public string Serial
		{
			get { return serial; }
			set { serial = value; }
		}

		public string AssetTag
		{
			get { return assetTag; }
			set { assetTag = value; }
		}

		public string PartNumber
		{
			get { return partNumber; }
			set { partNumber = value; }
		}

		/// <summary>
		/// Each coded argument is decoded here, so callers pass raw record values rather than
		/// names.
		/// </summary>
		public MemDevice(ushort physicalMemArrayHandle,
		  ushort totalWidth, ushort dataWidth, ushort size, byte formFactor, string deviceLocator,
		  string bankLocator, byte memoryType, ushort memoryTypeDetail, ushort speed,
		  string manufacturer, string serial, string assetTag, string partNumber)
		{
			this.physicalMemArrayHandle = physicalMemArrayHandle;
			this.totalWidth = totalWidth;
			this.dataWidth = dataWidth;

			// Size comes in MB, or in KB when the top bit is set; store in KB
			if ((size & 0x8000) == 0x8000)
			{
				// The top bit marks a KB value, so only the low 15 bits are kept, e.g. 0x8200
				// gives 0x0200, 512 KB.
				this.size = (ulong)(size & 0x7FFF);
			}
			else
			{
				// A MB value is multiplied to KB, e.g. 0x0800 (2048 MB) becomes 2,097,152 KB; the
				// top bit is clear here, so the product fits in an int.
				this.size = (ulong)(size * 1024);
			}

			// Switch on Form Factor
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
				// Codes outside 0x01 to 0x0E, including 0, fall back to the same text as code
				// 0x02.
				default:
					this.formFactor = "Unknown";
					break;
			}
			this.deviceLocator = deviceLocator;
			this.bankLocator = bankLocator;

			// Switch on Memory Type
			switch (memoryType)
			{
				case 0x01:
					this.memoryType = "Other";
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
				// Codes 0x14 to 0x17 and 0x19 have no case and are reported as "Unknown".
				case 0x18:
					this.memoryType = "DDR3";
					break;
				case 0x1A:
					this.memoryType = "DDR4";
					break;
				// Zero and any code above 0x1A also end up here.
				default:
					this.memoryType = "Unknown";
					break;
			}

			// Check Memory Type Detail
			StringBuilder mtdBuilder = new StringBuilder();
			// Walks the low 13 bits by shifting the mask right once per step, so bit i is tested
			// when i reaches it; bits 13 to 15 are never looked at.
			for (int i = 0; i < 0x0D; i++, memoryTypeDetail >>= 1)
			{
				if ((memoryTypeDetail & 1) == 1)
				{
					// The separator goes before every name except the first, e.g. a mask of 0x0088
					// (bits 3 and 7) yields "Fast-paged, Synchronous".
					if (mtdBuilder.Length > 0) mtdBuilder.Append(", ");
					switch (i)
					{
						// Bit 0 matches no case, so it adds no name and, when first, no separator
						// either.
						case 0x01:
							mtdBuilder.Append("Other");
							break;
						case 0x02:
							mtdBuilder.Append("Unknown");
							break;
						case 0x03:
							mtdBuilder.Append("Fast-paged");
							break;
						case 0x04:
							mtdBuilder.Append("Static column");
							break;
						case 0x05:
							mtdBuilder.Append("Pseudo-static");
							break;
						case 0x06:
							mtdBuilder.Append("RAMBUS");
							break;
						case 0x07:
							mtdBuilder.Append("Synchronous");
							break;
						case 0x08:
							mtdBuilder.Append("CMOS");
							break;
						case 0x09:
							mtdBuilder.Append("EDO");
							break;
						case 0x0A:
							mtdBuilder.Append("Window DRAM");
							break;
						case 0x0B:
							mtdBuilder.Append("Cache DRAM");
							break;
						case 0x0C:
							mtdBuilder.Append("Non-volatile");
							break;
					}
				}
			}
			this.memoryTypeDetail = mtdBuilder.ToString();

			// Check Speed
			if (speed == 0)
			{
				this.speed = "Unknown";
			}
			else
			{
				// Any non-zero value is printed as a plain number with the unit, e.g. 1600 gives
				// "1600MHz".
				this.speed = speed.ToString() + "MHz";
			}
			this.manufacturer = manufacturer;
			this.serial = serial;
			this.assetTag = assetTag;
			this.partNumber = partNumber;
		}
	}
}
