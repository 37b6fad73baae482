/// <summary>
/// Memory
/// </summary>

#region 

using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Xml.Serialization;
using log4net;

using eSettings.Model.Library;
using eSettings.Model.Library.Threading;
using eSettings.Model.ComputerInterface.Component.SMBIOS;

using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component.Memory;

#endregion

namespace eSettings.Model.Computer.Component.Memory
{
  /// <summary>
  /// Holds one memory slot's label and size. Sizes are in KB on both fill paths: the SMBIOS device
  /// size, or the WMI Capacity divided by 1024.
  /// </summary>
  internal class Slot : MarshalByRefObject,ISlot
  {
    string id = "";
    public string ID
    {
      get
      {
        return id;
      }

      set
      {
        id= value;
      }
    }


    ulong size;
    public ulong Size
    {
      get
      {
        return size;
      }

      set
      {
        size = value;
      }
    }


    public Slot()
    {
      
    }
    public Slot(string id, ulong size)
    {
      this.id=id;      
      this.size=size;
    }
  }



  /// <summary>
  /// Collects memory facts on a pool thread, from SMBIOS when a system-use memory array is present
  /// and otherwise from two WMI queries. Ready turns true when readyCounter reaches 0, after which
  /// a periodic update thread may start.
  /// </summary>
  internal class Memory : MarshalByRefObject,IMemory,IActive,IDisposable
  {
    private static readonly ILog logger = LogManager.GetLogger("Memory");
    private static bool isDebugEnabled = logger.IsDebugEnabled;
    private static bool isInfoEnabled = logger.IsInfoEnabled;
    private static bool isErrorEnabled = logger.IsErrorEnabled;


    private bool enableMonitoring;
    ulong totalMemorySize;

    /// <summary>
    /// queryFromSMBIOS sets this when the SMBIOS total cannot be matched to the OS figure; callers
    /// may also set it directly.
    /// </summary>
    public bool Updating
    {
      get
      { return updating; }
      set
      {
        updating = value;

      }
    }

    public ulong TotalMemorySize
    {
      get
      { return this.totalMemorySize; }

    }

    ulong maxMemorySize;
    public ulong MaxMemorySize
    {
      get
      {
        return this.maxMemorySize;
      }
    }

    string errorCorrection="";
    public string ErrorCorrection
    {
      get
      {
        return this.errorCorrection;
      }
    }

    string memoryType="";
    public string MemoryType
    {
      get
      {
        return this.memoryType;
      }
    }

    uint slotCount;
    public uint SlotCount
    {
      get
      {
        return this.slotCount;
      }
    }

    Collection<ISlot> slots = new Collection<ISlot>();
    public Collection<ISlot> Slots
    {
      get
      {
        return this.slots;
      }
    }

    NativeAPI.MEMORYSTATUS lpBuffer = new NativeAPI.MEMORYSTATUS();
    /// <summary>
    /// Refreshes the shared status buffer on each read and returns free physical memory in KB; e.g.
    /// 2147483648 bytes gives 2097152.
    /// </summary>
    public ulong AvailableMemory
    {
      get
      {
        NativeAPI.GlobalMemoryStatus(ref lpBuffer);
        return lpBuffer.dwAvailPhys/1024;
      }
    }


    /// <summary>
    /// Turning monitoring on starts the update thread here only if Ready is already true and no
    /// thread exists; otherwise readyControl starts it later. Turning it off keeps the thread alive
    /// but stops its events.
    /// </summary>
    public bool EnableMemoryUsageMonitor
    {
      get
      { return enableMonitoring; }
      set
      {
        lock ( this )
        {
          enableMonitoring = value;
          if ( enableMonitoring && ready && updateThread == null )
          {
            updateThread = new Thread(updateThreadProc);
            updateThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture.Parent;
            updateThread.Start();
          }
        }
      }
    }

    bool ready;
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
    }

    bool updating;

    Thread updateThread=null;
    int updateThreadInterval=5000;
    /// <summary>
    /// Starts at 0, so the single readyControl call on the SMBIOS path makes the object ready; the
    /// WMI path sets it to 2 first.
    /// </summary>
    int readyCounter=0;

    /// <summary>
    /// Aborts the update thread if one is running; the collected data is kept.
    /// </summary>
    public void Dispose()
    {
      if ( updateThread != null )
      {
        ThreadState state = updateThread.ThreadState;
        updateThread.Abort();
        updateThread = null;
      }
    }


