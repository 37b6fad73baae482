using System;
using System.Collections.ObjectModel;
using System.Management;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Threading;

using Microsoft.Win32;

using eSettings.Logger;
using eSettings.Model.Computer.Component;
using eSettings.Model.Computer.Component.Memory;
using eSettings.Model.Computer.Component.Processor;
using eSettings.Model.Computer.Component.Sensor;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.ComputerInterface.Component.Drive;
using eSettings.Model.ComputerInterface.Component.Memory;
using eSettings.Model.ComputerInterface.Component.Processor;
using eSettings.Model.ComputerInterface.Component.Sensor;
using eSettings.Model.Library;

namespace eSettings.Model.Computer
{    
    public class Computer : MarshalByRefObject, IComputer
    {
        #region Member Variables
        //Components owned
        private Audios audios;
        private Videos videos;
        private OS os;
        private Motherboard motherboard;
        private Modems modems;
        private Component.SMBIOS.SMBIOS smbios;
        private BIOS bios;
        private SerialPorts serialPorts;
        private IRPorts irPorts;
        private ParallelPorts parallelPorts;
        private Component.Drive.Drive drives;
        private Bluetooths bluetooth;
        private Component.Memory.Memory memory;
        private Component.Processor.Processor processor;
        private WebCams webcams;
        private Component.Sensor.Sensor sensor;
        private Chipset chipset;
        private Networks network;
        private Batteries batteries;
        private int batteryNumber = -1;
        private bool ready = false;
        
        //objects for synchroinzation
        private object syncBlock = new object();

        //internal thread for initialization
        private Thread initThread = null;

        //Whether the device is managed by lanscope
        private bool lanscopeManaged = false;
        private object lanscopeManagedLock = new object();
        private Collection<UpdateItem> pendingUpdateItems = null;

        //Device Change monitor object
        private DeviceChangeMonitor deviceMonitor;

        //Update event handler
        private UpdateEventHandler OnUpdateEventHandler;

        #endregion

        #region Property
        public bool LanscopeManaged
        {
            get
            {
                GetLanScopeStatus();
                bool ret;
                lock (lanscopeManagedLock)
                {
                    ret = lanscopeManaged;
                }
                if (ret == false)
                {
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Alririo\Empowering Technology 3.0\Framework\Plugins\eSettings");
                    if (key != null)
                    {
                        object lanscopeObj = key.GetValue("LanScope", null);
                        if (lanscopeObj != null)
                        {
                            try
                            {
                                int lanscopeValue = Convert.ToInt32(lanscopeObj);
                                if (lanscopeValue == 1)
                                {
                                    ret = true;
                                }
                            }
                            catch(Exception)
                            {
                                ret = false;
                            }                            
                        }
                        key.Close();
                    }
                }
                return ret;
            }

            set
            {
                lock(lanscopeManagedLock)
                {
                    lanscopeManaged = value;
                }
            }
        }

