namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Video devices
    /// </summary>
    public interface IVideos
    {
        /// <summary>
        /// All video devices one or more
        /// </summary>
        Collection<IVideo> Devices { get; }

        /// <summary>
        /// Check video device ready or not
        /// </summary>
        bool Ready { get; }
    }
}
