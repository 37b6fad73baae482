/*
 * Connects the main settings window to the computer model. It picks the starting page, builds one
 * child view per tab the first time that tab is needed, and swaps views in when the window reports
 * a tab change. Each child view is cached until it raises Disposed; that clears its field, so the
 * next access builds a new view. When bEnableLanScopeDetection is on, opening boot options, BIOS
 * passwords or monitoring first checks LanscopeManaged and starts a ten-second timer that repeats
 * the check while that page stays open. The host also gets its images and page-switch buttons from
 * here.
 */
using System;
using System.Windows.Forms;
using eSettings.Presenter.Resources;
using eSettings.Model.Library;
using eSettings.Library;
using eSettings.Model.ComputerInterface;
using eSettings.View;
using TabPage = eSettings.View.TabPage;
using System.Collections;
using System.Drawing;
using Alririo.Empowering.Windows.Forms;
using ImageButton = Framework.UIComponent.ImageButton;
using Microsoft.Win32;

using Framework.Library.Enum;
using Framework.Utility;

namespace eSettings.Presenter
{
    /// <summary>
    /// Main View Presenter
    /// </summary>
    public class MainViewPresenter
    {
        /// <summary>
        /// Counts battery-class devices once and caches the count in batteryNumber; a failed device
        /// lookup stores 0. The result is true only when more than one device is counted: 2 gives
        /// true, 1 gives false. Every read also copies the result into Helper.isNB. The constructor
        /// falls back to this when the model's IsNB cannot be read.
        /// </summary>
        public bool IsNB
        {
            get
            {
                if (batteryNumber == -1)
                {
                    DeviceClass devClass = new DeviceClass(DeviceGUID.Battery);

                    if ((devClass != null) && (devClass.Devices != null))
                    {
                        batteryNumber = devClass.Devices.Count;
                    }
                    else
                    {
                        batteryNumber = 0;
                    }
                }

                Helper.isNB = (batteryNumber > 1) ? true : false;
                return Helper.isNB;
            }
        }

        #region Private Member
        // Model (ZApi)
        private IComputer computer;
        
        // View (UI)
        private MainView mainView;
        
        // System Info View
        private SysInfoInterface sysInfoView;
        /// <summary>
        /// Builds the system info view on first access, using the Metro variant when that theme is
        /// current, and binds a SysInfo to the view and the computer; only the view is kept here.
        /// The Disposed hook resets the field, so a disposed view is never handed out again.
        /// </summary>
        private SysInfoInterface SystemInfoView
        {
            get
            {
                if (sysInfoView == null)
                {
                    if (eAPHelper.GetCurrentUITheme() == UIStyle.Metro)
                    {
                        sysInfoView = new SysInfoViewEx();
                    }
                    else
                    {
                        sysInfoView = new SysInfoView();
                    }

                    sysInfoView.Disposed += new EventHandler(sysInfoView_Disposed);
                    new SysInfo(sysInfoView, computer);
                }
                
                return sysInfoView;
            }
        }

        // Boot Options View
        private BootOptionsView bootOptionsView;
        /// <summary>
        /// Uses the same build-once-and-cache pattern as SystemInfoView, but without a theme
        /// choice.
        /// </summary>
        private BootOptionsView BootOptionsView
        {
            get
            {
                if (bootOptionsView == null)
                {
                    bootOptionsView = new BootOptionsView();
                    bootOptionsView.Disposed += new EventHandler(bootOptionsView_Disposed);
                    new BootOptions(bootOptionsView, computer);
                }

                return bootOptionsView;
            }
        }

        // BIOS Password View
        private BIOSPasswordsView biosPasswordsView;
        /// <summary>
        /// Uses the same build-once-and-cache pattern, with the Disposed hook clearing the field.
        /// </summary>
        private BIOSPasswordsView BIOSPasswordsView
        {
            get
            {
                if (biosPasswordsView == null)
                {
                    biosPasswordsView = new BIOSPasswordsView();
                    biosPasswordsView.Disposed += new EventHandler(biosPasswordsView_Disposed);
                    new BIOSPasswords(biosPasswordsView, computer);
                }

                return biosPasswordsView;
            }
        }

