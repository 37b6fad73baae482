/*
 * Shows a summary of six monitored areas (temperature, fan speed, power supply, network, memory
 * and hard drive), each drawn as a panel with an icon, a caption label and a state label. Callers
 * set the six State properties. Each setter stores the value and calls ChangeState, which puts a
 * coloured indicator image and localized text on that area's state label. Clicking the panel, icon
 * or either label of the temperature, fan speed, network, memory or hard drive group raises
 * OnSummaryPageChanges with the matching MonitoringPage value.
 */
using System;
using System.Drawing;
using System.ComponentModel; 
using System.Windows.Forms;
using eUtility = Framework.Utility;
using eSettings.Model;
using UIComponent = Framework.UIComponent;
using eModel = eSettings.Model;
using Computer = eSettings.Model.ComputerInterface;
using Framework.UIComponent;

namespace eSettings.View.MonitoringUserControl
{
    public class SummaryUserCtrl : UIComponent.UserControl
    {
        #region Comonent Designer 
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox temperaturePicBox;
        private System.Windows.Forms.PictureBox fanSpeedPicBox;
        private System.Windows.Forms.PictureBox powerSupplyPicBox;
        private System.Windows.Forms.PictureBox networkPicBox;
        private System.Windows.Forms.PictureBox memoryPicBox;
        private System.Windows.Forms.PictureBox hddPicBox;
        private Framework.UIComponent.Label temperatureLabel;
        private Framework.UIComponent.Label fanSpeedLabel;
        private Framework.UIComponent.Label powerSupplyLabel;
        private Framework.UIComponent.Label networkLabel;
        private Framework.UIComponent.Label memoryLabel;
        private Framework.UIComponent.Label hddLabel;
        private Framework.UIComponent.Label temperatureStateLabel;
        private Framework.UIComponent.Label fanSpeedStateLabel;
        private Framework.UIComponent.Label powerSupplyStateLabel;
        private Framework.UIComponent.Label networkStateLabel;
        private Framework.UIComponent.Label memoryStateLabel;
        private Framework.UIComponent.Label hddStateLabel;
        private System.Windows.Forms.Panel powerSupplyPanel;
        private System.Windows.Forms.Panel hddPanel;
        private System.Windows.Forms.Panel fanSpeedPanel;
        private System.Windows.Forms.Panel memoryUsagePanel;
        private System.Windows.Forms.Panel temperaturePanel;
        private System.Windows.Forms.Panel networkPanel;

