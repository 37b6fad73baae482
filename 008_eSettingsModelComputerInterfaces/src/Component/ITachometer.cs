namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
    /// Interface of fan monitoring
    /// </summary>
    public interface ITachometer
    {
        /// <summary>
        /// Sensor index
        /// </summary>
        int Index { get; }

        /// <summary>
        /// Sensor RPM value
        /// </summary>
        int Value { get; }

        /// <summary>
        /// Valid or not
        /// </summary>
        bool Valid { get; }
    }
}