        // Monitoring View
        private MonitoringInterface monitoringView;
        /// <summary>
        /// Like SystemInfoView, this picks the Metro or classic monitoring view from the current
        /// theme and caches it until it is disposed.
        /// </summary>
        private MonitoringInterface MonitoringView
        {
            get
            {
                if (monitoringView == null)
                {
                    if (eAPHelper.GetCurrentUITheme() == UIStyle.Metro)
                    {
                        monitoringView = new MonitoringViewEx();
                    }
                    else
                    {
                        monitoringView = new MonitoringView();
                    }

                    monitoringView.Disposed += new EventHandler(monitoringView_Disposed);
                    new Monitoring(monitoringView, computer);
                }

                return monitoringView;
            }
        }

        // MainView Page State
        private TabPage pageState;

        // Lanscope attributes
        private bool bEnableLanScopeDetection;
        /// <summary>
        /// Milliseconds between LanscopeManaged checks while a guarded page is open: 10000 ms, so
        /// once every ten seconds.
        /// </summary>
        private int lanscopeCheckInterval = 10000;
        /// <summary>
        /// Created only when detection is on, so it stays null otherwise; LoadPage touches it only
        /// inside bEnableLanScopeDetection branches.
        /// </summary>
        private Timer lanscopeCheckTimer;
        #endregion

        /// <summary>
        /// Cached battery device count for IsNB; -1 means it has not been queried yet.
        /// </summary>
        int batteryNumber = -1;

        #region Constructor / Destructor
        /// <summary>
        /// MainView's Constructor
        /// </summary>
        /// <param name="view">MainView object.</param>
        public MainViewPresenter(MainView view, IComputer computer)
        {
            // Without a model the presenter stays empty: no window, no event hookup and no page
            // are set up.
            if (computer == null)
            {
                return;
            }

            try
            {
                this.computer = computer;

                // A null view is replaced by a new MainView, so the rest of the setup always has a
                // window to wire up.
                this.mainView = (view != null) ? view : new MainView();
                this.mainView.OnTabPageChanges += new TabPageChangeEventHandler(mainView_OnTabPageChanges);

                this.pageState = TabPage.SYSINFO;

                // Reading the model's IsNB may throw. If it does, the catch falls back to the
                // local battery count and logs the error, so setup continues either way.
                try
                {
                    this.mainView.IsNB = this.computer.IsNB;
                    Helper.isNB = this.mainView.IsNB;
                }
                catch (Exception e)
                {
                    this.mainView.IsNB = IsNB;
                    eSettings.Logger.LogWrapper.DebugFormat("Exception occurs when accessing remote IsNB property. Message: {0}\n{1}",
                        new object[] { e.Message, e.StackTrace });
                }

                // Detection is on for every non-notebook. A notebook turns it on only when a value
                // named LanScope exists under the plugin's registry key, whatever that value
                // holds.
                bEnableLanScopeDetection = !this.mainView.IsNB;
                if (this.mainView.IsNB) 
                {
                    RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Alririo\Empowering Technology 3.0\Framework\Plugins\eSettings");
                    if (rootKey != null)
                    {
                        if (rootKey.GetValue("LanScope") != null)
                        {
                            bEnableLanScopeDetection = true;
                        }

                        rootKey.Close();                        
                    }
                }

                if (bEnableLanScopeDetection)
                {
                    // This only creates the timer; it starts when a guarded page loads.
                    InitLanScopeMonitorTimer();
                }

                // Shows system info first, matching pageState, so LoadPage ignores a later request
                // for SYSINFO until another page has been loaded.
                this.mainView.LoadPage(this.pageState, this.SystemInfoView.View);
            }
            catch (Exception e)
            {
                // Any failure during setup is logged and swallowed, and the fields assigned before
                // it stay in place.
                eSettings.Logger.LogWrapper.DebugFormat("Exception occurs in MainViewPresenter constructor. Message: {0}\n{1}",
                    new object[] { e.Message, e.StackTrace });
                return;
            }
        }

