/*
 * Exposes firmware information and settings for one machine. Version and release date come first
 * from the SMBIOS object passed in, and a WMI Win32_Bios query fills whichever of the two is still
 * empty. Ready becomes true either at the end of the constructor, when SMBIOS supplied both
 * values, or at the end of QueryCallback, so callers should check it before trusting Version and
 * ReleaseDate. Fast boot, asset tag, passwords and boot order are read and written through one
 * lazily created Int15 object, and a successful write raises OnChangeNotification with the
 * matching UpdateItem. UUID and ChipsetName are read from the SMBIOS object and are null when it
 * is absent.
 */
using System;
using Microsoft.Win32;
using System.Management;
using System.Text;

using eSettings.Logger;
using Framework.Library.Event;
using Framework.Service.Utility;
using Framework.Library.Enum;

using eSettings.Model.Library;
using eSettings.Model.Computer.Component.SMBIOS;
using eSettings.Model.Computer.Enumerator;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;

namespace eSettings.Model.Computer.Component
{
    class BIOS : MarshalByRefObject, IBIOS, IActive
    {
        #region Class member
        /// <summary>
        /// Member names are turned into WMI property keys with ToString(), so each must spell a
        /// Win32_Bios property exactly; the numeric values play no part in the lookup.
        /// </summary>
        private enum BIOSProperties
        {
            Manufacturer = 0,
            SMBIOSBIOSVersion,
            ReleaseDate,
            
        } 

        /// <summary>
        /// Hex text of the SMBIOS system UUID, built on the first read of UUID and then reused.
        /// </summary>
        private string uuid;
        private SMBIOS.SMBIOS smbios;
        private Int15 int15;
        #endregion

        #region Class constructors
        /// <summary>
        /// A null smbios is accepted: both fields stay empty, which sends construction down the WMI
        /// path.
        /// </summary>
        public BIOS(SMBIOS.SMBIOS smbios)
        {
            this.smbios = smbios;
            LogWrapper.Info("[BIOS-SMBIOS]: Start to retrieve BIOS information from SMBIOS");

            if (this.smbios != null)
            {
                this.version = smbios.BIOSInfo.Version;
                this.releaseDate = smbios.BIOSInfo.ReleaseDate;

                LogWrapper.DebugFormat("[BIOS-SMBIOS] BIOS version      = {0}", this.version);
                LogWrapper.DebugFormat("[BIOS-SMBIOS] BIOS release date = {0}", this.releaseDate);
            }

            LogWrapper.Info("[BIOS-SMBIOS]: End to retrieve BIOS information from SMBIOS");

            // Either value missing from SMBIOS starts the WMI query. QueryCallback only overwrites
            // fields that are still empty, so values SMBIOS did supply are kept, and Ready is left
            // false here until that callback sets it.
            if (this.version == "" || this.releaseDate == "")
            {
                WMIQuery query = new WMIQuery("Win32_Bios", new WMIQueryCallBack(this.QueryCallback));
                eSettings.Model.Library.WMI.Query(query, true);
            }
            else
            {
                this.Ready = true;
            }
        } 
        #endregion

        #region Class properties
        /// <summary>
        /// Created on first use and then shared by every firmware setting and password member
        /// below.
        /// </summary>
        public Int15 INT15
        {
            get
            {
                if (int15 == null)
                {
                    int15 = new Int15();
                }
                return int15;
            }
        }

        private string version = "";
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        private string releaseDate = "";
        public string ReleaseDate
        {
            get { return releaseDate; }
            set { releaseDate = value; }
        }

        public bool IsSupportINT15
        {
            // Non-short-circuit &: both Present and Active are read, and the result is true only
            // when both are.
            get { return ServicesInfo.ETService.Present & ServicesInfo.ETService.Active; }
        }

