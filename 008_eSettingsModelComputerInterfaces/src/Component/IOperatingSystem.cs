namespace eSettings.Model.ComputerInterfaces.Component
{
	/// <summary>
	/// Interface of OSes
	/// </summary>
    public interface IOperatingSystem
	{
        /// <summary>
        /// OS name
        /// </summary>
        string Name { get; }

		/// <summary>
		/// OS type (NORMAL, MCE, TABLET)
		/// </summary>
        OSType Type { get; }
		
		/// <summary>
		/// Is 64bit or not
		/// </summary>
        bool IsX64 { get; }

        /// <summary>
        /// OS version
		/// <para>eg. 5.1.2600    Version Major.Minor.Build (Service Pack)</para>
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Last boot time
        /// </summary>
        string LastBoot { get; }
		

        /// <summary>
        /// UUID
		/// <para>(Universally Unique Identifier / ID for computer's authentication with LANDesk)</para>
        /// </summary>
        string UUID { get; }
	
        /// <summary>
        /// Serial number
        /// </summary>
        string Serial { get; }

        /// <summary>
        /// Check OS ready(OS Reboot every update)
        /// </summary>
        bool Ready { get; }
	}
}
