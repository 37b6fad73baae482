/*
 * Builds and maintains a list of the machine's physical disks. Fixed disks come from a WMI query
 * of Win32_DiskDrive, optical drives come from a CD-ROM device-class enumeration, and each fixed
 * disk gets its drive-letter volumes from a second WMI query of Win32_LogicalDiskToPartition. Disk
 * owns the shared list and guards it with a lock on itself. Its query callbacks replace all
 * entries of one DiskType at a time, and it becomes Ready once both the fixed-disk and the optical
 * callbacks have reported. A WMI watcher and a device-change monitor re-run the matching query and
 * raise OnChangeNotification, while each fixed PhysicalDisk may poll its volumes on its own thread
 * and pass free-space changes up through OnDiskSizeChangedEvent.
 */
#region

using System;
using System.IO;
using System.Threading;
using System.Management;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Collections;

using eSettings.Model.Library;
using eSettings.Model.Library.Threading;

using eSettings.Model.ComputerInterfaces;
using eSettings.Model.ComputerInterfaces.Component;
using eSettings.Model.ComputerInterfaces.ActiveComponent;

using log4net;
#endregion

namespace eSettings.Model.Computer.Component
{
  /// <summary>
  /// One drive-letter volume, sized through GetDiskFreeSpaceEx. When the letter is null or the
  /// first size query fails, TotalBytes stays 0, and spaceMonitorProc skips such volumes.
  /// </summary>
  internal class LogicalDisk : MarshalByRefObject,ILogicalDisk
  {

    string driverLetter;
    public string DriverLetter
    {
      get
      {
        return this.driverLetter;
      }
    }

    ulong totalBytes;
    public ulong TotalBytes
    {
      get
      {
        return totalBytes;
      }
    }

    ulong freeBytesToCaller,totalFreeBytes;
    /// <summary>
    /// Queries the OS on every read, so the value is current but costs a native call; a successful
    /// call also refreshes TotalBytes. Returns 0 both for a null letter and for a failed call, so 0
    /// cannot tell an empty volume from an error.
    /// </summary>
    public ulong FreeBytes
    {
      get
      {
        if ( driverLetter != null )
        {
          if ( NativeAPI.GetDiskFreeSpaceEx(driverLetter,out freeBytesToCaller,out totalBytes,out totalFreeBytes) == false )
          {
            return 0L;
          }
          return freeBytesToCaller;
        }
        return 0L;
      }
    }


    /// <summary>
    /// Free byte count seen at the last poll. It starts at the constructor's reading and is updated
    /// by PhysicalDisk.spaceMonitorProc whenever a new reading differs, so each change is reported
    /// once.
    /// </summary>
    internal ulong PreviousFreeBytes;


    string fileSystemName;
    public string FileSystemName
    {
      get
      {
        if ( driverLetter == null ) return null;
        // Looked up once and cached. On failure it is cached as an empty string, so a failed
        // lookup is not retried and callers get "" rather than null.
        if ( fileSystemName == null )
        {
          System.Text.StringBuilder sbFileSystemName = new System.Text.StringBuilder(256);
          System.Text.StringBuilder sbDummy = new System.Text.StringBuilder(256);
          uint dummy;
          // The API takes a root path, so "C:" becomes "C:\". The volume-name buffer and the
          // numeric outputs go into throwaway variables, and only the file system name is kept.
          if ( 0 != NativeAPI.GetVolumeInformation(driverLetter+"\\",
                                                    sbDummy , (uint)sbDummy.Capacity-1 ,out dummy ,
                                                    out dummy , out dummy ,
                                                    sbFileSystemName , (uint)sbFileSystemName.Capacity-1) )
          {
            fileSystemName = sbFileSystemName.ToString();
          }
          else
          {
            fileSystemName = "";
          }
        }

        return fileSystemName;
      }
    }


    /// <summary>
    /// Takes the first size reading. On failure TotalBytes is forced to 0 and PreviousFreeBytes
    /// stays 0.
    /// </summary>
    public LogicalDisk(string driverLetter)
    {
      if ( driverLetter == null ) return;
      
      this.driverLetter = driverLetter;
      if ( !NativeAPI.GetDiskFreeSpaceEx(this.driverLetter,out freeBytesToCaller,out totalBytes,out totalFreeBytes) )
      {
        this.totalBytes = 0L;
        return;
      }
      this.PreviousFreeBytes = this.freeBytesToCaller;
    }

  }

