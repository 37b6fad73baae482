namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Interface for sensors
    /// </summary>
    public interface ISensor
    {
        /// <summary>
        /// Voltages
        /// </summary>
        Collection<IVoltage> Voltages { get; }

        /// <summary>
        /// Temperatures
        /// </summary>
        Collection<ITemperature> Temperatures { get; }

        /// <summary>
        /// Fans
        /// </summary>
        Collection<ITachometer> Tachometers { get; }

        /// <summary>
        /// True whe ready
        /// </summary>
        bool IsSupportSensor { get; }

        /// <summary>
        /// Super I/O chip type
        /// </summary>
        SensorType Type { get; }

        /// <summary>
        /// Check component ready
        /// </summary>
        bool Ready { get; }
    }
}
