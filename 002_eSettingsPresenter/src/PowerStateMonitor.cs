/*
 * Turns Windows power broadcast messages into one PowerStateChangeEvent for subscribers, and logs
 * each event. The constructor builds a borderless, fully transparent form placed off-screen. It
 * also creates the form's window handle and registers it for monitor power notifications. WndProc
 * then maps display on/off changes to PANELON/PANELOFF and suspend/resume broadcasts to
 * SUSPEND/RESUME, calling handlers before normal message handling. StopPowerStateMonitor releases
 * the registration made in the constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.ComponentModel;
using log4net;


namespace eSettings.Presenter
{
    public class PowerStateMonitor : Form
    {
        private IContainer components;

        /// <summary>
        /// Registration handle returned in the constructor, which StopPowerStateMonitor passes back
        /// to unregister.
        /// </summary>
        IntPtr screenMonitorHandle = IntPtr.Zero;

        public delegate void PowerStateChangeHandler(PowerStateEnum type);

        public enum PowerStateEnum
        {
            SUSPEND = 0,
            RESUME,
            PANELON,
            PANELOFF
        }

        private static readonly ILog logger = LogManager.GetLogger("eSettingLogger");

        public PowerStateMonitor()
        {
            this.InitializeComponent();
            // Together with zero opacity and no taskbar entry, this off-screen position keeps the
            // window from being seen; StartPosition is Manual, so the location is honoured.
            this.Location = new Point(-100, -100);
            // Reading Handle creates the native window here, so the notification is bound to a
            // live handle before any message can arrive.
            screenMonitorHandle = PowerState.RegisterPowerSettingNotification(this.Handle, ref PowerState.GUID_MONITOR_POWER_ON, 0);
        }
        /// <summary>
        /// Backing delegate for the event; WndProc checks it for null, so a message with no
        /// subscribers raises nothing.
        /// </summary>
        private PowerStateChangeHandler d;
        public event PowerStateChangeHandler PowerStateChangeEvent
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // don't overwrite each other's delegate updates.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.d += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.d -= value;
            }
        }
	

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(108, 0);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PowerStateMonitor";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "PowerStateMonitor";
            this.ResumeLayout(false);
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case PowerState.WM_POWERBROADCAST:
                    switch ((int)m.WParam)
                    {
                        case PowerState.PBT_POWERSETTINGCHANGE:
                            // The message data begins with a setting descriptor, which is copied
                            // out to learn which power setting changed.
                            PowerState.POWERBROADCAST_SETTING settings = (PowerState.POWERBROADCAST_SETTING)Marshal.PtrToStructure(m.LParam, typeof(PowerState.POWERBROADCAST_SETTING));
                            if (settings.PowerSetting == PowerState.GUID_MONITOR_POWER_ON)
                            {
                                // The setting's value follows the descriptor, so the pointer moves
                                // forward by the structure's marshalled size and an int is read
                                // there.
                                IntPtr temp = (IntPtr)((long)m.LParam + Marshal.SizeOf(settings));
                                int state = (int)Marshal.PtrToStructure(temp, typeof(Int32));
                                // 0 means display off and 1 means display on; any other value
                                // raises nothing.
                                switch (state)
                                {
                                    case 0x0:
                                        logger.DebugFormat("[PowerStateMonitor] ****** Monitor Off ******");
                                        if (this.d != null)
                                        {
                                            this.d(PowerStateEnum.PANELOFF);
                                        }
                                        break;
                                    case 0x1:
                                        logger.DebugFormat("[PowerStateMonitor] ****** Monitor ON ******");
                                        if (this.d != null)
                                        {
                                            this.d(PowerStateEnum.PANELON);
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                    // Runs for every power broadcast, after the settings-change check above,
                    // testing the same WParam again.
                    switch ((int)m.WParam)
                    {
                        case PowerState.PBT_APMRESUMESUSPEND:
                            logger.DebugFormat("====== PBT_APMRESUMESUSPEND ======");
                            if (this.d != null)
                            {
                                this.d(PowerStateEnum.RESUME);
                            }
                            break;
                        // A resume after a critical suspend is reported the same way as a normal
                        // resume.
                        case PowerState.PBT_APMRESUMECRITICAL:
                            logger.DebugFormat("====== PBT_APMRESUMECRITICAL ======");
                            if (this.d != null)
                            {
                                this.d(PowerStateEnum.RESUME);
                            }
                            break;
                        case PowerState.PBT_APMSUSPEND:
                            logger.DebugFormat("====== PBT_APMSUSPEND ======");
                            if (this.d != null)
                            {
                                this.d(PowerStateEnum.SUSPEND);
                            }
                            break;
                    }
                    break;
            }
            // Every message is always passed on to the base handler, after any subscribers have
            // run.
            base.WndProc(ref m);
        }

        public void StopPowerStateMonitor()
        {
            // Only stops the monitor notifications; the form is neither closed nor disposed here.
            PowerState.UnregisterPowerSettingNotification(screenMonitorHandle);
        }
    }
}