        /// <summary>
        /// Releases the components container only on an explicit dispose with a container present;
        /// the base call then disposes the child controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child control, then applies its properties while layout is suspended and
        /// the picture boxes are in BeginInit. This keeps position, size and text loaded by
        /// ApplyResources under each control's name from triggering layout until ResumeLayout.
        /// Controls are added state labels first and panels last; WinForms stacks earlier-added
        /// controls on top, so the labels and icons draw over their background panels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryUserCtrl));
            this.temperatureLabel = new Framework.UIComponent.Label();
            this.fanSpeedLabel = new Framework.UIComponent.Label();
            this.powerSupplyLabel = new Framework.UIComponent.Label();
            this.networkLabel = new Framework.UIComponent.Label();
            this.memoryLabel = new Framework.UIComponent.Label();
            this.hddLabel = new Framework.UIComponent.Label();
            this.hddStateLabel = new Framework.UIComponent.Label();
            this.memoryStateLabel = new Framework.UIComponent.Label();
            this.networkStateLabel = new Framework.UIComponent.Label();
            this.powerSupplyStateLabel = new Framework.UIComponent.Label();
            this.fanSpeedStateLabel = new Framework.UIComponent.Label();
            this.temperatureStateLabel = new Framework.UIComponent.Label();
            this.hddPicBox = new System.Windows.Forms.PictureBox();
            this.memoryPicBox = new System.Windows.Forms.PictureBox();
            this.networkPicBox = new System.Windows.Forms.PictureBox();
            this.powerSupplyPicBox = new System.Windows.Forms.PictureBox();
            this.fanSpeedPicBox = new System.Windows.Forms.PictureBox();
            this.temperaturePicBox = new System.Windows.Forms.PictureBox();
            this.powerSupplyPanel = new System.Windows.Forms.Panel();
            this.hddPanel = new System.Windows.Forms.Panel();
            this.fanSpeedPanel = new System.Windows.Forms.Panel();
            this.memoryUsagePanel = new System.Windows.Forms.Panel();
            this.temperaturePanel = new System.Windows.Forms.Panel();
            this.networkPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.hddPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoryPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.networkPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerSupplyPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fanSpeedPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperaturePicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // temperatureLabel
            // 
            this.temperatureLabel.AccessibleDescription = null;
            this.temperatureLabel.AccessibleName = null;
            resources.ApplyResources(this.temperatureLabel, "temperatureLabel");
            this.temperatureLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.temperatureLabel.DrawLine = false;
            this.temperatureLabel.EllipsisWord = false;
            this.temperatureLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.temperatureLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.temperatureLabel.Image = null;
            this.temperatureLabel.ImageCount = -1;
            this.temperatureLabel.Name = "temperatureLabel";
            this.temperatureLabel.SecondImage = null;
            this.temperatureLabel.SetTransparency = false;
            this.temperatureLabel.Sizable = false;
            this.temperatureLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.temperatureLabel.ThirdImage = null;
            // 
            // fanSpeedLabel
            // 
            this.fanSpeedLabel.AccessibleDescription = null;
            this.fanSpeedLabel.AccessibleName = null;
            resources.ApplyResources(this.fanSpeedLabel, "fanSpeedLabel");
            this.fanSpeedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.fanSpeedLabel.DrawLine = false;
            this.fanSpeedLabel.EllipsisWord = false;
            this.fanSpeedLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.fanSpeedLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.fanSpeedLabel.Image = null;
            this.fanSpeedLabel.ImageCount = -1;
            this.fanSpeedLabel.Name = "fanSpeedLabel";
            this.fanSpeedLabel.SecondImage = null;
            this.fanSpeedLabel.SetTransparency = false;
            this.fanSpeedLabel.Sizable = false;
            this.fanSpeedLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.fanSpeedLabel.ThirdImage = null;
            // 
            // powerSupplyLabel
            // 
            this.powerSupplyLabel.AccessibleDescription = null;
            this.powerSupplyLabel.AccessibleName = null;
            resources.ApplyResources(this.powerSupplyLabel, "powerSupplyLabel");
            this.powerSupplyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.powerSupplyLabel.DrawLine = false;
            this.powerSupplyLabel.EllipsisWord = false;
            this.powerSupplyLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.powerSupplyLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.powerSupplyLabel.Image = null;
            this.powerSupplyLabel.ImageCount = -1;
            this.powerSupplyLabel.Name = "powerSupplyLabel";
            this.powerSupplyLabel.SecondImage = null;
            this.powerSupplyLabel.SetTransparency = false;
            this.powerSupplyLabel.Sizable = false;
            this.powerSupplyLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.powerSupplyLabel.ThirdImage = null;
            // 
            // networkLabel
            // 
            this.networkLabel.AccessibleDescription = null;
            this.networkLabel.AccessibleName = null;
            resources.ApplyResources(this.networkLabel, "networkLabel");
            this.networkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.networkLabel.DrawLine = false;
            this.networkLabel.EllipsisWord = false;
            this.networkLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.networkLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.networkLabel.Image = null;
            this.networkLabel.ImageCount = -1;
            this.networkLabel.Name = "networkLabel";
            this.networkLabel.SecondImage = null;
            this.networkLabel.SetTransparency = false;
            this.networkLabel.Sizable = false;
            this.networkLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.networkLabel.ThirdImage = null;
            // 
            // memoryLabel
            // 
            this.memoryLabel.AccessibleDescription = null;
            this.memoryLabel.AccessibleName = null;
            resources.ApplyResources(this.memoryLabel, "memoryLabel");
            this.memoryLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.memoryLabel.DrawLine = false;
            this.memoryLabel.EllipsisWord = false;
            this.memoryLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.memoryLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.memoryLabel.Image = null;
            this.memoryLabel.ImageCount = -1;
            this.memoryLabel.Name = "memoryLabel";
            this.memoryLabel.SecondImage = null;
            this.memoryLabel.SetTransparency = false;
            this.memoryLabel.Sizable = false;
            this.memoryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.memoryLabel.ThirdImage = null;
            // 
            // hddLabel
            // 
            this.hddLabel.AccessibleDescription = null;
            this.hddLabel.AccessibleName = null;
            resources.ApplyResources(this.hddLabel, "hddLabel");
            this.hddLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.hddLabel.DrawLine = false;
            this.hddLabel.EllipsisWord = false;
            this.hddLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.hddLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.hddLabel.Image = null;
            this.hddLabel.ImageCount = -1;
            this.hddLabel.Name = "hddLabel";
            this.hddLabel.SecondImage = null;
            this.hddLabel.SetTransparency = false;
            this.hddLabel.Sizable = false;
            this.hddLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.hddLabel.ThirdImage = null;
            // 
            // hddStateLabel
            // 
            this.hddStateLabel.AccessibleDescription = null;
            this.hddStateLabel.AccessibleName = null;
            resources.ApplyResources(this.hddStateLabel, "hddStateLabel");
            this.hddStateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.hddStateLabel.DrawLine = false;
            this.hddStateLabel.EllipsisWord = false;
            this.hddStateLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.hddStateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.hddStateLabel.Image = null;
            this.hddStateLabel.ImageCount = -1;
            this.hddStateLabel.Name = "hddStateLabel";
            this.hddStateLabel.SecondImage = null;
            this.hddStateLabel.SetTransparency = false;
            this.hddStateLabel.Sizable = false;
            this.hddStateLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.hddStateLabel.ThirdImage = null;
            // 
            // memoryStateLabel
            // 
            this.memoryStateLabel.AccessibleDescription = null;
            this.memoryStateLabel.AccessibleName = null;
            resources.ApplyResources(this.memoryStateLabel, "memoryStateLabel");
            this.memoryStateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.memoryStateLabel.DrawLine = false;
            this.memoryStateLabel.EllipsisWord = false;
            this.memoryStateLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.memoryStateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.memoryStateLabel.Image = null;
            this.memoryStateLabel.ImageCount = -1;
            this.memoryStateLabel.Name = "memoryStateLabel";
            this.memoryStateLabel.SecondImage = null;
            this.memoryStateLabel.SetTransparency = false;
            this.memoryStateLabel.Sizable = false;
            this.memoryStateLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.memoryStateLabel.ThirdImage = null;
            // 
            // networkStateLabel
            // 
            this.networkStateLabel.AccessibleDescription = null;
            this.networkStateLabel.AccessibleName = null;
            resources.ApplyResources(this.networkStateLabel, "networkStateLabel");
            this.networkStateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.networkStateLabel.DrawLine = false;
            this.networkStateLabel.EllipsisWord = false;
            this.networkStateLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.networkStateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.networkStateLabel.Image = null;
            this.networkStateLabel.ImageCount = -1;
            this.networkStateLabel.Name = "networkStateLabel";
            this.networkStateLabel.SecondImage = null;
            this.networkStateLabel.SetTransparency = false;
            this.networkStateLabel.Sizable = false;
            this.networkStateLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.networkStateLabel.ThirdImage = null;
            // 
            // powerSupplyStateLabel
            // 
            this.powerSupplyStateLabel.AccessibleDescription = null;
            this.powerSupplyStateLabel.AccessibleName = null;
            resources.ApplyResources(this.powerSupplyStateLabel, "powerSupplyStateLabel");
            this.powerSupplyStateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.powerSupplyStateLabel.DrawLine = false;
            this.powerSupplyStateLabel.EllipsisWord = false;
            this.powerSupplyStateLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.powerSupplyStateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.powerSupplyStateLabel.Image = null;
            this.powerSupplyStateLabel.ImageCount = -1;
            this.powerSupplyStateLabel.Name = "powerSupplyStateLabel";
            this.powerSupplyStateLabel.SecondImage = null;
            this.powerSupplyStateLabel.SetTransparency = false;
            this.powerSupplyStateLabel.Sizable = false;
            this.powerSupplyStateLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.powerSupplyStateLabel.ThirdImage = null;
            // 
            // fanSpeedStateLabel
            // 
            this.fanSpeedStateLabel.AccessibleDescription = null;
            this.fanSpeedStateLabel.AccessibleName = null;
            resources.ApplyResources(this.fanSpeedStateLabel, "fanSpeedStateLabel");
            this.fanSpeedStateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.fanSpeedStateLabel.DrawLine = false;
            this.fanSpeedStateLabel.EllipsisWord = false;
            this.fanSpeedStateLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.fanSpeedStateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.fanSpeedStateLabel.Image = null;
            this.fanSpeedStateLabel.ImageCount = -1;
            this.fanSpeedStateLabel.Name = "fanSpeedStateLabel";
            this.fanSpeedStateLabel.SecondImage = null;
            this.fanSpeedStateLabel.SetTransparency = false;
            this.fanSpeedStateLabel.Sizable = false;
            this.fanSpeedStateLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.fanSpeedStateLabel.ThirdImage = null;
            // 
            // temperatureStateLabel
            // 
            this.temperatureStateLabel.AccessibleDescription = null;
            this.temperatureStateLabel.AccessibleName = null;
            resources.ApplyResources(this.temperatureStateLabel, "temperatureStateLabel");
            this.temperatureStateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.temperatureStateLabel.DrawLine = false;
            this.temperatureStateLabel.EllipsisWord = false;
            this.temperatureStateLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.temperatureStateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.temperatureStateLabel.Image = null;
            this.temperatureStateLabel.ImageCount = -1;
            this.temperatureStateLabel.Name = "temperatureStateLabel";
            this.temperatureStateLabel.SecondImage = null;
            this.temperatureStateLabel.SetTransparency = false;
            this.temperatureStateLabel.Sizable = false;
            this.temperatureStateLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.MiddleLeft;
            this.temperatureStateLabel.ThirdImage = null;
            // 
            // hddPicBox
            // 
            this.hddPicBox.AccessibleDescription = null;
            this.hddPicBox.AccessibleName = null;
            resources.ApplyResources(this.hddPicBox, "hddPicBox");
            this.hddPicBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.hddPicBox.BackgroundImage = null;
            this.hddPicBox.Font = null;
            this.hddPicBox.Image = global::eSettings.View.MonitoringViewResource.HardDrive;
            this.hddPicBox.ImageLocation = null;
            this.hddPicBox.Name = "hddPicBox";
            this.hddPicBox.TabStop = false;
            // 
            // memoryPicBox
            // 
            this.memoryPicBox.AccessibleDescription = null;
            this.memoryPicBox.AccessibleName = null;
            resources.ApplyResources(this.memoryPicBox, "memoryPicBox");
            this.memoryPicBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.memoryPicBox.BackgroundImage = null;
            this.memoryPicBox.Font = null;
            this.memoryPicBox.Image = global::eSettings.View.MonitoringViewResource.Memory;
            this.memoryPicBox.ImageLocation = null;
            this.memoryPicBox.Name = "memoryPicBox";
            this.memoryPicBox.TabStop = false;
            // 
            // networkPicBox
            // 
            this.networkPicBox.AccessibleDescription = null;
            this.networkPicBox.AccessibleName = null;
            resources.ApplyResources(this.networkPicBox, "networkPicBox");
            this.networkPicBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.networkPicBox.BackgroundImage = null;
            this.networkPicBox.Font = null;
            this.networkPicBox.Image = global::eSettings.View.MonitoringViewResource.Network;
            this.networkPicBox.ImageLocation = null;
            this.networkPicBox.Name = "networkPicBox";
            this.networkPicBox.TabStop = false;
            // 
            // powerSupplyPicBox
            // 
            this.powerSupplyPicBox.AccessibleDescription = null;
            this.powerSupplyPicBox.AccessibleName = null;
            resources.ApplyResources(this.powerSupplyPicBox, "powerSupplyPicBox");
            this.powerSupplyPicBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.powerSupplyPicBox.BackgroundImage = null;
            this.powerSupplyPicBox.Font = null;
            this.powerSupplyPicBox.Image = global::eSettings.View.MonitoringViewResource.PowerSupply;
            this.powerSupplyPicBox.ImageLocation = null;
            this.powerSupplyPicBox.Name = "powerSupplyPicBox";
            this.powerSupplyPicBox.TabStop = false;
            // 
            // fanSpeedPicBox
            // 
            this.fanSpeedPicBox.AccessibleDescription = null;
            this.fanSpeedPicBox.AccessibleName = null;
            resources.ApplyResources(this.fanSpeedPicBox, "fanSpeedPicBox");
            this.fanSpeedPicBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.fanSpeedPicBox.BackgroundImage = null;
            this.fanSpeedPicBox.Font = null;
            this.fanSpeedPicBox.Image = global::eSettings.View.MonitoringViewResource.FanSpeed;
            this.fanSpeedPicBox.ImageLocation = null;
            this.fanSpeedPicBox.Name = "fanSpeedPicBox";
            this.fanSpeedPicBox.TabStop = false;
            // 
            // temperaturePicBox
            // 
            this.temperaturePicBox.AccessibleDescription = null;
            this.temperaturePicBox.AccessibleName = null;
            resources.ApplyResources(this.temperaturePicBox, "temperaturePicBox");
            this.temperaturePicBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.temperaturePicBox.BackgroundImage = null;
            this.temperaturePicBox.Font = null;
            this.temperaturePicBox.Image = global::eSettings.View.MonitoringViewResource.Temperature;
            this.temperaturePicBox.ImageLocation = null;
            this.temperaturePicBox.Name = "temperaturePicBox";
            this.temperaturePicBox.TabStop = false;
            // 
            // powerSupplyPanel
            // 
            this.powerSupplyPanel.AccessibleDescription = null;
            this.powerSupplyPanel.AccessibleName = null;
            resources.ApplyResources(this.powerSupplyPanel, "powerSupplyPanel");
            this.powerSupplyPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.powerSupplyPanel.BackgroundImage = null;
            this.powerSupplyPanel.Font = null;
            this.powerSupplyPanel.Name = "powerSupplyPanel";
            // 
            // hddPanel
            // 
            this.hddPanel.AccessibleDescription = null;
            this.hddPanel.AccessibleName = null;
            resources.ApplyResources(this.hddPanel, "hddPanel");
            this.hddPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.hddPanel.BackgroundImage = null;
            this.hddPanel.Font = null;
            this.hddPanel.Name = "hddPanel";
            // 
            // fanSpeedPanel
            // 
            this.fanSpeedPanel.AccessibleDescription = null;
            this.fanSpeedPanel.AccessibleName = null;
            resources.ApplyResources(this.fanSpeedPanel, "fanSpeedPanel");
            this.fanSpeedPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.fanSpeedPanel.BackgroundImage = null;
            this.fanSpeedPanel.Font = null;
            this.fanSpeedPanel.Name = "fanSpeedPanel";
            // 
            // memoryUsagePanel
            // 
            this.memoryUsagePanel.AccessibleDescription = null;
            this.memoryUsagePanel.AccessibleName = null;
            resources.ApplyResources(this.memoryUsagePanel, "memoryUsagePanel");
            this.memoryUsagePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.memoryUsagePanel.BackgroundImage = null;
            this.memoryUsagePanel.Font = null;
            this.memoryUsagePanel.Name = "memoryUsagePanel";
            // 
            // temperaturePanel
            // 
            this.temperaturePanel.AccessibleDescription = null;
            this.temperaturePanel.AccessibleName = null;
            resources.ApplyResources(this.temperaturePanel, "temperaturePanel");
            this.temperaturePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.temperaturePanel.BackgroundImage = null;
            this.temperaturePanel.Font = null;
            this.temperaturePanel.Name = "temperaturePanel";
            // 
            // networkPanel
            // 
            this.networkPanel.AccessibleDescription = null;
            this.networkPanel.AccessibleName = null;
            resources.ApplyResources(this.networkPanel, "networkPanel");
            this.networkPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.networkPanel.BackgroundImage = null;
            this.networkPanel.Font = null;
            this.networkPanel.Name = "networkPanel";
            // 
            // SummaryUserCtrl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = null;
            this.Controls.Add(this.hddStateLabel);
            this.Controls.Add(this.memoryStateLabel);
            this.Controls.Add(this.networkStateLabel);
            this.Controls.Add(this.powerSupplyStateLabel);
            this.Controls.Add(this.fanSpeedStateLabel);
            this.Controls.Add(this.temperatureStateLabel);
            this.Controls.Add(this.hddLabel);
            this.Controls.Add(this.memoryLabel);
            this.Controls.Add(this.networkLabel);
            this.Controls.Add(this.powerSupplyLabel);
            this.Controls.Add(this.fanSpeedLabel);
            this.Controls.Add(this.temperatureLabel);
            this.Controls.Add(this.hddPicBox);
            this.Controls.Add(this.memoryPicBox);
            this.Controls.Add(this.networkPicBox);
            this.Controls.Add(this.powerSupplyPicBox);
            this.Controls.Add(this.fanSpeedPicBox);
            this.Controls.Add(this.temperaturePicBox);
            this.Controls.Add(this.powerSupplyPanel);
            this.Controls.Add(this.hddPanel);
            this.Controls.Add(this.fanSpeedPanel);
            this.Controls.Add(this.memoryUsagePanel);
            this.Controls.Add(this.temperaturePanel);
            this.Controls.Add(this.networkPanel);
            this.Name = "SummaryUserCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.hddPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoryPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.networkPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerSupplyPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fanSpeedPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperaturePicBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Hands out this control as a plain Control so a caller can place it in a container
        /// without knowing the concrete type.
        /// </summary>
        public System.Windows.Forms.Control Instance
        {
            get { return this; }
        }

