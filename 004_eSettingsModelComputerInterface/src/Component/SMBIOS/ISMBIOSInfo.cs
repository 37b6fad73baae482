using System ;
using System.Collections.ObjectModel ;

namespace eSettings.Model.ComputerInterface.Component.SMBIOS
{
	//2004.03.01 support to SMBIOS added
	
	public enum CPUStatus {
		/// <summary>
		/// Explicit values that must match the numeric status codes read from the firmware tables.
		/// Values 5 and 6 have no member, so a cast of those codes leaves an unnamed value.
		/// </summary>
		UNKNOWN					= 0 ,
		ENABLED					= 1 ,
		DISABLEDUSER			= 2 ,
		DISABLEDPOST			= 3 ,
		IDLE					= 4 ,
		OTHER					= 7
	}
	
	/// <summary>
	/// Values match the raw location codes. The jump from 10 to 160 is part of the code set, so the
	/// numbers must not be made consecutive.
	/// </summary>
	public enum MemoryLocation {
		Other                   =  1,
		Unknown                 =  2,
		SystemBoardOrMotherboard=  3,
		ISAAddonCard            =  4,
		EISAAddonCard           =  5,
		PCIAddonCard            =  6,
		MCAAddonCard            =  7,
		PCMCIAAddonCard         =  8,
		ProprietaryAddonCard    =  9,
		NuBus                   = 10, /* 0x0A */
		PC98C20AddonCard        =160, /* 0xA0 */
		PC98C24AddonCard        =161, /* 0xA1 */
		PC98EAddonCard          =162, /* 0xA2 */
		PC98LocalAddonCard      =163  /* 0xA3 */
	}
	
	/// <summary>
	/// Values start at 1 because each must equal the raw usage code; a zero value has no name.
	/// </summary>
	public enum MemoryUsage {
		OTHER                   = 1,
		UNKNOWN                 = 2,
		SYSTEM                  = 3,
		VIDEO                   = 4,
		FLASH                   = 5,
		NONVOLATILE             = 6,
		CACHE                   = 7
	}
	
	/// <summary>
	/// Each value must equal the raw family byte from the firmware table. The gaps, such as 20 to
	/// 23, are codes with no member here, so a cast of them yields an unnamed value.
	/// </summary>
	public enum ProcessorFamily {
		OTHER                   =    1,
		UNKNOWN                 =    2,
		X8086                   =    3,
		X80286                  =    4,
		I386                    =    5,
		I486                    =    6,
		X8087                   =    7,
		X80287                  =    8,
		X80387                  =    9,
		X80487                  =   10,
		PENTIUM                 =   11, /* 0x0b */
		PENTIUMPRO              =   12, /* 0x0c */
		PENTIUM2                =   13, /* 0x0d */
		PENTIUMMMX              =   14, /* 0x0e */
		CELERON                 =   15, /* 0x0f */
		PENTIUM2XEON            =   16, /* 0x10 */
		PENTIUM3                =   17, /* 0x11 */
		M1                      =   18, /* 0x12 */
		M2                      =   19, /* 0x13 */
		AMDDURON                =   24, /* 0x18 */
		K5                      =   25, /* 0x19 */
		K6                      =   26, /* 0x1a */
		K6_2                    =   27, /* 0x1b */
		K6_3                    =   28, /* 0x1c */
		AMDATHLON               =   29, /* 0x1d */
		AMD2900                 =   30, /* 0x1e */
		K6_2PLUS                =   31, /* 0x1f */
		POWERPC                 =   32, /* 0x20 */
		POWERPC601              =   33, /* 0x21 */
		POWERPC603              =   34, /* 0x22 */
		POWERPC603PLUS          =   35, /* 0x23 */
		POWERPC604              =   36, /* 0x24 */
		POWERPC620              =   37, /* 0x25 */
		POWERPCX704             =   38, /* 0x26 */
		POWERPC750              =   39, /* 0x27 */
		ALPHA                   =   48, /* 0x30 */
		ALPHA21064              =   49, /* 0x31 */
		ALPHA21066              =   50, /* 0x32 */
		ALPHA21164              =   51, /* 0x33 */
		ALPHA21164PC            =   52, /* 0x34 */
		ALPHA21164a             =   53, /* 0x35 */
		ALPHA21264              =   54, /* 0x36 */
		ALPHA21364              =   55, /* 0x37 */
		MIPS                    =   64, /* 0x40 */
		MIPSR4000               =   65, /* 0x41 */
		MIPSR4200               =   66, /* 0x42 */
		MIPSR44000              =   67, /* 0x43 */
		MIPSR46000              =   68, /* 0x44 */
		MIPSR10000              =   69, /* 0x45 */
		SPARC                   =   80, /* 0x50 */
		SUPERSPARC              =   81, /* 0x51 */
		MICROSPARC2             =   82, /* 0x52 */
		MICROSPARC2ep           =   83, /* 0x53 */
		ULTRASPARC              =   84, /* 0x54 */
		ULTRASPARC2             =   85, /* 0x55 */
		ULTRASPARC2i            =   86, /* 0x56 */
		ULTRASPARC3             =   87, /* 0x57 */
		ULTRASPARC3i            =   88, /* 0x58 */
		/// <summary>
		/// A leading underscore lets a name begin with a digit; the number is still the raw code.
		/// </summary>
		_68040                  =   96, /* 0x60 */
		_68xxx                  =   97, /* 0x61 */
		_68000                  =   98, /* 0x62 */
		_68010                  =   99, /* 0x63 */
		_68020                  =  100, /* 0x64 */
		_68030                  =  101, /* 0x65 */
		HOBBIT                  =  112, /* 0x70 */
		CRUSOETM5000            =  120, /* 0x78 */
		CRUSOETM3000            =  121, /* 0x79 */
		WEITEK                  =  128, /* 0x80 */
		ITANIUM                 =  130, /* 0x82 */
		AMDATHLON64             =  131, /* 0x83 */
		AMDOPTERON              =  132, /* 0x84 */
		PARISC                  =  144, /* 0x90 */
		PARISC8500              =  145, /* 0x91 */
		PARISC8000              =  146, /* 0x92 */
		PARISC7300LC            =  147, /* 0x93 */
		PARISC7200              =  148, /* 0x94 */
		PARISC7100LC            =  149, /* 0x95 */
		PARISC7100              =  150, /* 0x96 */
		V30                     =  160, /* 0xA0 */
		PENTIUM3XEON            =  176, /* 0xB0 */
		PENTIUM3SPEEDSTEP       =  177, /* 0xB1 */
		PENTIUM4                =  178, /* 0xB2 */
		XEON                    =  179, /* 0xB3 */
		AS400                   =  180, /* 0xB4 */
		XEONMP                  =  181, /* 0xB5 */
		ATHLONXP                =  182, /* 0xB6 */
		ATHLONMP                =  183, /* 0xB7 */
		ITANIUM2                =  184, /* 0xB8 */
		IBM390                  =  200, /* 0xC8 */
		G4                      =  201, /* 0xC9 */
		G5                      =  202, /* 0xCA */
		/// <summary>
		/// Values must fit in one byte; the largest here is 251.
		/// </summary>
		I860                    =  250, /* 0xFA */
		I960                    =  251  /* 0xFB */
	}
	
