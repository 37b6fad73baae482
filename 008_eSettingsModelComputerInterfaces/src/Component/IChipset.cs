namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
	/// Interface of chipset
	/// </summary>
	public interface IChipset
	{
        /// <summary>
        /// Device name
        /// </summary>
		string Name { get; }

        /// <summary>
        /// Check chipset ready or not(OS reboot after update) 
        /// </summary>
        bool Ready { get; }
	}
}
