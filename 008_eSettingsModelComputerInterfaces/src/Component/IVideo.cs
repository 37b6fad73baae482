namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
    /// Interface of single video device
    /// </summary>
    public interface IVideo
    {
        /// <summary>
        /// Device adapter name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Device identifier
        /// </summary>
        string DeviceID { get; }

        /// <summary>
        /// Video memory size
        /// </summary>
        int Size { get; }
        
        /// <summary>
        /// Current resolution horizontal
        /// </summary>
        int XRes { get; }

        /// <summary>
        /// Current resolution vertical
        /// </summary>
        int YRes { get; }
        
        /// <summary>
        /// Current color depth
        /// </summary>
        int ColorDepth { get; }

        /// <summary>
        /// Video device status
        /// </summary>
        string Status { get; }
    }
} 
