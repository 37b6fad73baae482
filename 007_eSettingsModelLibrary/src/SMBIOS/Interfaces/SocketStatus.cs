namespace eSettings.Model.Library.SMBIOS.Interfaces
{
    /// <summary>
    /// Socket Status
    /// </summary>
    public enum SocketStatus
    {
        /// <summary>
        /// 00 = Unpopulated
        /// </summary>
        UNPOPULATED = 0,

        /// <summary>
        /// 01 = Populated.
        /// </summary>
        POPULATED = 1,
    }
}
