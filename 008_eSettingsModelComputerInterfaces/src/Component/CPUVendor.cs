namespace eSettings.Model.ComputerInterfaces.Component
{
	/// <summary>
	/// CPU Vendor list.
	/// </summary>
	public enum CPUVendor
	{
		AMD, CYRIX, INTEL, NEXGEN, NSC, RISE, SIS, TRANSMETA, UMC, VIA, UNKNOWN
	}
}