        public bool FastBoot
        {
            get
            {
                return INT15.GetFastBootStatus();
            }
            set
            {
                // Listeners hear about the change only when the write reports success; a failed
                // write is logged and nothing is raised.
                if (INT15.SetFastBootStatus(value))
                {
                    if (OnChangeNotification != null)
                    {
                        LogWrapper.DebugFormat("[BIOS]: fast boot changed notification");
                        OnChangeNotification(this, new UpdateEventArgs(UpdateItem.FASTBOOT));
                    }
                }
                else
                {
                    LogWrapper.DebugFormat("[BIOS]: Failed to set fast boot status.");
                }
            }
        }

        public string AssetTag
        {
            get
            {
                return INT15.GetAssetTag();
            }
            set
            {
                // A null tag is ignored without calling Int15 or raising a notification.
                if (value != null)
                {
                    if (INT15.SetAssetTag(value))
                    {
                        if (OnChangeNotification != null)
                        {
                            LogWrapper.DebugFormat("[BIOS]: Send asset tag changed notification");
                            OnChangeNotification(this, new UpdateEventArgs(UpdateItem.ASSETTAG));
                        }
                    }
                    else
                    {
                        LogWrapper.DebugFormat("[BIOS]: Failed to set AssetTag.");
                    }
                }
            }
        }

        public bool IsAdminPasswordExist
        {
            get
            {
                return INT15.CheckPasswordExistence(PasswordType.Supervisor);
            }
        }

        /// <summary>
        /// A non-empty password sets the supervisor password, while null or empty removes it
        /// instead. Returns true only when every Int15 call made succeeded, and only then is
        /// BIOSPASSWORD raised.
        /// </summary>
        public bool SetAdminPassword(string password)
        {
            bool re = false;
            
            if (password != null && password != "")
            {
                re = INT15.SetPassword(PasswordType.Supervisor, password);
            }
            else
            {
                // An existing user password is removed first, and the supervisor password is
                // removed only if that worked. Example: a user password is present and its removal
                // returns false, so re stays false, the supervisor password is left in place and
                // no notification goes out. With no user password, re starts true and only the
                // supervisor removal decides the result.
                if (this.IsUserPasswordExist)
                {
                    re = INT15.RemoveBIOSPassword(PasswordType.User);
                }
                else
                {
                    re = true;
                }
                
                if (re)
                {
                    re = INT15.RemoveBIOSPassword(PasswordType.Supervisor);
                }
            }

            if (re && this.OnChangeNotification != null)
            {
                LogWrapper.DebugFormat("[BIOS]: Send supervisor password changed notification");
                this.OnChangeNotification(this, new UpdateEventArgs(UpdateItem.BIOSPASSWORD));
            }

            return re;
        }

        public bool CheckSupervisorPassword(string password)
        {
            bool re = false;

            // An empty string returns false without asking Int15; null is not caught by this test
            // and is passed on to CheckPassword.
            if (password != "")
            {
                re = INT15.CheckPassword(PasswordType.Supervisor, password);
            }
            
            return re;
        }

        public bool IsUserPasswordExist
        {
            get
            {
                return INT15.CheckPasswordExistence(PasswordType.User); 
            }
        }

        /// <summary>
        /// Null or empty removes the user password rather than setting it; the notification uses
        /// the same BIOSPASSWORD item as the supervisor path.
        /// </summary>
        public bool SetUserPassword(string password)
        {
            bool re = false;

            if (password != null && password != "")
            {
                re = INT15.SetPassword(PasswordType.User, password);
            }
            else
            {
                re = INT15.RemoveBIOSPassword(PasswordType.User);
            }

            if (re && this.OnChangeNotification != null)
            {
                LogWrapper.DebugFormat("[BIOS]: Send user password changed notification");
                this.OnChangeNotification(this, new UpdateEventArgs(UpdateItem.BIOSPASSWORD));
            }

            return re ;
        }

        public bool CheckUserPassword(string password)
        {
            bool re = false;
            // Same rule as CheckSupervisorPassword: empty gives false at once, while null reaches
            // Int15.
            if (password != "")
            {
                re = INT15.CheckPassword(PasswordType.User, password);
            }
            
            return re;
        }

