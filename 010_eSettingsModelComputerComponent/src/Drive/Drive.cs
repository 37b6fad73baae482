/*
 * Builds and maintains a list of a machine's physical disks. Hard disks come from the WMI
 * Win32_DiskDrive class, with their drive letters attached from Win32_LogicalDiskToPartition, and
 * optical drives come from a CD-ROM device class enumeration. The constructor starts the hard-disk
 * query, a WMI change watcher and a thread-pool optical scan, and each finished scan calls
 * ReadyControl, which sets Ready once both kinds have reported. Later change events wait briefly
 * for Ready, rescan and raise OnChangeNotification. The shared disk list is guarded by lock(this),
 * the Ready flag by syncBlock, and the optical scan by a lock on previousODDs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management;
using System.IO;

using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component.Drive;
using eSettings.Model.Library;
using eSettings.Logger;

namespace eSettings.Model.Computer.Component.Drive
{
    public class Drive : MarshalByRefObject, IDrive, IActive, IDisposable
    {
        #region Datat Member
        

        /// <summary>
        /// Raised with this Drive as sender whenever any monitored disk reports a free-size change;
        /// see disk_OnHDDFreeSizeChanges.
        /// </summary>
        public event OnChangeNotificationHandler OnHDDSizeChanges;

        //Physical, HDD/ODD, Logical Disk
        private Collection<IPhysicalDisk> disks;
        /// <summary>
        /// Created lazily on first access, so it is never null; the code here takes lock(this)
        /// around every add and remove.
        /// </summary>
        public Collection<IPhysicalDisk> Disks
        {
            get
            {
                if (disks == null)
                {
                    disks = new Collection<IPhysicalDisk>();
                }
                return disks;
            }
        }

        /// <summary>
        /// Becomes true from ReadyControl once both the hard-disk and optical scans have finished;
        /// the change handlers poll it before rescanning. Reads and writes go through syncBlock
        /// rather than lock(this).
        /// </summary>
        public bool Ready
        {
            get
            {
                bool v = false;
                lock (syncBlock)
                {
                    v = ready;
                }
                return v;
            }
            set
            {
                lock (syncBlock)
                {
                    ready = value;
                }
            }
        }

        /// <summary>
        /// Empties the disk list, dropping both hard-disk and optical entries.
        /// </summary>
        public void Dispose()
        {
            if (Disks.Count > 0)
            {
                Disks.Clear();
            }
        }
        #endregion

        #region Construct and Destruct
        /// <summary>
        /// monitoringEnabled is the inverse of isNB; it is passed to every PhysicalDisk and decides
        /// whether free-size changes are forwarded. readyCounter starts at 2 because two scans,
        /// hard disk and optical, must each call ReadyControl before Ready turns true.
        /// </summary>
        public Drive(bool isNB)
        {
            monitoringEnabled = !(isNB);

            readyCounter = 2; //HDD, ODD

            hddQuery = new WMIQuery("Win32_DiskDrive", HDDQueryCallback);
            hddWatcher = new WMIChangeNotification("Win32_DiskDrive", HDDChangeNotificationCallback);

            WMI.Query(hddQuery, true);
            WMI.Watcher(hddWatcher);
            // The optical scan runs on a pool thread with state true, marking the first run, and
            // holds the previousODDs lock so it cannot overlap a scan started by
            // oddMonitor_OnDeviceChanges.
            System.Threading.ThreadPool.QueueUserWorkItem(delegate(object s) { lock (previousODDs) { ODDQueryCallback(s); } }, true);

            // Events from this monitor are ignored until Ready is true; see
            // oddMonitor_OnDeviceChanges.
            oddMonitor = new DeviceChangeMonitor("ODDMonitor", DeviceGUID.GUID_DEVINTERFACE_CDROM_DEVICE);
            oddMonitor.OnDeviceChanges += new DeviceChangeMonitor.DeviceChangeCallback(oddMonitor_OnDeviceChanges);
        }
        #endregion

        #region HDD
        /// <summary>
        /// Names of the WMI properties read below; calling ToString() on a member gives the
        /// property name string.
        /// </summary>
        private enum HDDProperites
        { 
            Index, Model, InterfaceType, Size, Antecedent, Dependent
        }

        /// <summary>
        /// Rebuilds the hard-disk entries from a Win32_DiskDrive result. Old HDD entries are
        /// removed first so a rescan does not duplicate them, while optical entries stay. A null
        /// result returns before ReadyControl, so that pass does not count toward readiness.
        /// </summary>
        private void HDDQueryCallback(ManagementObjectCollection objects)
        {
            if (objects == null)
            {
                return;
            }

            LogWrapper.InfoFormat("[DISK-HDD]: Start to retrieve HDD information from WMI");

            //Remove HDD
            RemoveSpecifiedDrive(DiskType.HDD);

            foreach (ManagementObject hddObj in objects)
            {
                PhysicalDisk hddDisk = new PhysicalDisk(monitoringEnabled);
                Object propertyValue;

                //Index
                propertyValue = hddObj[HDDProperites.Index.ToString()];
                // The index is stored as "Disk #" plus the WMI number, so Index 0 gives "Disk #0".
                // This is the same form LogicalDriveQueryCallback cuts out of the partition
                // reference, which lets the two be matched by string equality.
                hddDisk.DiskIndex = propertyValue != null ? "Disk #" + propertyValue.ToString() : "";

                //Model
                propertyValue = hddObj[HDDProperites.Model.ToString()];
                hddDisk.Model = propertyValue != null ? propertyValue.ToString() : "";

                //InterfaceType
                propertyValue = hddObj[HDDProperites.InterfaceType.ToString()];
                hddDisk.Interface = propertyValue != null ? propertyValue.ToString() : "";
                
                //Size
                propertyValue = hddObj[HDDProperites.Size.ToString()];
                // Size keeps its default value when WMI reports none.
                if(propertyValue != null)
                {
                    hddDisk.Size = Convert.ToUInt64(propertyValue.ToString());
                }

                //Disk type
                hddDisk.Type = DiskType.HDD;

                //Debug
                LogWrapper.DebugFormat("[DISK-HDD]: HDD DiskIndex = {0}", hddDisk.DiskIndex);
                LogWrapper.DebugFormat("[DISK-HDD]: HDD Model     = {0}", hddDisk.Model);
                LogWrapper.DebugFormat("[DISK-HDD]: HDD Interface = {0}", hddDisk.Interface);
                LogWrapper.DebugFormat("[DISK-HDD]: HDD Size      = {0}", hddDisk.Size);

                lock (this)
                {
                    Disks.Add(hddDisk);
                }
                // Each WMI object is disposed once its values are copied out, and the collection
                // is disposed after the loop.
                hddObj.Dispose();
            }
            objects.Dispose();

            //Get Logical Disks
            if (Disks.Count > 0)
            {
                // The partition-to-logical-disk mapping is fetched only when the list holds at
                // least one disk, hard or optical.
                WMIQuery hddLogicalQuery = new WMIQuery("Win32_LogicalDiskToPartition", LogicalDriveQueryCallback);
                WMI.Query(hddLogicalQuery, false);
            }

            // Counts this pass toward readiness. On later rescans the counter is already 0, so
            // Ready simply stays true.
            ReadyControl();
            LogWrapper.InfoFormat("[DISK-HDD]: End to retrieve HDD information from WMI");
        }

        /// <summary>
        /// Handles a Win32_DiskDrive change event. It waits at most 4 × 50 ms = 200 ms for the
        /// first scans to finish. If Ready is still false, it drops the event without rescanning or
        /// notifying; otherwise it reruns the hard-disk query and raises an HDD update.
        /// </summary>
        private void HDDChangeNotificationCallback(Object sender, EventArrivedEventArgs e)
        {
            // Wait retrieve Drive info.
            int waitTimeout = 4;
            while (!Ready)
            {
                if (waitTimeout == 0)
                {
                    return;
                }
                System.Threading.Thread.Sleep(50);
                waitTimeout--;
            }

            WMI.Query(hddQuery, false);
            if (OnChangeNotification != null)
            {
                LogWrapper.DebugFormat("[DISK-HDD]: Send HDD device change notification");
                OnChangeNotification(this, new UpdateEventArgs(UpdateItem.HDD));
            }
        }

        /// <summary>
        /// Attaches drive letters to hard disks. Each Win32_LogicalDiskToPartition row links a
        /// partition (Antecedent) to a logical disk (Dependent), and both are given as WMI object
        /// paths.
        /// </summary>
        private void LogicalDriveQueryCallback(ManagementObjectCollection objects)
        {
            if (objects == null)
            {
                return;
            }

            LogWrapper.InfoFormat("[DISK-HDD]: Start to retrieve logical drive information from WMI");

            foreach (ManagementObject logicalObj in objects)
            {
                if (logicalObj[HDDProperites.Antecedent.ToString()] != null &&
                    logicalObj[HDDProperites.Dependent.ToString()] != null)
                {
                    string t_DiskIndex, t_LogicalName;

                    //Get Disk Index/ Physical Disk
                    t_DiskIndex = logicalObj[HDDProperites.Antecedent.ToString()].ToString();
                    // Example: Win32_DiskPartition.DeviceID="Disk #0, Partition #1" loses
                    // everything up to and including the first quote, giving Disk #0, Partition
                    // #1". The cut at the comma then leaves "Disk #0", which matches
                    // PhysicalDisk.DiskIndex.
                    t_DiskIndex = t_DiskIndex.Remove(0, t_DiskIndex.IndexOf('"') + 1);
                    int indexOfLast = t_DiskIndex.IndexOf(',');
                    t_DiskIndex = t_DiskIndex.Remove(indexOfLast, t_DiskIndex.Length - indexOfLast);

                    //Get Logical Disk index
                    t_LogicalName = logicalObj[HDDProperites.Dependent.ToString()].ToString();
                    // Example: Win32_LogicalDisk.DeviceID="C:" becomes C:" after the first cut,
                    // and "C:" once the remaining quote is removed.
                    t_LogicalName = t_LogicalName.Remove(0, t_LogicalName.IndexOf('"') + 1);
                    t_LogicalName = t_LogicalName.Replace("\"", "");

                    //Append Logical Disk into Physical Disk
                    lock (this)
                    {
                        // Each logical disk is added to the first physical disk whose index
                        // matches; rows with no match are dropped.
                        foreach (PhysicalDisk hddDisk in Disks)
                        {
                            if (hddDisk.DiskIndex.Equals(t_DiskIndex))
                            {
                                LogicalDisk logical = new LogicalDisk(t_LogicalName);
                                hddDisk.Volumes.Add(logical);
                                LogWrapper.DebugFormat("[DISK-HDD]: Find logical disk {0} and add it into {1} volumes", t_LogicalName, hddDisk.DiskIndex);

                                if (monitoringEnabled)
                                {
                                    // Removing the handler before adding it keeps exactly one
                                    // subscription per disk, even when several volumes or repeated
                                    // rescans reach this line for the same disk.
                                    hddDisk.OnHDDFreeSizeChanges -= new OnChangeNotificationHandler(disk_OnHDDFreeSizeChanges);
                                    hddDisk.OnHDDFreeSizeChanges += new OnChangeNotificationHandler(disk_OnHDDFreeSizeChanges);
                                }
                                // The disk is marked ready here, when a matching volume is added
                                // to it.
                                hddDisk.Ready = true;
                                break;
                            }
                        }
                    }

                }

                logicalObj.Dispose();
            }

            objects.Dispose();

            LogWrapper.InfoFormat("[DISK-HDD]: End to retrieve logical drive information from WMI");
        }

        /// <summary>
        /// Forwards any disk's free-size change as a single HDDSIZE update with this Drive as
        /// sender, so listeners cannot tell which disk changed.
        /// </summary>
        void disk_OnHDDFreeSizeChanges(object sender, EventArgs e)
        {
            if (OnHDDSizeChanges != null)
            {
                OnHDDSizeChanges(this, new UpdateEventArgs(UpdateItem.HDDSIZE));
            }
        }

        #endregion

        #region ODD
        /// <summary>
        /// Set true by oddMonitor_OnDeviceChanges before a rescan and cleared by ODDQueryCallback
        /// when the drive list turns out unchanged. The handler reads it afterwards to decide
        /// whether to notify.
        /// </summary>
        internal bool IsOddNeedFireChangeEvent
        {
            get
            {
                bool v = false;
                lock (this)
                {
                    v = isOddNeedFireChangeEvent;
                }
                return v;
            }
            set
            {
                lock (this)
                {
                    isOddNeedFireChangeEvent = value;
                }
            }
        }
        /*
            An ODD notification may arrive although the set of optical drives did not change.
            So we compare the current drive list with the previous one.
            If there is no difference, it is not a real ODD device notification.
        */
        private ArrayList previousODDs = new ArrayList();

        /// <summary>
        /// Rescans optical drives on the first call, or when the set of CD-ROM drive names from
        /// DriveInfo.GetDrives differs from the saved one. Callers hold the previousODDs lock,
        /// which protects that saved list.
        /// </summary>
        private void ODDQueryCallback(object state)
        {
            bool firstTime = (bool)state;

            DriveInfo[] drives = DriveInfo.GetDrives();
            ArrayList odds = new ArrayList();

            foreach (DriveInfo drive in drives)
            {
                if (drive.DriveType == DriveType.CDRom)
                {
                    odds.Add(drive.Name);
                }
            }

            bool oddListUnchanged = false;
            // The lists count as unchanged when they have the same length and every current name
            // is found in the previous list. Example: previous {D:\} against current {E:\} leaves
            // counter at 1, so the list has changed; {D:\} against {D:\, E:\} fails the length
            // check.
            if (odds.Count == previousODDs.Count)
            {
                int counter = odds.Count;

                foreach (string current in odds)
                {
                    foreach (string previous in previousODDs)
                    {
                        if (current.Equals(previous))
                        {
                            counter--;
                            break;
                        }
                    }//end inner foreach
                }//outter foreach

                if (counter == 0)
                {
                    oddListUnchanged = true;
                }
            }
            //end detect

            if (!oddListUnchanged || firstTime)
            {
                LogWrapper.InfoFormat("[DISK-ODD]: Start to retrieve ODD information from SetupDi");

                // Only optical entries are replaced; hard-disk entries from the WMI scan stay.
                RemoveSpecifiedDrive(DiskType.ODD);

                DeviceClass oddClass = new DeviceClass(DeviceGUID.Cdrom);
                // Model and interface come from the device's Name and Enumerator, not from
                // DriveInfo.
                foreach (Device disk in oddClass.Devices)
                {
                    PhysicalDisk oddDisk = new PhysicalDisk(monitoringEnabled);

                    oddDisk.Model = disk.Name;
                    oddDisk.Type = DiskType.ODD;
                    oddDisk.Interface = disk.Enumerator;

                    LogWrapper.DebugFormat("[DISK-ODD]: ODD model = {0}", oddDisk.Model);
                    LogWrapper.DebugFormat("[DISK-ODD]: ODD type = {0}", oddDisk.Type);
                    LogWrapper.DebugFormat("[DISK-ODD]: ODD interface = {0}", oddDisk.Interface);

                    lock (this)
                    {
                        Disks.Add(oddDisk);
                    }
                }
                // Counts toward readiness on the first scan; later rescans leave the counter at 0.
                ReadyControl();

                LogWrapper.Info("[DISK-ODD]: End to retrieve ODD information from SetupDi");
                //Save clone and clear data.
                previousODDs.Clear();
                // AddRange copies the names into previousODDs, so clearing odds afterwards leaves
                // the saved list intact for the next comparison.
                previousODDs.AddRange(odds.GetRange(0, odds.Count));
                odds.Clear();
                return;
            }

            if (firstTime)
            {
                LogWrapper.InfoFormat("[DISK-ODD]: Start to retrieve ODD information from SetupDi");
                ReadyControl();
                LogWrapper.InfoFormat("[DISK-ODD]: ODD information fetcher Finish");
            }

            // Reached only when the drive list was unchanged. Clearing the flag stops
            // oddMonitor_OnDeviceChanges from raising an ODD notification for a device event that
            // changed nothing.
            if (IsOddNeedFireChangeEvent)
            {
                IsOddNeedFireChangeEvent = false;
            }
        }

        /// <summary>
        /// Handles a CD-ROM interface change. After the same 200 ms wait for Ready as the hard-disk
        /// handler, it sets the flag and rescans under the previousODDs lock. It notifies only if
        /// the rescan left the flag set, meaning the set of drive names changed.
        /// </summary>
        private void oddMonitor_OnDeviceChanges()
        {
            // Wait retrieve Drive info.
            int waitTimeout = 4;
            while (!Ready)
            {
                if (waitTimeout == 0)
                {
                    return;
                }
                System.Threading.Thread.Sleep(50);
                waitTimeout--;
            }

            IsOddNeedFireChangeEvent = true;
            lock (previousODDs)
            {
                ODDQueryCallback(false);
            }

            if (IsOddNeedFireChangeEvent && OnChangeNotification != null)
            {
                LogWrapper.DebugFormat("[DISK-ODD]: Send ODD device change notification");
                OnChangeNotification(this, new UpdateEventArgs(UpdateItem.ODD));
            }
        }
        #endregion

        // helper function
        private object syncBlock = new object();

        private WMIQuery hddQuery;
        private WMIChangeNotification hddWatcher;

        private DeviceChangeMonitor oddMonitor;

        private bool ready = false;
        /// <summary>
        /// Fixed at construction as the inverse of isNB, and passed to every PhysicalDisk created
        /// here.
        /// </summary>
        private bool monitoringEnabled;
        public event OnChangeNotificationHandler OnChangeNotification;

        private bool isOddNeedFireChangeEvent = false;

        /// <summary>
        /// Number of first scans still outstanding: 2 at construction, then held at 0 once Ready is
        /// set.
        /// </summary>
        private int readyCounter;
        /// <summary>
        /// Removes all entries of one type under lock(this). The index steps back after each
        /// removal because later items shift left. For example, removing HDD from [HDD, HDD, ODD]
        /// deletes index 0, checks index 0 again, deletes the second HDD, then keeps the ODD.
        /// </summary>
        private void RemoveSpecifiedDrive(DiskType type)
        {
            lock (this)
            {
                for (int i = 0; i < Disks.Count; i++)
                {
                    if (Disks[i].Type == type)
                    {
                        Disks.Remove(Disks[i]);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Decrements the outstanding-scan count under lock(this) and sets Ready when it reaches 0.
        /// Starting from 2, the first finished scan leaves 1 and the second sets Ready. Resetting
        /// the count to 0 stops later calls from driving it negative. Ready's syncBlock lock is
        /// taken while lock(this) is held.
        /// </summary>
        private void ReadyControl()
        {
            lock (this)
            {
                readyCounter--;
                if (readyCounter <= 0)
                {
                    Ready = true;
                    LogWrapper.Info("[DISK]: End to retrieve drive information");
                    readyCounter = 0;
                }
            }
        }
    }
}