        private State summaryTemperatureState;
        /// <summary>
        /// The getter returns the last value assigned, even one that ChangeState left undisplayed
        /// because it matched no case.
        /// </summary>
        public State TemperatureSummary
        {
            get { return summaryTemperatureState; }
            set 
            { 
                summaryTemperatureState = value;
				// Passes the field by reference, but ChangeState only sets properties on the label
				// and never replaces it, so the field keeps pointing at the same control.
				ChangeState(ref temperatureStateLabel, value);
            }
        }

        private State summaryFanSpeedState;
        public State FanSpeedSummary
        {
            get { return summaryFanSpeedState; }
            set 
            { 
                summaryFanSpeedState = value;
				ChangeState(ref fanSpeedStateLabel, value);  
            }
        }

        private State summaryPowerSupplyState;
        public State PowerSupplySummary
        {
            get { return summaryPowerSupplyState; }
            set 
            { 
                summaryPowerSupplyState = value;
				ChangeState(ref powerSupplyStateLabel, value);  
            }
        }

        private State summaryNetworkState;
        public State NetworkSummary
        {
            get { return summaryNetworkState; }
            set
            {
                summaryNetworkState = value;
				ChangeState(ref networkStateLabel, value);  
            }
        }

        private State summaryMemoryState;
        public State MemoryUsageSummary
        {
            get { return summaryMemoryState; }
            set 
            { 
                summaryMemoryState = value;
				ChangeState(ref memoryStateLabel, value);  
            }
        }

