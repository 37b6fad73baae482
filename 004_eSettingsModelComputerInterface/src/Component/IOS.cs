/*
 * Read-only OS name, version, service pack and last-boot strings, plus a Ready flag.
 */
namespace eSettings.Model.ComputerInterface.Component {
	public interface IOS {
		string OSName { get; }
		string OSVersion { get ; }
		string ServicePackVersion { get ; }
		string LastBoot { get ; }
		bool Ready { get ; }
	}

}