  /// <summary>
  /// One physical drive, fixed or optical, filled in by Disk's callbacks. For a fixed disk with
  /// monitoring on, setting Ready to true starts one background thread that polls the volumes and
  /// raises DiskFreeSpaceChangedEvent.
  /// </summary>
  internal class PhysicalDisk : MarshalByRefObject,IPhysicalDisk,IDisposable
  {
    private static log4net.ILog logger = LogManager.GetLogger("PhysicalDisk");
    private static bool isDebugEnabled = logger.IsDebugEnabled;
    private static bool isInfoEnabled = logger.IsInfoEnabled;
    private static bool isErrorEnabled = logger.IsErrorEnabled;


    private bool enableMonitoring;
    string diskIndex = "";

    string model = "";
    string serial = "";
    string iface  = "";
    ulong size;
    DiskType type ;
    Collection<ILogicalDisk> volumes = new Collection<ILogicalDisk>();
    internal event OnChangeNotificationHandler DiskFreeSpaceChangedEvent;
    Thread spaceMonitor=null;
    /// <summary>
    /// Poll period in milliseconds, so a free-space change can go unreported for up to about 10
    /// seconds.
    /// </summary>
    int spaceMonitorInterval=10000;
    bool ready;


    /// <summary>
    /// Used by Disk's callbacks; the flag decides whether Ready may later start the space-monitor
    /// thread, and the identity fields are set afterwards through the properties.
    /// </summary>
    public PhysicalDisk(bool monitoringEnabled)
    {
      enableMonitoring = monitoringEnabled;
    }

    ///<summary>
    ///constructor of disk
    ///</summary>
    ///<param name="model"></param>
    ///<param name="serial"></param>
    ///<param name="iface"></param>
    ///<param name="size"></param>
    public PhysicalDisk(string model,string serial,string iface,ulong size)
    {
      this.model = model;
      this.serial = serial;
      this.iface = iface;
      this.size = size;
    }

    /// <summary>
    /// Model Name
    /// </summary>
    public string Model
    {
      get
      {
        return this.model;
      }
      set
      {
        this.model=value;
      }
    }

    /// <summary>
    /// Serial Number
    /// </summary>
    public string Serial
    {
      get
      {
        return this.serial;
      }
      set
      {
        this.serial=value;
      }
    }

    /// <summary>
    /// Disk Interface Name
    /// </summary>
    public string Interface
    {
      get
      {
        return this.iface;
      }
      set
      {
        this.iface=value;
      }
    }

    ///<summary>
    ///Disk Size (unit:byte)
    ///</summary>
    public ulong Size
    {
      get
      {
        return this.size;
      }
      set
      {
        this.size = value;
      }
    }

    ///<summary>
    ///Disk Type
    ///</summary>
    public DiskType Type
    {
      get
      {
        return this.type;
      }
      set
      {
        this.type = value;
      }
    }


    ///<summary>
    ///Volumes List
    ///</summary>
    public Collection<ILogicalDisk> Volumes
    {
      get
      {
        return this.volumes;
      }
    }


    /// <summary>
    /// For fixed disks this is "Disk #" plus the WMI Index, e.g. "Disk #0", and
    /// logicalDriveQueryCallback matches partition owners against this exact text. Optical entries
    /// keep the empty default, so they never match.
    /// </summary>
    internal string DiskIndex
    {
      get
      {
        return this.diskIndex;
      }
      set
      {
        this.diskIndex = value;
      }

    }