        public int[] BootSequence
        {
            get
            {
                LogWrapper.DebugFormat("[BIOS]: try to get boot sequence");
                return INT15.GetBootSequence();
            }
            set
            {
                LogWrapper.DebugFormat("[BIOS]: Try to set boot sequence");   
                // A null sequence is dropped without calling Int15 or notifying.
                if (value != null)
                {
                    if (INT15.SetBootSequence(value))
                    {
                        if (OnChangeNotification != null)
                        {
                            LogWrapper.DebugFormat("[BIOS]: Send boot sequence changed notification");
                            OnChangeNotification(this, new UpdateEventArgs(UpdateItem.BOOTOPTIONS));
                        }
                    }
                    else
                    {
                        LogWrapper.DebugFormat("[BIOS]: Failed to set boot sequence");
                    }
                }
            }
        }

        private bool ready = false;
        /// <summary>
        /// Read and written under lock(this), so a value set by QueryCallback is seen by callers
        /// polling it.
        /// </summary>
        public bool Ready
        {
            get { lock (this) return this.ready; }
            set { lock (this) this.ready = value; }
        }

        public string UUID
        {
            get 
            {
                // Built once and cached: each element of the SMBIOS UUID becomes two uppercase hex
                // digits, joined with no separators, so elements 10 and 255 give "0AFF". Returns
                // null while smbios is null.
                if (uuid == null && smbios != null)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < smbios.SystemInfo.UUID.Length; i ++)
                    {
                        sb.Append(String.Format("{0:X2}", smbios.SystemInfo.UUID[i]));
                    }

                    uuid = sb.ToString();
                }
                return uuid; 
            }
        }

        public string ChipsetName
        {
            get {
                // Null when either the SMBIOS object or its OEM chipset record is missing.
                if (smbios != null && smbios.OEMChipsetInfo != null)
                {
                    return smbios.OEMChipsetInfo.ChipsetName;
                }
                else
                {
                    return null;
                }
            }
        } 
        
        #endregion

        #region Class private methods
        /// <summary>
        /// Completion handler for the Win32_Bios query started by the constructor. Each field is
        /// read only while it is still empty, so the first returned object with a non-null value
        /// fills it and later objects leave it alone. Every object and the collection are disposed
        /// here. Ready is set even when objects is null, so a failed query still ends the wait,
        /// with the values left empty.
        /// </summary>
        private void QueryCallback(ManagementObjectCollection objects)
        {
            LogWrapper.Info("[BIOS-WMI]: Start to retrieve BIOS information from WMI");

            if (objects != null)
            {
                foreach (ManagementObject item in objects)
                {
                    Object propertyValue = null;
                    if (this.version == "")
                    {
                        propertyValue = item[BIOSProperties.SMBIOSBIOSVersion.ToString()];
                        this.version = (propertyValue == null) ? "" : propertyValue.ToString();
                        LogWrapper.DebugFormat("[BIOS-WMI]: Get BIOS version = {0} from WMI", this.version);
                    }

                    if (this.releaseDate == "")
                    {
                        propertyValue = item[BIOSProperties.ReleaseDate.ToString()];
                        this.releaseDate = (propertyValue == null) ? "" : propertyValue.ToString();
                        LogWrapper.DebugFormat("[BIOS-WMI]: Get BIOS release date = {0} from WMI", this.releaseDate);
                    }
                    item.Dispose();
                }
                objects.Dispose();
            }

            this.Ready = true;
            LogWrapper.InfoFormat("[BIOS-WMI]: End to retrieve BIOS information from WMI");
        } 
        #endregion

        #region Implement for OnChangeNotification event of IBIOSInfo interface
        /// <summary>
        /// Raised after a successful write of fast boot, asset tag, a password or the boot
        /// sequence, carrying the UpdateItem that changed.
        /// </summary>
        public event OnChangeNotificationHandler OnChangeNotification;
        #endregion Define OnChangeNotification event of IBIOSInfo interface

    }
}
