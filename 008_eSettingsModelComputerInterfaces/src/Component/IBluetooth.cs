namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
	/// Interface of a bluetooth device
	/// </summary>
	public interface IBluetooth
	{
        /// <summary>
        /// Device name
        /// </summary>
		string Name { get; }

	}
}