    /// <summary>
    /// Runs once per finished source. The lock makes checking updateThread and starting the thread
    /// one step together with EnableMemoryUsageMonitor's setter.
    /// </summary>
    private void readyControl()
    {
      lock ( this )
      {
        readyCounter--;
        if ( readyCounter <= 0 )
        {
          ready = true;
          readyCounter = 0;
          logger.Info("[MEMORY]: Finish");

          if ( enableMonitoring && updateThread == null )
          {
            updateThread = new Thread(updateThreadProc);
            updateThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture.Parent;
            updateThread.Start();
          }
        }
      }
    }




    /// <summary>
    /// Raises a MEMORY update right away, then every 5000 ms, skipping rounds while monitoring is
    /// off or no handler is attached.
    /// </summary>
    private void updateThreadProc()
    {
      if ( isInfoEnabled )
      {
        logger.InfoFormat("Thread updateThreadProc started");
      }
      while ( true )
      {
        if ( c != null && enableMonitoring )
        {
          c(this,new UpdateEventArgs(UpdateItem.MEMORY));
        }
        Thread.Sleep(updateThreadInterval);
      }
    }


    /// <summary>
    /// Returns at once; all data is filled in on the pool thread, so properties read before Ready
    /// may still hold their defaults.
    /// </summary>
    public Memory(SMBIOS.SMBIOS smbios,bool isNB)
    {
      log4net.Config.XmlConfigurator.Configure();
      ManagedThreadPool.QueueUserWorkItem(new WaitCallback(queryFromSMBIOS),smbios);
      enableMonitoring = !isNB;
    }

    private void queryFromSMBIOS(object state)
    {
      SMBIOS.SMBIOS smbios = state as SMBIOS.SMBIOS;
      if ( smbios != null )
      {
        logger.Info("[MEMORY]: Start to retrieve information from SMBIOS");
        IPhysicalMemoryArray array=null;
        // Uses the first array whose use is SYSTEM and ignores the rest.
        for ( int i=0; i < smbios.MemoryArrays.Count; i++ )
        {
          if ( smbios.MemoryArrays[i].Use == MemoryUsage.SYSTEM )
          {
            array = smbios.MemoryArrays[i];
            break;
          }
        }

        if ( array != null )
        {
          maxMemorySize = array.MaxCapacity;
          logger.Debug(String.Format("[MEMORY]: maxMemorySize = {0}",maxMemorySize));
          errorCorrection = array.ErrorCorrection;
          logger.Debug(String.Format("[MEMORY]: errorCorrection = {0}",errorCorrection));
          slotCount =(uint)array.MemoryDevicesNumber;
          logger.Debug(String.Format("[MEMORY]: slotCount = {0}",slotCount));
          int i;
          // memoryType ends up as the type of the last device that is not Unknown; every listed
          // device adds one slot and its size to the total.
          for ( i=0; i < array.MemoryDevices.Count; i++ )
          {
            if ( array.MemoryDevices[i].MemoryType != "Unknown" )
            {
              memoryType = array.MemoryDevices[i].MemoryType;
            }
            totalMemorySize += array.MemoryDevices[i].Size;
            slots.Add(new Slot(array.MemoryDevices[i].BankLocator,array.MemoryDevices[i].Size));
            logger.InfoFormat("Total slot now {0}",slots.Count);
            logger.InfoFormat("Last slot added was {0}, with size {1}",array.MemoryDevices[i].BankLocator,array.MemoryDevices[i].Size);
          }
          
          NativeAPI.GlobalMemoryStatus(ref lpBuffer);
          // The OS total is converted from bytes to KB so it can be compared with the SMBIOS sum.
          ulong memInfo = lpBuffer.dwTotalPhys/1024;

          // Both sides are in KB, so 128*1024 is the threshold. An SMBIOS sum of 4194304 against
          // an OS figure of 4063232 differs by exactly 131072 and sets updating.
          if (totalMemorySize == 0 || 
              Math.Abs((int)totalMemorySize - (int)memInfo) >= 128*1024)// If totalMemSize is 0 or the memory size reported by SMBIOS differs from totalPhys by at least 128 MB, set updating to true.
          {
            updating = true;
          }
          
          logger.Debug(String.Format("[MEMORY]: memoryType = {0}",memoryType));
          logger.Debug(String.Format("[MEMORY]: totalMemorySize = {0}",totalMemorySize));
          readyControl();
          return;
        }
      }

      // Fallback when there is no SMBIOS data or no system array. Both WMI callbacks must report
      // before Ready, so the counter is set before either query starts.
      readyCounter = 2;
      logger.Info("[MEMORY]: Start to retrieve information from WMI");
      
      WMIQuery wmiQuery2 = new WMIQuery("Win32_PhysicalMemoryArray",new WMIQueryCallBack(queryCallbackMemoryArray) );
      WMI.Query(wmiQuery2, true);

      WMIQuery wmiQuery1 = new WMIQuery("Win32_PhysicalMemory",new WMIQueryCallBack(queryCallbackMemory) );
      WMI.Query(wmiQuery1, true);
    }