        /// <summary>
        /// To check if desktop model
        /// </summary>
        /// <returns></returns>
        private bool CheckDesktopModel()
        {
            // Returns true when the motherboard model name contains either of two fixed model
            // substrings; Motherboard.Model is read without a null check.
            if (computer.Motherboard.Model.IndexOf("Veriton") >= 0 || computer.Motherboard.Model.IndexOf("AlririoPower 1000") >= 0)
            {
                return true;
            }

            return false;
        }
		#endregion

        #region Event Handlers

        #region MainView Events
        // Event handler -- MainView's tab page changes
        private void mainView_OnTabPageChanges(object sender, TabPage page)
        {
            // Every tab change from the window goes to LoadPage, which does nothing when that tab
            // is already the current page.
            LoadPage(page);
        }

        // Event handler -- Dispose system info view
        private void sysInfoView_Disposed(object sender, EventArgs e)
        {
            // Clearing the field makes SystemInfoView build a fresh view on its next access; the
            // other three Disposed handlers do the same for their views.
            sysInfoView = null;
        }

        // Event handler -- Dispose boot options view
        private void bootOptionsView_Disposed(object sender, EventArgs e)
        {
            bootOptionsView = null;
        }

        // Event handler -- Dispose BIOS passwords view
        private void biosPasswordsView_Disposed(object sender, EventArgs e)
        {
            biosPasswordsView = null;
        }

        // Event handler -- Dispose monitoring view
        private void monitoringView_Disposed(object sender, EventArgs e)
        {
            monitoringView = null;
        }
        #endregion
        #endregion

        #region Public Methods
            
        /// <summary>
        /// Forwards to the window, so the timer tick and LoadPage share one way of showing the
        /// warning.
        /// </summary>
        public void lanscopeWarn()
        {
            mainView.LanscopeWarn();
        }

        /// <summary>
        /// Attaches a MainView the host created after the former one was disposed: it takes the
        /// page changes and is filled with the system information page.
        /// </summary>
        /// <param name="view">The new MainView object.</param>
        public void AttachView(MainView view)
        {
            // Does nothing without a model, with a null view, or when the view is already
            // attached, so attaching the same window twice has no effect.
            if ((computer == null) || (view == null) || (view == mainView))
            {
                return;
            }

            if (mainView != null)
            {
                // Removing a newly built delegate works because delegate equality compares target
                // and method, so the old window stops reporting tab changes here.
                mainView.OnTabPageChanges -= new TabPageChangeEventHandler(mainView_OnTabPageChanges);
            }
            mainView = view;
            mainView.OnTabPageChanges += new TabPageChangeEventHandler(mainView_OnTabPageChanges);
            // Reuses the notebook flag already held in Helper.isNB instead of asking the model
            // again.
            mainView.IsNB = Helper.isNB;
            if (appFuncBtns != null)
                foreach (ImageButton btn in appFuncBtns) btn.Enabled = mainView.HasPage((TabPage)btn.Tag);
            pageState = TabPage.SYSINFO;
            // If the old system info view was disposed together with its window, the Disposed hook
            // has already cleared it and this access builds a new one.
            mainView.LoadPage(pageState, this.SystemInfoView.View);
        }

        #endregion

        #region Plug-in Appearance
        // Milliseconds each image of AppHoverImage is shown.
        private int appHoverImageInterval = 100;
        /// <summary>
        /// Built on the first read of AppHoverImage and holds a single resource image.
        /// </summary>
        private AlphaImageList appHoverImage;
        /// <summary>
        /// Built once by AppFuncBtns; AttachView updates the buttons' Enabled state whenever the
        /// window changes.
        /// </summary>
        private ArrayList appFuncBtns;

        public Image AppFormImage
        {
            get { return MainViewPresenterResources.AppFormImage; }
        }

