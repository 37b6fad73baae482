namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
    /// Interface of modem device
    /// </summary>
    public interface IModem
    {
        /// <summary>
        /// Device name
        /// </summary>
        string Name { get; }
    }
}
