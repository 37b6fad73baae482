using System ;

namespace eSettings.Model.ComputerInterface.Component {
	
	/// <summary>
	/// Device kinds for BootSequence entries; the stored integers are these ordinals, so members
	/// must not be reordered.
	/// </summary>
	public enum BootDeviceID {
		FLOPPY ,
		HDD ,
		ODD ,
		SCSI ,
		D2DRECOVERY ,
		LS120 ,
		PCMCIA ,
		LAN ,
		ZIP ,
		IEEE1394ODD ,
		USBHDD ,
		USBODD ,
		USBFLOPPY ,
		USBFLASH ,
		SECONDHDD ,
		USBZIP ,
		USBOTHER ,
		OTHER
	}
	
	/// <summary>
	/// BIOS details and settings; the setters and Set methods write values back to the firmware.
	/// </summary>
	public interface IBIOS {
		
		string Version { get ; }
		string ReleaseDate { get ; }
		bool FastBoot { get ; set ; }
		string AssetTag { get ; set ; }

		bool IsAdminPasswordExist { get ; }			// not used. Sep/21/2005
		/// <summary>
		/// Check methods test a candidate password, and Set methods replace it; each reports
		/// success as a bool.
		/// </summary>
		bool CheckSupervisorPassword( string password ) ;
		bool SetAdminPassword( string password ) ;
		bool IsUserPasswordExist { get ; }			// not used. Sep/21/2005
		bool CheckUserPassword( string password ) ;
		bool SetUserPassword( string password ) ;
		
		// boot sequence is described by array of integer.
		// used BootDeviceID enum
		int[] BootSequence { get; set; }
		
		// Getting "ready" status of the component.
		bool Ready { get; }
		
		/// <summary>
		/// Returned as text; ISystemInfo exposes the same identifier as raw bytes.
		/// </summary>
		string UUID { get ; }
		
		string ChipsetName { get ; }
	}
}
