/*
 * Collects miscellaneous system details from the computer model as display strings: OS name with
 * service pack, chipset, port states, hard and optical drive descriptions, and Bluetooth device
 * names. RefreshAll stores the computer and recomputes every field by calling the per-item refresh
 * methods in turn. Each list is cleared before it is refilled, so repeated refreshes do not pile
 * up entries. AssetTag works live through the stored computer instead of holding a copied value.
 */
using System;
using System.Collections.Specialized;
using System.Security;

using eSettings.Model.Library;
using eSettings.Library;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.ComputerInterface.Component.Drive;


namespace eSettings.Presenter
{
    /// <summary>
    /// System Infomation's Load Component: Miscellaneous Info
    /// </summary>
    public class MiscInfo
    {
        /// <summary>
        /// Set only by RefreshAll; AssetTag depends on it, so a MiscInfo built from a null computer
        /// has nothing for AssetTag to reach.
        /// </summary>
        private IComputer computer;

        #region Properties
        string osName;
        /// <summary>
        /// OS Name
        /// </summary>
        public string OSName
        {
            get 
            {
                return osName;
            }
        }

        string chipset;
        /// <summary>
        /// Chipset Name
        /// </summary>
        public string Chipset
        {
            get
            {
                return chipset;
            }
        }

        string serialPortStatus;
        /// <summary>
        /// Serial Port Status
        /// </summary>
        public string SerialPortStatus
        {
            get
            {
                return serialPortStatus;
            }
        }

        string irPortStatus;
        /// <summary>
        /// IR Port Status
        /// </summary>
        public string IRPortStatus
        {
            get 
            {
                return irPortStatus;
            }
        }

        string parallelPortSatus;
        /// <summary>
        /// Parallel Port Status
        /// </summary>
        public string ParallelPortStatus
        {
            get 
            {
                return parallelPortSatus;
            }
        }

        /// <summary>
        /// Created on first use and kept, so callers holding it see later clears and refills.
        /// </summary>
        private StringCollection hdd;
        /// <summary>
        /// Hard Disk Drive
        /// </summary>
        public StringCollection HDD
        {
            get
            {
                if (hdd == null)
                {
                    hdd = new StringCollection();
                }
                return hdd;
            }
        }

        private StringCollection odd;
        /// <summary>
        /// Optical Disk Drive
        /// </summary>
        public StringCollection ODD
        {
            get
            {
                if (odd == null)
                {
                    odd = new StringCollection();
                }

                return odd;
            }
        }
        
        private StringCollection bluetooth;
        /// <summary>
        /// BlueTooth Device
        /// </summary>
        public StringCollection Bluetooth
        {
            get 
            {
                if (bluetooth == null)
                {
                    bluetooth = new StringCollection();
                }

                return bluetooth;
            }
        }
        /// <summary>
        /// Asset Tag
        /// </summary>
        public string AssetTag
        {
            // Read from the model on every access, and a new value is written straight back to the
            // BIOS; nothing is cached here.
            get
            {
                return computer.BIOS.AssetTag;
            }
            set
            {
                computer.BIOS.AssetTag = value;
            }
        }
        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Constructor of Miscellaneous Info
        /// </summary>
        /// <param name="computer">IComputer</param>
        public MiscInfo(IComputer computer)
        {
            // A null computer skips the refresh, leaving every string null and every list empty.
            if (computer != null)
            {
                RefreshAll(computer);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Refresh Miscellaneous Info
        /// </summary>
        /// <param name="computer"></param>
        internal void RefreshAll(IComputer computer)
        {
            this.computer = computer;

            //osName, chipset and ports updated every time.
            if (this.computer.OS.ServicePackVersion != "")
            {
                // With a service pack the name reads "name, pack"; for example, OS name X with
                // pack SP2 gives "X, SP2". An empty pack gives the name alone.
                this.osName = String.Format("{0}, {1}",
                    this.computer.OS.OSName, this.computer.OS.ServicePackVersion);
            }
            else
            {
                this.osName = String.Format("{0}",
                    this.computer.OS.OSName);
            }
            
            this.chipset = this.computer.Chipset.Name;

            // The three ports are passed on without null checks, and RefreshPortStatus reads
            // Enabled on each, so the model must supply all three.
            RefreshPortStatus(this.computer.SerialPort, this.computer.IRPort,
                this.computer.ParallelPort);
            
            // The HDD and ODD lists are both built from the same Disks collection, split by disk
            // type.
            RefreshHDDInfo(computer.Drive);
            RefreshODDInfo(computer.Drive);
            RefreshBluetoothInfo(computer.Bluetooth);
        }

        /// <summary>
        /// Refresh HDD Info
        /// </summary>
        /// <param name="drives">IDrive object.</param>        
        internal void RefreshHDDInfo(IDrive drives)
        {
            // A null drive object returns early and keeps the previous list.
            if (drives == null)
            {
                return;
            }

            if (HDD.Count > 0)
            {
                HDD.Clear();
            }
        
            for (int i = 0; i < drives.Disks.Count; i++)
            {
                // Only disks of type HDD are listed, as "model, size" with the size formatted at
                // GB scale; disks of other types match no case and are skipped.
                switch (drives.Disks[i].Type)
                {
                    case DiskType.HDD:
                        HDD.Add( String.Format("{0}, {1}",
                            drives.Disks[i].Model,
                            FormattedString.SizeString((double)drives.Disks[i].Size, SizeEnum.GB)));
                        break;
                }
            }
        }

        /// <summary>
        /// Refresh ODD (Optical Disk Drive) Info
        /// </summary>
        /// <param name="drives">IDrive object</param>
        internal void RefreshODDInfo(IDrive drives)
        {
            if (drives == null)
            {
                return;
            }

            if (ODD.Count > 0)
            {
                ODD.Clear();
            }

            for (int i = 0; i < drives.Disks.Count; i++)
            {
                switch (drives.Disks[i].Type)
                {
                    case DiskType.ODD:
                        // Optical drives are listed by model only, with no size.
                        ODD.Add(drives.Disks[i].Model);
                        break;
                }
            }
        }

        /// <summary>
        /// Refresh BlueTooth Info
        /// </summary>
        /// <param name="bt">IBluetooths object</param>
        internal void RefreshBluetoothInfo(IBluetooths bt)
        {
            if (bt == null)
            {
                return;
            }
          
            if (Bluetooth.Count > 0)
            {
                Bluetooth.Clear();
            }

            // Each device name is added as-is, so two devices with the same name give two equal
            // entries.
            foreach (IBluetooth b in bt.Devices)
            {
                Bluetooth.Add(b.Name);
            }
        }

        /// <summary>
        /// Refresh port status
        /// </summary>
        /// <param name="serialPorts">Serial port</param>
        /// <param name="irPorts">IR port</param>
        /// <param name="parallelPorts">Parallel port</param>
        internal void RefreshPortStatus(IPorts serialPorts, IPorts irPorts, IPorts parallelPorts)
        {
            // Each port's Enabled flag picks the localized Enabled or Disabled text; nothing else
            // about the port is kept.
            serialPortStatus = (serialPorts.Enabled == true) ? Resources.SysInfoStrings.Enabled : Resources.SysInfoStrings.Disabled;
            irPortStatus = (irPorts.Enabled == true) ? Resources.SysInfoStrings.Enabled : Resources.SysInfoStrings.Disabled;
            parallelPortSatus = (parallelPorts.Enabled == true) ? Resources.SysInfoStrings.Enabled : Resources.SysInfoStrings.Disabled;
        }
        #endregion
    }
}
