/*
 * IWebCams groups webcams, each with a name and version string, alongside a Ready flag and a
 * parameterless change-notification callback.
 */
using System.Collections.ObjectModel ;

namespace eSettings.Model.ComputerInterface.Component {
	
	public interface IWebCam {
		string DeviceName { get ; }
		string Version { get ; }
	}
	
	public interface IWebCams {
		Collection<IWebCam>  WebCamDevices { get ; }
		bool Ready { get ; }
		void WebcamChangeNotificationCallback();
	}
}