	/// <summary>
	/// Values must equal the raw processor type code; 3 marks a central processor.
	/// </summary>
	public enum ProcessorType {
		OTHER                  =   1, /* 0x01 */
		UNKNOWN                =   2, /* 0x02 */
		CPU                    =   3, /* 0x03 */
		MATH                   =   4, /* 0x04 */
		DSP                    =   5, /* 0x05 */
		VIDEO                  =   6  /* 0x06 */
	}
	
	/// <summary>
	/// Values must equal the raw socket or upgrade code; for example, 15 is SOCKET478.
	/// </summary>
	public enum ProcessorUpgrade {
		OTHER                  =   1, /* 0x01 */
		UNKNOWN                =   2, /* 0x02 */
		DAUGHTERBOARD          =   3, /* 0x03 */
		ZIF                    =   4, /* 0x04 */
		REPLACEABLE            =   5, /* 0x05 */
		NONE                   =   6, /* 0x06 */
		LIF                    =   7, /* 0x07 */
		SLOT1                  =   8, /* 0x08 */
		SLOT2                  =   9, /* 0x09 */
		/// <summary>
		/// A leading underscore lets the name begin with a digit.
		/// </summary>
		_370PIN                =  10, /* 0x0A */
		SLOTA                  =  11, /* 0x0B */
		SLOTM                  =  12, /* 0x0C */
		SOCKET423              =  13, /* 0x0D */
		SOCKETA                =  14, /* 0x0E */
		SOCKET478              =  15, /* 0x0F */
		SOCKET754              =  16, /* 0x10 */
		SOCKET940              =  17  /* 0x11 */
	}
	
	/// <summary>
	/// Zero means the socket is empty.
	/// </summary>
	public enum SocketStatus {
		UNPOPULATED              = 0,
		POPULATED                = 1
	}
	
	// -- for SM-BIOS interaface ----------------
	public interface IBIOSInfo {	
		string Version { get ; }
		string ReleaseDate { get ; }
	}
	/// <summary>
	/// UUID comes as raw bytes here, while IBIOS.UUID offers the text form.
	/// </summary>
	public interface ISystemInfo {
		byte[] UUID { get ; }
	}
	public interface IChipsetInfo {
		string ChipsetName { get; }
	}
	/// <summary>
	/// Handle links memory devices back to their array through PhysicalMemoryArrayHandle.
	/// </summary>
	public interface IPhysicalMemoryArray {
		
		ushort Handle { get ; }
		string Location { get ; }		//enum type
		MemoryUsage Use { get ; }		//enum type
		
		string ErrorCorrection { get ; }	//enum type
		
		/// <summary>
		/// Kept as an unsigned raw value as read; its unit is set by the implementation.
		/// </summary>
		uint MaxCapacity { get ; }
		
		int MemoryDevicesNumber { get ; }
		Collection<IMemoryDevice>  MemoryDevices { get ; }
	}
	
	public interface IMemoryDevice {
		// physical array handle which this memory device belongs to
		ushort PhysicalMemoryArrayHandle { get ; }
		/// <summary>
		/// TotalWidth can exceed DataWidth when error-correction bits are present; for example, 72
		/// against 64.
		/// </summary>
		ushort TotalWidth { get ; }
		ushort DataWidth { get ; }
		ulong Size { get ; }
		string FormFactor { get ; }	//enum type
		string DeviceLocator { get ; }
		string BankLocator { get ; }
		string MemoryType { get ; }
		string MemoryTypeDetail { get ; }
		string Speed { get ; }			//enum type
		string Manufacturer { get ; }
		string Serial { get ; }
		string AssetTag { get ; }
		string PartNumber { get ; }	//enum type
	}
	
	public interface IProcessorInfo {
		/// <summary>
		/// External clock as a raw unsigned 16-bit value.
		/// </summary>
		ushort ExternalClock { get ; }
	}
}
