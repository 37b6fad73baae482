/*
 * IPorts bundles port entries, each a name and status string, with three read-only flags: Exist,
 * Enabled and Ready.
 */
using System.Collections.ObjectModel ;
namespace eSettings.Model.ComputerInterface.Component {
	public interface IPort {
			string Name { get ; }
			string Status { get ; }
	}
	
	public interface IPorts {
		// return enumerator of Port instances ;
		Collection<IPort>  PortDevices { get ; }
		
		// flags ;
		bool Exist { get ; }
		bool Enabled { get ; }
		bool Ready { get ; }
	}
	
}
