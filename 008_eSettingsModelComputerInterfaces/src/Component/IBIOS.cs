namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
    /// BIOS interface
    /// </summary>
    public interface IBIOS
    {
        #region Static infomation
        /// <summary>
        /// BIOS Vendor
        /// </summary>
        string Vendor { get; }
        
        /// <summary>
        /// BIOS Version
        /// </summary>
        string Version { get; }
        
        /// <summary>
        /// BIOS Release date
        /// </summary>
        string ReleaseDate { get; }

        /// <summary>
        /// BIOS Rom size
        /// </summary>
        int RomSize { get; }

        /// <summary>
        /// Supports INT15, for RF
        /// </summary>
        bool IsSupportINT15 { get; }

        #endregion

        #region Settings

        /// <summary>
        /// FastBoot enable or disable
        /// </summary>
        bool FastBoot { get; set; }

        /// <summary>
        /// Asset Tag string. Customized!
        /// </summary>
        string AssetTag { get; set; }

        /// <summary>
        /// Check if admin password is exist
        /// </summary>
        bool IsAdminPasswordExist { get; }

        /// <summary>
        /// Check admin password
        /// Used to set boot settings and Asset Tag
        /// </summary>
        /// <param name="password">input admin password</param>
        /// <returns>Check result</returns>
        bool AdminPasswordCheck(string password);

        /// <summary>
        /// Add an admin passwrod
        /// </summary>
        /// <param name="password">new admin password</param>
        /// <returns>Result</returns>
        bool SetAdminPassword(string password);

        /// <summary>
        /// Check if user password is exist
        /// </summary>
        bool IsUserPasswordExist { get; }

        /// <summary>
        /// Check user password
        /// </summary>
        /// <param name="password">input user password</param>
        /// <returns>Check result</returns>
        bool UserPasswordCheck(string password);

        /// <summary>
        /// Set user password
        /// </summary>
        /// <param name="password">new user password</param>
        /// <returns>Result</returns>
        bool SetUserPassword(string password);

        /// <summary>
        /// Boot sequence
        /// </summary>
        BootDeviceID[] BootSequence { get; set; }

        /// <summary>
        /// Infrared port settings
        /// </summary>
        IPorts InfraredPort { get; }

        /// <summary>
        /// Serial port settings
        /// </summary>
        IPorts SerialPort { get; }

        /// <summary>
        /// Parallel port settings
        /// </summary>
        IPorts ParallelPort { get; }

        #endregion
        
        bool Ready { get; }

        string UUID { get; }

        string ChipsetName { get; }
    }
}
