namespace eSettings.Model.Library.SMBIOS.Interfaces
{
    /// <summary>
    /// CIM_Processor
    /// </summary>
    /// <remarks>http://msdn.microsoft.com/en-us/library/aa394373(v=VS.85).aspx</remarks>
    public enum CPUStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// CPU Socket Populated, CPU Enabled
        /// </summary>
        ENABLED = 1,

        /// <summary>
        /// CPU Socket Populated, CPU Disabled by User via BIOS Setup
        /// </summary>
        DISABLEDUSER = 2,

        /// <summary>
        /// CPU Socket Populated, CPU Disabled By BIOS (POST Error).
        /// </summary>
        DISABLEDPOST = 3,

        /// <summary>
        /// CPU Socket Populated, CPU is in idle state.
        /// </summary>
        IDLE = 4,



        /// <summary>
        /// Other
        /// </summary>
        OTHER = 7,
    }

}