        private State summaryHDDState;
        public State HDDSummary
        {
            get { return summaryHDDState; }
            set 
            { 
                summaryHDDState = value;
				ChangeState(ref hddStateLabel, value);  
            }
        }

        /// <summary>
        /// Backing delegate for OnSummaryPageChanges; add and remove combine into it, and it is
        /// null while nothing is subscribed, which is why each Enter handler checks it before
        /// invoking.
        /// </summary>
        private eModel.MonitoringPageChangeEventHandler mSummaryMonitoringPageHandler;
        public event eModel.MonitoringPageChangeEventHandler OnSummaryPageChanges
        {
            add { mSummaryMonitoringPageHandler += value; }
            remove { mSummaryMonitoringPageHandler -= value; }
        }

        /// <summary>
        /// InitializeComponent must run first because ApplySkin and the click wiring both use the
        /// controls it creates.
        /// </summary>
        public SummaryUserCtrl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so its colours replace the ForeColor set there.
            ApplySkin();

            // Each group wires its panel, icon, caption and state label to one handler, so a click
            // anywhere in the group has the same effect.
            temperaturePanel.Click += new System.EventHandler(EnterThermalPage);
            temperaturePicBox.Click += new System.EventHandler(EnterThermalPage);
            temperatureLabel.Click += new System.EventHandler(EnterThermalPage);
            temperatureStateLabel.Click += new System.EventHandler(EnterThermalPage);

