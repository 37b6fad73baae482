/*
 * IBluetooths holds named Bluetooth devices, a Ready flag and two parameterless hooks: a refresh
 * and a change-notification callback.
 */
using System.Collections.ObjectModel ;
namespace eSettings.Model.ComputerInterface.Component {
	
	public interface IBluetooth {
		string Name { get ; }
	}
	
	public interface IBluetooths {
		Collection<IBluetooth>  Devices { get ; }
		bool Ready { get ; }
		
		//Bye Request; Remevable Icon.
		void RefreshBluetoothInfo()  ;
		void BTChangeNotificationCallback();
		
	}
}
