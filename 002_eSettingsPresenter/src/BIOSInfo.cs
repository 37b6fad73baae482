using System;
using System.Security;

using eSettings.Model.Library;
using eSettings.Library;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;

namespace eSettings.Presenter
{
    /// <summary>
    /// System Infomation's Load Component: BIOS Info
    /// </summary>
    public class BIOSInfo
    {
        #region Properties
        string biosVersion;
        /// <summary>
        /// BIOS Version
        /// </summary>
        public string    BIOSVersion
        {
            get 
            {
                return biosVersion;
            }
        }

        string biosReleaseDate;
        /// <summary>
        /// BIOS Release Date
        /// </summary>
        public string    BIOSReleaseDate
        {
            get
            {
                return biosReleaseDate;
            }
        }

        string uuid;
        /// <summary>
        /// BIOS UUID
        /// </summary>
        public string UUID
        {
            get 
            {
                return uuid;
            }
        }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Constructor of Bios Info
        /// </summary>
        /// <param name="bios">IBios</param>
        public BIOSInfo(IBIOS bios)
        {
            if (bios != null)
            {
                this.biosVersion = bios.Version;
                this.biosReleaseDate = bios.ReleaseDate;
                this.uuid = bios.UUID;
            }
        }
        #endregion
    }
}
