/*
 * The root of the hardware model, with one getter per component interface. It also has an update
 * event, a Ready flag, the IsNB flag, and InitComputer for setup done outside the constructor.
 */
using System ;

using eSettings.Model.ComputerInterface.Component.Processor ;
using eSettings.Model.ComputerInterface.Component.Memory ;
using eSettings.Model.ComputerInterface.Component.Sensor ;
using eSettings.Model.ComputerInterface.Component ;
using eSettings.Model.ComputerInterface.Component.Drive ;

namespace eSettings.Model.ComputerInterface {
	
	public interface IComputer {
		/// <summary>
		/// Subscribers receive UpdateEventArgs whose UpdateItem names the area that changed, such
		/// as MEMORY or NETWORK.
		/// </summary>
		event UpdateEventHandler OnUpdateEvent ;
		
		IAudios					Audios { get; }
		IVideos					Videos { get; }
		IOS						OS { get; }
		IMotherBoard			Motherboard { get; }
		IModems					Modems { get; }
		IBIOS					BIOS { get; }
		/// <summary>
		/// Serial, infrared and parallel ports all share the IPorts type and are told apart only by
		/// the property that returns them.
		/// </summary>
		IPorts					SerialPort { get; }
		IPorts					IRPort { get; }
		IPorts					ParallelPort { get; }
		IDrive					Drive { get; }
		IBluetooths				Bluetooth { get; }
		IMemory					Memory { get; }
		IProcessor				Processor { get; }
		IWebCams				WebCams { get; }
		IChipset				Chipset { get; }
		ISensor					Sensor { get; }
		INetworks				Network { get; }
		IBatteries				Batteries { get; }
		
		bool					IsNB { get; }
		
		//[2004.04.01] move content of constructor to InitComputer to support multi-thread update.
		void InitComputer();
		
		// [2004.08.03 --move the definition of implicit property from udteing.cs to this file.
		bool LanscopeManaged { get; set; }
		
		bool					Ready { get; }
	}

}
