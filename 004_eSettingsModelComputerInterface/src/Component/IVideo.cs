/*
 * IVideos groups display adapters with Ready and Invalidate. Each IVideo reports identity strings,
 * memory size and a VideoResolution, and only ColorDepth is settable.
 */
using System.Collections.ObjectModel ;

namespace eSettings.Model.ComputerInterface.Component {
	public interface IVideo {
		string DeviceName { get; }
		string DeviceID { get; }
		string DeviceStatus { get ; }
		VideoResolution Resolution { get ; }
		int ColorDepth { get ; set; }
		long MemorySize { get ; }
		
	}
	
	public interface IVideos {
		
		Collection<IVideo> VideoDevices { get; }
		bool Ready { get ; }
		
		void Invalidate() ;
	}
	
}