            // Fan speed shares EnterThermalPage with temperature, so both groups open the THERMAL
            // page.
            fanSpeedPanel.Click += new System.EventHandler(EnterThermalPage);
            fanSpeedPicBox.Click += new System.EventHandler(EnterThermalPage);
            fanSpeedLabel.Click += new System.EventHandler(EnterThermalPage);
            fanSpeedStateLabel.Click += new System.EventHandler(EnterThermalPage);

            networkPanel.Click += new System.EventHandler(EnterNetworkPage);
            networkPicBox.Click += new System.EventHandler(EnterNetworkPage);
            networkLabel.Click += new System.EventHandler(EnterNetworkPage);
            networkStateLabel.Click += new System.EventHandler(EnterNetworkPage);

            memoryUsagePanel.Click += new System.EventHandler(EnterMemoryPage);
            memoryPicBox.Click += new System.EventHandler(EnterMemoryPage);
            memoryLabel.Click += new System.EventHandler(EnterMemoryPage);
            memoryStateLabel.Click += new System.EventHandler(EnterMemoryPage);

            hddPanel.Click += new System.EventHandler(EnterHDDPage);
            hddPicBox.Click += new System.EventHandler(EnterHDDPage);
            hddLabel.Click += new System.EventHandler(EnterHDDPage);
            hddStateLabel.Click += new System.EventHandler(EnterHDDPage);
        }

