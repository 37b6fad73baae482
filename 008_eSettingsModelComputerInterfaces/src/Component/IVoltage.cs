namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
    /// Interface for single voltage monitoring
    /// </summary>
    public interface IVoltage
    {
        /// <summary>
        /// Sensor no
        /// </summary>
        int Index { get; }

        /// <summary>
        /// Sensor value
        /// </summary>
        float Value { get; }

        /// <summary>
        /// Valid or not
        /// </summary>
        bool Valid { get; }
    }
}
