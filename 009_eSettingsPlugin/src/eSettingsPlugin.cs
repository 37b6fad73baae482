/*
 * Runs as a host plugin that talks to a Windows service over a .NET Remoting IPC channel and shows
 * system uptime as its tooltip. The constructor sets up the channel, asks for a remote IComputer
 * proxy (skipped for Guest users), builds the presenter and starts a one-second WinForms timer.
 * Each tick calls getBootupTimeString, which checks the service and, if the remote object is not
 * initialized yet, starts initComputer on a worker thread. A successful tick raises the host's
 * update handler, and once the plugin is ready the timer slows to one minute. The ready flag is
 * shared by the timer path and the worker thread, and it gates a one-time ControlReady
 * notification to the host.
 */
namespace eSettings.Plugin
{
    using System;
    using System.IO;
    using System.Text;
    using System.Collections;
    using System.Drawing;
    using System.Management;
    using System.Threading;
    using System.Windows.Forms;
    using System.ServiceProcess;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Collections.Specialized;
    using eSettings.Model.ComputerInterface;
    using eSettings.Presenter;
    using eSettings.View;
    using log4net;
    using log4net.Config;
    using Alririo.Empowering.Framework;
    using UpdateEventArgs = Alririo.Empowering.Framework.UpdateEventArgs;
    using Alririo.Empowering.Framework.Interface;
    using Alririo.Empowering.Windows.Forms;
    using eSettings.Plugin.Resources;
    using eSettings.Library;

    /// <summary>
    /// Host-facing plugin: the properties below feed the host UI, and OnUpdateApp is how the plugin
    /// pushes tooltip and ready notifications back to it.
    /// </summary>
    public class eSettingsPlugin : IPlugin
    {
        #region fields
        /// <summary>
        /// Milliseconds since system start; gives the uptime when the boot time cannot be read from
        /// the service.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "GetTickCount", SetLastError = false)]
        static extern uint GetTickCount();
        /// <summary>
        /// Loads a .cur file and returns a native cursor handle, which createCursor wraps in a
        /// Cursor.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LoadCursorFromFileW", CharSet = CharSet.Unicode)]
        public static extern IntPtr LoadCursorFromFile(string str);

        /// <summary>
        /// Remote proxy to the service. It stays null for Guest users, after a SecurityException,
        /// or when every attempt yields no proxy. A null here makes computer.Ready throw in
        /// getBootupTimeString, and the catch there falls back to the tick count.
        /// </summary>
        IComputer computer;
        /// <summary>
        /// log4net
        /// </summary>
        static readonly string logConfigFile = "eSettingsLogConfig.xml";
        /// <summary>
        /// The level flags are read once during type initialization. The static constructor reads
        /// them again because field initializers run before the XML configuration is loaded.
        /// </summary>
        static readonly ILog logger = LogManager.GetLogger("eSettingsPlugin");
        static bool isDebugEnabled = logger.IsDebugEnabled;
        static bool isInfoEnabled = logger.IsInfoEnabled;
        static bool isErrorEnabled = logger.IsErrorEnabled;

        /// <summary>
        /// Status is cached by ServiceController, so getBootupTimeString calls Refresh before each
        /// read.
        /// </summary>
        ServiceController eSettingsService = new ServiceController("eSettingsService");
        /// <summary>
        /// Tick interval used once the plugin is ready; before that the timer runs at 1000 ms or
        /// 3000 ms.
        /// </summary>
        readonly int systemUptimeUpdaterIntervalDefault = 60000; // 1 min
        readonly string appName = "Alririo eSettings Management";
        /// <summary>
        /// Copied into every UpdateEventArgs so the host can tell which plugin raised the update.
        /// </summary>
        readonly int id = 8000;
        readonly string appFolder = "eSettings";
        readonly string cursorFile = "eSettings_forbid.cur";
        /// <summary>
        /// HKLM subkey whose BaseFolder value createCursor uses to locate the cursor file.
        /// </summary>
        readonly string baseFolderPath = "SOFTWARE\\Alririo\\Empowering Technology 2.5\\Framework";

