/*
 * Names the parts of the computer an update can concern, declares two delegates with the same
 * signature, and gives IActive a change-notification event.
 */
using System ;
namespace eSettings.Model.ComputerInterface
{
	/// <summary>
	/// Values are implicit: COMPUTER is 0 and each later member is one more, so inserting a member
	/// shifts every value after it.
	/// </summary>
	[Serializable()]
	public enum UpdateItem {
		COMPUTER ,
		ALLSENSOR ,
		AUDIO ,
		BIOS ,
		BLUETOOTH ,
		HDD ,
		HDDSIZE ,
		VIDEO ,
		MEMORY ,
		MOTHERBOARD ,
		MODEM ,
		NETWORK ,
		NETWORKTHROUGHPUT ,
		OS ,
		ODD ,
		SERAIL ,
		INFRARED ,
		PARALLEL ,
		PROCESSOR ,
		WEBCAM ,
		VOLTAGESENSOR ,
		TEMPERATURESENSOR ,
		FANSPEEDSENSOR,				//2005.06.10
		SMBIOS,						//2004.05.01
		BIOSPASSWORD,				//2004.05.01
		BOOTOPTIONS,				//2004.05.01
		FASTBOOT,					//2004.05.01
		ASSETTAG,					//2004.05.01
		PACKETCOUNT ,
		CPUTDC ,
		CPUTJMAX ,
		CPUTTDP ,
		BATTERY ,
		EXTENSIONS
	}
	
	/// <summary>
	/// Both delegates take a sender and UpdateEventArgs. A method can serve either one, but a
	/// variable of one delegate type cannot be assigned to the other.
	/// </summary>
	public delegate void UpdateEventHandler(object sender, UpdateEventArgs args) ;
	public delegate void OnChangeNotificationHandler(object sender, UpdateEventArgs e) ;
	
	public interface IActive {  // Activable ==> Active ; 2004.02.24
		event OnChangeNotificationHandler  OnChangeNotification  ;
	}
}
