namespace eSettings.Model.ComputerInterfaces
{
	using System;
	using eSettings.Model.ComputerInterfaces.Component;
	using log4net;
    using eSettings.Model.Library;
    using System.ServiceProcess;
    
    /// <summary> 
	/// Represents a computer
	/// </summary>
	public interface IComputer
	{
        event UpdateEventHandler OnUpdateEvent;

        IAudios Audio { get; }
        IVideos Video { get; }
        IMotherBoard Motherboard { get; }
        IModems Modem { get; }
        IOperatingSystem OS { get; }
        IMemory Memory { get; }
        IBIOS BIOS { get; }
        INetworks Network { get; }
        IDisk Disk { get; }
        ISensor Sensor { get; }
        IChipset Chipset { get; }
        IBluetooths Bluetooth { get; }
        
        IProcessor CPUIDProcessor { get; }

        // Observe if the computer is a notebook or not 
        bool IsNB { get; }
        
        bool Initialized { get; }

        // initialize
        void Initialize();

        // Handel session change event
        void SessionChangeNotificationHander(SessionChangeDescription changeDescription);
        
        // Determine if this computer is a Lanscope managed one
        bool LanscopeManaged { get; set;}
        
        FeatureConfig Features { get; }
	}
}