        private void GetLanScopeStatus()
        {
            int lanscopeStatus = eSettings.Model.Library.NativeAPI.LanScope.fnIsManaged();
            lock (lanscopeManagedLock)
            {
                switch (lanscopeStatus)
                {
                    case 0:
                        LogWrapper.Info("Lanscope disabled");
                        lanscopeManaged = false;
                        break;
                    case 1:
                        LogWrapper.Info("Lanscope enabled");
                        lanscopeManaged = true;
                        break;
                    default:
                        //fail to get lanscope information
                        //Do nothing
                        break;
                }

                LogWrapper.InfoFormat("Lanscope status: {0}", lanscopeManaged);
            }
        }
       /// <summary>
       /// On update event to notify client
       /// </summary>
        public event UpdateEventHandler OnUpdateEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnUpdateEventHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnUpdateEventHandler -= value;
            }
        }

        /// <summary>
        /// Initiates and retrieve information of audio device present in the system
        /// </summary>
        public IAudios Audios
        {
            get
            {
                if (audios == null)
                {
                    InitAudio();
                }

                return audios;
            }
        }

        /// <summary>
        /// Initiates and retrieve information of video card present in the system
        /// </summary>
        public IVideos Videos
        {
            get
            {
                if (videos == null)
                {
                    InitVideo();
                }
                return videos;
            }
        }

        /// <summary>
        /// Initiates and retrieve information of operating system running
        /// </summary>
        public IOS OS
        {
            get
            {
                if (os == null)
                {
                    InitOS();
                }

                return os;
            }
        }

        /// <summary>
        /// Initiates and retrieve information of motherboard of the computer 
        /// </summary>
        public IMotherBoard Motherboard
        {
            get
            {
                if (motherboard == null)
                {
                    InitMotherboard();
                }
                return motherboard;
            }
        }

        /// <summary>
        /// Initiates and retrieve information of modems present in the computer
        /// </summary>
        public IModems Modems
        {
            get
            {
                if (modems == null)
                {
                    InitModem();
                }

                return modems;
            }
        }

        /// <summary>
        /// Initiates and retrieve information of BIOS of the computer
        /// </summary>
        public IBIOS BIOS
        {
            get
            {
                if (bios == null)
                {
                    InitBIOS();
                }

                return bios;
            }
        }

        /// <summary>
        /// Initiates and retrieve information about serial ports
        /// </summary>
        public IPorts SerialPort
        {
            get
            {
                InitPort(PortType.SerialPort);
                return serialPorts;
            }
        }

        /// <summary>
        /// Initiates and retrieve information about IR ports
        /// </summary>
        public IPorts IRPort
        {
            get
            {
                if (irPorts == null)
                {
                    InitPort(PortType.IRPort);
                }

                return irPorts;
            }
        }

        /// <summary>
        /// Initiates and retrieve information about parallel ports
        /// </summary>
        public IPorts ParallelPort
        {
            get
            {
                if (parallelPorts == null)
                {
                    InitPort(PortType.ParallelPort);
                }
                return parallelPorts;
            }
        }

        /// <summary>
        /// Initiates and retrieve information about drives of the computer
        /// </summary>
        public IDrive Drive
        {
            get
            {
                if (drives == null)
                {
                    InitDrives();
                }

                return drives;
            }
        }

        /// <summary>
        /// Initiates and retrieve information about bluetooth devices of the computer
        /// </summary>
        public IBluetooths Bluetooth
        {
            get
            {
                if (bluetooth == null)
                {
                    InitBluetooth();
                }

                return bluetooth;
            }
        }

        /// <summary>
        /// Initiates and retrieve information about physical memory of the computer
        /// </summary>
        public IMemory Memory
        {
            get
            {
                if (memory == null)
                {
                    InitMemory();
                }
                return memory;
            }
        }

        /// <summary>
        /// Initiates and retrieve information about processor of the computer
        /// </summary>
        public IProcessor Processor
        {
            get
            {
                if (processor == null)
                {
                    InitProcessor();
                }

                return processor;
            }
        }

        /// <summary>
        /// Initiates and retrieve information about webcam device of the computer
        /// </summary>
        public IWebCams WebCams
        {
            get
            {
                if (webcams == null)
                {
                    InitWebCam();
                }
                return webcams;
            }
        }

        /// <summary>
        /// Initiates and retrieve information about chipset of the computer
        /// </summary>
        public IChipset Chipset
        {
            get
            {
                if (chipset == null)
                {
                    InitChipset();
                }
                return chipset;
            }
        }

        /// <summary>
        /// Initiates and retrieve information of sensor of the computer
        /// </summary>
        public ISensor Sensor
        {
            get
            {
                if (sensor == null)
                {
                    InitSensor();
                }

                return sensor;
            }
        }

        /// <summary>
        /// Initiates and retrieve information about network of the computer
        /// </summary>
        public INetworks Network
        {
            get
            {
                if (network == null)
                {
                    LogWrapper.Info("[COMPUTER]: Call Initialize from network");
                    InitNetwork();
                }

                return network;
            }
        }

        /// <summary>
        /// Initiates and retrieve information about batteries of the computer
        /// </summary>
        public IBatteries Batteries
        {
            get
            {
                if (batteries == null)
                {
                    InitBatteryInfo();
                }

                return batteries;
            }
        }

        /// <summary>
        /// Return whether the computer is notebook or not.
        /// </summary>
        public bool IsNB
        {
            get
            {
                if (batteryNumber == -1)
                {
                    //try to get battery number from device manager
                    DeviceClass deviceClass = new DeviceClass(DeviceGUID.Battery);
                    if (deviceClass != null && deviceClass.Devices != null)
                    {
                        batteryNumber = deviceClass.Devices.Count;
                    }
                    else
                    {
                        //if notebook fail to get device information,
                        batteryNumber = 0;
                    }
                }

                if (batteryNumber <= 1)
                {
                    return false;
                }

                return true;
            }
        }

        public bool Ready
        {
            get
            {
                bool result;
                lock (syncBlock)
                {
                    result = ready;
                }
                return result;
            }
            set
            {
                lock(syncBlock)
                {
                    ready = value;
                }
            }
        }
        #endregion

        #region Private Function


        /// <summary>
        /// Initializes all retrievable computer settings from system
        /// </summary>
        private void InitComputerProc()
        {

            //Initiates SMBIOS to retrieve smbios information
            LogWrapper.Info("[SMBIOS]: Start to retrieve SMBIOS information");
            smbios = new Component.SMBIOS.SMBIOS(true);

            //Initiates audio  to retrieve audio information
            LogWrapper.Info("[AUDIO]: Start to retrieve audio information from WMI");
            InitAudio();

            //Initiates video to retrieve video information
            LogWrapper.Info("[VIDEO]: Start to retrieve video information from WMI");
            InitVideo();

            //Initiates operating system to retrieve OS information
            LogWrapper.Info("[OperatingSystem]: Start to retrieve OS information from WMI");
            InitOS();

            //Initiates motherboard to retrieve motherboard information
            LogWrapper.Info("[MOTHERBOARD]: Start to retrieve motherboard information from WMI");
            InitMotherboard();

            //Initiates modem to retrieve modem information
            LogWrapper.Info("[MODEM]: Start to retrieve modem information from SetupAPI");
            InitModem();

            //Initiates drives to retrieve drive information
            LogWrapper.Info("[DISK]: Start to retrieve drive information");
            InitDrives();

            //Initializes port of the computer
            LogWrapper.Info("[PORT]: Start to retrieve port information");
            InitPort(PortType.All);
            LogWrapper.Info("[PORT]: End to retrieve port information");

            /******
             * don't need SMBIOS information to initiate these components as of yet.
             *****/
            
            //Initiates sensors to retrieve temperature information
            LogWrapper.Info("[SENSOR]: Start to retrive sensor information.");
            InitSensor();

           
            //Initiates bluetooth communication
            LogWrapper.Info("[Bluetooth] Start to retrieve bluetooth device information from SetupDi");
            InitBluetooth();

            //Initiates web camera
            LogWrapper.Info("[WEBCAM]: Start to retrieve webcam information from SetupAPI");
            InitWebCam();

            //Initiates chipset
            LogWrapper.Info("[CHIPSET]: Start to retrieve Chipset information");
            InitChipset();

            //Initiates network
            LogWrapper.Info("[NETWORK]: InitNetwork called to retrieve network information");
            InitNetwork();

            LogWrapper.Info("[Battery]: Start to get battery information");
            InitBatteryInfo();


            //wait for SMBIOS initialization
            while (!smbios.Ready)
            {
                LogWrapper.DebugFormat("[COMPUTER] SMBIOS is not ready, sleeping...");
                Thread.Sleep(100);
            }
            //Initiates BIOS to retrieve BIOS information
            LogWrapper.Info("[BIOS-SMBIOS]: Start to retrieve BIOS information from SMBIOS");
            InitBIOS();

            //Initiates memory to retrieve memory information
            LogWrapper.Info("[MEMORY]: Start to retrieve memory information");
            InitMemory();

            //Initiates processor to retrieve processor information
            LogWrapper.Info("[PROCESSOR]: Start to retrieve processor information");
            InitProcessor();

            //wait for the eSetting initialization
            while (!(audios.Ready &&
                videos.Ready &&
                os.Ready &&
                motherboard.Ready &&
                modems.Ready &&
                drives.Ready &&
                serialPorts.Ready &&
                irPorts.Ready &&
                parallelPorts.Ready &&
                (sensor == null || (sensor != null && sensor.Ready)) &&
                bluetooth.Ready &&
                webcams.Ready &&
                chipset.Ready &&
                network.Ready &&
                bios.Ready &&
                memory.Ready &&
                processor.Ready &&
                batteries.Ready)
                )
            {
                LogWrapper.DebugFormat("[COMPUTER] eSettings serive is not ready, sleeping...");
                Thread.Sleep(100);
            }

            deviceMonitor = new DeviceChangeMonitor("devMonitor",
                                                    DeviceGUID.GUID_DEVINTERFACE_USB_DEVICE);
            deviceMonitor.OnDeviceChanges += new DeviceChangeMonitor.DeviceChangeCallback(Bluetooth.BTChangeNotificationCallback);
            deviceMonitor.OnDeviceChanges += new DeviceChangeMonitor.DeviceChangeCallback(WebCams.WebcamChangeNotificationCallback);
            if (!IsNB)
            {
                GetLanScopeStatus();
            }
            Ready = true;

            //Notify client about the update.
            NotifyClient(new UpdateEventArgs(UpdateItem.COMPUTER));
        }

        /// <summary>
        /// Initialize all computer data structure and status
        /// </summary>
        public void InitComputer()
        {
            //if initthread is not exist, create it
            if (initThread == null)
            {
                initThread = new Thread(new ThreadStart(this.InitComputerProc));
                initThread.Name = "InitThread";
                initThread.Start();
            }
            else
            {
                //if thread is exist and already finish the initialzation,
                //only log that it cannot be initialized again.
                if (initThread.IsAlive == false)
                {
                    LogWrapper.DebugFormat("[COMPUTER] [initThread {0}] Computer cannot be initialized...", initThread == null ? "Null" : initThread.ThreadState.ToString());

                }
            }

        }

        /// <summary>
        /// Initiates audio component
        /// </summary>
        private void InitAudio()
        {
            audios = new Audios();
            audios.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);
        }

        /// <summary>
        /// Initiates video component
        /// </summary>
        private void InitVideo()
        {
            videos = new Videos();
            videos.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);
        }

        /// <summary>
        /// Initiates OS component
        /// </summary>
        private void InitOS()
        {
            os = new OS();
        }

        /// <summary>
        /// Initiates motherboard
        /// </summary>
        private void InitMotherboard()
        {
            motherboard = new Motherboard();
        }

        /// <summary>
        /// Initiates modem embodied in the computer
        /// </summary>
        private void InitModem()
        {
            modems = new Modems();
            modems.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);
        }

        /// <summary>
        /// Initiates BIOS embodied in the computer
        /// </summary>
        private void InitBIOS()
        {

            if( smbios == null)
            {
                smbios  = new Component.SMBIOS.SMBIOS(true);
            }

            while (smbios.Ready != true)
            {
                LogWrapper.DebugFormat("[COMPUTER]: Initializes SMBIOS before creating BIOS instance. SMBIOS is not ready, sleeping...");
                Thread.Sleep(50);
            }
            

            bios = new BIOS(smbios);
            bios.OnChangeNotification +=new OnChangeNotificationHandler(Device_OnChangeNotification);
        }

        /// <summary>
        /// Enum to specify port type
        /// </summary>
        private enum PortType {SerialPort, IRPort, ParallelPort, All};

        /// <summary>
        /// Initialize the specific port of the computer
        /// </summary>
        /// <param name="type">Port type to be initialized</param>
        private void InitPort(PortType type)
        {
            switch (type)
            {
                case PortType.All:
                    //Retrieve Serial port
                    serialPorts = new SerialPorts();
                    serialPorts.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);

                    //Initialize IR port
                    irPorts = new IRPorts();
                    irPorts.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);

                    //Initialize parallel port
                    parallelPorts = new ParallelPorts();
                    parallelPorts.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);

                    break;

                case PortType.SerialPort: //Serial port
                    serialPorts = new SerialPorts();
                    serialPorts.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);
                    break;

                case PortType.IRPort: //IR Port
                    irPorts = new IRPorts();
                    irPorts.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);
                    break;

                case PortType.ParallelPort: //Parallel port
                    parallelPorts = new ParallelPorts();
                    parallelPorts.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Initiates Drive embodied in the computer
        /// </summary>
        private void InitDrives()
        {
            drives = new Component.Drive.Drive(IsNB);
            drives.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);
            drives.OnHDDSizeChanges += new OnChangeNotificationHandler(Device_OnChangeNotification);
        }

        /// <summary>
        /// Initiates bluetooth device embodied in the computer
        /// </summary>
        private void InitBluetooth()
        {
            bluetooth = new Bluetooths();
            bluetooth.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);
        }

        /// <summary>
        /// Initiates memory embodied in the computer
        /// </summary>
        private void InitMemory()
        {
            if (smbios == null)
            {
                smbios = new Component.SMBIOS.SMBIOS(true);
            }
            while (smbios.Ready != true)
            {
                LogWrapper.DebugFormat("[COMPUTER]: Initializes SMBIOS before creating memory instance. SMBIOS is not ready, sleeping...");
                Thread.Sleep(50);
            }

            memory = new Component.Memory.Memory(smbios, IsNB);
            memory.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);
        }

        /// <summary>
        /// Initiates Processor embodied in the computer
        /// </summary>
        private void InitProcessor()
        {
            if (smbios == null)
            {
                smbios = new Component.SMBIOS.SMBIOS(true);
            }
            while (smbios.Ready != true)
            {
                LogWrapper.DebugFormat("[COMPUTER]: Initializes SMBIOS before creating memory instance. SMBIOS is not ready, sleeping...");
                Thread.Sleep(50);
            }
            processor = new Component.Processor.Processor(smbios);
        }

        /// <summary>
        /// Initiates web camera embodied in the computer
        /// </summary>
        private void InitWebCam()
        {
            webcams = new WebCams();
            webcams.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);
        }

        /// <summary>
        /// Initiates chipset embodied in the computer
        /// </summary>
        private void InitChipset()
        {
            chipset = new Chipset();
        }

        /// <summary>
        /// Initiates sensor embodied in the computer
        /// </summary>
        private void InitSensor()
        {
            LogWrapper.DebugFormat("[COMPUTER] IsNB={0} Is64={1}", (IsNB == true) ? true.ToString() : IsNB.ToString(), (IntPtr.Size == 4) ? false.ToString() : true.ToString());
            if (IsNB==false)
            {
                sensor = new Component.Sensor.Sensor();
                sensor.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);
            }
        }

        /// <summary>
        /// Initiates network device embodied in the computer
        /// </summary>
        private void InitNetwork()
        {
            network = new Networks(IsNB);
            network.OnChangeNotification += new OnChangeNotificationHandler(Device_OnChangeNotification);

            if (!IsNB)
            {
                network.OnPacketMonitoringEvent += new OnChangeNotificationHandler(Device_OnChangeNotification);
            }
        }

        /// <summary>
        /// Initiates batteries embodied in the computer
        /// </summary>
        private void InitBatteryInfo()
        {
            batteries = new Batteries();            
        }

        #endregion

        #region Callback function
        
        /// <summary>
        /// Pending update items collection for online update at session switch
        /// </summary>
        private Collection<UpdateItem> PendingUpdateItems
        {
            get
            {
                if (pendingUpdateItems == null)
                {
                    pendingUpdateItems = new Collection<UpdateItem>();
                }

                return pendingUpdateItems;
            }
        }
        /// <summary>
        /// This callback is for hanlding session switch event
        /// Since session0 is cannot display any UI item (invisible mode)
        /// and WMI interface is also cannot be used
        /// UI will not be updated even if Event is trigged.
        /// Need to schedule update after resuming to active session
        /// </summary>
        /// <param name="changeDescription"></param>
         public void OnSessionSwitchProc(SessionChangeDescription changeDescription)
         {            
             LogWrapper.DebugFormat("[COMPUTER] Receives SessionSwitch event");

             lock (syncBlock)
             {
                 foreach (UpdateItem updateItem in PendingUpdateItems)
                 {
                     NotifyClient(new UpdateEventArgs(updateItem));
                 }
                 PendingUpdateItems.Clear();
             }
        }

        /// <summary>
        /// Handles device changes notification from the device
        /// </summary>
        /// <param name="sender">Notification sender</param>
        /// <param name="e">Notification argument</param>
        void Device_OnChangeNotification(object sender, UpdateEventArgs e)
        {
            if (e.UpdateItem == UpdateItem.PACKETCOUNT
               || e.UpdateItem == UpdateItem.CPUTDC
               || e.UpdateItem == UpdateItem.CPUTJMAX
               || e.UpdateItem == UpdateItem.CPUTTDP)
            {
                lock (syncBlock)
                {
                    PendingUpdateItems.Add(e.UpdateItem);
                }
            }
            else
            {
                NotifyClient(e);
            }
        }

        /// <summary>
        /// Notify updated event to client
        /// </summary>
        /// <param name="args"></param>
        private void NotifyClient(UpdateEventArgs args)
        {
            if (OnUpdateEventHandler != null)
            {
                Delegate[] delegates = OnUpdateEventHandler.GetInvocationList();
                foreach (UpdateEventHandler eventHandler in delegates)
                {
                    try
                    {
                        LogWrapper.DebugFormat("[COMPUTER]: Notify client about {0} changes", args.UpdateItem.ToString());
                        eventHandler.BeginInvoke(this, args, null, null);
                    }
                    catch (Exception e)
                    {
                        //object is disconnected then remove from the list
                        //since system is trying to send the event and error occurs.
                        // System.Exception:  The 'gcHandle' should have been allocated
                        //at System.Threading.Overlapped..ctor(Int32 fileDisplacementLo, Int32 fileDisplacementHi, IntPtr eventHandle, IAsyncResult asyncResult)
                        OnUpdateEventHandler -= eventHandler;
                        LogWrapper.DebugFormat("[COMPUTER]: Remove update handler from invocation list. {0}\n{1}", e.Message, e.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// Method to determine if the base platform is a "full-function legacy-free" desktop
        /// </summary>
        /// <returns></returns>
        private bool IsFullFunctionDTModel()
        {
            if (motherboard != null)
            {
                if (motherboard.Model.IndexOf("Veriton") >=0 ||
                    motherboard.Model.IndexOf("AlririoPower 1000") >= 0 )
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        // overridden - per MarshalByRefObject interface.
        // called when client activates object and returns null to indicate that object's lifetime should be infinite.
        public override Object InitializeLifetimeService()
        {
            return null;
        }
    }
}
