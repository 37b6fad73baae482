using Framework.UIComponent;
namespace eSettings.View
{
    partial class MonitoringViewEx
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitoringViewEx));
            this.hddLabel = new Framework.UIComponent.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.summaryLabel = new Framework.UIComponent.Label();
            this.thermalLabel = new Framework.UIComponent.Label();
            this.networkLabel = new Framework.UIComponent.Label();
            this.memoryLabel = new Framework.UIComponent.Label();
            this.hddImageBtn = new Framework.UIComponent.ImageButton();
            this.memoryImageBtn = new Framework.UIComponent.ImageButton();
            this.networkImageBtn = new Framework.UIComponent.ImageButton();
            this.thermalImageBtn = new Framework.UIComponent.ImageButton();
            this.summaryImageBtn = new Framework.UIComponent.ImageButton();
            this.bgPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.bgPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // hddLabel
            // 
            this.hddLabel.AccessibleDescription = null;
            this.hddLabel.AccessibleName = null;
            resources.ApplyResources(this.hddLabel, "hddLabel");
            this.hddLabel.BackColor = System.Drawing.Color.Transparent;
            this.hddLabel.DrawLine = false;
            this.hddLabel.EllipsisWord = true;
            this.hddLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.hddLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.hddLabel.Image = null;
            this.hddLabel.ImageCount = -1;
            this.hddLabel.Name = "hddLabel";
            this.hddLabel.SecondImage = null;
            this.hddLabel.SetTransparency = false;
            this.hddLabel.Sizable = false;
            this.hddLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Default;
            this.hddLabel.ThirdImage = null;
            // 
            // panel
            // 
            this.panel.AccessibleDescription = null;
            this.panel.AccessibleName = null;
            resources.ApplyResources(this.panel, "panel");
            this.panel.BackgroundImage = null;
            this.panel.Font = null;
            this.panel.Name = "panel";
            // 
            // summaryLabel
            // 
            this.summaryLabel.AccessibleDescription = null;
            this.summaryLabel.AccessibleName = null;
            resources.ApplyResources(this.summaryLabel, "summaryLabel");
            this.summaryLabel.BackColor = System.Drawing.Color.Transparent;
            this.summaryLabel.DrawLine = false;
            this.summaryLabel.EllipsisWord = true;
            this.summaryLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.summaryLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.summaryLabel.Image = null;
            this.summaryLabel.ImageCount = -1;
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.SecondImage = null;
            this.summaryLabel.SetTransparency = false;
            this.summaryLabel.Sizable = false;
            this.summaryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Default;
            this.summaryLabel.ThirdImage = null;
            // 
            // thermalLabel
            // 
            this.thermalLabel.AccessibleDescription = null;
            this.thermalLabel.AccessibleName = null;
            resources.ApplyResources(this.thermalLabel, "thermalLabel");
            this.thermalLabel.BackColor = System.Drawing.Color.Transparent;
            this.thermalLabel.DrawLine = false;
            this.thermalLabel.EllipsisWord = true;
            this.thermalLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.thermalLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.thermalLabel.Image = null;
            this.thermalLabel.ImageCount = -1;
            this.thermalLabel.Name = "thermalLabel";
            this.thermalLabel.SecondImage = null;
            this.thermalLabel.SetTransparency = false;
            this.thermalLabel.Sizable = false;
            this.thermalLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Default;
            this.thermalLabel.ThirdImage = null;
            // 
            // networkLabel
            // 
            this.networkLabel.AccessibleDescription = null;
            this.networkLabel.AccessibleName = null;
            resources.ApplyResources(this.networkLabel, "networkLabel");
            this.networkLabel.BackColor = System.Drawing.Color.Transparent;
            this.networkLabel.DrawLine = false;
            this.networkLabel.EllipsisWord = true;
            this.networkLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.networkLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.networkLabel.Image = null;
            this.networkLabel.ImageCount = -1;
            this.networkLabel.Name = "networkLabel";
            this.networkLabel.SecondImage = null;
            this.networkLabel.SetTransparency = false;
            this.networkLabel.Sizable = false;
            this.networkLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Default;
            this.networkLabel.ThirdImage = null;
            // 
            // memoryLabel
            // 
            this.memoryLabel.AccessibleDescription = null;
            this.memoryLabel.AccessibleName = null;
            resources.ApplyResources(this.memoryLabel, "memoryLabel");
            this.memoryLabel.BackColor = System.Drawing.Color.Transparent;
            this.memoryLabel.DrawLine = false;
            this.memoryLabel.EllipsisWord = true;
            this.memoryLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.memoryLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.memoryLabel.Image = null;
            this.memoryLabel.ImageCount = -1;
            this.memoryLabel.Name = "memoryLabel";
            this.memoryLabel.SecondImage = null;
            this.memoryLabel.SetTransparency = false;
            this.memoryLabel.Sizable = false;
            this.memoryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Default;
            this.memoryLabel.ThirdImage = null;
            // 
            // hddImageBtn
            // 
            this.hddImageBtn.AccessibleDescription = null;
            this.hddImageBtn.AccessibleName = null;
            resources.ApplyResources(this.hddImageBtn, "hddImageBtn");
            this.hddImageBtn.AppImage = null;
            this.hddImageBtn.AppNameImage = null;
            this.hddImageBtn.AutoResizeWithText = true;
            this.hddImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.hddImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            this.hddImageBtn.ButtonIcon = null;
            this.hddImageBtn.DisabledImage = null;
            this.hddImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.hddImageBtn.DocksOnTranslucentParent = false;
            this.hddImageBtn.EnabledTextColor = System.Drawing.Color.White;
            this.hddImageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.hddImageBtn.HoverImage = eSettings.View.MonitoringViewExResource.HDDIconNormal;
            this.hddImageBtn.Name = "hddImageBtn";
            this.hddImageBtn.NormalImage = eSettings.View.MonitoringViewExResource.HDDIconNormal;
            this.hddImageBtn.PressedImage = null;
            this.hddImageBtn.SetTransparency = false;
            this.hddImageBtn.Tag = "4";
            this.hddImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.hddImageBtn.TextVisible = false;
            this.hddImageBtn.UseVisualStyleBackColor = true;
            // 
            // memoryImageBtn
            // 
            this.memoryImageBtn.AccessibleDescription = null;
            this.memoryImageBtn.AccessibleName = null;
            resources.ApplyResources(this.memoryImageBtn, "memoryImageBtn");
            this.memoryImageBtn.AppImage = null;
            this.memoryImageBtn.AppNameImage = null;
            this.memoryImageBtn.AutoResizeWithText = true;
            this.memoryImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.memoryImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            this.memoryImageBtn.ButtonIcon = null;
            this.memoryImageBtn.DisabledImage = null;
            this.memoryImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.memoryImageBtn.DocksOnTranslucentParent = false;
            this.memoryImageBtn.EnabledTextColor = System.Drawing.Color.White;
            this.memoryImageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.memoryImageBtn.HoverImage = eSettings.View.MonitoringViewExResource.MemoryIconNormal;
            this.memoryImageBtn.Name = "memoryImageBtn";
            this.memoryImageBtn.NormalImage = eSettings.View.MonitoringViewExResource.MemoryIconNormal;
            this.memoryImageBtn.PressedImage = null;
            this.memoryImageBtn.SetTransparency = false;
            this.memoryImageBtn.Tag = "3";
            this.memoryImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.memoryImageBtn.TextVisible = false;
            this.memoryImageBtn.UseVisualStyleBackColor = true;
            // 
            // networkImageBtn
            // 
            this.networkImageBtn.AccessibleDescription = null;
            this.networkImageBtn.AccessibleName = null;
            resources.ApplyResources(this.networkImageBtn, "networkImageBtn");
            this.networkImageBtn.AppImage = null;
            this.networkImageBtn.AppNameImage = null;
            this.networkImageBtn.AutoResizeWithText = true;
            this.networkImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.networkImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            this.networkImageBtn.ButtonIcon = null;
            this.networkImageBtn.DisabledImage = null;
            this.networkImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.networkImageBtn.DocksOnTranslucentParent = false;
            this.networkImageBtn.EnabledTextColor = System.Drawing.Color.White;
            this.networkImageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.networkImageBtn.HoverImage = eSettings.View.MonitoringViewExResource.NetworkIconNormal;
            this.networkImageBtn.Name = "networkImageBtn";
            this.networkImageBtn.NormalImage = eSettings.View.MonitoringViewExResource.NetworkIconNormal;
            this.networkImageBtn.PressedImage = null;
            this.networkImageBtn.SetTransparency = false;
            this.networkImageBtn.Tag = "2";
            this.networkImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.networkImageBtn.TextVisible = false;
            this.networkImageBtn.UseVisualStyleBackColor = true;
            // 
            // thermalImageBtn
            // 
            this.thermalImageBtn.AccessibleDescription = null;
            this.thermalImageBtn.AccessibleName = null;
            resources.ApplyResources(this.thermalImageBtn, "thermalImageBtn");
            this.thermalImageBtn.AppImage = null;
            this.thermalImageBtn.AppNameImage = null;
            this.thermalImageBtn.AutoResizeWithText = true;
            this.thermalImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.thermalImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            this.thermalImageBtn.ButtonIcon = null;
            this.thermalImageBtn.DisabledImage = null;
            this.thermalImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.thermalImageBtn.DocksOnTranslucentParent = false;
            this.thermalImageBtn.EnabledTextColor = System.Drawing.Color.White;
            this.thermalImageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.thermalImageBtn.HoverImage = eSettings.View.MonitoringViewExResource.ThermalIconNormal;
            this.thermalImageBtn.Name = "thermalImageBtn";
            this.thermalImageBtn.NormalImage = eSettings.View.MonitoringViewExResource.ThermalIconNormal;
            this.thermalImageBtn.PressedImage = null;
            this.thermalImageBtn.SetTransparency = false;
            this.thermalImageBtn.Tag = "1";
            this.thermalImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.thermalImageBtn.TextVisible = false;
            this.thermalImageBtn.UseVisualStyleBackColor = true;
            // 
            // summaryImageBtn
            // 
            this.summaryImageBtn.AccessibleDescription = null;
            this.summaryImageBtn.AccessibleName = null;
            resources.ApplyResources(this.summaryImageBtn, "summaryImageBtn");
            this.summaryImageBtn.AppImage = null;
            this.summaryImageBtn.AppNameImage = null;
            this.summaryImageBtn.AutoResizeWithText = true;
            this.summaryImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.summaryImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            this.summaryImageBtn.ButtonIcon = null;
            this.summaryImageBtn.DisabledImage = null;
            this.summaryImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.summaryImageBtn.DocksOnTranslucentParent = false;
            this.summaryImageBtn.EnabledTextColor = System.Drawing.Color.White;
            this.summaryImageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.summaryImageBtn.HoverImage = eSettings.View.MonitoringViewExResource.MonitoringIconNormal;
            this.summaryImageBtn.Name = "summaryImageBtn";
            this.summaryImageBtn.NormalImage = eSettings.View.MonitoringViewExResource.MonitoringIconNormal;
            this.summaryImageBtn.PressedImage = null;
            this.summaryImageBtn.SetTransparency = false;
            this.summaryImageBtn.Tag = "0";
            this.summaryImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.summaryImageBtn.TextVisible = false;
            this.summaryImageBtn.UseVisualStyleBackColor = true;
            // 
            // bgPictureBox
            // 
            this.bgPictureBox.AccessibleDescription = null;
            this.bgPictureBox.AccessibleName = null;
            resources.ApplyResources(this.bgPictureBox, "bgPictureBox");
            this.bgPictureBox.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionBG;
            this.bgPictureBox.Font = null;
            this.bgPictureBox.ImageLocation = null;
            this.bgPictureBox.Name = "bgPictureBox";
            this.bgPictureBox.TabStop = false;
            // 
            // MonitoringViewEx
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = null;
            this.Controls.Add(this.summaryLabel);
            this.Controls.Add(this.hddLabel);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.hddImageBtn);
            this.Controls.Add(this.memoryLabel);
            this.Controls.Add(this.memoryImageBtn);
            this.Controls.Add(this.networkLabel);
            this.Controls.Add(this.networkImageBtn);
            this.Controls.Add(this.thermalLabel);
            this.Controls.Add(this.thermalImageBtn);
            this.Controls.Add(this.summaryImageBtn);
            this.Controls.Add(this.bgPictureBox);
            this.Name = "MonitoringViewEx";
            ((System.ComponentModel.ISupportInitialize)(this.bgPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private ImageButton summaryImageBtn;
        private ImageButton thermalImageBtn;
        private ImageButton networkImageBtn;
        private ImageButton memoryImageBtn;
        private ImageButton hddImageBtn;
        private Label hddLabel;
        private System.Windows.Forms.Panel panel;
        private Framework.UIComponent.Label summaryLabel;
        private Framework.UIComponent.Label thermalLabel;
        private Framework.UIComponent.Label networkLabel;
        private Framework.UIComponent.Label memoryLabel;
        private System.Windows.Forms.PictureBox bgPictureBox;
    }
}
