/*
 * IModems groups modem entries with a Ready flag and Invalidate. Each IModem gives its device
 * name, driver version and firmware version as strings.
 */
using System.Collections.ObjectModel ;

namespace eSettings.Model.ComputerInterface.Component {
	public interface IModem {
		string DeviceName { get ; }
		string DriverVersion { get ; }
		string FirmwareVersion { get ; }
	}

	public interface IModems {
		Collection<IModem>  ModemDevices { get ; }
		bool Ready { get ; }
		
		void Invalidate() ;
	}
}