        /// <summary>
        /// A WinForms timer, so its Tick handler runs on the UI thread. initComputer, by contrast,
        /// runs on a worker thread and touches the same ready flag.
        /// </summary>
        System.Windows.Forms.Timer tooltipUpdateTimer;
        /// <summary>
        /// Built on the first successful tick and then reused for every later Information update.
        /// </summary>
        UpdateEventArgs updateArgs;
        Cursor appDNDCursor;
        AppFeatureCollection appFeatures;
        MainView mainView;
        MainViewPresenter mainViewPresenter;
        IPluginDelegates.UpdateHandler appUpdateHandler;
        string tooltip;
        StringCollection versionCollection;
        System.Runtime.Remoting.Channels.Ipc.IpcChannel ipcCh;
        /// <summary>
        /// Set when the service is connected and the remote object reports Ready; cleared when
        /// initComputer fails.
        /// </summary>
        private bool ready = false;

        #endregion fields

        #region constructor/destructor
        /// <summary>
        /// Static constructor
        /// </summary>
        static eSettingsPlugin()
        {
            // log4net setup.
            if (File.Exists(logConfigFile))
            {
                // The relative file name is resolved against the current directory, so logging is
                // configured only when the process starts in the folder that holds the file.
                XmlConfigurator.Configure(new FileInfo(logConfigFile));
                isDebugEnabled = logger.IsDebugEnabled;
                isInfoEnabled = logger.IsInfoEnabled;
                isErrorEnabled = logger.IsErrorEnabled;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public eSettingsPlugin()
        {
            // Order matters here: the channel must be registered before the proxy is requested,
            // and the presenter is created before the timer starts ticking.
            if (isInfoEnabled)
            {
                logger.InfoFormat("Alririo eSettings Management Started at {0}", DateTime.Now);
                logger.InfoFormat("Machine ID: {0}", Environment.MachineName);
                logger.InfoFormat("Current Path: {0}", Environment.CurrentDirectory);
                logger.InfoFormat("System Path: {0}", Environment.SystemDirectory);
            }
            if(isInfoEnabled){logger.Info("eSettings Plugin constructor start");}
            // NeedUpdate tells the host that this plugin will raise OnUpdateApp events.
            appFeatures = new AppFeatureCollection();
            appFeatures.Add(AppFeature.NeedUpdate);
            if (isDebugEnabled) { logger.Debug("NeedUpdate AppFeature added."); }

            // Create a simple IPC channel to communicate with Service
            SecurityIdentifier builtinAdmins = new SecurityIdentifier(
                WellKnownSidType.BuiltinAdministratorsSid, null);

            // Create a client channel to talk to service
            if (isInfoEnabled) { logger.InfoFormat("IPC channel setup start at {0}.", DateTime.Now); }
            // A random GUID as portName gives each instance its own local server port, so it does
            // not clash with the service's "eSettings" port. connectionTimeout is in milliseconds.
            IDictionary props = new Hashtable();
            // To address the client to the service
            props["name"] = "ipc eSettings";
            props["portName"] = Guid.NewGuid().ToString();
            props["connectionTimeout"] = 500;
            // The SID is translated to an account name at run time, so the name matches the
            // system's language.
            props["authorizedGroup"] = builtinAdmins.Translate(typeof(NTAccount)).ToString();
            // The channel gets both client and server sinks. The Full filter level lets the server
            // side accept any serializable type the service sends back.
            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
            serverProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
            BinaryClientFormatterSinkProvider clientProvider = new BinaryClientFormatterSinkProvider();
            ipcCh = new System.Runtime.Remoting.Channels.Ipc.IpcChannel(props, clientProvider, serverProvider);
            // The second argument turns off the channel's built-in security for this registration.
            ChannelServices.RegisterChannel(ipcCh, false);
            if (isInfoEnabled) { logger.InfoFormat("IPC channel setup end at {0}.", DateTime.Now); }
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                // Guest users never get a proxy; the plugin then keeps showing the tick-count
                // uptime.
                if (!principal.IsInRole(WindowsBuiltInRole.Guest))
                {
                    // Obtain a reference to the remote object
                    bool success = false;
                    // Up to 10 attempts with no delay between them; the loop stops at the first
                    // non-null proxy, and a failed attempt resets computer to null.
                    for (int i = 0; (success == false) && (i < 10); i++)
                    {
                        try
                        {
                            logger.InfoFormat("Start to get computer object at {0}.", DateTime.Now);
                            // The URL targets the service's "eSettings" IPC port, not this
                            // client's GUID port.
                            computer = (IComputer)Activator.GetObject(typeof(IComputer), "ipc://eSettings/ComputerObj");
                            if (computer != null)
                            {
                                logger.InfoFormat("End to get computer object at {0}.", DateTime.Now);
                                success = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            if(isErrorEnabled)logger.ErrorFormat("Caught exception: {0}", ex.ToString());
                            computer = null;
                            success = false;
                        }
                    }
                }
                else
                {
                    computer = null;
                }
            }
            catch (System.Security.SecurityException se)
            {
                // Only the identity lookup is covered here; whatever computer holds at this point
                // is passed on to the presenter.
                if(isErrorEnabled)logger.ErrorFormat("Caught exception: {0}", se.ToString());
            }
            // AppPage runs before mainViewPresenter is assigned, so AppPage skips AttachView; the
            // new view reaches the presenter through this constructor instead.
            mainViewPresenter = new MainViewPresenter(this.AppPage as MainView, computer);
            tooltipUpdateTimer = new System.Windows.Forms.Timer();
            // The first tick comes after one second; the handler then picks 3000 ms or 60000 ms.
            tooltipUpdateTimer.Interval = 1000;
            tooltipUpdateTimer.Tick += new EventHandler(this.tooltipUpdateTimer_Tick);
            tooltipUpdateTimer.Enabled = true;
            logger.Info("eSettings Plugin constructor end");
        }

        /// <summary>
        /// A true result means a new uptime tooltip is ready: the host is notified and, once ready,
        /// the timer slows down. A false result re-arms the timer at 3 s.
        /// </summary>
        private void tooltipUpdateTimer_Tick(object sender, EventArgs e)
        {
            if (isInfoEnabled) { logger.Info("Tooltip update timer ticked."); }
            if (this.getBootupTimeString())
            {
                if (updateArgs == null)
                {
                    updateArgs = new UpdateEventArgs();
                    updateArgs.ID = this.ID;
                    updateArgs.UpdateObjects = new System.Collections.ObjectModel.Collection<Component>();
                    updateArgs.UpdateObjects.Add(Component.Information);
                }
                // getBootupTimeString returns true only when appUpdateHandler was non-null at its
                // check.
                appUpdateHandler(this, this.updateArgs);
                if (ready && (tooltipUpdateTimer.Interval != systemUptimeUpdaterIntervalDefault))
                {
                    // Disabling before changing Interval and enabling again restarts the countdown
                    // with the new value.
                    tooltipUpdateTimer.Enabled = false;
                    tooltipUpdateTimer.Interval = systemUptimeUpdaterIntervalDefault;
                    tooltipUpdateTimer.Enabled = true;
                }
            }
            else
            {
                // Also taken when uptime is under one minute or no handler is subscribed, so the
                // tooltip is retried every 3 s.
                tooltipUpdateTimer.Enabled = false;
                tooltipUpdateTimer.Interval = 3000;
                tooltipUpdateTimer.Enabled = true;
            }
        }
        #region logic functions
        /// <summary>
        /// Runs on the worker thread started by getBootupTimeString. ready is set, and ControlReady
        /// raised, before InitComputer is attempted; a failure clears ready so a later pass can
        /// raise ControlReady again.
        /// </summary>
        private void initComputer()
        {
            if (isInfoEnabled) { logger.Info("[eSettings Plugin] initComputer start"); }
            if (!ready)
            {
                ready = true;
                UpdateEventArgs readyArgs = new UpdateEventArgs();
                readyArgs.ID = this.ID;
                readyArgs.UpdateObjects = new System.Collections.ObjectModel.Collection<Component>();
                readyArgs.UpdateObjects.Add(Component.ControlReady);
                if (appUpdateHandler != null)
                {
                    this.appUpdateHandler(this, readyArgs);
                }
                logger.InfoFormat("[eSettings Plugin] Service Ready and connected at {0}", DateTime.Now);
            }
            logger.Info("Going to initialize");
            try
            {
                computer.InitComputer();
                logger.InfoFormat("Computer object is initialized? {0}", computer.Ready);
            }
            catch (Exception ex) //Service restarting or channel failed: not ready, a later tick tries again
            {
                ready = false;
                if(isErrorEnabled)logger.ErrorFormat("Caught exception: {0}", ex.ToString());
            }
        }
        /// <summary>
        /// Change te bootup time to string.
        /// </summary>
        private bool getBootupTimeString()
        {
            // Builds the tooltip text and returns true only when a handler is subscribed and the
            // uptime is at least one minute. Otherwise the tooltip keeps its previous value.
            if (isInfoEnabled) { logger.InfoFormat("getBootupTimeString Started at {0}", DateTime.Now); }
            bool result = false;
            if (appUpdateHandler != null)
            {
                TimeSpan upTime;
                try
                {
                    eSettingsService.Refresh();
                    if (isInfoEnabled) { logger.InfoFormat("eSettings Service Status is : {0}", eSettingsService.Status); }
                    // Any status other than Running, such as StartPending, falls back to the tick
                    // count without touching the remote object.
                    if (eSettingsService.Status.Equals(ServiceControllerStatus.Running))
                    {
                        // computer.Ready is a remote call; if the channel is down or computer is
                        // null, the exception goes to the catch below.
                        if (computer.Ready)
                        {
                            if (isInfoEnabled) { logger.Info("Computer object was initialized."); }
                            //Get boot time
                            upTime = DateTime.Now.Subtract(ManagementDateTimeConverter.ToDateTime(computer.OS.LastBoot));
                            //When Serive restarted while tray is running, the tray ready-related codes have to be run.
                            if (!ready)
                            {
                                ready = true;
                                UpdateEventArgs readyArgs = new UpdateEventArgs();
                                readyArgs.ID = this.ID;
                                readyArgs.UpdateObjects = new System.Collections.ObjectModel.Collection<Component>();
                                readyArgs.UpdateObjects.Add(Component.ControlReady);
                                if (appUpdateHandler != null)
                                {
                                    this.appUpdateHandler(this, readyArgs);
                                }
                                logger.InfoFormat("[eSettings Plugin] Service Ready and connected at {0}", DateTime.Now);
                            }
                        }
                        else
                        {
                            if (isInfoEnabled) { logger.Info("Computer object was not initialized."); }
                            // Each tick that finds the object uninitialized starts another thread,
                            // and the uptime shown meanwhile comes from GetTickCount.
                            Thread initComputerThread = new Thread(new ThreadStart(initComputer));
                            // The worker gets the parent of the UI culture; for example, en-US
                            // becomes en.
                            initComputerThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Parent;
                            initComputerThread.Start();
                            // The millisecond count becomes a TimeSpan with day, hour and minute
                            // parts, the same form as the boot-time difference.
                            upTime = new TimeSpan(0, 0, 0, 0, (int)GetTickCount());
                        }
                    }
                    else
                    {
                        upTime = new TimeSpan(0, 0, 0, 0, (int)GetTickCount()); //Set ticks cournt to bootup time if there is no connecting to ESService
                    }
                }
                catch (Exception e) //When build PC, Service will be retarted
                {
                    logger.Info(String.Format("Failed on getBootupTimeString: {0}", e));
                    upTime = new TimeSpan(0, 0, 0, 0, (int)GetTickCount()); //Set ticks cournt to bootup time if service failed to get time
                }
                // Example: an uptime of 1 day, 2 h, 5 min builds "1 " + Day + " 02 " + Hours + "
                // 05 " + Mins. Exactly 1 h builds "01 " + Hour + " " with a trailing space. Plural
                // resources are chosen only for values above 1. At 45 s all three parts are zero,
                // so nothing is built and the method returns false.
                if ((upTime.Days > 0) || (upTime.Hours > 0) || (upTime.Minutes > 0)) // Exclude up to 1 minute
                {
                    StringBuilder uptimeStr = new StringBuilder();
                    if (upTime.Days > 0)
                    {
                        uptimeStr.Append(String.Format("{0} {1} ", upTime.Days, (upTime.Days > 1) ? eSettingsPluginResources.Days : eSettingsPluginResources.Day));
                    }
                    if (upTime.Hours > 0)
                    {
                        uptimeStr.Append(String.Format("{0:00} {1} ", upTime.Hours, (upTime.Hours > 1) ? eSettingsPluginResources.Hours : eSettingsPluginResources.Hour));
                    }
                    if (upTime.Minutes > 0)
                    {
                        uptimeStr.Append(String.Format("{0:00} {1}", upTime.Minutes, (upTime.Minutes > 1) ? eSettingsPluginResources.Mins : eSettingsPluginResources.Min));
                    }
                    // The builder is passed as the format argument, and its ToString text is
                    // inserted into the UpTime resource's {0}.
                    tooltip = String.Format(eSettingsPluginResources.UpTime, uptimeStr);
                    result = true;
                }
            }
            if (isInfoEnabled) { logger.Info("getBootupTimeString completed"); }
            return result;
        }
        #endregion
        #endregion

        #region public properties

        /// <summary>
        /// The cursor is created on first access and then cached; the Hand cursor is used if the
        /// file is missing.
        /// </summary>
        public Cursor AppDNDCursor
        {
            get
            {
                if (this.appDNDCursor == null)
                {
                    this.createCursor();
                }
                return this.appDNDCursor;
            }
        }

        public AppFeatureCollection AppFeatures
        {
            get
            {
                return appFeatures;
            }
        }

        /// <summary>
        /// These image and button properties forward to the presenter, so they require the
        /// constructor to have built it.
        /// </summary>
        public Image AppFormImage
        {
            get { return mainViewPresenter.AppFormImage; }
        }

        public Image AppFormTextImage
        {
            get { return mainViewPresenter.AppFormTextImage; }
        }

        public ArrayList AppFuncBtns
        {
            get
            {
                logger.Info("getting function buttons");
                return mainViewPresenter.AppFuncBtns;
            }
        }

        public AlphaImageList AppHoverImage
        {
            get { return mainViewPresenter.AppHoverImage; }
        }

        public int AppHoverImageInterval
        {
            get { return mainViewPresenter.AppHoverImageInterval; }
        }

        public Image AppHoverTextImage
        {
            get { return mainViewPresenter.AppHoverTextImage; }
        }

        public Image AppIcon
        {
            get { return eSettingsPluginResources.AppIcon; }
        }

        public String AppName
        {
            get { return appName; }
        }

        /// <summary>
        /// The view is created lazily. Its Disposed handler resets the field, so the next access
        /// builds a fresh view and attaches it to the presenter again.
        /// </summary>
        public UserControl AppPage
        {
            get
            {
                if (mainView == null)
                {
                    logger.Info("creating main view");
                    mainView = new MainView();
                    logger.Info("main view created");

                    if (mainViewPresenter != null)
                    {
                        logger.Info("Attaching view");
                        mainViewPresenter.AttachView(mainView);
                    }
                    mainView.Disposed += new EventHandler(mainView_Disposed);
                }
                logger.Info("returning...");
                return mainView;
            }
        }

        void mainView_Disposed(object sender, EventArgs e)
        {
            mainView = null;
        }

        public void BarCloseHandler(object sender, EventArgs args)
        {
        }

        public void ClosePage()
        {
        }

        public void CloseWidget()
        {
        }

        /// <summary>
        /// Going through AppPage means a disposed view is rebuilt before it is hidden.
        /// </summary>
        public void HidePage()
        {
            this.AppPage.Hide();
        }

        public void HideWidget()
        {
        }

        public int ID
        {
            get { return id; }
        }

        public void LaunchHelp()
        {
            HelpFileLauncher.LaunchHelp("eSettings", "eSettings", appName);
        }

        /// <summary>
        /// The accessors lock on this instance, so adding and removing handlers from different
        /// threads do not overwrite each other.
        /// </summary>
        public event IPluginDelegates.UpdateHandler OnUpdateApp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { appUpdateHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { appUpdateHandler -= value; }
        }

        public void ShowPage()
        {
            this.AppPage.Show();
        }

        public void ShowWidget()
        {
        }

        /// <summary>
        /// Shows the generic resource text until the first successful tick replaces it with the
        /// uptime string.
        /// </summary>
        public string Tooltip
        {
            get
            {
                if (tooltip == null)
                {
                    tooltip = eSettingsPluginResources.ToolTip;
                }
                return tooltip;
            }
        }

        /// <summary>
        /// Built once, as a single entry: the app name, a comma, then Major.Minor.Build of this
        /// assembly; Revision is left out.
        /// </summary>
        public StringCollection Version
        {
            get
            {
                if (versionCollection == null)
                {
                    Version appVersion = typeof(eSettingsPlugin).Assembly.GetName().Version;
                    versionCollection = new StringCollection();
                    versionCollection.Add(string.Format("{0},{1}.{2}.{3}", appName, appVersion.Major, appVersion.Minor, appVersion.Build));
                }
                return versionCollection;
            }
        }

        /// <summary>
        /// No widget form is provided, so the host gets null.
        /// </summary>
        public Form Widget
        {
            get { return null; }
        }
        public bool Ready { get { return this.ready; } }

        #endregion public properties

        /// <summary>
        /// First looks for the cursor under the registry BaseFolder, as
        /// BaseFolder\eSettings\eSettings_forbid.cur. If that value or file is missing, it tries
        /// eSettings\eSettings_forbid.cur relative to the current directory, and failing both it
        /// uses Cursors.Hand.
        /// </summary>
        public void createCursor()
        {
            string cursorFilePath = null;

            Microsoft.Win32.RegistryKey baseKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(this.baseFolderPath, false);
            if (baseKey != null)
            {
                object baseFolderObject = baseKey.GetValue("BaseFolder");
                if (baseFolderObject != null)
                {
                    cursorFilePath = string.Format("{0}\\{1}\\{2}", baseFolderObject, this.appFolder, this.cursorFile);
                }
            }
            // A null path and a path that does not exist are both handled by switching to the
            // relative location.
            if ((cursorFilePath == null) || !File.Exists(cursorFilePath))
            {
                cursorFilePath = string.Format("{0}\\{1}", this.appFolder, this.cursorFile);
            }
            if (File.Exists(cursorFilePath))
            {
                IntPtr cursorPtr = LoadCursorFromFile(cursorFilePath);
                this.appDNDCursor = new Cursor(cursorPtr);
            }
            else
            {
                this.appDNDCursor = Cursors.Hand;
            }
        }
    }
}