    internal bool Ready
    {
      get
      {
        bool b;
        lock ( this )
        {
          b = this.ready;
        }
        return b;
      }

      // Setting true starts the monitor only when monitoring was enabled at construction, the type
      // is FixedDisk and no thread exists yet. The null check under the lock keeps repeated true
      // settings, one per matched volume, from starting a second thread. Setting false does not
      // stop a running thread.
      set
      {
        lock ( this )
        {
          this.ready = value;
          if ( ready && enableMonitoring )
          {
            if ( this.Type == DiskType.FixedDisk )
            {
              if ( spaceMonitor == null )
              {
                spaceMonitor = new Thread(this.spaceMonitorProc);
                // The poller runs with the parent of the creating thread's UI culture, e.g. en for
                // en-US.
                spaceMonitor.CurrentUICulture = Thread.CurrentThread.CurrentUICulture.Parent;
                spaceMonitor.Start();
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Sleeps first, then compares each volume's live FreeBytes with PreviousFreeBytes, and repeats
    /// until the thread is aborted. Any number of changed volumes in one pass produce a single
    /// event: if C: and D: both change, there is one call.
    /// </summary>
    private void spaceMonitorProc()
    {
      bool changed = false;
      if ( isInfoEnabled )
        logger.InfoFormat("Thread Space Monitor Proc Started");
      while ( true )
      {
        Thread.Sleep(spaceMonitorInterval);
        ulong freeBytes;
        foreach ( LogicalDisk logicalDisk in this.volumes )
        {
          if ( logicalDisk.TotalBytes != 0 )
          {
            freeBytes = logicalDisk.FreeBytes;
            if ( logicalDisk.PreviousFreeBytes != freeBytes )
            {
              changed = true;
              logicalDisk.PreviousFreeBytes = freeBytes;
            }
          }
        }
        if ( changed )
        {
          if ( DiskFreeSpaceChangedEvent != null )
          {
            DiskFreeSpaceChangedEvent(this,new EventArgs());
          }
          changed = false;
        }
      }
    }


    /// <summary>
    /// Stops the poller by aborting it and drops the volumes; Disk calls this whenever it removes
    /// or clears entries.
    /// </summary>
    public void Dispose()
    {
      if ( spaceMonitor != null )
      {
        ThreadState state = spaceMonitor.ThreadState;
        spaceMonitor.Abort();
        spaceMonitor = null;
      }
      this.volumes.Clear();
    }



  }

/// <summary>
/// Disk Information 
/// </summary>

  public class Disk : MarshalByRefObject,IDisk, IActive, IDisposable
  {
    private static readonly ILog logger = LogManager.GetLogger("eSettingLogger");
    /// <summary>
    /// WMI class used for both the initial query and the change watcher.
    /// </summary>
    string hdClassName = "Win32_DiskDrive";
    private bool enableMonitoring;

    /// <summary>
    /// Kept so hdChangeNotificationCallback can re-run the same fixed-disk query.
    /// </summary>
    WMIQuery hdQuery ;
    WMIChangeNotification hdWatcher;
    DeviceChangeMonitoring devMon;

    bool ready;
    public event OnChangeNotificationHandler OnDiskSizeChangedEvent;


    Collection<IPhysicalDisk> disks = new Collection<IPhysicalDisk>();
    /// <summary>
    /// Get Disk array information from WMI
    /// </summary>
    public Collection<IPhysicalDisk> Disks
    {
      get
      {
        return disks;
      }
    }


    /// <summary>
    /// Read under the instance lock, the same lock readyControl holds when it sets ready.
    /// </summary>
    public bool Ready
    {
      get
      {
        bool b;
        lock ( this )
        {
          b = ready;
        }
        return b;
      }
      set
      {
        lock ( this )
        {
          ready = value;
        }
      }
    }



    /// <summary>
    /// Disposes each entry that is a PhysicalDisk, stopping its poller, then empties the list, all
    /// under the lock the query callbacks use.
    /// </summary>
    public void Dispose()
    {
      lock ( this )
      {
        foreach ( IPhysicalDisk dk in disks )
        {
          PhysicalDisk phyDk = dk as PhysicalDisk;
          if ( phyDk != null ) phyDk.Dispose();
        }
        disks.Clear();
      }
    }


    /// <summary>
    /// Constructor
    /// </summary>
    /// 
    public Disk(bool isNB)
    {
      log4net.Config.XmlConfigurator.Configure();
      
      // When isNB is true, free-space monitoring is off for every PhysicalDisk created afterwards.
      enableMonitoring = !isNB;
      // Two initial reports are expected, one from hdQueryCallback and one from the first
      // oddQueryCallback. The counter is set before either is started, so neither decrement can be
      // overwritten by this assignment.
      readyCounter = 2;
      hdQuery     = new WMIQuery(hdClassName,new WMIQueryCallBack(hdQueryCallback) );
      hdWatcher   = new WMIChangeNotification(hdClassName, new EventArrivedEventHandler(hdChangeNotificationCallback) );

      // The optical scan runs on a pool thread with state true, which marks it as the first scan
      // that must always report to readyControl.
      ManagedThreadPool.QueueUserWorkItem(new WaitCallback(oddQueryCallback),true);

      this.devMon = new DeviceChangeMonitoring("oddMon",DeviceChangeMonitoring.GUID_DEVINTERFACE_CDROM_DEVICE);
      this.devMon.DeviceChangeEvent += new DeviceChangeMonitoring.DeviceChangeCallback(oddChangeNotificationCallback);

      // The WMI query and watcher start last, after the device-change handler is attached.
      WMI.Query(this.hdQuery);
      WMI.Watcher(this.hdWatcher);
    }

    /// <summary>
    /// Walks by index and steps i back after each removal, so the element that shifts into slot i
    /// is still checked. For example, with [HD, HD, CD] and FixedDisk, both HDs are removed in turn
    /// at index 0 and the CD is kept. Removed entries are disposed.
    /// </summary>
    private void clearSpecifyTypeDrives(DiskType type)
    {
      lock ( this )
      {
        for ( int i=0; i < this.disks.Count ; i++ )
        {
          if ( disks[i].Type == type )
          {
            PhysicalDisk removed = disks[i] as PhysicalDisk;
            this.disks.Remove(disks[i]);
            if ( removed != null ) removed.Dispose();
            i--;
          }
        }
      }
    }


    /// <summary>
    /// Callback for the WMI query of HD
    /// </summary>
    /// <param name="objects"></param>
    private void hdQueryCallback(System.Management.ManagementObjectCollection objects)
    {
      // A null result leaves the list unchanged and does not count toward readiness.
      if ( objects == null ) return;

      logger.Info("[DISK-HD]: Start to retrieve HD information from WMI");

      // Every query result replaces all fixed disks, so a rerun after a hardware change rebuilds
      // them and their volumes from scratch.
      clearSpecifyTypeDrives(DiskType.FixedDisk);

      foreach ( System.Management.ManagementObject obj in objects )
      {
        PhysicalDisk phydk = new PhysicalDisk(enableMonitoring);
        phydk.DiskIndex = "Disk #" + WMI.GetStringFromWMIObject(obj["Index"]);
        phydk.Model = WMI.GetStringFromWMIObject(obj["Model"]);
        phydk.Interface = WMI.GetStringFromWMIObject(obj["InterfaceType"]);
        if ( obj["Size"] != null )
        {
          // Size is set only when WMI reports one; otherwise it stays 0.
          phydk.Size = System.Convert.ToUInt64(WMI.GetStringFromWMIObject(obj["Size"]));
        }
        phydk.Type = DiskType.FixedDisk ;

        logger.Debug(String.Format("[DISK-HD]: DiskIndex = {0}" ,phydk.DiskIndex));
        logger.Debug(String.Format("[DISK-HD]: Model = {0}" ,phydk.Model));
        logger.Debug(String.Format("[DISK-HD]: Interface = {0}" ,phydk.Interface));
        logger.Debug(String.Format("[DISK-HD]: Size = {0}" ,phydk.Size));
        logger.Debug(String.Format("[DISK-HD]: Type = {0}" ,phydk.Type));

        lock ( this )
        {
          this.disks.Add(phydk);
        }
        
        obj.Dispose();
      }
      // The count includes optical entries, so the partition query also runs when only optical
      // drives are listed.
      if ( disks.Count > 0 )
      {
        WMI.QueryNonThreaded(new WMIQuery("Win32_LogicalDiskToPartition",new WMIQueryCallBack(logicalDriveQueryCallback)));
      }
      // Called on every run; after the first, readyCounter is already 0 and stays there.
      readyControl();
      logger.Info("[DISK-HD]: HD information fetcher Finish");
    }

    /// <summary>
    /// Maps each partition-to-volume link to its fixed disk. The Antecedent text is cut to what
    /// lies between its first quote and first comma, and the Dependent text to what lies between
    /// its first two quotes. An Antecedent ending in DeviceID="Disk #0, Partition #1" and a
    /// Dependent ending in DeviceID="C:" give Disk #0 and C:, so a new LogicalDisk for C: joins the
    /// disk whose DiskIndex is Disk #0.
    /// </summary>
    private void logicalDriveQueryCallback(System.Management.ManagementObjectCollection objects)
    {
      if ( objects != null )
      {
        foreach ( System.Management.ManagementObject obj in objects )
        {
          if ( obj["Antecedent"] != null  && obj["Dependent"] != null )
          {
            string physicalDriveIndex = WMI.GetStringFromWMIObject(obj["Antecedent"]);
            physicalDriveIndex = physicalDriveIndex.Remove(0,physicalDriveIndex.IndexOf('"')+1);
            int lastIndex = physicalDriveIndex.IndexOf(',');
            physicalDriveIndex = physicalDriveIndex.Remove(lastIndex,physicalDriveIndex.Length-lastIndex);
            string logicalDriveIndex = WMI.GetStringFromWMIObject(obj["Dependent"]);
            logicalDriveIndex = logicalDriveIndex.Remove(0,logicalDriveIndex.IndexOf('"')+1);
            lastIndex = logicalDriveIndex.IndexOf('"');
            logicalDriveIndex = logicalDriveIndex.Remove(lastIndex,logicalDriveIndex.Length-lastIndex); 

            lock ( this )
            {
            foreach ( PhysicalDisk phyDk in disks )
            {
              if ( phyDk.DiskIndex.Equals(physicalDriveIndex) )
              {
                LogicalDisk logicalDisk = new LogicalDisk(logicalDriveIndex);
                phyDk.Volumes.Add(logicalDisk);
                logger.Debug(String.Format("[DISK-HD]: found logical disk {0} and add to {1}",logicalDriveIndex, phyDk.DiskIndex));
                // Removing before adding keeps one subscription per disk even when several
                // partitions belong to it, so each free-space change is forwarded once.
                phyDk.DiskFreeSpaceChangedEvent -= new OnChangeNotificationHandler(disk_DiskFreeSpaceChangedEvent);
                phyDk.DiskFreeSpaceChangedEvent += new OnChangeNotificationHandler(disk_DiskFreeSpaceChangedEvent);
                // Starts the disk's poller if its monitoring is on.
                phyDk.Ready = true;
                break;
              }
            }
            }
          }
          obj.Dispose();
        }
      }
    }

    /// <summary>
    /// Forwards a disk's free-space change with Disk, not the PhysicalDisk, as sender.
    /// </summary>
    private void disk_DiskFreeSpaceChangedEvent(object sender, EventArgs e)
    {
      if ( this.OnDiskSizeChangedEvent != null )
      {
        OnDiskSizeChangedEvent(this,new EventArgs());
      }
    }



    #region ODD Query
    /// <summary>
    /// Set by oddChangeNotificationCallback before a rescan. The rescan clears it when the drive
    /// list is unchanged, so the caller fires OnChangeNotification only for a real change.
    /// </summary>
    bool isOddNeedFireChangeEvent=false;
    internal bool IsOddNeedFireChangeEvent
    {
      get
      {
        bool b;
        lock ( this )
        {
          b = this.isOddNeedFireChangeEvent;
        }
        return b;
      }
      set
      {
        lock ( this )
        {
          this.isOddNeedFireChangeEvent = value;
        }
      }
    }

    /// <summary>
    /// Only PhysicalDisk entries created after a change pick up the new value.
    /// </summary>
    public bool EnableMonitoring
    {
      get
      {
        return enableMonitoring;
      }
      set
      {
        enableMonitoring = value;
      }
    }

    /// <summary>
    /// Lists CD-ROM drive names from DriveInfo and compares them with previousOdds; only when they
    /// differ is the optical list rebuilt from the CD-ROM device class. The counter starts at the
    /// current count and drops once per equal pair, so two matching lists of two names reach 0. On
    /// a first run with no optical drives, both lists are empty, the counter is 0, and the else
    /// branch still calls readyControl because first is true.
    /// </summary>
    private void oddQueryCallback(object state)
    {
      bool first = (bool)state;
      System.IO.DriveInfo[] dis = System.IO.DriveInfo.GetDrives();
      ArrayList currentOdds = new ArrayList();
      foreach ( System.IO.DriveInfo di in dis )
      {
        if ( di.DriveType == System.IO.DriveType.CDRom )
        {
          currentOdds.Add(di.Name);
        }
      }

      // previousOdds doubles as the lock, so a device-change rescan and the first scan cannot
      // interleave.
      lock ( previousOdds )
      {
      bool isSame = false;
      if ( currentOdds.Count == this.previousOdds.Count )
      {
        int i=currentOdds.Count;
        foreach ( string currentOdd in currentOdds )
        {
          foreach ( string previousOdd in previousOdds )
          {
            if ( currentOdd.Equals(previousOdd) )
            {
              i--;
            }
          }
        }
        if ( i == 0 )
        {
          isSame = true;
        }
      }

      if ( isSame == false )
      {
        logger.Info("[DISK-ODD]: Start to retrieve ODD information from SetupDi");
        clearSpecifyTypeDrives(DiskType.OpticalDevice) ;
        // Models and interfaces come from the device enumeration; the DriveInfo names serve only
        // for change detection.
        DeviceClass deviceClass = new DeviceClass(NativeAPI.SystemDeviceGUID.Cdrom,true);
        foreach ( Device device in deviceClass.Devices )
        {
          PhysicalDisk phydk = new PhysicalDisk(enableMonitoring);

          phydk.Model = device.Name;
          phydk.Type = DiskType.OpticalDevice ;
          phydk.Interface = device.Enumerator;
          logger.DebugFormat("[DISK-ODD]: Model = {0}", phydk.Model);
          logger.DebugFormat("[DISK-ODD]: Type = {0}", phydk.Type);
          logger.DebugFormat("[DISK-ODD]: Interface = {0}", phydk.Interface);
          lock ( this )
          {
            this.disks.Add(phydk);
          }
        }
        readyControl();
        logger.Info("[DISK-ODD]: ODD information fetcher Finish");

        // Stored after the rebuild so the next scan compares against this set.
        previousOdds.Clear();
        previousOdds.AddRange(currentOdds.GetRange(0,currentOdds.Count));
        currentOdds.Clear();
        return;
      }
      else
      {
        if ( first )
        {
          logger.Info("[DISK-ODD]: Start to retrieve ODD information from SetupDi");
          this.readyControl();
          logger.Info("[DISK-ODD]: ODD information fetcher Finish");
        }
        if ( this.IsOddNeedFireChangeEvent )
        {
          this.IsOddNeedFireChangeEvent = false;
        }
      }
      }
    }


    /// <summary>
    /// Waits through up to four 50 ms sleeps for the initial scans and drops the notification if
    /// Disk is still not ready. It then rescans synchronously and raises OnChangeNotification only
    /// if the rescan left the flag set.
    /// </summary>
    private void oddChangeNotificationCallback( DeviceChangeMonitoring.DeviceChangeType type)
    {
      int i = 4;  //No more than 200 milliseconds
      while ( !this.Ready )
      {
        if ( i == 0 ) return;
        Thread.Sleep(50);
        i--;
      }
      IsOddNeedFireChangeEvent=true;
      this.oddQueryCallback(false);
      
      if ( IsOddNeedFireChangeEvent && this.OnChangeNotification != null)
      {
        logger.Debug("[DISK-ODD]: device change notification");
        OnChangeNotification(this,new EventArgs());
      }
    }


    /// <summary>
    /// Drive names from the last scan that rebuilt the optical list; starts empty.
    /// </summary>
    private ArrayList previousOdds = new ArrayList();
    #endregion

    #region HD Change Notification
    /// <summary>
    /// Uses the same wait as the optical handler, then reruns the fixed-disk query, which rebuilds
    /// fixed disks and their volumes. Once ready, it raises OnChangeNotification for every WMI
    /// event that arrives.
    /// </summary>
    private void hdChangeNotificationCallback( object sender, EventArrivedEventArgs e)
    {
      int i = 4;  //No more than 200 milliseconds
      while ( !this.Ready )
      {
        if ( i == 0 ) return;
        Thread.Sleep(50);
        i--;
      }

      WMI.QueryNonThreaded(this.hdQuery);

      if ( this.OnChangeNotification != null)
      {
        logger.Debug("[DISK-HD]: device change notification");
        OnChangeNotification(this,new EventArgs());
      }
    }
    #endregion

    #region IActive 成员

    /// <summary>
    /// Counts initial reports still outstanding; the constructor sets it to 2.
    /// </summary>
    int readyCounter=0;

    /// <summary>
    /// Each call decrements the counter. At zero or below, ready becomes true and the counter is
    /// clamped to 0, so later rescans that call this again keep ready true.
    /// </summary>
    private void readyControl()
    {
      lock ( this )
      {
        readyCounter--;
        if ( readyCounter <= 0)
        {
          ready = true;
          readyCounter = 0;
        }
      }
    }

    public event OnChangeNotificationHandler OnChangeNotification;

    #endregion
  }
}
