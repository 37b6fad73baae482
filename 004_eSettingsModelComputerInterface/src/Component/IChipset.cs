/*
 * Exposes the chipset name and a Ready flag, both read-only.
 */
namespace eSettings.Model.ComputerInterface.Component {
	
	public interface IChipset {
		string Name { get; }
		bool Ready { get; }
	}
	
}
