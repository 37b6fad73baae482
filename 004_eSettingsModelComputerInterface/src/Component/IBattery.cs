/*
 * IBatteries groups battery entries with a Ready flag, and each IBattery reports its capacity and
 * chemistry as strings.
 */
using System.Collections.ObjectModel ;

namespace eSettings.Model.ComputerInterface.Component {
	public interface IBattery {
		string Capacity { get; }
		string Chemistry { get; }
	}
	
	public interface IBatteries {
		Collection<IBattery>  BatteryDevices { get ; }
		bool Ready { get; }
		
	}
}
