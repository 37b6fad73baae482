/*
 * Shows monitoring data for a network adapter: a combo box of adapter names, plus value labels for
 * sent and received packets, supported and current bandwidth, and connection state. A caller fills
 * the combo by assigning the adapter collection. It then pushes display strings through the string
 * properties, which route them to the labels via Helper.UpdateString. When the combo selection
 * changes, only the selected index is passed on to subscribers of
 * OnNetworkAdapterSelectedIndexChanges. The constructor builds the layout, applies the colors for
 * the current UI theme, and only then hooks the combo's selection event.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using eSettings.Library;
using eSettings.Model.ComputerInterface.Component;
using Framework.Library.Enum;
using Framework.UIComponent;
using Framework.Utility;

namespace eSettings.View.MonitoringUserControl
{
    public class NetworkUserCtrl : Framework.UIComponent.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel networkPanel;
        private System.Windows.Forms.Panel bottomLinePanel;
        private System.Windows.Forms.Panel topLinePanel;
        private Framework.UIComponent.Label adapterLabel;
        private Framework.UIComponent.Label packetsLabel;
        private Framework.UIComponent.Label receivedLabel;
        private Framework.UIComponent.Label sentLabel;
        private Framework.UIComponent.Label bandwidthLabel;
        private Framework.UIComponent.Label currentBandwidthLabel;
        private Framework.UIComponent.Label supportedBandwidthLabel;
        private ValueLabel sentValueLabel;
        private ValueLabel receivedValueLabel;
        private ValueLabel stateValueLabel;
        private ValueLabel currentBandwidthValueLabel;
        private ValueLabel supportedBandwidthValueLabel;
        private Framework.UIComponent.ComboBox comboBox;
        /// <summary>
        /// Backing value for NetworkConnectionState; it keeps the enum default until the property
        /// is first set.
        /// </summary>
        private State networkConnectionState;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: positions, sizes and texts come from the resource file through
        /// ApplyResources. ApplySkin later replaces the foreground colors set here and the colors
        /// of the two line panels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkUserCtrl));
            this.networkPanel = new System.Windows.Forms.Panel();
            this.currentBandwidthLabel = new Framework.UIComponent.Label();
            this.currentBandwidthValueLabel = new Framework.UIComponent.ValueLabel();
            this.supportedBandwidthLabel = new Framework.UIComponent.Label();
            this.bottomLinePanel = new System.Windows.Forms.Panel();
            this.supportedBandwidthValueLabel = new Framework.UIComponent.ValueLabel();
            this.topLinePanel = new System.Windows.Forms.Panel();
            this.comboBox = new Framework.UIComponent.ComboBox();
            this.adapterLabel = new Framework.UIComponent.Label();
            this.stateValueLabel = new Framework.UIComponent.ValueLabel();
            this.receivedValueLabel = new Framework.UIComponent.ValueLabel();
            this.sentValueLabel = new Framework.UIComponent.ValueLabel();
            this.bandwidthLabel = new Framework.UIComponent.Label();
            this.receivedLabel = new Framework.UIComponent.Label();
            this.sentLabel = new Framework.UIComponent.Label();
            this.packetsLabel = new Framework.UIComponent.Label();
            this.networkPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // networkPanel
            // 
            this.networkPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.networkPanel.Controls.Add(this.currentBandwidthLabel);
            this.networkPanel.Controls.Add(this.currentBandwidthValueLabel);
            this.networkPanel.Controls.Add(this.supportedBandwidthLabel);
            this.networkPanel.Controls.Add(this.bottomLinePanel);
            this.networkPanel.Controls.Add(this.supportedBandwidthValueLabel);
            this.networkPanel.Controls.Add(this.topLinePanel);
            this.networkPanel.Controls.Add(this.comboBox);
            this.networkPanel.Controls.Add(this.adapterLabel);
            this.networkPanel.Controls.Add(this.stateValueLabel);
            this.networkPanel.Controls.Add(this.receivedValueLabel);
            this.networkPanel.Controls.Add(this.sentValueLabel);
            this.networkPanel.Controls.Add(this.bandwidthLabel);
            this.networkPanel.Controls.Add(this.receivedLabel);
            this.networkPanel.Controls.Add(this.sentLabel);
            this.networkPanel.Controls.Add(this.packetsLabel);
            resources.ApplyResources(this.networkPanel, "networkPanel");
            this.networkPanel.Name = "networkPanel";
            // 
            // currentBandwidthLabel
            // 
            this.currentBandwidthLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.currentBandwidthLabel.DrawLine = false;
            this.currentBandwidthLabel.EllipsisWord = false;
            this.currentBandwidthLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.currentBandwidthLabel, "currentBandwidthLabel");
            this.currentBandwidthLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.currentBandwidthLabel.Image = null;
            this.currentBandwidthLabel.ImageCount = -1;
            this.currentBandwidthLabel.Name = "currentBandwidthLabel";
            this.currentBandwidthLabel.SecondImage = null;
            this.currentBandwidthLabel.SetTransparency = false;
            this.currentBandwidthLabel.Sizable = false;
            this.currentBandwidthLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.LEFT;
            this.currentBandwidthLabel.ThirdImage = null;
            // 
            // currentBandwidthValueLabel
            // 
            this.currentBandwidthValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            resources.ApplyResources(this.currentBandwidthValueLabel, "currentBandwidthValueLabel");
            this.currentBandwidthValueLabel.ForeColor = System.Drawing.Color.White;
            this.currentBandwidthValueLabel.LebelCornerRadius = 4;
            this.currentBandwidthValueLabel.Name = "currentBandwidthValueLabel";
            // 
            // supportedBandwidthLabel
            // 
            this.supportedBandwidthLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.supportedBandwidthLabel.DrawLine = false;
            this.supportedBandwidthLabel.EllipsisWord = false;
            this.supportedBandwidthLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.supportedBandwidthLabel, "supportedBandwidthLabel");
            this.supportedBandwidthLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.supportedBandwidthLabel.Image = null;
            this.supportedBandwidthLabel.ImageCount = -1;
            this.supportedBandwidthLabel.Name = "supportedBandwidthLabel";
            this.supportedBandwidthLabel.SecondImage = null;
            this.supportedBandwidthLabel.SetTransparency = false;
            this.supportedBandwidthLabel.Sizable = false;
            this.supportedBandwidthLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.LEFT;
            this.supportedBandwidthLabel.ThirdImage = null;
            // 
            // bottomLinePanel
            // 
            this.bottomLinePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
            resources.ApplyResources(this.bottomLinePanel, "bottomLinePanel");
            this.bottomLinePanel.Name = "bottomLinePanel";
            // 
            // supportedBandwidthValueLabel
            // 
            this.supportedBandwidthValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            resources.ApplyResources(this.supportedBandwidthValueLabel, "supportedBandwidthValueLabel");
            this.supportedBandwidthValueLabel.ForeColor = System.Drawing.Color.White;
            this.supportedBandwidthValueLabel.LebelCornerRadius = 4;
            this.supportedBandwidthValueLabel.Name = "supportedBandwidthValueLabel";
            // 
            // topLinePanel
            // 
            this.topLinePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
            resources.ApplyResources(this.topLinePanel, "topLinePanel");
            this.topLinePanel.Name = "topLinePanel";
            // 
            // comboBox
            // 
            this.comboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.comboBox.DroppedDown = false;
            resources.ApplyResources(this.comboBox, "comboBox");
            this.comboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.comboBox.ImageCount = 0;
            this.comboBox.MaxDropDownItems = 8;
            this.comboBox.MouseEntered = false;
            this.comboBox.Name = "comboBox";
            this.comboBox.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(193)))), ((int)(((byte)(251)))));
            this.comboBox.SelectedIndex = -1;
            // 
            // adapterLabel
            // 
            this.adapterLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.adapterLabel.DrawLine = false;
            this.adapterLabel.EllipsisWord = false;
            this.adapterLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.adapterLabel, "adapterLabel");
            this.adapterLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.adapterLabel.Image = null;
            this.adapterLabel.ImageCount = -1;
            this.adapterLabel.Name = "adapterLabel";
            this.adapterLabel.SecondImage = null;
            this.adapterLabel.SetTransparency = false;
            this.adapterLabel.Sizable = false;
            this.adapterLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.LEFT;
            this.adapterLabel.ThirdImage = null;
            // 
            // stateValueLabel
            // 
            this.stateValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            resources.ApplyResources(this.stateValueLabel, "stateValueLabel");
            this.stateValueLabel.ForeColor = System.Drawing.Color.White;
            this.stateValueLabel.LebelCornerRadius = 4;
            this.stateValueLabel.Name = "stateValueLabel";
            // 
            // receivedValueLabel
            // 
            this.receivedValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            resources.ApplyResources(this.receivedValueLabel, "receivedValueLabel");
            this.receivedValueLabel.ForeColor = System.Drawing.Color.White;
            this.receivedValueLabel.LebelCornerRadius = 4;
            this.receivedValueLabel.Name = "receivedValueLabel";
            // 
            // sentValueLabel
            // 
            this.sentValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            resources.ApplyResources(this.sentValueLabel, "sentValueLabel");
            this.sentValueLabel.ForeColor = System.Drawing.Color.White;
            this.sentValueLabel.LebelCornerRadius = 4;
            this.sentValueLabel.Name = "sentValueLabel";
            // 
            // bandwidthLabel
            // 
            this.bandwidthLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.bandwidthLabel.DrawLine = false;
            this.bandwidthLabel.EllipsisWord = false;
            this.bandwidthLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.bandwidthLabel, "bandwidthLabel");
            this.bandwidthLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.bandwidthLabel.Image = null;
            this.bandwidthLabel.ImageCount = -1;
            this.bandwidthLabel.Name = "bandwidthLabel";
            this.bandwidthLabel.SecondImage = null;
            this.bandwidthLabel.SetTransparency = false;
            this.bandwidthLabel.Sizable = false;
            this.bandwidthLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.LEFT;
            this.bandwidthLabel.ThirdImage = null;
            // 
            // receivedLabel
            // 
            this.receivedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.receivedLabel.DrawLine = false;
            this.receivedLabel.EllipsisWord = false;
            this.receivedLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.receivedLabel, "receivedLabel");
            this.receivedLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.receivedLabel.Image = null;
            this.receivedLabel.ImageCount = -1;
            this.receivedLabel.Name = "receivedLabel";
            this.receivedLabel.SecondImage = null;
            this.receivedLabel.SetTransparency = false;
            this.receivedLabel.Sizable = false;
            this.receivedLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.LEFT;
            this.receivedLabel.ThirdImage = null;
            // 
            // sentLabel
            // 
            this.sentLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.sentLabel.DrawLine = false;
            this.sentLabel.EllipsisWord = false;
            this.sentLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.sentLabel, "sentLabel");
            this.sentLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.sentLabel.Image = null;
            this.sentLabel.ImageCount = -1;
            this.sentLabel.Name = "sentLabel";
            this.sentLabel.SecondImage = null;
            this.sentLabel.SetTransparency = false;
            this.sentLabel.Sizable = false;
            this.sentLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.LEFT;
            this.sentLabel.ThirdImage = null;
            // 
            // packetsLabel
            // 
            this.packetsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.packetsLabel.DrawLine = false;
            this.packetsLabel.EllipsisWord = false;
            this.packetsLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.packetsLabel, "packetsLabel");
            this.packetsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.packetsLabel.Image = null;
            this.packetsLabel.ImageCount = -1;
            this.packetsLabel.Name = "packetsLabel";
            this.packetsLabel.SecondImage = null;
            this.packetsLabel.SetTransparency = false;
            this.packetsLabel.Sizable = false;
            this.packetsLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.LEFT;
            this.packetsLabel.ThirdImage = null;
            // 
            // NetworkUserCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.networkPanel);
            this.Name = "NetworkUserCtrl";
            this.networkPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Delegate behind the public event; it is null while nobody is subscribed.
        /// </summary>
        private NetworkAdapterSelectedIndexChangeHandler networkAdapterSelectedIndexChanged;
        public event NetworkAdapterSelectedIndexChangeHandler OnNetworkAdapterSelectedIndexChanges
        {
            // Synchronized on an instance accessor locks on the control itself, the same object
            // the NetworkAdapters setter locks.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                networkAdapterSelectedIndexChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                networkAdapterSelectedIndexChanged -= value;
            }
        }
        /// <summary>
        /// Returns the control itself, typed as a plain Control.
        /// </summary>
        public System.Windows.Forms.Control Instance
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Write-only. A null collection leaves the current items untouched. An empty collection
        /// clears the list and leaves nothing selected. Exceptions while filling are swallowed, so
        /// the list may end up partly filled.
        /// </summary>
        public Collection<INetwork> NetworkAdapters
        {
            set
            {
                lock (this)
                {
                    if (value != null)
                    {
                        try
                        {
                            this.comboBox.Items.Clear();
                            // Names are added in collection order, so combo index i matches
                            // collection position i. For example, three adapters give items 0 to
                            // 2.
                            if (value.Count > 0)
                            {
                                foreach (INetwork network in value)
                                {
                                    this.comboBox.Items.Add(network.Name);
                                }
                                if (this.comboBox.Items.Count > 0)
                                {
                                    // Selecting the first item raises SelectedIndexChanged, so
                                    // subscribers are notified with index 0 on every non-empty
                                    // refill.
                                    this.comboBox.SelectedIndex = 0;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The getter reads the label text directly, while the setter goes through
        /// Helper.UpdateString.
        /// </summary>
        public string SentPacketsValue
        {
            get
            {
                return this.sentValueLabel.Text;
            }
            set
            {
                Helper.UpdateString(this.sentValueLabel, value);
            }
        }

        public string ReceivedPacketsValue
        {
            get
            {
                return this.receivedValueLabel.Text;
            }
            set
            {
                Helper.UpdateString(this.receivedValueLabel, value);
            }
        }

        public string SupportedBandwidth
        {
            get
            {
                return this.supportedBandwidthValueLabel.Text;
            }
            set
            {
                Helper.UpdateString(this.supportedBandwidthValueLabel, value);
            }
        }

        public string CurrentBandwidth
        {
            get
            {
                return this.currentBandwidthValueLabel.Text;
            }
            set
            {
                Helper.UpdateString(this.currentBandwidthValueLabel, value);
            }
        }

        /// <summary>
        /// Only NORMAL and ERROR update the label. Any other state is stored, but the label keeps
        /// its previous image and text.
        /// </summary>
        public State NetworkConnectionState
        {
            get
            {
                return this.networkConnectionState;
            }
            set
            {
                this.networkConnectionState = value;
                switch (value)
                {
                    case State.NORMAL:
                        this.stateValueLabel.Image = MonitoringViewResource.indicationG;
                        Helper.UpdateString(stateValueLabel, Resources.MonitoringStrings.Connected);
                        break;
                    case State.ERROR:
                        this.stateValueLabel.Image = MonitoringViewResource.indicationR;
                        Helper.UpdateString(stateValueLabel, Resources.MonitoringStrings.Disconnected);
                        break;

                }
            }
        }

        /// <summary>
        /// InitializeComponent must run first because ApplySkin touches the controls it creates.
        /// The handler is attached last, so the designer's SelectedIndex = -1 does not raise the
        /// public event.
        /// </summary>
        public NetworkUserCtrl()
        {
            this.InitializeComponent();
            this.ApplySkin();


            this.comboBox.SelectedBackColor = Color.Empty;
            this.comboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);

        }
        /// <summary>
        /// BlueStyle uses dark navy text and slate-grey separator lines, and any other theme uses
        /// black for both. Either branch also overrides the white foreground the designer gives the
        /// value labels.
        /// </summary>
        private void ApplySkin()
        {
            this.comboBox.SelectedBackColor = Color.Empty;
            if (eAPHelper.GetCurrentUITheme() == UIStyle.BlueStyle)
            {
                this.adapterLabel.ForeColor = this.packetsLabel.ForeColor = this.receivedLabel.ForeColor = this.sentLabel.ForeColor = this.bandwidthLabel.ForeColor = this.currentBandwidthLabel.ForeColor = this.supportedBandwidthLabel.ForeColor =
                   this.sentValueLabel.ForeColor = this.receivedValueLabel.ForeColor = this.stateValueLabel.ForeColor = this.currentBandwidthValueLabel.ForeColor = this.supportedBandwidthValueLabel.ForeColor = Color.FromArgb(2, 41, 68);
                this.topLinePanel.BackColor = this.bottomLinePanel.BackColor = Color.FromArgb(80, 108, 124);
            }
            else
            {
                this.adapterLabel.ForeColor = this.packetsLabel.ForeColor = this.receivedLabel.ForeColor = this.sentLabel.ForeColor = this.bandwidthLabel.ForeColor = this.currentBandwidthLabel.ForeColor = this.supportedBandwidthLabel.ForeColor =
                   this.sentValueLabel.ForeColor = this.receivedValueLabel.ForeColor = this.stateValueLabel.ForeColor = this.currentBandwidthValueLabel.ForeColor = this.supportedBandwidthValueLabel.ForeColor = this.topLinePanel.BackColor = this.bottomLinePanel.BackColor = Color.Black;

            }
        }
        /// <summary>
        /// Only the index is forwarded. Subscribers map it back to the adapter collection by
        /// position, which holds because of the fill order in NetworkAdapters.
        /// </summary>
        void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.networkAdapterSelectedIndexChanged != null)
            {
                this.networkAdapterSelectedIndexChanged(comboBox.SelectedIndex);
            }
        }

    }
}
