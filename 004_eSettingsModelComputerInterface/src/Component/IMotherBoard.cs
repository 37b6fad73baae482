/*
 * Read-only motherboard model and serial strings plus a Ready flag.
 */
namespace eSettings.Model.ComputerInterface.Component {
	public interface IMotherBoard {
		string Model { get ; }
		string SerialNumber { get ; }
		
		bool Ready { get ; }
	}

}
