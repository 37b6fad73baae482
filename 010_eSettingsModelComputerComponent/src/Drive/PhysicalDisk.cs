/*
 * Holds one physical disk's identity (model, serial, interface, size, type) and its volumes, and
 * for HDDs can watch volume free space on a background thread. Monitoring starts only when Ready
 * is set to true on a disk built with monitoring enabled whose Type is already HDD, so Type must
 * be assigned before Ready. The thread wakes every interval and compares each volume's free size
 * with the value from its last round. It raises OnHDDFreeSizeChanges once per round if any volume
 * differs. Dispose stops that thread and empties the volume list.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component.Drive;

namespace eSettings.Model.Computer.Component.Drive
{
    internal class PhysicalDisk : MarshalByRefObject, IPhysicalDisk, IDisposable
    {              
        private OnChangeNotificationHandler hddFreeSizeChanged;
        internal event OnChangeNotificationHandler OnHDDFreeSizeChanges
        {
            // Synchronized locks on the instance, the same lock Ready takes, so subscribing waits
            // while Ready is being set.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.hddFreeSizeChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.hddFreeSizeChanged -= value; }
        }

        private bool enableMonitoring;
        private string diskIndex = "";
        private string model = "";
        private string serial = "";
        private string iface = "";
        private bool ready = false;
        private UInt64 size = 0;
        private DiskType type;
        private Collection<ILogicalDisk> volumes;
        /// <summary>
        /// In milliseconds; also the delay before the first check, because the loop sleeps before
        /// it reads anything.
        /// </summary>
        private int hddSpaceMonitorInterval = 10000;//10s.
        /// <summary>
        /// Stays null until monitoring starts; the null check in Ready keeps a disk to one monitor
        /// thread until Dispose clears it.
        /// </summary>
        private Thread hddSpaceMonitor;

        internal string DiskIndex
        {
            get { return diskIndex; }
            set { diskIndex = value; }
        }

        internal bool Ready
        {
            get
            {
                lock (this)
                {
                    return ready;
                }
            }
            set
            {
                lock (this)
                {
                    ready = value;
                    // Type is checked only at this moment, so setting Type to HDD later starts
                    // nothing unless Ready is set again.
                    if (ready && enableMonitoring && (Type == DiskType.HDD) && (hddSpaceMonitor==null))
                    {
                        hddSpaceMonitor = new System.Threading.Thread(HDDSpaceMonitoringProc);
                        hddSpaceMonitor.Start();                        
                    }
                }
            }
        }

        public PhysicalDisk(bool monitoringEnabled)
        {
            this.enableMonitoring = monitoringEnabled;
        }

        /// <summary>
        /// enableMonitoring stays false here, so setting Ready never starts the monitor for disks
        /// built this way.
        /// </summary>
        public PhysicalDisk(string model, string serial, string iface, UInt64 size)
        {
            this.model = model;
            this.serial = serial;
            this.iface = iface;
            this.size = size;
        }

        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        public string SerialNumber
        {
            get { return serial; }
            set { serial = value; }
        }

        public string Interface
        {
            get { return iface; }
            set { iface = value; }
        }

        public UInt64 Size
        {
            get { return size; }
            set { size = value; }
        }

        public DiskType Type
        {
            get { return type; }
            set { type = value; }
        }

        public Collection<ILogicalDisk> Volumes
        {
            get
            {
                // Created on first access so callers and the monitor loop never see null.
                if (volumes == null)
                {
                    volumes = new Collection<ILogicalDisk>();
                }
                return volumes;
            }
        }

        public void Dispose()
        {
            if (hddSpaceMonitor != null)
            {
                ThreadState s = hddSpaceMonitor.ThreadState;                
                hddSpaceMonitor.Abort();
                hddSpaceMonitor = null;
            }
            // Goes through the getter, so an empty collection is created if none existed yet.
            Volumes.Clear();
        }

        private void HDDSpaceMonitoringProc()
        {
            bool bChanged = false;
            UInt64 freesize = 0;
            while (true)
            {             
                System.Threading.Thread.Sleep(hddSpaceMonitorInterval);
                // Every volume is cast to LogicalDisk; volumes with zero TotalSize are skipped.
                // Example: last round saw 500 and FreeSize now gives 480, so 480 is stored and the
                // round reports a change.
                foreach (LogicalDisk vol in Volumes)
                {
                    if (vol.TotalSize != 0)
                    {
                        freesize = vol.FreeSize;
                        if (vol.freeSizeinLastQuery != freesize)
                        {
                            bChanged = true;
                            vol.freeSizeinLastQuery = freesize;
                        }
                    }
                }
                // One event per round no matter how many volumes changed; the flag is reset so an
                // unchanged next round stays silent.
                if (bChanged)
                {
                    if (hddFreeSizeChanged != null)
                    {
                        hddFreeSizeChanged(this, new UpdateEventArgs(UpdateItem.HDDSIZE));
                    }
                    bChanged = false;
                }
            }            
        }        
    }
}