    /// <summary>
    /// Reads capacity, slot count and the error-correction code; when several arrays come back, the
    /// last one's values win. readyControl runs even on a null result, so readiness does not depend
    /// on WMI answering.
    /// </summary>
    private void queryCallbackMemoryArray(System.Management.ManagementObjectCollection objects)
    {
        if ( objects != null )
        {
          foreach ( System.Management.ManagementObject obj in objects )
          {
            if ( obj["MaxCapacity"] != null )
            {
              maxMemorySize = System.Convert.ToUInt64(obj["MaxCapacity"].ToString());   // KB, as SMBIOS gives
              logger.Debug(String.Format("[MEMORY]: maxMemorySize = {0}",maxMemorySize));
            }
            if ( obj["MemoryDevices"] != null )
            {
              slotCount = System.Convert.ToUInt32(obj["MemoryDevices"].ToString());
              logger.Debug(String.Format("[MEMORY]: slotCount = {0}",slotCount));
            }
            if ( obj["MemoryErrorCorrection"] != null )
            {
              int i = Convert.ToInt32(obj["MemoryErrorCorrection"].ToString());
              // Codes 1 to 7 get names; any other code, including 0, is reported as None.
              switch ( i )
              {
                case 1:
                  errorCorrection = "Other";
                  break;
                case 2:
                  errorCorrection ="Unknown";
                  break;
                case 3:
                  errorCorrection ="None";
                  break;
                case 4:
                  errorCorrection ="Parity";
                  break;
                case 5:
                  errorCorrection ="Single-bit ECC";
                  break;
                case 6:
                  errorCorrection ="Multi-bit ECC";
                  break;
                case 7:
                  errorCorrection ="CRC";
                  break;
                default:
                  errorCorrection = "None";
                  break;
              }

              logger.Debug(String.Format("[MEMORY]: errorCorrection = {0}",errorCorrection));
            }
          }
        }
      readyControl();
    }
    
    /// <summary>
    /// Builds slots from BankLabel and Capacity, and a slot without Capacity counts as 0 KB. The
    /// total is then raised to the OS figure if that is larger: slots adding up to 4190208 KB
    /// against an OS figure of 4194304 KB give 4194304.
    /// </summary>
    private void queryCallbackMemory(System.Management.ManagementObjectCollection objects)
    {
      if ( objects != null )
      {
        foreach ( System.Management.ManagementObject obj in objects )
        {
          Slot slot = new Slot();

          slot.ID = Convert.ToString(obj["BankLabel"]);
          if ( obj["Capacity"] != null )
          {
            slot.Size = System.Convert.ToUInt64(Convert.ToString(obj["Capacity"])) / 1024;   // bytes to KB, as SMBIOS gives
          }
          totalMemorySize += slot.Size;

          slots.Add(slot);
        }
      }

      NativeAPI.GlobalMemoryStatus(ref lpBuffer);
      // Divides in place; the next GlobalMemoryStatus call overwrites the buffer, so
      // AvailableMemory is unaffected.
      lpBuffer.dwTotalPhys /= 1024;
      if ( lpBuffer.dwTotalPhys > totalMemorySize )
      {
        totalMemorySize = lpBuffer.dwTotalPhys;
      }

      logger.Debug(String.Format("[MEMORY]: totalMemorySize = {0}",totalMemorySize));
      readyControl();
    }


    #region IActive 成员

    /// <summary>
    /// Backing delegate for OnChangeNotification, which updateThreadProc invokes directly. The
    /// Synchronized add and remove accessors lock the instance, the same lock readyControl and the
    /// monitor setter use.
    /// </summary>
    private OnChangeNotificationHandler c;

    public event OnChangeNotificationHandler OnChangeNotification
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        c += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        c -= value;
      }
    }

    #endregion
  }
}
