namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
	/// Interface of a memory slot
	/// </summary>
	public interface ISlot
	{
        /// <summary>
        /// Memory slot id (Not DIMM ID)
        /// i.e. SIMM 0, SIMM 1, SIMM 2...
        /// </summary>
        string ID { get; }

        /// <summary>
        /// Slot memory size(Bytes)
        /// If no memory module in slot, Size = 0
        /// </summary>
		ulong Size { get; }
	}
}