        public Image AppFormTextImage
        {
            get { return MainViewPresenterResources.AppFormTextImage; }
        }

        public AlphaImageList AppHoverImage
        {
            get
            {
                // Later reads return the same list, so the host always gets one shared image list.
                if (appHoverImage == null)
                {
                    appHoverImage = new AlphaImageList();
                    appHoverImage.Images.Add(MainViewPresenterResources.AppHoverImage);
                }
                return appHoverImage;
            }
        }

        public int AppHoverImageInterval
        {
            get { return appHoverImageInterval; }
        }

        public Image AppHoverTextImage
        {
            get { return MainViewPresenterResources.AppHoverTextImage; }
        }

        /// <summary>
        /// The function buttons the host shows: one per page, each switching MainView to its page.
        /// </summary>
        public ArrayList AppFuncBtns
        {
            get
            {
                // Built on the first read, in a fixed order: system info, boot options, BIOS
                // passwords, monitoring. Each button has its text and four state images, and later
                // reads return the same list.
                if (appFuncBtns == null)
                {
                    appFuncBtns = new ArrayList();
                    appFuncBtns.Add(CreateFuncBtn(TabPage.SYSINFO, PageSwitchStringsResources.SystemInformation, eSettingsPageSwitchResources.SysInfo_N,
                        eSettingsPageSwitchResources.SysInfo_H, eSettingsPageSwitchResources.SysInfo_P, eSettingsPageSwitchResources.SysInfo_D));
                    appFuncBtns.Add(CreateFuncBtn(TabPage.BOOTOPTIONS, PageSwitchStringsResources.BootOption, eSettingsPageSwitchResources.BootOptions_N,
                        eSettingsPageSwitchResources.BootOptions_H, eSettingsPageSwitchResources.BootOptions_P, eSettingsPageSwitchResources.BootOptions_D));
                    appFuncBtns.Add(CreateFuncBtn(TabPage.BIOSPASSWORDS, PageSwitchStringsResources.BiosPassword, eSettingsPageSwitchResources.Security_N,
                        eSettingsPageSwitchResources.Security_H, eSettingsPageSwitchResources.Security_P, eSettingsPageSwitchResources.Security_D));
                    appFuncBtns.Add(CreateFuncBtn(TabPage.MONITORING, PageSwitchStringsResources.Monitoring, eSettingsPageSwitchResources.Monitoring_N,
                        eSettingsPageSwitchResources.Monitoring_H, eSettingsPageSwitchResources.Monitoring_P, eSettingsPageSwitchResources.Monitoring_D));
                }
                return appFuncBtns;
            }
        }

        /// <summary>
        /// The page is stored in Tag, which funcBtn_Click and AttachView later read back as a
        /// TabPage. While no window exists yet, every button starts enabled.
        /// </summary>
        private ImageButton CreateFuncBtn(TabPage page, string text, Bitmap normal, Bitmap hover, Bitmap pressed, Bitmap disabled)
        {
            ImageButton btn = new ImageButton();
            btn.Text = text;
            btn.NormalImage = normal;
            btn.HoverImage = hover;
            btn.PressedImage = pressed;
            btn.DisabledImage = disabled;
            btn.Tag = page;
            // A button is enabled while MainView has its page.
            btn.Enabled = (mainView == null) || mainView.HasPage(page);
            btn.Click += new EventHandler(funcBtn_Click);
            return btn;
        }

