/*
 * IAudios groups the audio devices with a Ready flag and an Invalidate call. Each IAudio exposes
 * only name and status strings.
 */
using System.Collections.ObjectModel ;
namespace eSettings.Model.ComputerInterface.Component {
	public interface IAudio {
		string DeviceName { get ; }
		string DeviceStatus { get ; }
	}
	
	public interface IAudios {
		
		Collection<IAudio>  AudioDevices { get ; }

		// getting "ready" status ;
		bool Ready { get ; }
		void Invalidate() ;
	}
}
