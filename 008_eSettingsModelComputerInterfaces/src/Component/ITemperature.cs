namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
    /// Interface for single temperature monitoring
    /// </summary>
    public interface ITemperature
    {
        /// <summary>
        /// Sensor no
        /// </summary>
        int Index { get; }

        /// <summary>
        /// Sensor degree
        /// </summary>
        byte Degree { get; }

        /// <summary>
        /// Valid or not
        /// </summary>
        bool Valid { get; }
    }
}
