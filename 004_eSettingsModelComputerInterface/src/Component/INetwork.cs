/*
 * INetworks aggregates INetwork entries, each with identity strings, link speeds, a connection
 * state and per-second packet and byte rates, alongside group-level figures for the same four
 * rates.
 */
using System.Collections.ObjectModel ;

namespace eSettings.Model.ComputerInterface.Component {
	public interface INetwork {
		
		string Name { get ; }
		string DriverVersion { get ; }
		string MAC { get ; }
		string FirmwareVersion { get ; }
		uint CurrentLinkSpeed {get ; }
		uint MaxLinkSpeed { get ; }
		bool IsConnected { get ; }
		
		float IncomingPktsPerSecond { get ; }
		float OutgotingPktsPerSecond { get ; }
		float ReceivedBytesPerSecond { get ; }
		float SentBytesPerSecond { get ; }
	}
	
	public interface INetworks {
		Collection<INetwork>  Devices { get ; }
		
		float IncomingPacketsPerSecond { get ; }
		float OutgotingPacketsPerSecond { get ; }
		float ReceivedBytesPerSecond { get ; }
		float SentBytesPerSecond { get ; }
		/// <summary>
		/// The only settable member of INetworks; this contract does not define what enabling it
		/// does.
		/// </summary>
		bool EnableNetworkInfoMonitorThread { get ; set ; }
		/// <summary>
		/// Typed as OnChangeNotificationHandler, so each notification carries an UpdateEventArgs
		/// naming one UpdateItem.
		/// </summary>
		event OnChangeNotificationHandler OnPacketMonitoringEvent ;
		bool Ready { get ; }
	}
	
}
