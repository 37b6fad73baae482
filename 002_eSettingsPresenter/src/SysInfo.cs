/*
 * Collects hardware and system details from an IComputer into info objects and shows them as
 * ListViewItem rows on one of five pages of a SysInfoInterface view. The constructor picks the
 * view and hooks the computer's update event through a NotifyUpdateEventWrapper. It then either
 * gathers everything at once or shows a single "refreshing" row until an update reports the
 * computer ready. Each later update refreshes only the affected data and reloads the current page
 * when that page shows it, while a page switch rebuilds the list for the new page. Data can be
 * refreshed by the update handler while loaders read it, so per-category mutexes and two locks
 * guard the shared fields, and the Initialized flag gates every page loader. Asset tag values are
 * read from the BIOS on notebooks (Helper.isNB) and written back through computer.BIOS when the
 * user edits them.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Globalization;
using System.Text.RegularExpressions;

using Framework.UIComponent;
using Framework.Utility;
using Framework.Library.Enum;
using eSettings.View;
using eSettings.Logger;
using eSettings.Model;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.ComputerInterface.Component.Processor;
using eSettings.Library;
using eSettings.Presenter.Resources;
using Microsoft.Win32;
using System.Diagnostics;

namespace eSettings.Presenter
{
    /// <summary>
    /// One instance drives one view. It stays subscribed to the computer's update event until that
    /// view raises Disposed.
    /// </summary>
    public class SysInfo
    {
        /// <summary>
        /// Source of every value shown. It stays null only when the constructor received a null
        /// computer and returned at once.
        /// </summary>
        private IComputer computer;

        /// <summary>
        /// Either the view passed to the constructor or one created for the current UI theme. Every
        /// row is built through its GetItem, and every page change arrives through its events.
        /// </summary>
        private SysInfoInterface sysInfoView;
        /// <summary>
        /// Backing field for PageState. Read and write it only through the property, which holds
        /// pageStateSyncBlock and keeps the view's own page state in step.
        /// </summary>
        private SysInfoPage pageState;

        /// <summary>
        /// Created lazily in the constructor, and only on notebooks, to read the asset tag once at
        /// start-up.
        /// </summary>
        private Framework.Utility.Int15 Int15lib;
             
        /// <summary>
        /// Becomes true only when DoInitialization has gathered all info. Every Load*Page method
        /// checks it and shows the refreshing row while it is false. The flag is locked on this
        /// instance, separately from pageStateSyncBlock.
        /// </summary>
        private bool Initialized
        {
            get
            {
                lock (this)
                {
                    return initialized;
                }
            }
            set
            {
                lock (this)
                {
                    initialized = value;
                }
            }
        }

        public SysInfoPage PageState
        {
            get
            {
                lock (pageStateSyncBlock)
                {
                    return pageState;
                }
            }
            // The setter writes the field and the view's PageState under the same lock, so no
            // reader sees one updated without the other.
            set
            {
                lock (pageStateSyncBlock)
                {
                    pageState = value;
                    sysInfoView.PageState = value;
                }
            }
        }

        /// <summary>
        /// Info holders that the Get* methods fill and the Load*Page methods read through the
        /// properties below. miscInfo may be created either by its getter or by GetMiscInfo,
        /// whichever runs first.
        /// </summary>
        private MiscInfo miscInfo = null;
        private MotherboardInfo motherboardInfo;
        private BIOSInfo biosInfo;
        private ProcessorInfo processorInfo;
        private MemoryInfo memoryInfo;
        private Collection<VideoInfo> videoInfo;
        private Collection<AudioInfo> audioInfo;
        private Collection<NetworkInfo> networkInfo;
        private Collection<WebCamInfo> webCamInfo;
        private Collection<BatteryInfo> batteryInfo;

        /// <summary>
        /// Creates miscInfo on first read under getMiscInfoMutex. A loader that runs before
        /// GetMiscInfo therefore gets an object rather than null; later refreshes happen in
        /// GetMiscInfo and its partial variants.
        /// </summary>
        public MiscInfo MiscInfo
        {
            get
            {
                try
                {
                    getMiscInfoMutex.WaitOne();
                }
                catch (AbandonedMutexException)
                {
                    // The mutex is owned by this thread even when abandoned; it is released below.
                }
                if (miscInfo == null) { miscInfo = new MiscInfo(computer); }
                getMiscInfoMutex.ReleaseMutex();
                return miscInfo;
            }
        }

        /// <summary>
        /// Returns the field without locking. It is null until GetProcessorInfo first runs, which
        /// the loaders only reach once Initialized is true.
        /// </summary>
        public ProcessorInfo ProcessorInfo
        {
            get
            {
                return processorInfo;
            }
        }

        public MemoryInfo MemoryInfo
        {
            get
            {
                return memoryInfo;
            }
        }

        /// <summary>
        /// Holds whatever GetMotherboardInfo last built. Each call there replaces the object
        /// instead of refreshing it.
        /// </summary>
        public MotherboardInfo MotherboardInfo
        {
            get
            {
                return motherboardInfo;
            }
        }

        public BIOSInfo BIOSInfo
        {
            get
            {
                return biosInfo;
            }
        }

        /// <summary>
        /// Creates an empty collection on first read under getVideoInfoMutex. GetVideoInfo reads
        /// this property while already holding that mutex. A Mutex is re-entrant for its owning
        /// thread, so the nested WaitOne raises the hold count and the release here lowers it
        /// again, leaving the caller's hold in place.
        /// </summary>
        public Collection<VideoInfo> VideoInfo
        {
            get
            {
                try
                {
                    getVideoInfoMutex.WaitOne();
                }
                catch (AbandonedMutexException ex)
                {
                    if (ex.Mutex != null) { ex.Mutex.ReleaseMutex(); }
                }
                if (videoInfo == null) { videoInfo = new Collection<VideoInfo>(); }
                getVideoInfoMutex.ReleaseMutex();
                return videoInfo;
            }
        }

        /// <summary>
        /// Same lazy pattern as VideoInfo, under getAudioInfoMutex. GetAudioInfo reads it while
        /// holding that mutex, and the re-entrant wait keeps that safe.
        /// </summary>
        public Collection<AudioInfo> AudioInfo
        {
            get
            {
                try
                {
                    getAudioInfoMutex.WaitOne();
                }
                catch (AbandonedMutexException ex)
                {
                    if (ex.Mutex != null) { ex.Mutex.ReleaseMutex(); }
                }
                if (audioInfo == null) { audioInfo = new Collection<AudioInfo>(); }
                getAudioInfoMutex.ReleaseMutex();
                return audioInfo;
            }
        }

        /// <summary>
        /// Same lazy pattern under getNetworkInfoMutex. GetNetworkInfo clears and refills it
        /// through this property while holding the mutex.
        /// </summary>
        public Collection<NetworkInfo> NetworkInfo
        {
            get
            {
                try
                {
                    getNetworkInfoMutex.WaitOne();
                }
                catch (AbandonedMutexException ex)
                {
                    if (ex.Mutex != null) { ex.Mutex.ReleaseMutex(); }
                }
                if (networkInfo == null) { networkInfo = new Collection<NetworkInfo>(); }
                getNetworkInfoMutex.ReleaseMutex();
                return networkInfo;
            }
        }

        /// <summary>
        /// Created lazily without any mutex. Only GetWebCamInfo changes its contents.
        /// </summary>
        public Collection<WebCamInfo> WebCamInfo
        {
            get
            {
                if (webCamInfo == null) { webCamInfo = new Collection<WebCamInfo>(); }
                return webCamInfo;
            }
        }

        /// <summary>
        /// Created lazily without any mutex. Only GetBatteryInfo changes its contents.
        /// </summary>
        public Collection<BatteryInfo> BatteryInfo
        {
            get
            {
                if (batteryInfo == null) { batteryInfo = new Collection<BatteryInfo>(); }
                return batteryInfo;
            }
        }

        /// <summary>
        /// Each mutex is created unowned. getMiscInfoMutex covers miscInfo both for full refreshes
        /// and for the partial HDD, ODD, Bluetooth and port refreshes.
        /// </summary>
        private System.Threading.Mutex getMiscInfoMutex = new System.Threading.Mutex(false);
        private System.Threading.Mutex getProcessorInfoMutex = new System.Threading.Mutex(false);
        private System.Threading.Mutex getVideoInfoMutex = new System.Threading.Mutex(false);
        private System.Threading.Mutex getAudioInfoMutex = new System.Threading.Mutex(false);
        private System.Threading.Mutex getNetworkInfoMutex = new System.Threading.Mutex(false);
        /// <summary>
        /// enterPageMutex serialises page switches, and updateEventMutex serialises update events,
        /// so each kind runs one at a time.
        /// </summary>
        private System.Threading.Mutex enterPageMutex = new System.Threading.Mutex(false);
        private System.Threading.Mutex updateEventMutex = new System.Threading.Mutex(false);
        private System.Drawing.Font normalItem = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        private System.Drawing.Font boldItem = new System.Drawing.Font("Segoe UI", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        /// <summary>
        /// Extra rows to append and values to replace on each page. Both are indexed by the page id
        /// the loaders pass: 0 summary, 1 processor, 2 memory, 3 multimedia, 4 network.
        /// </summary>
        private AdditionalInfo additionalInfo = new AdditionalInfo();
        private OverrideInfo overrideInfo = new OverrideInfo();
        /// <summary>
        /// Kept so that sysInfoView_Disposed can remove exactly the delegate that was added. This
        /// delegate is the only reference the presenter holds to the wrapper.
        /// </summary>
        UpdateEventHandler OnUpdateEventProc;
        /// <summary>
        /// Four-space prefix put in front of value rows. OverrideInfoItem strips it again when
        /// comparing row texts.
        /// </summary>
        private string itemIndentation = "    ";
        private bool initialized = false;
        /// <summary>
        /// Lock object used only by PageState, so page-state access does not wait on the
        /// Initialized lock taken on this.
        /// </summary>
        private object pageStateSyncBlock = new Object();

        /// <summary>
        /// Runs in this order: choose the view, hook disposal and updates, render the first
        /// content, subscribe to view events, then read the notebook asset tag.
        /// </summary>
        public SysInfo(SysInfoInterface view, IComputer computer)
        {
            // Returns before creating a view or subscribing to anything, so every field other than
            // the initialised ones keeps its default.
            if (computer == null) { return; }

            this.computer = computer;

            // Choose UI
            if (eAPHelper.GetCurrentUITheme() == UIStyle.Extreme)
            {
                // A view supplied by the caller is used as is, whatever the theme. The theme only
                // decides between SysInfoViewEx and SysInfoView when no view is given.
                sysInfoView = (view == null) ? new SysInfoViewEx() : view;
            }
            else
            {
                sysInfoView = (view == null) ? new SysInfoView() : view;
            }

            // On disposal the presenter detaches from the computer's update event; see
            // sysInfoView_Disposed.
            sysInfoView.Disposed += new EventHandler(sysInfoView_Disposed);
            
            // Update path: computer.OnUpdateEvent calls wrapper.ServerSideUpdateEventProc, and
            // wrapper.OnUpdateEvent then reaches wrapper_OnUpdateEvent on this presenter.
            NotifyUpdateEventWrapper wrapper = new NotifyUpdateEventWrapper();
            wrapper.OnUpdateEvent += new UpdateEventHandler(wrapper_OnUpdateEvent);
            OnUpdateEventProc = new UpdateEventHandler(wrapper.ServerSideUpdateEventProc);

            // A failed hook is only logged and construction goes on. The presenter then receives
            // no updates, and the refreshing row shown when the computer is not ready stays in
            // place.
            try
            {
                this.computer.OnUpdateEvent += OnUpdateEventProc;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("### SysInfoPresenter tries to hook computer OnUpdateEvent. {0}\n{1}",ex.Message,ex.StackTrace);
                LogWrapper.DebugFormat("Exception occurs in SysInfo presenter constructor when trying to hook OnUpdateEvent. Message: {0}\n{1}", ex.Message, ex.StackTrace);
            }         

            // Check whether computer is ready for using
            try
            {
                // If the computer is ready, all info is gathered and the summary drawn now.
                // Otherwise the computer is asked to initialise and a refreshing row names the
                // current page; data is gathered later, when an update with UpdateItem.COMPUTER
                // runs DoInitialization.
                if (this.computer.Ready)
                {
                    DoInitialization();
                    LoadSummaryPage();
                }
                else
                {
                    this.computer.InitComputer();

                    LoadRefreshingPage(String.Format(SysInfoStrings.RefreshingInformation, sysInfoView.GetNameStringResource(PageState)));
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("### SysInfoPresenter tries to access computer ready flag. {0}\n{1}", ex.Message, ex.StackTrace);
                LogWrapper.DebugFormat("Exception occurs in SysInfo presenter construcotr when accessing remote Ready property. Message: {0}\n{1}", ex.Message, ex.StackTrace);
                LoadRefreshingPage(String.Format(SysInfoStrings.RefreshingInformation, sysInfoView.GetNameStringResource(PageState)));
            }
            

            // View events are subscribed only after the first render, so page changes raised
            // earlier do not reach EnterPage.
            sysInfoView.OnSysInfoPageChanges += new SysInfoPageChangeEventHandler(sysInfoView_OnSysInfoPageChanges);
            sysInfoView.OnEditAssetTag += new SetAssetTagHandler(sysInfoView_OnEditAssetTag);
            sysInfoView.OnViewNetworkConnections += new ViewNetworkConnectionHandler(sysInfoView_OnViewNetworkConnections);
            sysInfoView.OnResetAssetTag += new ResetAssetTagHanlder(sysInfoView_OnResetAssetTag);
            // Marks the tab for the current PageState as selected, to match the rows just loaded.
            sysInfoView.SetPageState(PageState, SelectedState.Selected);
            sysInfoView.IsNB = this.computer.IsNB;
                    
            try
            {
                //Notebook
                if (eSettings.Library.Helper.isNB)
                {
                    if (Int15lib == null)
                    {
                        Int15lib = new Framework.Utility.Int15();
                    }
                    // Returns null when there is no tag to show. In that case the view's asset tag
                    // fields keep whatever values they already had.
                    string assettag = Int15lib.GetAssetTag();
                    if (assettag != null)
                    {

                        sysInfoView.AssetTag = assettag;

                        // A blank or whitespace-only tag clears AssetTagEdited, while a non-blank
                        // tag leaves the view's existing AssetTagEdited as it is. The edit button
                        // is then shown exactly when AssetTagEdited is false.
                        if (sysInfoView.AssetTag == "" || (sysInfoView.AssetTag.Trim().Length == 0))
                        {
                            sysInfoView.AssetTagEdited = false;
                        }
                        sysInfoView.EditAssetTagVisible = !sysInfoView.AssetTagEdited? true:false;
                        System.Console.WriteLine("Set EditAssetTagVisible={0}", sysInfoView.EditAssetTagVisible.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the asset tag block is logged, and construction still completes.
                LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Removes the same delegate instance that was added, so the computer's event no longer
        /// reaches this presenter once the view is gone.
        /// </summary>
        private void sysInfoView_Disposed(object sender, EventArgs e)
        {
            if (OnUpdateEventProc != null)
            {
                computer.OnUpdateEvent -= OnUpdateEventProc;           
            }
        }

        /// <summary>
        /// Creates miscInfo the first time and refreshes everything in it afterwards. Exceptions
        /// are swallowed, so a failed refresh leaves the previous data in place. The finally block
        /// releases the mutex in every case; if WaitOne reported an abandoned mutex, this thread
        /// still owns it, so the release is still valid.
        /// </summary>
        private void GetMiscInfo()
        {
            try
            {
                getMiscInfoMutex.WaitOne();
                
                if (miscInfo == null) { miscInfo = new MiscInfo(computer); }
                else { miscInfo.RefreshAll(computer); }
                
            }
            catch { }
            finally
            {
                getMiscInfoMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Refreshes only the hard drive part of miscInfo, so miscInfo must already exist
        /// (GetMiscInfo or the MiscInfo getter creates it). The mutex is released even if the
        /// refresh throws, and the exception then reaches the caller.
        /// </summary>
        private void GetHDDInfo()
        {
            if (computer != null)
            {
                getMiscInfoMutex.WaitOne();
                try
                {
                    miscInfo.RefreshHDDInfo(computer.Drive);
                }
                finally
                {
                    getMiscInfoMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Same partial refresh as GetHDDInfo, for optical drives from the same computer.Drive
        /// source.
        /// </summary>
        private void GetODDInfo()
        {
            if (computer != null)
            {
                getMiscInfoMutex.WaitOne();
                try
                {
                    miscInfo.RefreshODDInfo(computer.Drive);
                }
                finally
                {
                    getMiscInfoMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Partial refresh of the Bluetooth names in miscInfo, which the summary lists under its
        /// Bluetooth heading.
        /// </summary>
        private void GetBluetoothInfo()
        {
            if (computer != null)
            {
                getMiscInfoMutex.WaitOne();
                try
                {
                    miscInfo.RefreshBluetoothInfo(computer.Bluetooth);
                }
                finally
                {
                    getMiscInfoMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Refreshes serial, infrared and parallel status together. It therefore serves all three
        /// port update items and also runs on every summary load.
        /// </summary>
        private void GetPortsInfo()
        {
            if (computer != null)
            {
                getMiscInfoMutex.WaitOne();
                try
                {
                    miscInfo.RefreshPortStatus(computer.SerialPort, computer.IRPort, computer.ParallelPort);
                }
                finally
                {
                    getMiscInfoMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Builds a new MotherboardInfo on every call, without a lock or a null check on computer.
        /// </summary>
        private void GetMotherboardInfo()
        {
            motherboardInfo = new MotherboardInfo(computer.Motherboard);
        }

        /// <summary>
        /// Builds a new BIOSInfo on every call, without a lock or a null check on computer.
        /// </summary>
        private void GetBIOSInfo()
        {
            biosInfo = new BIOSInfo(computer.BIOS);
        }

        /// <summary>
        /// Creates processorInfo once and refreshes it afterwards, both under
        /// getProcessorInfoMutex. Nothing happens when computer is null.
        /// </summary>
        private void GetProcessorInfo()
        {
            if (computer != null)
            {
                try
                {
                    getProcessorInfoMutex.WaitOne();
                }
                catch (AbandonedMutexException ex)
                {
                    if (ex.Mutex != null) { ex.Mutex.ReleaseMutex(); }
                }
                if (processorInfo == null) { processorInfo = new ProcessorInfo(computer.Processor,computer.Motherboard); }
                else { processorInfo.RefreshProcessor(computer.Processor, computer.Motherboard); }
                getProcessorInfoMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Creates memoryInfo the first time and refreshes it in place afterwards, without a lock.
        /// </summary>
        private void GetMemoryInfo()
        {
            if (memoryInfo == null) { memoryInfo = new MemoryInfo(computer.Memory); }
            else { memoryInfo.RefreshMemory(computer.Memory); }
        }

        /// <summary>
        /// Does nothing when computer or its Videos is null. Otherwise the same collection object
        /// is cleared and refilled, so a reference read earlier through VideoInfo shows the new
        /// contents.
        /// </summary>
        private void GetVideoInfo()
        {
            if (computer != null)
            {
                if (computer.Videos != null)
                {
                    getVideoInfoMutex.WaitOne();
                    VideoInfo.Clear();
                    foreach (IVideo video in computer.Videos.VideoDevices)
                    {
                        VideoInfo.Add(new VideoInfo(video));
                    }
                    getVideoInfoMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Same clear-and-refill pattern as GetVideoInfo, for audio devices under
        /// getAudioInfoMutex.
        /// </summary>
        private void GetAudioInfo()
        {
            if (computer != null)
            {
                if (computer.Audios != null)
                {
                    getAudioInfoMutex.WaitOne();
                    AudioInfo.Clear();
                    foreach (IAudio device in computer.Audios.AudioDevices)
                    {
                        AudioInfo.Add(new AudioInfo(device));
                    }
                    getAudioInfoMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Builds one list of network adapters followed by modems. For example, two adapters and
        /// one modem give three entries in that order. The list is cleared first, so with no
        /// devices of either kind it ends empty, and the early return still releases the mutex.
        /// </summary>
        private void GetNetworkInfo()
        {
            if (computer != null)
            {
                try
                {
                    getNetworkInfoMutex.WaitOne();
                }
                catch (AbandonedMutexException ex)
                {
                    if (ex.Mutex != null) { ex.Mutex.ReleaseMutex(); }
                }
                NetworkInfo.Clear();
                if (computer.Network.Devices.Count == 0 && computer.Modems.ModemDevices.Count == 0)
                {
                    getNetworkInfoMutex.ReleaseMutex();
                    return;
                }
               
                if (computer.Network.Devices.Count > 0)
                {
                    foreach (INetwork device in computer.Network.Devices)
                    {
                        NetworkInfo.Add(new NetworkInfo(device));
                    }
                }

                if (computer.Modems.ModemDevices.Count > 0)
                {
                    foreach (IModem modem in computer.Modems.ModemDevices)
                    {
                        NetworkInfo.Add(new NetworkInfo(modem));
                    }
                }

                getNetworkInfoMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Clear-and-refill of web cameras with no mutex. It relies on computer and its WebCams
        /// being non-null.
        /// </summary>
        private void GetWebCamInfo()
        {
            WebCamInfo.Clear();
            foreach (IWebCam device in computer.WebCams.WebCamDevices)
            {
                WebCamInfo.Add(new WebCamInfo(device));
            }
        }

        /// <summary>
        /// Clear-and-refill of batteries with no mutex. It relies on computer and its Batteries
        /// being non-null.
        /// </summary>
        private void GetBatteryInfo()
        {
            BatteryInfo.Clear();
            foreach (IBattery device in computer.Batteries.BatteryDevices)
            {
                BatteryInfo.Add(new BatteryInfo(device));
            }
        }

        /// <summary>
        /// Gathers all data before setting Initialized, so a loader racing with this method shows
        /// the refreshing row instead of reading half-built info. The network monitor is switched
        /// on only after that.
        /// </summary>
        private void DoInitialization()
        {
            GetComputerInfo();
            // Set initialized flag
            Initialized = true;

            // When Misc info is ready, turn on network info monitor thread
            computer.Network.EnableNetworkInfoMonitorThread = true;
        }

        /// <summary>
        /// Misc info comes first, so miscInfo exists before anything else relies on it. The later
        /// steps do not depend on each other's results.
        /// </summary>
        private void GetComputerInfo()
        {
            GetMiscInfo();
            GetMotherboardInfo();
            GetBIOSInfo();
            GetProcessorInfo();
            GetMemoryInfo();
            GetVideoInfo();
            GetAudioInfo();
            GetNetworkInfo();
            GetWebCamInfo();
            GetBatteryInfo();
        }

        /// <summary>
        /// Handles one update item at a time. It refreshes only the data behind that item, then
        /// reloads the current page only if that page shows the data.
        /// </summary>
        private void wrapper_OnUpdateEvent(object sender, UpdateEventArgs args)
        {
            System.Console.WriteLine("{0}", args.UpdateItem.ToString());
            
            // Sets this thread's UI culture, so the culture-based lookups made while building rows
            // follow the UI language. This includes OverrideInfoItem, which uses the parent of
            // this culture.
            Thread.CurrentThread.CurrentUICulture = eAPHelper.GetCurrentUICulture();

            try
            {

                // Serialises update handling, so two updates never refresh the same info or
                // rebuild the list at once.
                updateEventMutex.WaitOne();

                switch (args.UpdateItem)
                {
                    // A full re-gather. It marks the presenter initialised (the path that ends the
                    // constructor's refreshing row) and reloads whichever of the five pages is
                    // current.
                    case UpdateItem.COMPUTER:
                        DoInitialization();
                        if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        else if (PageState == SysInfoPage.PROCESSOR)
                        {
                            LoadProcessorPage();
                        }
                        else if (PageState == SysInfoPage.MEMORY)
                        {
                            LoadMemoryPage();
                        }
                        else if (PageState == SysInfoPage.MULTIMEDIA)
                        {
                            LoadMultimediaPage();
                        }
                        else if (PageState == SysInfoPage.NETWORK)
                        {
                            LoadNetworkPage();
                        }
                        break;
                    // Audio devices are shown on the summary and the multimedia page, so only
                    // those two pages are reloaded.
                    case UpdateItem.AUDIO:
                        GetAudioInfo();
                        if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        else if (PageState == SysInfoPage.MULTIMEDIA)
                        {
                            LoadMultimediaPage();
                        }
                        break;
                    case UpdateItem.VIDEO:
                        GetVideoInfo();
                        if (PageState == SysInfoPage.MULTIMEDIA)
                        {
                            LoadMultimediaPage();
                        }
                        else if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        break;
                    // Runs a full misc refresh, covering the operating system name and everything
                    // else in miscInfo. Only the summary shows these values.
                    case UpdateItem.OS:
                        GetMiscInfo();                       
                        if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        break;
                    case UpdateItem.HDD:
                        GetHDDInfo();
                        if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        break;
                    case UpdateItem.ODD:
                        GetODDInfo();
                        if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        break;
                    // The serial, infrared and parallel items are handled the same way, because
                    // GetPortsInfo refreshes all three statuses together.
                    case UpdateItem.SERAIL:
                        GetPortsInfo();
                        if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        break;
                    case UpdateItem.INFRARED:
                        GetPortsInfo();
                        if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        break;
                    case UpdateItem.PARALLEL:
                        GetPortsInfo();
                        if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        break;
                    case UpdateItem.BLUETOOTH:
                        GetBluetoothInfo();
                        if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        break;
                    // Processor data appears on the summary (CPU name) and on the processor page.
                    case UpdateItem.PROCESSOR:
                        GetProcessorInfo();
                        if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        else if (PageState == SysInfoPage.PROCESSOR)
                        {
                            LoadProcessorPage();
                        }
                        break;
                    // Web cameras are listed only on the multimedia page.
                    case UpdateItem.WEBCAM:
                        GetWebCamInfo();
                        if (PageState == SysInfoPage.MULTIMEDIA)
                        {
                            LoadMultimediaPage();
                        }
                        break;
                    // Besides the network list, the computer's own Bluetooth data is refreshed on
                    // a network change before the page is reloaded.
                    case UpdateItem.NETWORK:
                        GetNetworkInfo();
                        computer.Bluetooth.RefreshBluetoothInfo();
                        if (PageState == SysInfoPage.NETWORK)
                        {
                            LoadNetworkPage();
                        }
                        else if (PageState == SysInfoPage.SUMMARY)
                        {
                            Console.WriteLine("WIn32_NetworkAdapter changes. Refresh BluetoothInfo.");
                            LoadSummaryPage();
                        }
                        break;
                    // Modems are part of the combined network list, so a modem change rebuilds
                    // that list too.
                    case UpdateItem.MODEM:
                        GetNetworkInfo();
                        if (PageState == SysInfoPage.NETWORK)
                        {
                            LoadNetworkPage();
                        }
                        else if (PageState == SysInfoPage.SUMMARY)
                        {
                            LoadSummaryPage();
                        }
                        break;
                    // Applies only on notebooks. An empty tag marks the tag as not edited and
                    // shows the edit button; any other tag marks it edited and hides the button.
                    case UpdateItem.ASSETTAG:
                        if (eSettings.Library.Helper.isNB)
                        {
                            if (computer.BIOS.AssetTag != null)
                            {
                                string assettag = computer.BIOS.AssetTag;
                                if (assettag != null)
                                {
                                    // On the window's thread, unawaited: the window that wrote the tag waits in that write.
                                    sysInfoView.View.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate
                                    {
                                        sysInfoView.AssetTag = assettag;
                                        sysInfoView.AssetTagEdited = assettag != "";
                                        sysInfoView.EditAssetTagVisible = assettag == "" ? true : false;
                                    });
                                }
                            }
                        }
                        break;
                }
                // Released on the normal path only; the two catch blocks below handle release when
                // an exception is thrown.
                updateEventMutex.ReleaseMutex();
            }
            catch (AbandonedMutexException ex)
            {
                System.Console.WriteLine("Exception on return from WaitOne. \r\n\t{0}\n{1}", ex.Message, ex.StackTrace);
                if (ex.Mutex != null) { ex.Mutex.ReleaseMutex(); }
            }
            catch (Exception)
            {
                updateEventMutex.ReleaseMutex();
                throw;
            }
            
        }

        /// <summary>
        /// Gets a tag from the view, and nothing happens for null or empty input. A valid tag is
        /// written to the BIOS first, and the view is updated only if that write succeeds; a
        /// failure is only logged. An invalid tag offers a retry, and each accepted retry calls
        /// this method again recursively.
        /// </summary>
        private void sysInfoView_OnEditAssetTag()
        {
            string assettag = sysInfoView.CreateAssetTag();
            if (assettag != null && assettag != "")
            {
                if (IsValidStrings(assettag))
                {
                    try
                    {
                        computer.BIOS.AssetTag = assettag;
                        sysInfoView.AssetTag = assettag;
                        sysInfoView.AssetTagEdited = true;
                        sysInfoView.EditAssetTagVisible = false;
                    }
                    catch (Exception ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }
                }
                else
                {
                    if (sysInfoView.ShowRetryMessage(BIOSPasswordsStrings.PasswordInvalidChar, SysInfoStrings.EditAssetTag))
                        sysInfoView_OnEditAssetTag();                     
                }
                
            }
        }

        /// <summary>
        /// Accepts a string only if it consists entirely of the characters in the class: letters,
        /// digits and - = [ ] . , ; / \.
        /// </summary>
        private bool IsValidStrings(string assettag)
        {

            Regex regex = new Regex("[0-9a-zA-Z\\-=\\[\\].,;/\\\\]+");
            // Match returns the leftmost greedy run of allowed characters. That run equals the
            // whole string only when no other character occurs. For example, "AB-12" matches all 5
            // characters and passes, while "AB 12" matches only "AB" (2 of 5) and fails.
            System.Text.RegularExpressions.Match result = regex.Match(assettag);
                
           if (result.ToString().Length != assettag.Length)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only shows the edit button again. The stored tag and the BIOS value are left unchanged.
        /// </summary>
        private void sysInfoView_OnResetAssetTag()
        {
            sysInfoView.EditAssetTagVisible = true;
        }

        /// <summary>
        /// Opens the Windows Network Connections control panel (ncpa.cpl) through rundll32. Failure
        /// to start the process is logged and otherwise ignored.
        /// </summary>
        private void sysInfoView_OnViewNetworkConnections()
        {
            Process process = new Process();

            process.StartInfo.FileName = "Rundll32.exe";
            process.StartInfo.Arguments = "shell32.dll,Control_RunDLL ncpa.cpl";

            try
            {
                process.Start();
            }
            catch (Exception ex)
            {
                LogWrapper.ErrorFormat(ex.Message);
            }
        }

        private void sysInfoView_OnSysInfoPageChanges(object sender, SysInfoPage page)
        {
            EnterPage(page);
        }

        /// <summary>
        /// Does nothing when the requested page is already current. Otherwise, under
        /// enterPageMutex, it clears the list, deselects the old tab, loads the new page, and only
        /// then records and selects the new page.
        /// </summary>
        private void EnterPage(SysInfoPage page)
        {
            if (page != PageState)
            {
                enterPageMutex.WaitOne();

                sysInfoView.ClearItems();               
                sysInfoView.SetPageState(PageState, SelectedState.Unselected);

                switch (page)
                {
                    case SysInfoPage.SUMMARY:
                        LoadSummaryPage();
                        break;
                    case SysInfoPage.PROCESSOR:
                        LoadProcessorPage();
                        break;
                    case SysInfoPage.MEMORY:
                        LoadMemoryPage();
                        break;
                    case SysInfoPage.MULTIMEDIA:
                        LoadMultimediaPage();
                        break;
                    case SysInfoPage.NETWORK:
                        LoadNetworkPage();
                        break;
                    // Any other page value draws the summary, but PageState is still set to the
                    // requested value.
                    default:
                        LoadSummaryPage();
                        break;
                }

                // PageState changes only after loading. This is why the loaders take their
                // refreshing message from sysInfoView.SelectedPage rather than from PageState.
                PageState = page;
                sysInfoView.SetPageState(PageState, SelectedState.Selected);
                enterPageMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Replaces the whole list with a single category row carrying the message.
        /// </summary>
        private void LoadRefreshingPage(string infoMessage)
        {
            Collection<ListViewItem> items = new Collection<ListViewItem>();
            items.Add(sysInfoView.GetItem(infoMessage, ItemType.Category));
            sysInfoView.ClearItems();
            sysInfoView.AddItems(items);
        }

        /// <summary>
        /// Builds the whole summary in a local collection and swaps it into the view at the end.
        /// The view never shows a partly built summary, and the refreshing row appears instead
        /// until Initialized is true.
        /// </summary>
        private void LoadSummaryPage()
        {
            if (Initialized)
            {
                Collection<ListViewItem> items = new Collection<ListViewItem>();
                items.Add(sysInfoView.GetItem(SysInfoStrings.ProductName, ItemType.Category));
                items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, MotherboardInfo.Model), ItemType.Value));
                items.Add(sysInfoView.GetItem(SysInfoStrings.OperatingSystem, ItemType.Category));
                items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, MiscInfo.OSName), ItemType.Value));

                // Chipset is shown only on desktops. The BIOS chipset name is preferred; the misc
                // value is used instead only when it is neither null nor "Unknown", and with
                // neither the heading is left out.
                if (!eSettings.Library.Helper.isNB)
                {
                    if (computer.BIOS.ChipsetName != null)
                    {
                        items.Add(sysInfoView.GetItem(SysInfoStrings.Chipset, ItemType.Category));
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, computer.BIOS.ChipsetName), ItemType.Value));
                    }
                    else
                    {
                        if (MiscInfo.Chipset != null && MiscInfo.Chipset != "Unknown")
                        {
                            items.Add(sysInfoView.GetItem(SysInfoStrings.Chipset, ItemType.Category));
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, MiscInfo.Chipset), ItemType.Value));
                        }
                    }
                }

                items.Add(sysInfoView.GetItem(SysInfoStrings.Processor, ItemType.Category));
                items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, ProcessorInfo.CPUName), ItemType.Value));
                items.Add(sysInfoView.GetItem(SysInfoStrings.SystemMemory, ItemType.Category));
                items.Add(sysInfoView.GetItem(
                    String.Format("{0}{1}", itemIndentation, MemoryInfo.CurrentInstalledMemorySize), ItemType.Value));
                items.Add(sysInfoView.GetItem(SysInfoStrings.HardDrive, ItemType.Category));
                // A null or empty drive list gives one "None" value row under the heading, so the
                // heading never stands alone. The optical drive block below follows the same rule.
                if (MiscInfo.HDD == null || (MiscInfo.HDD != null && MiscInfo.HDD.Count == 0))
                {
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                        itemIndentation, SysInfoStrings.None), ItemType.Value));
                }
                else
                {
                    for (int i = 0; i < MiscInfo.HDD.Count; ++i)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                            itemIndentation, MiscInfo.HDD[i]), ItemType.Value));
                    }
                }
                items.Add(sysInfoView.GetItem(SysInfoStrings.CDDVD, ItemType.Category));
                if (MiscInfo.ODD == null || (MiscInfo.ODD != null && MiscInfo.ODD.Count == 0))
                {
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                        itemIndentation, SysInfoStrings.None), ItemType.Value));
                }
                else
                {
                    for (int i = 0; i < MiscInfo.ODD.Count; ++i)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                            itemIndentation, MiscInfo.ODD[i]), ItemType.Value));
                    }
                }

                items.Add(sysInfoView.GetItem(SysInfoStrings.Video, ItemType.Category));
                if (VideoInfo.Count > 0)
                {
                    foreach (VideoInfo device in VideoInfo)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                            itemIndentation, device.DeviceName), ItemType.Value));
                    }

                    // The video memory row is desktop-only and uses the first device only. The
                    // string "0 Bytes" is treated as no value.
                    if (!eSettings.Library.Helper.isNB && (this.VideoInfo[0].TotalAvailGraphicMemory != "0 Bytes"))
                    {
                        items.Add(sysInfoView.GetItem(SysInfoStrings.VRamTAG, ItemType.Category));
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, this.VideoInfo[0].TotalAvailGraphicMemory), ItemType.Value));
                    }
                }
                else
                {
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                        itemIndentation, SysInfoStrings.None), ItemType.Value));
                }

                items.Add(sysInfoView.GetItem(SysInfoStrings.Audio, ItemType.Category));
                if (AudioInfo.Count > 0)
                {
                    foreach (AudioInfo device in AudioInfo)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                            itemIndentation, device.DeviceName), ItemType.Value));
                    }
                }
                else
                {
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                        itemIndentation, SysInfoStrings.None), ItemType.Value));
                }

                items.Add(sysInfoView.GetItem(SysInfoStrings.Network, ItemType.Category));
                if (NetworkInfo.Count > 0)
                {
                    foreach (NetworkInfo device in NetworkInfo)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                            itemIndentation, device.DeviceName), ItemType.Value));
                    }
                }
                else
                {
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                        itemIndentation, SysInfoStrings.None), ItemType.Value));
                }

                // The Bluetooth heading appears only when there are Bluetooth entries.
                // MiscInfo.Bluetooth itself must not be null here.
                if (MiscInfo.Bluetooth.Count > 0)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.Bluetooth, ItemType.Category));
                    foreach (string device in MiscInfo.Bluetooth)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, device), ItemType.Value));
                    }
                }

                // Port statuses are refreshed on every summary load, which takes getMiscInfoMutex.
                // Whether a port section appears depends on the computer's device counts, while
                // the status text comes from miscInfo.
                GetPortsInfo();
                if (computer.SerialPort.PortDevices.Count > 0)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.SerialPort, ItemType.Category));
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, MiscInfo.SerialPortStatus), ItemType.Value));
                }
                if (computer.IRPort.PortDevices.Count > 0)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.Infrared, ItemType.Category));
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, MiscInfo.IRPortStatus), ItemType.Value));
                }
                if (computer.ParallelPort.PortDevices.Count > 0)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.ParallelPort, ItemType.Category));
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, MiscInfo.ParallelPortStatus), ItemType.Value));
                }
                items.Add(sysInfoView.GetItem(SysInfoStrings.UUID, ItemType.Category));
                items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, BIOSInfo.UUID), ItemType.Value));
                items.Add(sysInfoView.GetItem(SysInfoStrings.SerialNumber, ItemType.Category));
                items.Add(sysInfoView.GetItem(
                    String.Format("{0}{1}", itemIndentation, MotherboardInfo.SerialNumber), ItemType.Value));

                items.Add(sysInfoView.GetItem(SysInfoStrings.BIOSVersion, ItemType.Category));
                items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, BIOSInfo.BIOSVersion), ItemType.Value));

                if (!eSettings.Library.Helper.isNB)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.BIOSReleaseDate, ItemType.Category));
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, BIOSInfo.BIOSReleaseDate), ItemType.Value));
                }

                if (BatteryInfo.Count > 0)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.Battery, ItemType.Category));
                    foreach (BatteryInfo device in BatteryInfo)
                    {
                        // Chemistry "lion" in any letter case is shown as LI-ION. For example,
                        // capacity 4400 gives the row "    4400mAh, LI-ION"; other chemistries are
                        // shown as reported.
                        if (device.Chemistry.ToLower() == "lion")
                        {
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}mAh, {2}", itemIndentation, device.Capacity, "LI-ION"), ItemType.Value));
                        }
                        else
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}mAh, {2}", itemIndentation, device.Capacity, device.Chemistry), ItemType.Value));
                    }
                }

                // Page id 0. Additional rows are appended first, and the overrides then edit the
                // finished list, so they can also replace values in appended rows.
                AddadditionalInfoItem(items, 0);
                OverrideInfoItem(items, 0);

                // Replaces the current rows in one step, after the full list is built.
                sysInfoView.ClearItems();
                sysInfoView.AddItems(items);
            }
            else
            {
                // Uses the view's selected page for the name in the message, because during a page
                // switch PageState still holds the old page.
                LoadRefreshingPage(String.Format(SysInfoStrings.RefreshingInformation, sysInfoView.GetNameStringResource(sysInfoView.SelectedPage)));
            }
        }

        private void LoadProcessorPage()
        {
            if (Initialized)
            {
                Collection<ListViewItem> items = new Collection<ListViewItem>();
                items.Add(sysInfoView.GetItem(SysInfoStrings.Processor, ItemType.Category));
                items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, ProcessorInfo.CPUName), ItemType.Value));
                // Bus speed (FSB) is shown only for Intel processors on notebooks.
                if (eSettings.Library.Helper.isNB && ProcessorInfo.CPUVendor == CPUVendor.INTEL)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.FSB, ItemType.Category));
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, ProcessorInfo.BusSpeed), ItemType.Value));
                }
                items.Add(sysInfoView.GetItem(SysInfoStrings.Cores, ItemType.Category));
                items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, ProcessorInfo.PhysicalCore.ToString()), ItemType.Value));

                if (ProcessorInfo.L1DataCache != null)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.L1Cache, ItemType.Category));
                    // With more than one core, each L1 row ends with " x" and the core count. For
                    // example, 4 cores and a "32 KB" data cache give the indentation, the
                    // DataCache label, then "32 KB x 4".
                    if (ProcessorInfo.PhysicalCore > 1)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1} {2} x {3}",
                            itemIndentation, SysInfoStrings.DataCache, ProcessorInfo.L1DataCache, ProcessorInfo.PhysicalCore), ItemType.Value));

                        if (ProcessorInfo.L1InstructionCache != null)
                        {
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1} {2} x {3}",
                                itemIndentation, SysInfoStrings.ExcutionTraceCache, ProcessorInfo.L1InstructionCache, ProcessorInfo.PhysicalCore), ItemType.Value));
                        }
                    }
                    else
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1} {2}",
                            itemIndentation, SysInfoStrings.DataCache, ProcessorInfo.L1DataCache), ItemType.Value));

                        if (ProcessorInfo.L1InstructionCache != null)
                        {
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1} {2}",
                                itemIndentation, SysInfoStrings.ExcutionTraceCache, ProcessorInfo.L1InstructionCache), ItemType.Value));
                        }
                    }
                }
                else if (ProcessorInfo.L1InstructionCache != null)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.L1Cache, ItemType.Category));
                    if (ProcessorInfo.PhysicalCore > 1)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1} {2} x {3}",
                            itemIndentation, SysInfoStrings.ExcutionTraceCache, ProcessorInfo.L1InstructionCache, ProcessorInfo.PhysicalCore), ItemType.Value));
                    }
                    else
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1} {2}",
                            itemIndentation, SysInfoStrings.ExcutionTraceCache, ProcessorInfo.L1InstructionCache), ItemType.Value));
                    }
                }

                if (ProcessorInfo.L2Cache != null)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.L2Cache, ItemType.Category));
                    // The L2 size is multiplied by the core count only for multi-core AMD
                    // processors. For example, 2 cores with "512 KB" show "512 KB x 2"; any other
                    // processor shows the size as reported.
                    if (ProcessorInfo.PhysicalCore > 1 && ProcessorInfo.CPUVendor == CPUVendor.AMD)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1} x {2}",
                            itemIndentation, ProcessorInfo.L2Cache, ProcessorInfo.PhysicalCore), ItemType.Value));
                    }
                    else
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                            itemIndentation, ProcessorInfo.L2Cache), ItemType.Value));
                    }
                }

                if (ProcessorInfo.L3Cache != null)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.L3Cache, ItemType.Category));
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                        itemIndentation, ProcessorInfo.L3Cache), ItemType.Value));
                }


                // Page id 1 selects the processor entries of the additional and override tables.
                AddadditionalInfoItem(items, 1);
                OverrideInfoItem(items, 1);

                sysInfoView.ClearItems();
                sysInfoView.AddItems(items);
            }
            else
            {
                LoadRefreshingPage(String.Format(SysInfoStrings.RefreshingInformation, sysInfoView.GetNameStringResource(sysInfoView.SelectedPage)));
            }
        }

        private void LoadMemoryPage()
        {
            if (Initialized)
            {
                Collection<ListViewItem> items = new Collection<ListViewItem>();
                items.Add(sysInfoView.GetItem(SysInfoStrings.CurremtMemorySize, ItemType.Category));
                items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, MemoryInfo.CurrentInstalledMemorySize), ItemType.Value));

                // The supported maximum memory size is shown only on desktops.
                if (!eSettings.Library.Helper.isNB)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.SupportedMaxMemorySize, ItemType.Category));
                    items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, MemoryInfo.SupportedMaxMemorySize), ItemType.Value));
                }

                items.Add(sysInfoView.GetItem(SysInfoStrings.MemoryType, ItemType.Category));
                items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, MemoryInfo.MemoryType), ItemType.Value));

                // Slots are numbered from 1 in their labels. A slot reporting "0 Bytes" shows the
                // NotInstalled text. For example, sizes {"4 GB", "0 Bytes"} give slot 1 as 4 GB
                // and slot 2 as not installed.
                for (int i = 0; i < MemoryInfo.SlotInstalledSize.Count; ++i)
                {
                    items.Add(sysInfoView.GetItem(String.Format(SysInfoStrings.SlotInstalledSize, i + 1), ItemType.Category));
                    if (MemoryInfo.SlotInstalledSize[i] != "0 Bytes")
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, MemoryInfo.SlotInstalledSize[i]), ItemType.Value));
                    }
                    else
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, SysInfoStrings.NotInstalled), ItemType.Value));
                    }
                }

                // Page id 2 selects the memory entries. Three-level overrides for this page match
                // these slot labels.
                AddadditionalInfoItem(items, 2);
                OverrideInfoItem(items, 2);

                sysInfoView.ClearItems();
                sysInfoView.AddItems(items);
            }
            else
            {
                LoadRefreshingPage(String.Format(SysInfoStrings.RefreshingInformation, sysInfoView.GetNameStringResource(sysInfoView.SelectedPage)));
            }
        }

        /// <summary>
        /// Each section appears only when it has devices; unlike the summary, there is no "None"
        /// row. Zero strings such as "0 Bytes", "0 MB", "0 x 0" and "0 bit" mark a field as absent,
        /// and that field's subtitle and value are skipped.
        /// </summary>
        private void LoadMultimediaPage()
        {
            if (Initialized)
            {
                Collection<ListViewItem> items = new Collection<ListViewItem>();
                if (VideoInfo.Count > 0)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.VideoDevice, ItemType.Category));

                    foreach (VideoInfo device in VideoInfo)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                            itemIndentation, SysInfoStrings.DeviceName), ItemType.SubTitle));
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                            itemIndentation, device.DeviceName), ItemType.Value));

                        if (device.TotalAvailGraphicMemory != "0 Bytes")
                        {
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, SysInfoStrings.VRamTAG), ItemType.SubTitle));
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, device.TotalAvailGraphicMemory), ItemType.Value));
                        }

                        if (device.DedicatedVideoMemory != "0 MB")
                        {
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, SysInfoStrings.VRamDV), ItemType.SubTitle));
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, device.DedicatedVideoMemory), ItemType.Value));
                        }

                        if (device.SystemVideoMemory != "0 MB")
                        {
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, SysInfoStrings.VRamSV), ItemType.SubTitle));
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, device.SystemVideoMemory), ItemType.Value));
                        }

                        // Shared memory, resolution and colour depth are listed only on desktops.
                        if (!eSettings.Library.Helper.isNB)
                        {
                            if (device.SharedSystemMemory != "0 MB")
                            {
                                items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                    itemIndentation, SysInfoStrings.VRamSS), ItemType.SubTitle));
                                items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                    itemIndentation, device.SharedSystemMemory), ItemType.Value));
                            }
                            if (device.Resolution != "0 x 0")
                            {
                                items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                    itemIndentation, SysInfoStrings.ScreenResolution), ItemType.SubTitle));
                                items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                    itemIndentation, device.Resolution), ItemType.Value));
                            }
                            if (device.ColorDepth != "0 bit")
                            {
                                items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                    itemIndentation, SysInfoStrings.ColorQuality), ItemType.SubTitle));
                                items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                    itemIndentation, device.ColorDepth), ItemType.Value));
                            }
                        }
                    }
                }

                if (AudioInfo.Count > 0)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.AudioDevice, ItemType.Category));
                    foreach (AudioInfo device in AudioInfo)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                            itemIndentation, device.DeviceName), ItemType.Value));
                    }
                }

                if (WebCamInfo.Count > 0)
                {
                    items.Add(sysInfoView.GetItem(SysInfoStrings.WebCamDevice, ItemType.Category));
                    foreach (WebCamInfo device in WebCamInfo)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                            itemIndentation, SysInfoStrings.DeviceName), ItemType.SubTitle));
                        items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                            itemIndentation, device.DeviceName), ItemType.Value));

                        // A driver version row pair appears only when the version is neither null
                        // nor empty.
                        if (device.DriverVersion != null && device.DriverVersion != "")
                        {
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, SysInfoStrings.DriverVersion), ItemType.SubTitle));
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, device.DriverVersion), ItemType.Value));
                        }
                    }
                }

                // Page id 3 selects the multimedia entries.
                AddadditionalInfoItem(items, 3);
                OverrideInfoItem(items, 3);

                sysInfoView.ClearItems();
                sysInfoView.AddItems(items);
            }
            else
            {
                LoadRefreshingPage(String.Format(SysInfoStrings.RefreshingInformation, sysInfoView.GetNameStringResource(sysInfoView.SelectedPage)));
            }
        }

        /// <summary>
        /// When the network is not yet Ready, the list is left untouched. After EnterPage that
        /// means empty; after an update it means the previous rows stay.
        /// </summary>
        private void LoadNetworkPage()
        {
            if (Initialized)
            {
                if (computer.Network.Ready)
                {
                    Collection<ListViewItem> items = new Collection<ListViewItem>();
                    // Each device name becomes a category header. This is why network overrides
                    // (page 4) use their first level text literally instead of as a resource name.
                    foreach (NetworkInfo device in NetworkInfo)
                    {
                        items.Add(sysInfoView.GetItem(device.DeviceName, ItemType.Category));

                        if (device.DriverVersion != null && device.DriverVersion != "")
                        {
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, SysInfoStrings.DriverVersion), ItemType.SubTitle));
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, device.DriverVersion), ItemType.Value));
                        }

                        if (device.MacAddress != null && device.MacAddress != "")
                        {
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, SysInfoStrings.MACAddress), ItemType.SubTitle));
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, device.MacAddress), ItemType.Value));
                        }

                        // Firmware version is shown only on notebooks, and only when it is
                        // non-empty.
                        if (eSettings.Library.Helper.isNB && device.FirewareVersion != null && device.FirewareVersion != "")
                        {
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, SysInfoStrings.FirmwareVersion), ItemType.SubTitle));
                            items.Add(sysInfoView.GetItem(String.Format("{0}{1}",
                                itemIndentation, device.FirewareVersion), ItemType.Value));
                        }
                    }

                    // Page id 4 selects the network entries.
                    AddadditionalInfoItem(items, 4);
                    OverrideInfoItem(items, 4);

                    sysInfoView.ClearItems();
                    sysInfoView.AddItems(items);

                }
            }
            else
            {
                LoadRefreshingPage(String.Format(SysInfoStrings.RefreshingInformation, sysInfoView.GetNameStringResource(sysInfoView.SelectedPage)));
            }
        }

        /// <summary>
        /// Appends the extra rows for one page. A subtitle gets a three-space prefix, anything else
        /// becomes a category row, and a value row follows only when the value is non-empty.
        /// </summary>
        private void AddadditionalInfoItem(Collection<ListViewItem> items, int pageid)
        {
            if (additionalInfo.Items != null && additionalInfo.Items[pageid] != null)
            {
                foreach (AdditionalInfoItem item in additionalInfo.Items[pageid])
                {

                    if (item.Type == ItemType.SubTitle)
                    {
                        items.Add(sysInfoView.GetItem(String.Format("   {0}", item.Item), ItemType.SubTitle));
                    }
                    else
                    {
                        items.Add(sysInfoView.GetItem(item.Item, ItemType.Category));
                    }
                    if (item.Value != "")
                    {
                        items.Add(sysInfoView.GetItem(String.Format("   {0}", item.Value), ItemType.Value));
                    }
                }
            }
        }

        /// <summary>
        /// For each override of the page, it works out the row text to find, narrows the search to
        /// rows after a parent heading if one is named, and replaces the row right after the first
        /// match with the override value.
        /// </summary>
        private void OverrideInfoItem(Collection<ListViewItem> items, int pageid)
        {

            // For example, a UI culture of en-US gives en, so resources are looked up in the
            // neutral culture.
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture.Parent; // Get netural uiCulture
            SysInfoStrings.ResourceManager.IgnoreCase = true; // registry key names, which name the resources, ignore case

            if (overrideInfo.Items != null && overrideInfo.Items[pageid] != null && overrideInfo.Items[pageid].Count > 0)
            {
                foreach (OverrideInfoItem item in overrideInfo.Items[pageid])
                {
                    string level1Item = "";
                    string level2Item = "";
                    int level1Index = -1;

                    try
                    {
                        // One level: the level 1 text names a resource, and the matching row is
                        // searched for anywhere in the list.
                        if (item.Level1Text != "" && item.Level2Text == "" && item.Level3Text == "")
                        {
                            level2Item = SysInfoStrings.ResourceManager.GetObject(item.Level1Text, uiCulture).ToString();
                        }
                        else if (item.Level1Text != "" && item.Level2Text != "" && item.Level3Text == "")
                        {
                            // Two levels: level 1 names the parent heading and level 2 the row
                            // under it. On page 4 the parent is a device name, so it is used
                            // literally.
                            if (item.PageIndex != 4)
                            {
                                level1Item = SysInfoStrings.ResourceManager.GetObject(item.Level1Text, uiCulture).ToString();
                            }
                            else
                            {
                                level1Item = item.Level1Text;
                            }
                            level2Item = SysInfoStrings.ResourceManager.GetObject(item.Level2Text, uiCulture).ToString();
                        }
                        else if (item.Level1Text != "" && item.Level2Text != "" && item.Level3Text != "")
                        {
                            // Three levels apply only to the memory page. The level 2 text fills
                            // the slot label, so "2" finds the same label LoadMemoryPage wrote for
                            // its second slot; the level 1 and level 3 texts are not read.
                            if (item.PageIndex == 2)
                            {
                                level2Item = String.Format(SysInfoStrings.SlotInstalledSize, item.Level2Text);
                            }
                        }
                    }
                    catch (NullReferenceException) {  continue; }
                    catch (System.Resources.MissingManifestResourceException) {  continue; }
                    catch (ArgumentNullException) {  continue; }
                    
                    // With no parent, or with a parent that is not found (GetParentItemIndex gives
                    // -1), the index stays -1 and the search starts at row 0.
                    if (level1Item != "")
                    {
                        level1Index = GetParentItemIndex(level1Item, items);
                    }

                    for (int i = level1Index + 1; i < items.Count; ++i)
                    {
                        ListViewItem lvitem = items[i];
                        try
                        {
                            if (lvitem != null)
                            {
                                // Removes every four-space run, so an indented row compares by its
                                // bare text.
                                bool indent = lvitem.Text.IndexOf(itemIndentation) >= 0;
                                string result = (indent ? lvitem.Text.Replace(itemIndentation, "") : lvitem.Text);
                                // Only the first match after the parent is used. The next row is
                                // swapped for a new indented value row, and a match on the last
                                // row changes nothing.
                                if (result == level2Item && (i + 1) < items.Count)
                                {
                                    ListViewItem nextitem = items[i + 1];
                                    if (nextitem != null)
                                    {
                                        items.RemoveAt(i + 1);
                                        items.Insert(i + 1, sysInfoView.GetItem(String.Format("{0}{1}", itemIndentation, item.ItemValue), ItemType.Value));
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            continue;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Returns the position of the first row whose whole text equals the parent text, compared
        /// case-insensitively, or -1 when no row matches.
        /// </summary>
        private int GetParentItemIndex(string parent, Collection<ListViewItem> items)
        {
            int retVal = 0;
            foreach (ListViewItem node in items)
            {
                if (String.Compare(node.Text, parent, true) == 0)
                {
                    return retVal;
                }
                retVal += 1;
            }
            return -1;
        }
    }
}
