/*
 * Shows total and used memory as two caption-and-value pairs inside one panel. Callers set the two
 * strings, which pass to the value labels via UpdateString and are read back from their Text. The
 * constructor builds the labels, then recolours them for the theme current at that moment.
 */
namespace eSettings.View.MonitoringUserControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Framework.UIComponent;
    using Framework.Library.Enum;
    using Framework.Utility;
    using eSettings.Library;
using System.ComponentModel;

    public class MemoryUserCtrl : Framework.UIComponent.UserControl
    {
        public Control Instance => this;

        /// <summary>
        /// The getter returns the label's current Text, not a separately stored number.
        /// </summary>
        public String TotalMemory
        {
            get
            {
                return totalMemoryValueLabel.Text;
            }
            set
            {
                totalMemoryValueLabel.UpdateString(value);
            }
        }
        public String UsedMemory
        {
            get
            {
                return usedMemoryValueLabel.Text;
            }
            set
            {
                usedMemoryValueLabel.UpdateString(value);
            }
        }

        public MemoryUserCtrl()
        {
            // ApplySkin must follow InitializeComponent, since it sets ForeColor on labels created
            // there.
            InitializeComponent();
            ApplySkin();
        }

        /// <summary>
        /// Replaces the designer colours, including the white value text, with dark blue under the
        /// Windows 7 theme and black otherwise.
        /// </summary>
        private void ApplySkin()
        {
            if (eAPHelper.GetCurrentUITheme() == UIStyle.WINDOWS_7)
                usedMemoryLabel.ForeColor = totalMemoryLabel.ForeColor = usedMemoryValueLabel.ForeColor = totalMemoryValueLabel.ForeColor = Color.FromArgb(02, 41, 68);
            else
                usedMemoryLabel.ForeColor = totalMemoryLabel.ForeColor = usedMemoryValueLabel.ForeColor = totalMemoryValueLabel.ForeColor = Color.Black;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MemoryUserCtrl));
            this.memoryPanel = new Panel();
            this.usedMemoryValueLabel = new ValueLabel();
            this.totalMemoryValueLabel = new ValueLabel();
            this.usedMemoryLabel = new Framework.UIComponent.Label();
            this.totalMemoryLabel = new Framework.UIComponent.Label();
            this.memoryPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // memoryPanel
            // 
            this.memoryPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.memoryPanel.Controls.Add(this.usedMemoryValueLabel);
            this.memoryPanel.Controls.Add(this.totalMemoryValueLabel);
            this.memoryPanel.Controls.Add(this.usedMemoryLabel);
            this.memoryPanel.Controls.Add(this.totalMemoryLabel);
            resources.ApplyResources(this.memoryPanel, "memoryPanel");
            this.memoryPanel.Name = "memoryPanel";
            // 
            // usedMemoryValueLabel
            // 
            this.usedMemoryValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            resources.ApplyResources(this.usedMemoryValueLabel, "usedMemoryValueLabel");
            this.usedMemoryValueLabel.ForeColor = System.Drawing.Color.White;
            this.usedMemoryValueLabel.LebelCornerRadius = 4;
            this.usedMemoryValueLabel.Name = "usedMemoryValueLabel";
            // 
            // totalMemoryValueLabel
            // 
            this.totalMemoryValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            resources.ApplyResources(this.totalMemoryValueLabel, "totalMemoryValueLabel");
            this.totalMemoryValueLabel.ForeColor = System.Drawing.Color.White;
            this.totalMemoryValueLabel.LebelCornerRadius = 4;
            this.totalMemoryValueLabel.Name = "totalMemoryValueLabel";
            // 
            // usedMemoryLabel
            // 
            this.usedMemoryLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.usedMemoryLabel.DrawLine = false;
            this.usedMemoryLabel.EllipsisWord = false;
            this.usedMemoryLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.usedMemoryLabel, "usedMemoryLabel");
            this.usedMemoryLabel.ForeColor = System.Drawing.Color.FromArgb(02, 41, 68);
            this.usedMemoryLabel.Image = null;
            this.usedMemoryLabel.ImageCount = -1;
            this.usedMemoryLabel.Name = "usedMemoryLabel";
            this.usedMemoryLabel.SecondImage = null;
            this.usedMemoryLabel.SetTransparency = false;
            this.usedMemoryLabel.Sizable = false;
            this.usedMemoryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.NEAR;
            this.usedMemoryLabel.ThirdImage = null;
            // 
            // totalMemoryLabel
            // 
            this.totalMemoryLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.totalMemoryLabel.DrawLine = false;
            this.totalMemoryLabel.EllipsisWord = false;
            this.totalMemoryLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.totalMemoryLabel, "totalMemoryLabel");
            this.totalMemoryLabel.ForeColor = System.Drawing.Color.FromArgb(02, 41, 68);
            this.totalMemoryLabel.Image = null;
            this.totalMemoryLabel.ImageCount = -1;
            this.totalMemoryLabel.Name = "totalMemoryLabel";
            this.totalMemoryLabel.SecondImage = null;
            this.totalMemoryLabel.SetTransparency = false;
            this.totalMemoryLabel.Sizable = false;
            this.totalMemoryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.NEAR;
            this.totalMemoryLabel.ThirdImage = null;
            // 
            // MemoryUserCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.memoryPanel);
            this.Name = "MemoryUserCtrl";
            this.memoryPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Panel memoryPanel;
        private ValueLabel usedMemoryValueLabel;
        private ValueLabel totalMemoryValueLabel;
        private Framework.UIComponent.Label usedMemoryLabel;
        private Framework.UIComponent.Label totalMemoryLabel;
        private IContainer components;

    }
}
