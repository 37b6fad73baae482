/*
 * Copies an audio component's device name and status into two read-only strings for display; with
 * a null component both stay null.
 */
using eSettings.Library;
using eSettings.Model.ComputerInterface.Component;


namespace eSettings.Presenter
{
    /// <summary>
    /// Audio Infomation
    /// </summary>
    public class AudioInfo
    {
        #region Properties
        string deviceName;
        /// <summary>
        /// Device Name
        /// </summary>
        public string DeviceName
        {
            get
            {
                return deviceName;
            }
        }

        string deviceState;
        /// <summary>
        /// Device State
        /// </summary>
        public string DeviceState
        {
            get
            {
                return deviceState;
            }
        }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Audio Info Constructor
        /// </summary>
        /// <param name="audio">IAudio object</param>
        public AudioInfo(IAudio audio)
        {
            if (audio != null)
            {
                this.deviceName = audio.DeviceName;
                // These values are taken once, at construction, and nothing here refreshes them,
                // so later changes to the device are not reflected.
                this.deviceState = audio.DeviceStatus;
            }
        }
        #endregion
    }

}