        /// <summary>
        /// To apply respective color onto key controls
        /// </summary>
        private void ApplySkin()
        {
            // The CLEARPC theme gets the same dark blue (2, 41, 68) that InitializeComponent
            // already set; every other theme switches all twelve labels to black. Only ForeColor
            // changes here, and EnabledTextColor keeps its value from InitializeComponent.
            if (eUtility.eAPHelper.GetCurrentUITheme() == Framework.Library.Enum.UIStyle.CLEARPC)
            {
                temperatureLabel.ForeColor = fanSpeedLabel.ForeColor = 
                    powerSupplyLabel.ForeColor = networkLabel.ForeColor = 
                    memoryLabel.ForeColor = hddLabel.ForeColor =
                    temperatureStateLabel.ForeColor = fanSpeedStateLabel.ForeColor =
                    powerSupplyStateLabel.ForeColor = networkStateLabel.ForeColor =
                    memoryStateLabel.ForeColor = hddStateLabel.ForeColor = Color.FromArgb(2, 41, 68);
            }
            else
            {
                temperatureLabel.ForeColor = fanSpeedLabel.ForeColor =
                    powerSupplyLabel.ForeColor = networkLabel.ForeColor =
                    memoryLabel.ForeColor = hddLabel.ForeColor =
                    temperatureStateLabel.ForeColor = fanSpeedStateLabel.ForeColor =
                    powerSupplyStateLabel.ForeColor = networkStateLabel.ForeColor =
                    memoryStateLabel.ForeColor = hddStateLabel.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Forwards the clicked control as sender, so a subscriber sees the panel, icon or label
        /// that was hit rather than this user control.
        /// </summary>
        private void EnterThermalPage(Object sender, System.EventArgs e)
        {
            if (mSummaryMonitoringPageHandler != null)
                mSummaryMonitoringPageHandler(sender, MonitoringPage.THERMAL);
        }

        private void EnterNetworkPage(Object sender, System.EventArgs e)
        {
            if (mSummaryMonitoringPageHandler != null)
                mSummaryMonitoringPageHandler(sender, MonitoringPage.NETWORK);
        }

        private void EnterMemoryPage(Object sender, System.EventArgs e)
        {
            if (mSummaryMonitoringPageHandler != null)
                mSummaryMonitoringPageHandler(sender, MonitoringPage.MEMORY);
        }

        private void EnterHDDPage(Object sender, System.EventArgs e)
        {
            if (mSummaryMonitoringPageHandler != null)
                mSummaryMonitoringPageHandler(sender, MonitoringPage.HARDDRIVE);
        }

		/// <summary>
		/// To change the state (label) of the summary page accordingly
		/// </summary>
        private void ChangeState(ref UIComponent.Label lbl, State state)
        {
			// Each known state picks an indicator image and a localized string: NORMAL gives
			// indicationG with Normal, ERROR gives indicationR with Error, and UNKNOWN gives
			// indicationY with Unknown. For example, setting HDDSummary to State.ERROR puts
			// indicationR and the Error text on hddStateLabel.
			switch (state)
			{
				case State.NORMAL:
					lbl.Image = MonitoringViewResource.indicationG;
					eSettings.Library.Helper.UpdateString(lbl, Resources.MonitoringStrings.Normal);
					break;
				case State.ERROR:
					lbl.Image = MonitoringViewResource.indicationR;
					eSettings.Library.Helper.UpdateString(lbl, Resources.MonitoringStrings.Error);
					break;
				case State.UNKNOWN:
					lbl.Image = MonitoringViewResource.indicationY;
					eSettings.Library.Helper.UpdateString(lbl, Resources.MonitoringStrings.Unknown);
					break;
				// Any other State value leaves the label's previous image and text in place.
				default:
					break;
			}
		}
    }
}
