/*
 * Drives a multi-page hardware monitoring panel. It reads temperature, fan and voltage sensors,
 * network adapters, memory and hard-drive volumes from an IComputer model, then pushes formatted
 * text and NORMAL, ERROR or UNKNOWN states into page user controls and a summary control, each
 * built lazily. The constructor picks the view, wires page-change and model update events, and
 * fills the summary once. After that, two paths drive refreshes: EnterPage runs when the user
 * switches pages, and wrapper_OnUpdateEvent runs when the model reports a change and refreshes
 * only what the current PageState shows. Temperature thresholds are loaded from and saved to a
 * per-user registry key, and temperatureSensorThreshold keeps an in-memory copy that lets
 * unchanged values skip the write.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections;
using System.Threading;


using Framework.Utility;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.ComputerInterface.Component.Sensor;
using eSettings.Model.ComputerInterface.Component.Memory;
using eSettings.View;
using eSettings.View.MonitoringUserControl;
using eSettings.Model.ComputerInterface.Component.Drive;
using eSettings.Logger;

namespace eSettings.Presenter
{
    /// <summary>
    /// Monitoring presenter.
    /// </summary>
    public class Monitoring
    {

        #region Private constant

        /// <summary>
        /// SOTFWARE registry path.
        /// </summary>
        private readonly string RegistryPath =
            @"SOFTWARE\Alririo\Empowering Technology 3.0\Framework\Plugins\eSettings";

        #endregion

        #region Private variables
        /// <summary>
        /// Monitoring view.
        /// </summary>
        private MonitoringInterface monitoringView;

        /// <summary>
        /// Computer instance.
        /// </summary>
        private IComputer computer;

        /// <summary>
        /// Current voltage value.
        /// </summary>
        private double centerVoltageValue = (double)1.5F;

        /// <summary>
        /// Current voltage tolerance percentage.
        /// </summary>
        private double voltageRangePercent = 0.3;

        /// <summary>
        /// Processor temperature sensor index.
        /// </summary>
        private int cpuSensorIndex = 0;

        /// <summary>
        /// System temperature sensor index.
        /// </summary>
        private int systemSensorIndex = 1;

        /// <summary>
        /// Current selected network adapter index in list.
        /// </summary>
        private int currentSelectedNetworkAdapterIndex = 0;

        /// <summary>
        /// Current HDD Index
        /// </summary>
        private int currentSelectedHDDIndex = 0;

        /// <summary>
        /// System voltage index. 
        /// </summary>
        private int systemVoltageIndex = 1;

        /// <summary>
        /// Temperature threshold storage.
        /// </summary>
        private int[] temperatureSensorThreshold = new int[4] { 80, 60, 90, 90 };

        /// <summary>
        /// HDD threshold.
        /// </summary>
        private readonly UInt64 hddThreshold = 104857600;  // HDD Left Free Space threashold, like 100 Mbytes.

        /// <summary>
        /// Record list of HDD drive letters.
        /// </summary>
        private ArrayList driveList = ArrayList.Synchronized(new ArrayList());

        /// <summary>
        /// Page state.
        /// </summary>
        private MonitoringPage pageState = MonitoringPage.SUMMARY;

        /// <summary>
        /// Thread control synchronize.
        /// </summary>
        private Mutex updateEventMutex = new Mutex();


        /// <summary>
        /// Passed to the constructor of each FanDisplayControl below; it must be static because a
        /// field initializer cannot read an instance field.
        /// </summary>
        private static int TachoThreshold = 1000;

        /// <summary>
        /// Converts the first tachometer reading, shown as the CPU fan, into display text;
        /// UpdateFanSpeed treats a true return from its FanDisplayControlProc as an error state.
        /// </summary>
        private FanDisplayControl fanDisplayControl = new FanDisplayControl(TachoThreshold);

        /// <summary>
        /// A separate instance for the second tachometer, shown as the system fan, so the two fans
        /// are never passed through the same converter object.
        /// </summary>
        private FanDisplayControl sysDisplayControl = new FanDisplayControl(TachoThreshold);
        #endregion

        /// <summary>
        /// Page state, page change time only.
        /// </summary>
        public MonitoringPage PageState
        {
            get
            {
                // Locking on this presenter keeps a read from the update-event path and a write
                // from EnterPage from interleaving on pageState.
                lock (this)
                {
                    return this.pageState;
                }
            }
            set
            {
                // Only EnterPage assigns this, after the new page's control has been loaded and
                // refreshed.
                lock (this)
                {
                    this.pageState = value;
                }
            }
        }

        #region Private properties.

        /// <summary>
        /// Summary page user control.
        /// </summary>
        private SummaryUserCtrl SummaryUserControl
        {
            get
            {
                // The control is built on first use. When it is disposed, its handler nulls the
                // field, so the next access builds a fresh control with fresh subscriptions
                // instead of handing back a disposed one.
                if (summaryUserControl == null)
                {
                    this.summaryUserControl = new SummaryUserCtrl();
                    // Page-change requests raised from inside the summary page go to the same
                    // handler as the view's own navigation, so both end up in EnterPage.
                    this.summaryUserControl.OnSummaryPageChanges +=
                         this.monitoringView_OnMonitoringPageChanges;

                    this.summaryUserControl.Disposed +=
                        summaryUserControl_Disposed;
                }

                return this.summaryUserControl;
            }
        }

        /// <summary>
        /// Summary user control.
        /// </summary>
        private SummaryUserCtrl summaryUserControl = null;

        /// <summary>
        /// Summary user control disposed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void summaryUserControl_Disposed(object sender, EventArgs e)
        {
            // Clearing the field is what makes the SummaryUserControl getter rebuild the control;
            // with a stale reference the getter would keep returning the disposed instance.
            this.summaryUserControl = null;
        }

        /// <summary>
        /// Thermal user control.
        /// </summary>
        private ThermalUserCtrl ThermalUserControl
        {
            get
            {
                if (thermalUserControl == null)
                {
                    this.thermalUserControl = new ThermalUserCtrl();

                    // The getter registers this field-clearing handler when the control is
                    // created. On the control built during construction it therefore runs before
                    // the saving handler the constructor adds, and that is why
                    // ThermalUserControl_Disposed has to re-point the field.
                    this.ThermalUserControl.Disposed +=
                        thermalUserControl_Disposed;
                }

                return this.thermalUserControl;
            }
        }

        /// <summary>
        /// Thermal user control.
        /// </summary>
        private ThermalUserCtrl thermalUserControl = null;

        /// <summary>
        /// Thermal user control disposed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void thermalUserControl_Disposed(object sender, EventArgs e)
        {
            this.thermalUserControl = null;
        }

        /// <summary>
        /// Voltage user control.
        /// </summary>
        private VoltageUserCtrl VoltageUserControl
        {
            get
            {
                // Follows the same build-on-demand and null-on-dispose pattern as the summary and
                // thermal controls.
                if (voltageUserControl == null)
                {
                    this.voltageUserControl = new VoltageUserCtrl();

                    this.VoltageUserControl.Disposed +=
                        voltageUserControl_Disposed;
                }

                return this.voltageUserControl;
            }
        }

        /// <summary>
        /// Voltage user control.
        /// </summary>
        private VoltageUserCtrl voltageUserControl = null;

        /// <summary>
        /// Voltage user control disposed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void voltageUserControl_Disposed(object sender, EventArgs e)
        {
            this.voltageUserControl = null;
        }

        /// <summary>
        /// Network user control.
        /// </summary>
        private NetworkUserCtrl NetworkUserControl
        {
            get
            {
                // The network control's adapter-selection event is wired once in the constructor,
                // on the instance created there.
                if (networkUserControl == null)
                {
                    this.networkUserControl = new NetworkUserCtrl();

                    this.NetworkUserControl.Disposed +=
                        networkUserControl_Disposed;
                }

                return this.networkUserControl;
            }
        }

        /// <summary>
        /// Network user control.
        /// </summary>
        private NetworkUserCtrl networkUserControl = null;

        /// <summary>
        /// Network user control disposed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void networkUserControl_Disposed(object sender, EventArgs e)
        {
            this.networkUserControl = null;
        }

        /// <summary>
        /// Memory user control.
        /// </summary>
        private MemoryUserCtrl MemoryUserControl
        {
            get
            {
                // Memory values are written through this property, so the first UpdateMemory call
                // in the constructor creates the control even while the summary page is showing.
                if (memoryUserControl == null)
                {
                    this.memoryUserControl = new MemoryUserCtrl();

                    this.MemoryUserControl.Disposed +=
                        memoryUserControl_Disposed;
                }
                return this.memoryUserControl;
            }
        }

        /// <summary>
        /// Memory user control.
        /// </summary>
        private MemoryUserCtrl memoryUserControl = null;

        /// <summary>
        /// Memory user control disposed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memoryUserControl_Disposed(object sender, EventArgs e)
        {
            this.memoryUserControl = null;
        }

        /// <summary>
        /// Hard drive user control.
        /// </summary>
        private HDDUserCtrl HddUserControl
        {
            get
            {
                // The constructor creates this control early so it can subscribe to
                // OnHDDSelectedIndexChanges, and the HDD page then shows that same instance.
                if (hddUserControl == null)
                {
                    this.hddUserControl = new HDDUserCtrl();

                    this.HddUserControl.Disposed +=
                        hddUserControl_Disposed;
                }
                return this.hddUserControl;
            }
        }

        /// <summary>
        /// Hard drive user control.
        /// </summary>
        private HDDUserCtrl hddUserControl = null;

        /// <summary>
        /// Hard drive user control disposed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hddUserControl_Disposed(object sender, EventArgs e)
        {
            this.hddUserControl = null;
        }

        #endregion

        #region Constructor and Initial
        /// <summary>
        /// Constructor.
        /// </summary>
        public Monitoring(
            MonitoringInterface view,
            IComputer computer)
        {
            // NOTE: Test model.
            if (computer == null)
            {
                // Returns with no view, no event wiring and a null computer. None of the Update
                // methods may run on such an instance, because each one dereferences computer.
                return;
            }

            this.computer = computer;

            // Set view based on UI theme setting.
            if (eAPHelper.GetCurrentUITheme() == 
                Framework.Library.Enum.UIStyle.MetroOrange)
            {
                // A view supplied by the caller always wins; only when none is given does the UI
                // theme choose between the two built-in view classes.
                this.monitoringView = (view != null) ?
                    view : new MonitoringViewEx();
            }
            else
            {
                this.monitoringView = (view != null) ?
                    view : new MonitoringView();
            }
            // Subscribed before any page is shown, so every later navigation from the view reaches
            // EnterPage.
            this.monitoringView.OnMonitoringPageChanges +=
                this.monitoringView_OnMonitoringPageChanges;

            // pageState starts as SUMMARY, so the summary tab is marked selected and the summary
            // control is loaded to match it.
            this.monitoringView.SetPageState(this.PageState, SelectedState.Selected);
            this.monitoringView.LoadPanelPage(this.SummaryUserControl);

            // Second Disposed handler, which saves thresholds when the thermal control is
            // destroyed. This is the first access to the property, so it creates the control now,
            // and the getter registers its field-clearing handler ahead of this one.
            this.ThermalUserControl.Disposed +=
                this.ThermalUserControl_Disposed;

            // Picking a drive on the HDD page calls UpdateHDD with the list position. That
            // position is looked up in driveList, which InitialHDD fills in the same order as the
            // displayed list.
            HddUserControl.OnHDDSelectedIndexChanges +=
                this.UpdateHDD;

            // Kept separate from the update-event path so a user's selection refreshes the adapter
            // figures at once instead of waiting for the next throughput event.
            NetworkUserControl.OnNetworkAdapterSelectedIndexChanges +=
                this.NetworkUserControl_OnNetworkAdapterSelectedIndexChanges;

            // Initial events.
            NotifyUpdateEventWrapper wrapper = new NotifyUpdateEventWrapper();
            // Model notifications reach wrapper_OnUpdateEvent only through this wrapper, whose
            // ServerSideUpdateEventProc is what the computer's event calls.
            wrapper.OnUpdateEvent +=
                this.wrapper_OnUpdateEvent;

            // Subscribed after the page controls exist, because the update handler writes to them
            // through the lazy properties.
            this.computer.OnUpdateEvent +=
                wrapper.ServerSideUpdateEventProc;

            // Initial and update model information.
            // Sensor.
            InitialTemperatureThreshold();
            // Runs after InitialTemperatureThreshold so readings are compared with the stored
            // limits rather than whatever the thermal control held before.
            UpdateTemperature();
            // Together with the calls that follow, this fills every summary state except power
            // supply before the window is first shown.
            UpdateFanSpeed();

            // Hard drive.
            UpdateHDDSummary();

            // Network.
            UpdateNetworkSummary();

            // Memory.
            UpdateMemory();
        }

        /// <summary>
        /// Network adapter index changes callback.
        /// </summary>
        /// <param name="index"></param>
        private void NetworkUserControl_OnNetworkAdapterSelectedIndexChanges(int index)
        {
            // The index is kept so later NETWORKTHROUGHPUT events keep refreshing the adapter the
            // user picked. UpdateNetworkAdapters range-checks it against the current device list.
            this.currentSelectedNetworkAdapterIndex = index;

            this.UpdateNetworkAdapters();
        }

        /// <summary>
        /// Update event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void wrapper_OnUpdateEvent(object sender, UpdateEventArgs args)
        {
            // Sets the UI culture on whichever thread raised the event, so the MonitoringStrings
            // resources used below come out in the application's chosen language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = eAPHelper.GetCurrentUICulture();

            // Serialises update handling, so two notifications never refresh the same controls at
            // the same time. Every path below must reach ReleaseMutex.
            this.updateEventMutex.WaitOne();

            switch (args.UpdateItem)
            {
                // Hard drive partition plug in or plug out.
                case UpdateItem.HDD:
                    // A plug event can change which volumes exist. The HDD page therefore rebuilds
                    // driveList and shows entry 0. If no qualifying volume remains, the lookup
                    // inside UpdateHDD throws, and its catch logs the error without touching the
                    // control.
                    if (this.PageState == MonitoringPage.HARDDRIVE)
                    {
                        // Initial HDD list then call update HDD.
                        InitialHDD();
                        this.UpdateHDD(0);
                    }
                    else if (this.PageState == MonitoringPage.SUMMARY)
                    {
                        this.UpdateHDDSummary();
                    }
                    break;

                // Hard drive used space has changed.
                case UpdateItem.HDDSIZE:
                    // Both the detail control and the summary refresh on either page, so on the
                    // summary page the hidden HDD control is updated too. The detail uses the last
                    // index that found a volume.
                    if ((this.PageState == MonitoringPage.HARDDRIVE) ||
                        (this.PageState == MonitoringPage.SUMMARY))
                    {
                        UpdateHDD(currentSelectedHDDIndex);
                        this.UpdateHDDSummary();
                    }
                    break;

                // Network adapter plug in or plug out.
                case UpdateItem.NETWORK:
                    // Update network summary if necessary.
                    if (this.PageState == MonitoringPage.SUMMARY)
                    {
                        UpdateNetworkSummary();
                    }
                    // Update network page if necessary.
                    else if (this.PageState == MonitoringPage.NETWORK)
                    {
                        // Any exception from rebuilding the adapter list is dropped here. If it
                        // escaped, ReleaseMutex below would be skipped and the mutex would stay
                        // held.
                        try
                        {
                            InitNetworkAdapters();
                            UpdateNetworkAdapters();
                        }
                        catch
                        {
                        }
                    }
                    break;

                // Network traffic changed.
                case UpdateItem.NETWORKTHROUGHPUT:
                    if (this.PageState == MonitoringPage.NETWORK)
                    {
                        // Throughput changes matter only on the network page, because the summary
                        // shows connection state and nothing of traffic.
                        UpdateNetworkAdapters();
                    }
                    break;

                // Memory.
                case UpdateItem.MEMORY:
                    if ((this.PageState == MonitoringPage.SUMMARY) ||
                        this.PageState == MonitoringPage.MEMORY)
                    {
                        // Memory is refreshed on both pages that show it. EnterPage turns the
                        // memory usage monitor off on every other page.
                        UpdateMemory();
                    }
                    break;

                // Sensor has changed.
                case UpdateItem.ALLSENSOR:
                    // Sensor changes refresh thermal and fan values whatever page is showing,
                    // because these methods write to both the thermal control and the summary
                    // control.
                    UpdateTemperature();
                    UpdateFanSpeed();
                    break;

                // Power supply has changed.
                case UpdateItem.VOLTAGESENSOR:
                    // Voltage, battery and extension notifications are accepted but change nothing
                    // in this presenter.
                    break;

                // Battery has changed.
                case UpdateItem.BATTERY:
                    break;

                // Extensions.
                case UpdateItem.EXTENSIONS:
                    break;

                default:
                    break;
            }

            // Released on the same thread that called WaitOne, as a Mutex requires.
            this.updateEventMutex.ReleaseMutex();
        }

        /// <summary>
        /// Initial temperature threshold.
        /// </summary>
        private void InitialTemperatureThreshold()
        {
            if ((computer.Sensor != null) &&
                (computer.Sensor.IsSupportSensor))
            {
                // The count read here decides which thresholds are pushed to the thermal control
                // further down.
                int sensorCount = computer.Sensor.Temperatures.Count;
                LogWrapper.InfoFormat("[Sensor]: Got {0} temperature sensor(s)", sensorCount);

                try
                {
                    // Opened read-only under the current user. A missing key leaves the defaults
                    // of 80 for the CPU and 60 for the system in place.
                    RegistryKey keyMonitoring =
                        Registry.CurrentUser.OpenSubKey(RegistryPath, false);
                    if (keyMonitoring != null)
                    {
                        object valueData = keyMonitoring.GetValue("CPUTemp", null);
                        // A value must exist and be non-empty, and the (int) cast then needs a
                        // DWORD. Any other stored type throws InvalidCastException, which the
                        // catch logs. The remaining values keep their current defaults, and
                        // SystemTemp is not read at all if CPUTemp fails.
                        if ((valueData != null) && (valueData.ToString() != ""))
                        {
                            this.temperatureSensorThreshold[this.cpuSensorIndex] =
                                (int)valueData;
                        }

                        valueData = keyMonitoring.GetValue("SystemTemp", null);
                        if ((valueData != null) && (valueData.ToString() != ""))
                        {
                            this.temperatureSensorThreshold[this.systemSensorIndex] =
                                (int)valueData;
                        }

                        keyMonitoring.Close();
                    }
                }
                catch (Exception ex)
                {
                    LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
                }

                // Each threshold is pushed only if the matching sensor exists. Index 0 needs one
                // sensor and index 1 needs two, so a single-sensor machine never sets the system
                // limit on the control.
                if (sensorCount >= 1)
                {
                    LogWrapper.Info("[Sensor]: Initializes CPU threshold");

                    ThermalUserControl.CPUTemperatureThreshold =
                        this.temperatureSensorThreshold[this.cpuSensorIndex];
                }

                if (sensorCount >= 2)
                {
                    LogWrapper.Info("[Sensor]: Initializes system threshold");

                    ThermalUserControl.SystemTemperatureThreshold =
                        this.temperatureSensorThreshold[this.systemSensorIndex];
                }

                // The thermal control receives the sensor count even when it is 0.
                // UpdateTemperature then shows NA for both readings.
                ThermalUserControl.AvailableTemperatureSensorCount = sensorCount;
            }
        }

        /// <summary>
        /// Update temperature information.
        /// </summary>
        private void UpdateTemperature()
        {
            // With no sensor object, no sensor support or no temperature entries, both readings
            // show NA and the summary goes UNKNOWN.
            if ((computer.Sensor == null) ||
                (!computer.Sensor.IsSupportSensor) ||
                (computer.Sensor.Temperatures.Count == 0))
            {
                ThermalUserControl.SetTemperature(ThermalUserCtrl.Target.Both,
                    State.UNKNOWN, Resources.MonitoringStrings.NA);
                SummaryUserControl.TemperatureSummary =
                    State.UNKNOWN;

                return;
            }

            int abnormalSensorCount = 0;

            ITemperature temperature = null;
            // Index 0 exists because the guard above rejects an empty list.
            temperature = computer.Sensor.Temperatures[this.cpuSensorIndex];
            
            if (temperature.Valid)
            {
                // Only a reading strictly below the threshold is normal; a reading equal to it is
                // an error. With the CPU limit at 80, a reading of 79 shows NORMAL and 80 shows
                // ERROR, with the degree text followed by the unit string.
                if (temperature.Degree < ThermalUserControl.CPUTemperatureThreshold)
                {
                    ThermalUserControl.SetTemperature(
                        ThermalUserCtrl.Target.CPU,
                        State.NORMAL,
                        string.Format("{0}{1}",
                        temperature.Degree.ToString(),
                        Resources.MonitoringStrings.C_Only));
                }
                else
                {
                    ThermalUserControl.SetTemperature(
                        ThermalUserCtrl.Target.CPU,
                        State.ERROR,
                        string.Format("{0}{1}",
                        temperature.Degree.ToString(),
                        Resources.MonitoringStrings.C_Only));

                    abnormalSensorCount++;
                }
            }
            else
            {
                ThermalUserControl.SetTemperature(
                    ThermalUserCtrl.Target.CPU,
                    State.UNKNOWN,
                    Resources.MonitoringStrings.Unknown);
            }

            // The system sensor is read only when a second entry exists. Otherwise the system
            // display keeps whatever text it already had, and the summary check below reads that
            // text.
            if (computer.Sensor.Temperatures.Count > this.systemSensorIndex)
            {
                temperature = computer.Sensor.Temperatures[this.systemSensorIndex];

                if (temperature.Valid)
                {
                    if (temperature.Degree <
                        ThermalUserControl.SystemTemperatureThreshold)
                    {
                        ThermalUserControl.SetTemperature(
                            ThermalUserCtrl.Target.System,
                            State.NORMAL,
                            string.Format("{0}{1}",
                            temperature.Degree.ToString(),
                            Resources.MonitoringStrings.C_Only)
                            );
                    }
                    else
                    {
                        ThermalUserControl.SetTemperature(
                            ThermalUserCtrl.Target.System,
                            State.ERROR,
                            string.Format("{0}{1}",
                            temperature.Degree.ToString(),
                            Resources.MonitoringStrings.C_Only)
                            );

                        abnormalSensorCount++;
                    }
                }
                else
                {
                    ThermalUserControl.SetTemperature(
                        ThermalUserCtrl.Target.System,
                        State.UNKNOWN,
                        Resources.MonitoringStrings.Unknown);
                }
            }

            // With no reading at or over its limit, the summary is UNKNOWN only if both displayed
            // strings contain the Unknown text, and NORMAL otherwise. Any reading at or over its
            // limit makes it ERROR, even if the other reading is unknown.
            if (abnormalSensorCount == 0)
            {
                if (ThermalUserControl.GetTemperature(ThermalUserCtrl.Target.CPU).IndexOf(
                    Resources.MonitoringStrings.Unknown) >= 0 &&
                    ThermalUserControl.GetTemperature(ThermalUserCtrl.Target.System).IndexOf(
                    Resources.MonitoringStrings.Unknown) >= 0)
                {
                    SummaryUserControl.TemperatureSummary =
                        State.UNKNOWN;
                }
                else
                    SummaryUserControl.TemperatureSummary =
                        State.NORMAL;
            }
            else
            {
                SummaryUserControl.TemperatureSummary =
                    State.ERROR;
            }
        }

        /// <summary>
        /// Save temperature threshold value.
        /// </summary>
        private void SaveTemperatureThresholdValues()
        {
            try
            {
                // Opened writable. If the key does not exist yet it is created below, so the first
                // save on a machine also creates the key path.
                RegistryKey keyMonitoring =
                    Registry.CurrentUser.OpenSubKey(RegistryPath, true);

                if (keyMonitoring == null)
                {
                    keyMonitoring =
                        Registry.CurrentUser.CreateSubKey(RegistryPath);
                }

                // Save CPU temperature threshold value.
                int cpuTemperatureThreshold =
                    ThermalUserControl.CPUTemperatureThreshold;
                // Writes only when the control's value differs from the cached copy and is
                // non-zero, then updates the cache, so repeated saves with no edit do not touch
                // the registry. Example: cache 80 and control 85 writes 85; a later save that
                // still reads 85 writes nothing.
                if ((cpuTemperatureThreshold != this.temperatureSensorThreshold[this.cpuSensorIndex]) &&
                    (cpuTemperatureThreshold != 0))
                {
                    keyMonitoring.SetValue("CPUTemp", cpuTemperatureThreshold);

                    this.temperatureSensorThreshold[this.cpuSensorIndex] =
                        cpuTemperatureThreshold;
                }

                // Save system temperature threshold value.
                int systemTemperatureThreshold =
                    thermalUserControl.SystemTemperatureThreshold;
                // Unlike the CPU value above, this one is read through the field and not the
                // property, so thermalUserControl must be set when this runs.
                // ThermalUserControl_Disposed re-points the field for exactly that reason.
                if ((systemTemperatureThreshold != this.temperatureSensorThreshold[this.systemSensorIndex]) &&
                    (systemTemperatureThreshold != 0))
                {
                    keyMonitoring.SetValue("SystemTemp", systemTemperatureThreshold);

                    this.temperatureSensorThreshold[this.systemSensorIndex] =
                        systemTemperatureThreshold;
                }

                keyMonitoring.Close();
            }
            catch (Exception ex)
            {
                // A failed open, create or write is only logged. The cache then keeps whichever
                // values were written before the failure.
                LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Thermal user control disposed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThermalUserControl_Disposed(object sender, EventArgs e)
        {
            // The field-clearing handler ran first: save from the control being disposed.
            this.thermalUserControl = (ThermalUserCtrl)sender;
            // With the field restored, both the CPU read through the property and the system read
            // through the field come from the control being disposed, and the property does not
            // build a new one.
            SaveTemperatureThresholdValues();
            // Cleared again so the next ThermalUserControl access builds a new control instead of
            // returning the disposed one.
            this.thermalUserControl = null;
        }

        /// <summary>
        /// Update fan speed.
        /// </summary>
        private void UpdateFanSpeed()
        {
            // Without sensors, support or any tachometer, both fans show NA and UNKNOWN, and the
            // fan summary goes UNKNOWN.
            if ((computer.Sensor == null) ||
                (!computer.Sensor.IsSupportSensor) ||
                (computer.Sensor.Tachometers.Count == 0))
            {
                LogWrapper.InfoFormat("[Sensor]: Sensor is null, sensor is not supported or tachometers count is 0.");

                ThermalUserControl.CPUFanSpeedState =
                    State.UNKNOWN;
                ThermalUserControl.CPUFanSpeed =
                    Resources.MonitoringStrings.NA;

                ThermalUserControl.SystemFanSpeedState =
                    State.UNKNOWN;
                ThermalUserControl.SystemFanSpeed =
                    Resources.MonitoringStrings.NA;

                SummaryUserControl.FanSpeedSummary =
                    State.UNKNOWN;

                return;
            }

            // The count goes to the thermal control and also decides whether the second tachometer
            // is read at all.
            int tachometerCount = computer.Sensor.Tachometers.Count;

            // Update available fan speed device count.
            ThermalUserControl.AvailableFanSpeedCount = tachometerCount;

            int abnormalSensorCount = 0;
            string fanSpeedString = "";

            // FanDisplayControlProc fills fanSpeedString and returns a flag, and true is shown as
            // ERROR. On false the text is checked for the NA string, which is shown as UNKNOWN.
            // Both outcomes add to abnormalSensorCount.
            if (fanDisplayControl.FanDisplayControlProc(
                computer.Sensor.Tachometers[0], ref fanSpeedString))
            {
                ThermalUserControl.CPUFanSpeedState =
                    State.ERROR;

                abnormalSensorCount++;
            }
            else if (fanSpeedString.IndexOf(Resources.MonitoringStrings.NA) >= 0)
            {
                ThermalUserControl.CPUFanSpeedState =
                    State.UNKNOWN;

                abnormalSensorCount++;
            }
            else
            {
                ThermalUserControl.CPUFanSpeedState = State.NORMAL;
            }

            ThermalUserControl.CPUFanSpeed = fanSpeedString;

            if (tachometerCount >= 2)
            {
                // Reset so the system fan's text is built from scratch and never carries the CPU
                // fan's string.
                fanSpeedString = "";
                if (sysDisplayControl.FanDisplayControlProc(
                    computer.Sensor.Tachometers[1], ref fanSpeedString))
                {
                    ThermalUserControl.SystemFanSpeedState =
                        State.ERROR;

                    abnormalSensorCount++;
                }
                else if (fanSpeedString.IndexOf(Resources.MonitoringStrings.NA) >= 0)
                {
                    ThermalUserControl.SystemFanSpeedState =
                        State.UNKNOWN;

                    abnormalSensorCount++;
                }
                else
                {
                    ThermalUserControl.SystemFanSpeedState = State.NORMAL;
                }

                ThermalUserControl.SystemFanSpeed = fanSpeedString;
            }
            else
            {
                // With one tachometer the system fan shows NA and UNKNOWN but is not counted as
                // abnormal.
                ThermalUserControl.SystemFanSpeedState = State.UNKNOWN;
                ThermalUserControl.SystemFanSpeed = Resources.MonitoringStrings.NA;
            }

            // The fan summary never becomes ERROR here: one abnormal fan still reads NORMAL and
            // two read UNKNOWN. Example: a flagged CPU fan with a normal system fan gives 1, so
            // NORMAL; both fans showing NA gives 2, so UNKNOWN.
            SummaryUserControl.FanSpeedSummary =
                (abnormalSensorCount < 2) ?
                State.NORMAL : State.UNKNOWN;
        }

        /// <summary>
        /// Update voltage values.
        /// </summary>
        private void UpdateVoltage()
        {
            if ((computer.Sensor == null) ||
                (!computer.Sensor.IsSupportSensor) ||
                (computer.Sensor.Voltages.Count == 0))
            {
                VoltageUserControl.PowerVoltage =
                    Resources.MonitoringStrings.NA;
                VoltageUserControl.PowerVoltageState =
                    State.UNKNOWN;

                VoltageUserControl.SystemVoltage =
                    Resources.MonitoringStrings.NA;
                VoltageUserControl.SystemVoltageState =
                    State.UNKNOWN;

                SummaryUserControl.PowerSupplySummary =
                    State.UNKNOWN;

                return;
            }

            // The count goes to the voltage control and also decides whether the system voltage
            // entry can be read.
            int voltageCount = computer.Sensor.Voltages.Count;

            VoltageUserControl.AvailableVoltageSensorCount = voltageCount;

            int abnormalSensorCount = 0;

            IVoltage voltage = null;

            // Index 0 exists because the guard above rejects an empty list. The entry is still
            // null-checked before its Valid flag is read.
            voltage = computer.Sensor.Voltages[0];
            if ((voltage != null) && (voltage.Valid))
            {
                VoltageUserControl.PowerVoltage =
                    string.Format("{0:F2} V", voltage.Value);

                // The normal band is centerVoltageValue plus or minus voltageRangePercent of it:
                // 1.5 × 0.7 = 1.05 V up to 1.5 × 1.3 = 1.95 V. A reading of 2.00 V is ERROR, and
                // 1.20 V is NORMAL and formatted as "1.20 V".
                if (voltage.Value <
                    centerVoltageValue * (1 - voltageRangePercent) ||
                    voltage.Value >
                    centerVoltageValue * (1 + voltageRangePercent))
                {
                    VoltageUserControl.PowerVoltageState =
                        State.ERROR;
                    abnormalSensorCount++;
                }
                else
                {
                    VoltageUserControl.PowerVoltageState =
                        State.NORMAL;
                }
            }
            else
            {
                VoltageUserControl.PowerVoltage =
                    Resources.MonitoringStrings.NA;
                VoltageUserControl.PowerVoltageState =
                    State.UNKNOWN;
            }

            if (voltageCount > this.systemVoltageIndex)
            {
                voltage = computer.Sensor.Voltages[this.systemVoltageIndex];
                if ((voltage != null) && (voltage.Valid))
                {
                    VoltageUserControl.SystemVoltage =
                        string.Format("{0:F2} V", voltage.Value);

                    if (voltage.Value <
                        centerVoltageValue * (1 - voltageRangePercent) ||
                        voltage.Value >
                        centerVoltageValue * (1 + voltageRangePercent))
                    {
                        VoltageUserControl.SystemVoltageState =
                            State.ERROR;
                        abnormalSensorCount++;
                    }
                    else
                    {
                        VoltageUserControl.SystemVoltageState =
                            State.NORMAL;
                    }
                }
                else
                {
                    // An invalid system reading changes only the text, to Unknown;
                    // SystemVoltageState keeps its previous value.
                    VoltageUserControl.SystemVoltage =
                        Resources.MonitoringStrings.Unknown;
                }
            }
            else
            {
                VoltageUserControl.SystemVoltage =
                    Resources.MonitoringStrings.NA;
                VoltageUserControl.SystemVoltageState =
                    State.UNKNOWN;
            }

            // Same rule as the temperature summary: any out-of-band reading gives ERROR; otherwise
            // UNKNOWN only when both states are UNKNOWN, and NORMAL in every other case.
            if (abnormalSensorCount == 0)
            {
                if (VoltageUserControl.PowerVoltageState == State.UNKNOWN &&
                    VoltageUserControl.SystemVoltageState == State.UNKNOWN)
                {
                    SummaryUserControl.PowerSupplySummary =
                        State.UNKNOWN;
                }
                else
                    SummaryUserControl.PowerSupplySummary =
                        State.NORMAL;
            }
            else
            {
                SummaryUserControl.PowerSupplySummary =
                    State.ERROR;
            }
        }

        /// <summary>
        /// Initial network card combobox.
        /// </summary>
        private void InitNetworkAdapters()
        {
            // When the network model is not ready, the control keeps whatever adapter list it had.
            if (computer.Network.Ready)
            {
                NetworkUserControl.NetworkAdapters =
                    computer.Network.Devices;
            }
        }

        /// <summary>
        /// Update packets and bandwidth of current selected network adapter.
        /// </summary>
        private void UpdateNetworkAdapters()
        {
            try
            {
                // If the model is not ready, nothing in the network control changes, not even the
                // NA placeholders.
                if (computer.Network.Ready)
                {
                    // The stored selection is checked against the current device count, because
                    // adapters can disappear between events. An index out of range shows NA for
                    // every figure and ERROR for the connection.
                    if (this.currentSelectedNetworkAdapterIndex >= 0 &&
                        this.currentSelectedNetworkAdapterIndex <
                        computer.Network.Devices.Count)
                    {
                        INetwork selectedNetworkAdapter =
                            computer.Network.Devices[this.currentSelectedNetworkAdapterIndex];

                        // Bytes/Seconds to Kbytes/Seconds.
                        // Keep in mind that the unit will display as Kbs.
                        if (selectedNetworkAdapter.IsConnected)
                        {
                            // Bytes per second are divided by 1000 before formatting, so 25000 B/s
                            // is passed on as 25. A disconnected adapter shows NA instead.
                            NetworkUserControl.SentPacketsValue =
                                eSettings.Library.FormattedString.SpeedString(
                                selectedNetworkAdapter.SentBytesPerSecond / 1000f);

                            NetworkUserControl.ReceivedPacketsValue =
                                eSettings.Library.FormattedString.SpeedString(
                                selectedNetworkAdapter.ReceivedBytesPerSecond / 1000f);

                            NetworkUserControl.NetworkConnectionState =
                                State.NORMAL;
                        }
                        else
                        {
                            NetworkUserControl.SentPacketsValue =
                                Resources.MonitoringStrings.NA;

                            NetworkUserControl.ReceivedPacketsValue =
                                Resources.MonitoringStrings.NA;

                            NetworkUserControl.NetworkConnectionState =
                                State.ERROR;
                        }

                        // Link speeds are formatted as they come, with no division, and are shown
                        // whether or not the adapter is connected.
                        NetworkUserControl.CurrentBandwidth =
                            eSettings.Library.FormattedString.SpeedString(
                            selectedNetworkAdapter.CurrentLinkSpeed);

                        NetworkUserControl.SupportedBandwidth =
                            eSettings.Library.FormattedString.SpeedString(
                            selectedNetworkAdapter.MaxLinkSpeed);
                    }
                    else
                    {
                        NetworkUserControl.SentPacketsValue =
                            Resources.MonitoringStrings.NA;

                        NetworkUserControl.ReceivedPacketsValue =
                            Resources.MonitoringStrings.NA;

                        NetworkUserControl.NetworkConnectionState =
                            State.ERROR;

                        NetworkUserControl.CurrentBandwidth =
                            Resources.MonitoringStrings.NA;

                        NetworkUserControl.SupportedBandwidth =
                            Resources.MonitoringStrings.NA;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the model or the formatter is logged, and the control keeps
                // whatever values were already set.
                LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Update network summary.
        /// </summary>
        private void UpdateNetworkSummary()
        {
            bool connected = false;

            // One connected adapter is enough for NORMAL. An empty device list, or one with
            // nothing connected, gives ERROR.
            foreach (INetwork network in computer.Network.Devices)
            {
                if (network.IsConnected)
                {
                    connected = true;
                    break;
                }
            }

            SummaryUserControl.NetworkSummary =
                (connected) ? State.NORMAL : State.ERROR;
        }

        /// <summary>
        /// Update memory state.
        /// </summary>
        private void UpdateMemory()
        {
            float fMemoryMissingFactor = 0.0f;

            IMemory memory = computer.Memory;
            // With no memory model nothing is written, and the controls keep their previous
            // values.
            if (memory != null)
            {
                // Both sizes are multiplied by 1024 before being handed to SizeString with the MB
                // unit. Used memory is total minus available.
                MemoryUserControl.TotalMemory =
                    eSettings.Library.FormattedString.SizeString(
                        memory.TotalMemorySize * 1024,
                        eSettings.Library.SizeEnum.MB);


                MemoryUserControl.UsedMemory =
                eSettings.Library.FormattedString.SizeString(
                    (memory.TotalMemorySize - memory.AvailableMemory) * 1024,
                    eSettings.Library.SizeEnum.MB);

                // Despite the name, this is the share of memory still available. 512 available of
                // 8192 total gives 0.0625, below 0.1, so ERROR; 2048 of 8192 gives 0.25, so
                // NORMAL.
                fMemoryMissingFactor = (float)memory.AvailableMemory /
                    (float)memory.TotalMemorySize;

                SummaryUserControl.MemoryUsageSummary =
                    (fMemoryMissingFactor < 0.1) ? State.ERROR : State.NORMAL;
            }
        }

        /// <summary>
        /// Initial HDD list.
        /// </summary>
        private void InitialHDD()
        {
            try
            {
                // The display strings are collected in a separate list and assigned once at the
                // end, so the control receives one complete list.
                ArrayList tempDriveList = ArrayList.Synchronized(new ArrayList());

                IDrive drive = computer.Drive;

                // driveList is rebuilt from scratch on every call, so its order always follows the
                // current disk and volume enumeration.
                driveList.Clear();

                for (int i = 0; i < drive.Disks.Count; i++)
                {
                    DiskType type = drive.Disks[i].Type;

                    // Only HDD-type disks whose interface is neither USB nor 1394 are listed.
                    // UpdateHDD and UpdateHDDSummary apply the same test, and the HDD page's list
                    // positions stay aligned with driveList only while all three match.
                    if ((type == DiskType.HDD) &&
                        !drive.Disks[i].Interface.Equals("USB") &&
                        !drive.Disks[i].Interface.Equals("1394"))
                    {
                        for (int j = 0; j < drive.Disks[i].Volumes.Count; j++)
                        {
                            // Both lists get one entry per volume in the same order, so position n
                            // in the control maps to driveList[n]. Each display entry is the drive
                            // letter, a space, and the total size formatted in GB.
                            driveList.Add(drive.Disks[i].Volumes[j].DriveLetter);
                            tempDriveList.Add(string.Format("{0} {1}",
                                drive.Disks[i].Volumes[j].DriveLetter,
                                eSettings.Library.FormattedString.SizeString(
                                    drive.Disks[i].Volumes[j].TotalSize,
                                    eSettings.Library.SizeEnum.GB)));
                        }
                    }
                }

                HddUserControl.HDDList = tempDriveList;
            }
            catch (Exception ex)
            {
                LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Update HDD used space.
        /// </summary>
        /// <param name="selectedHDDIndex"></param>
        private void UpdateHDD(int selectedHDDIndex)
        {
            try
            {
                IDrive drive = this.computer.Drive;

                ILogicalDisk logicalDisk = null;

                for (int i = 0; i < drive.Disks.Count; i++)
                {
                    DiskType type = drive.Disks[i].Type;

                    if ((type == DiskType.HDD) &&
                        !drive.Disks[i].Interface.Equals("USB") &&
                        !drive.Disks[i].Interface.Equals("1394"))
                    {
                        for (int j = 0; j < drive.Disks[i].Volumes.Count; j++)
                        {
                            // Looks for the volume whose drive letter equals driveList at the
                            // selected position. A position outside driveList throws, and the
                            // catch logs it without changing the control.
                            if (drive.Disks[i].Volumes[j].DriveLetter.Equals(this.driveList[selectedHDDIndex]))
                            {
                                logicalDisk = drive.Disks[i].Volumes[j];
                            }
                        }
                    }

                    // Stops scanning disks once a match is found. The inner loop finishes the disk
                    // it was on, so if a letter appeared twice on one disk the last match would
                    // win.
                    if (logicalDisk != null)
                    {
                        break;
                    }
                }

                if (logicalDisk != null)
                {
                    HddUserControl.HDDUsedSpace =
                        logicalDisk.TotalSize - logicalDisk.FreeSize;
                    HddUserControl.HDDTotalSpace =
                        logicalDisk.TotalSize;
                    // Used fraction of the volume: 400 used of 500 total gives 0.8.
                    HddUserControl.HDDUsedPercentage =
                        Convert.ToDouble(HddUserControl.HDDUsedSpace) /
                        Convert.ToDouble(HddUserControl.HDDTotalSpace);

                    HddUserControl.HDDFileSystem =
                        logicalDisk.FileSystemType;

                    // Stored only when a volume was found, so GetHardDriveInfo and HDDSIZE events
                    // reuse the last position that matched.
                    this.currentSelectedHDDIndex =
                        selectedHDDIndex;
                }
            }
            catch (Exception ex)
            {
                LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Update HDD summary.
        /// </summary>
        private void UpdateHDDSummary()
        {
            try
            {
                IDrive drive = computer.Drive;
                int noOfAbnormalHDDs = 0;
                for (int i = 0; i < drive.Disks.Count; i++)
                {
                    DiskType type = drive.Disks[i].Type;
                    if ((type == DiskType.HDD) &&
                        !drive.Disks[i].Interface.Equals("USB") &&
                        !drive.Disks[i].Interface.Equals("1394"))
                    {
                        for (int j = 0; j < drive.Disks[i].Volumes.Count; j++)
                        {
                            // Any qualifying volume with less than hddThreshold free, that is 100
                            // × 1024 × 1024 bytes, marks the summary ERROR; one volume with 50 MB
                            // free is enough.
                            if (drive.Disks[i].Volumes[j].FreeSize < this.hddThreshold)
                            {
                                noOfAbnormalHDDs++;
                            }
                        }
                    }
                }
                SummaryUserControl.HDDSummary = (noOfAbnormalHDDs > 0) ? State.ERROR : State.NORMAL;
            }
            catch (Exception ex)
            {
                // On failure the HDD summary keeps its previous state.
                LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Monitoring page changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="page"></param>
        private void monitoringView_OnMonitoringPageChanges(object sender, MonitoringPage page)
        {
            // Both the view's navigation and the summary control's page requests arrive here.
            EnterPage(page);
        }

        /// <summary>
        /// Enter specified page.
        /// </summary>
        /// <param name="page"></param>
        private void EnterPage(MonitoringPage page)
        {
            // Choosing the page already shown does nothing, not even a refresh.
            if (page != this.PageState)
            {
                // NOTE: Save threshold if page is thermal.
                if (this.PageState == MonitoringPage.THERMAL)
                {
                    // Thresholds edited on the thermal page are written before leaving it. Hiding
                    // does not dispose the control, so its Disposed save would not run at this
                    // point.
                    this.SaveTemperatureThresholdValues();
                }

                // The old page's tab is unselected and its control hidden before the new one is
                // loaded, while PageState still names the old page.
                monitoringView.SetPageState(this.PageState, SelectedState.Unselected);

                this.HidePage(this.PageState);

                //  Enable Memory Usage monitor only for Summary and Memory pages to save System resource usage.
                if (page == MonitoringPage.SUMMARY || page == MonitoringPage.MEMORY)
                {
                    // Memory usage monitoring runs only while SUMMARY or MEMORY is shown, the two
                    // pages that display memory figures.
                    computer.Memory.EnableMemoryUsageMonitor = true;
                }
                else
                {
                    computer.Memory.EnableMemoryUsageMonitor = false;
                }

                switch (page)
                {
                    case MonitoringPage.SUMMARY:
                        monitoringView.LoadPanelPage(SummaryUserControl);
                        GetSummaryInfo();
                        break;
                    case MonitoringPage.THERMAL:
                        monitoringView.LoadPanelPage(ThermalUserControl);
                        GetThermalInfo();
                        break;
                    case MonitoringPage.NETWORK:
                        monitoringView.LoadPanelPage(NetworkUserControl);
                        GetNetworkInfo();
                        break;
                    case MonitoringPage.MEMORY:
                        monitoringView.LoadPanelPage(MemoryUserControl);
                        GetMemoryInfo();
                        break;
                    case MonitoringPage.HARDDRIVE:
                        monitoringView.LoadPanelPage(HddUserControl);
                        GetHardDriveInfo();
                        break;
                    // An unrecognised page value falls back to the summary control. PageState
                    // below still records the value that was passed in.
                    default:
                        monitoringView.LoadPanelPage(SummaryUserControl);
                        GetSummaryInfo();
                        break;
                }

                // PageState changes only after the new control is loaded and refreshed, so an
                // update event handled during the load still sees the old page.
                PageState = page;

                // The new page's tab is marked selected only after PageState has been updated.
                monitoringView.SetPageState(this.PageState, SelectedState.Selected);
            }
        }

        /// <summary>
        /// Hide specified page.
        /// </summary>
        /// <param name="page"></param>
        private void HidePage(MonitoringPage page)
        {
            // Uses the backing fields rather than the properties, so hiding never builds a control
            // that has not been created or was disposed.
            switch (page)
            {
                case MonitoringPage.SUMMARY:
                    // NOTE: Introduced by update event.
                    if ((summaryUserControl != null) &&
                        (summaryUserControl.Visible))
                    {
                        summaryUserControl.Instance.Hide();
                    }

                    break;
                case MonitoringPage.THERMAL:
                    // NOTE: Introduced by update event.
                    if ((thermalUserControl != null) &&
                        (thermalUserControl.Visible))
                    {
                        thermalUserControl.Instance.Hide();
                    }

                    break;
                case MonitoringPage.NETWORK:
                    // NOTE: Introduced by update event.
                    if ((networkUserControl != null) &&
                        networkUserControl.Visible)
                    {
                        networkUserControl.Instance.Hide();
                    }

                    break;
                case MonitoringPage.MEMORY:
                    // NOTE: Introduced by update event.
                    if ((memoryUserControl != null) &&
                        memoryUserControl.Visible)
                    {
                        memoryUserControl.Instance.Hide();
                    }

                    break;
                case MonitoringPage.HARDDRIVE:
                    // NOTE: Introduced by update event.
                    if ((hddUserControl != null) &&
                        hddUserControl.Visible)
                    {
                        hddUserControl.Instance.Hide();
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Get summarize information.
        /// </summary>
        private void GetSummaryInfo()
        {
            // Refreshes the temperature, fan, network, memory and hard-drive states shown on the
            // summary page.
            UpdateTemperature();
            UpdateFanSpeed();
            UpdateNetworkSummary();
            UpdateMemory();
            UpdateHDDSummary();
        }

        /// <summary>
        /// Get thermal information.
        /// </summary>
        private void GetThermalInfo()
        {
            // Temperature runs first; fan speed uses separate tachometer readings, so the order
            // between the two does not matter.
            UpdateTemperature();
            UpdateFanSpeed();
        }

        /// <summary>
        /// Get voltage information.
        /// </summary>
        private void GetVoltageInfo()
        {
            UpdateVoltage();
        }

        /// <summary>
        /// Get network information.
        /// </summary>
        private void GetNetworkInfo()
        {
            // Rebinds the adapter list before reading counters, so the stored selection is
            // range-checked against the current list.
            InitNetworkAdapters();
            UpdateNetworkAdapters();
        }

        /// <summary>
        /// Get memory information.
        /// </summary>
        private void GetMemoryInfo()
        {
            // Memory values are recalculated each time the memory page is entered.
            UpdateMemory();
        }

        /// <summary>
        /// Get Hard drive information.
        /// </summary>
        private void GetHardDriveInfo()
        {
            // The drive list is rebuilt before the detail refresh, so the stored position is
            // looked up in the current driveList. If drives changed, that position may now name a
            // different volume or none.
            InitialHDD();
            UpdateHDD(currentSelectedHDDIndex);
        }
    }
}