        // Event handler -- a function button switches MainView to its page
        private void funcBtn_Click(object sender, EventArgs e)
        {
            if (mainView != null)
            {
                // The Tag's TabPage value is cast to int and used directly as the tab index, so
                // the enum values must follow the window's tab order.
                mainView.SelectedIndex = (int)(TabPage)((Control)sender).Tag;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Initialize Lanscope Monitor timer.
        /// </summary>
        private void InitLanScopeMonitorTimer()
        {
            // Creates the timer once and sets its interval without starting it. A Windows Forms
            // timer raises Tick on the UI thread, so the handler can use mainView directly.
            if (lanscopeCheckTimer == null)
            {               
                lanscopeCheckTimer = new Timer();
                lanscopeCheckTimer.Tick += new EventHandler(lanscopeCheckTimer_Tick);
                lanscopeCheckTimer.Interval = lanscopeCheckInterval;
            }
        }

        private void lanscopeCheckTimer_Tick(object sender, EventArgs e)
        {
            // Polls the model on each tick. Once LanscopeManaged is true, the timer stops, the
            // warning is shown and the window moves to the first tab; while it is false, the timer
            // keeps running.
            if (computer.LanscopeManaged)
            {
                lanscopeCheckTimer.Stop();
                lanscopeWarn();
                mainView.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Switch to another page.
        /// </summary>
        /// <param name="page">TabPage indeicates which page to load.</param>
        private void LoadPage(TabPage page)
        {
            // A request for the page already shown is ignored, so repeated tab events do not
            // reload it.
            if (pageState != page)
            {
                switch (page)
                {
                    #region System Info Page
                    case TabPage.SYSINFO:
                        this.mainView.LoadPage(page, this.SystemInfoView.View);
                        this.SystemInfoView.View.Visible = true;

                        // Going back to system info stops the timer, because only the other three
                        // pages are guarded.
                        if (bEnableLanScopeDetection)
                        {
                            if (lanscopeCheckTimer != null)
                            {
                                lanscopeCheckTimer.Stop();
                            }
                        }
                        pageState = page;
                        return;
                    #endregion                        

                    #region Boot Options Page
                    case TabPage.BOOTOPTIONS:
                        if (bEnableLanScopeDetection)
                        {
                            // The management check runs before the page is shown. If the machine
                            // is managed, the warning appears, the window moves to the first tab,
                            // and pageState keeps its old value.
                            if (!computer.LanscopeManaged)
                            {
                                this.mainView.LoadPage(page, this.BootOptionsView);
                                this.BootOptionsView.View.Visible = true;

                                // The timer is non-null here because the constructor created it
                                // whenever detection was turned on.
                                lanscopeCheckTimer.Start();
                                pageState = page;
                            }
                            else
                            {
                                lanscopeWarn();
                                mainView.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            // Without detection, the page loads with no management check and no
                            // timer.
                            this.mainView.LoadPage(page, this.BootOptionsView);
                            this.BootOptionsView.View.Visible = true;
                            pageState = page;
                        }
                        return;
                    #endregion

                    #region BIOS Password Page
                    case TabPage.BIOSPASSWORDS:
                        if (bEnableLanScopeDetection)
                        {
                            // Uses the same guard and timer start as the boot options page.
                            if (!computer.LanscopeManaged)
                            {
                                this.mainView.LoadPage(page, this.BIOSPasswordsView);
                                this.BIOSPasswordsView.View.Visible = true;
                                lanscopeCheckTimer.Start();
                                pageState = page;
                            }
                            else
                            {
                                lanscopeWarn();
                                mainView.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            this.mainView.LoadPage(page, this.BIOSPasswordsView);
                            this.BIOSPasswordsView.View.Visible = true;
                            pageState = page;
                        }

                        return;
                    #endregion

                    #region Monitoring Page
                    case TabPage.MONITORING:                        
                        if (bEnableLanScopeDetection)
                        {
                            // Uses the same guard and timer start as the other two guarded pages.
                            if (!computer.LanscopeManaged)
                            {
                                this.mainView.LoadPage(page, this.MonitoringView.View);
                                this.MonitoringView.View.Visible = true;

                                lanscopeCheckTimer.Start();
                                pageState = page;
                            }
                            else
                            {
                                lanscopeWarn();
                                mainView.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            this.mainView.LoadPage(page, this.MonitoringView.View);
                            this.MonitoringView.View.Visible = true;
                            pageState = page;
                        }
                        return;
                    #endregion
                }
            }
        }
        #endregion
    }
}
