namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
	/// Interface of a single audio device
	/// </summary>
	public interface IAudio
	{
        /// <summary>
        /// Audio device name
        /// </summary>
		string Name { get; }

        /// <summary>
        /// Audio device status
        /// </summary>
		string Status { get; }
	}
}
