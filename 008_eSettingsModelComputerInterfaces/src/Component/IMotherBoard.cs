namespace eSettings.Model.ComputerInterfaces.Component
{
	/// <summary>
	/// Interface of Mother board
	/// </summary>
	public interface IMotherBoard
	{
        /// <summary>
        /// Baseboad Serial number
        /// </summary>
		string Serial { get; }

        /// <summary>
        /// Baseboad Model (Product)
        /// </summary>
		string Model { get; }
		
        /// <summary>
        /// Baseboad Manufacturer (Vendor)
        /// </summary>
        string Vendor { get; }

        /// <summary>
        /// Check Baseborad ready(OS Reboot every update)
        /// </summary>
        bool Ready { get; }

	}
}
