namespace eSettings.View.MonitoringUserControl
{
	partial class ThermalUserCtrl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThermalUserCtrl));
			this.cpuPanel = new System.Windows.Forms.Panel();
			this.cpuNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.cpuLimitLabel = new Framework.UIComponent.Label();
			this.cpuFanSpeedValueLabel = new Framework.UIComponent.ValueLabel();
			this.cpuTemperatureValueLabel = new Framework.UIComponent.ValueLabel();
			this.cpuFanSpeedLabel = new Framework.UIComponent.Label();
			this.cpuTemperatureLabel = new Framework.UIComponent.Label();
			this.cpuLabel = new Framework.UIComponent.Label();
			this.systemPanel = new System.Windows.Forms.Panel();
			this.systemNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.systemLimitLabel = new Framework.UIComponent.Label();
			this.systemFanSpeedValueLabel = new Framework.UIComponent.ValueLabel();
			this.systemTemperatureValueLabel = new Framework.UIComponent.ValueLabel();
			this.systemFanSpeedLabel = new Framework.UIComponent.Label();
			this.systemTemperatureLabel = new Framework.UIComponent.Label();
			this.systemLabel = new Framework.UIComponent.Label();
			this.cpuPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cpuNumericUpDown)).BeginInit();
			this.systemPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.systemNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// cpuPanel
			// 
			this.cpuPanel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			this.cpuPanel.Controls.Add(this.cpuNumericUpDown);
			this.cpuPanel.Controls.Add(this.cpuLimitLabel);
			this.cpuPanel.Controls.Add(this.cpuFanSpeedValueLabel);
			this.cpuPanel.Controls.Add(this.cpuTemperatureValueLabel);
			this.cpuPanel.Controls.Add(this.cpuFanSpeedLabel);
			this.cpuPanel.Controls.Add(this.cpuTemperatureLabel);
			this.cpuPanel.Controls.Add(this.cpuLabel);
			resources.ApplyResources(this.cpuPanel, "cpuPanel");
			this.cpuPanel.Name = "cpuPanel";
			// 
			// cpuNumericUpDown
			// 
			resources.ApplyResources(this.cpuNumericUpDown, "cpuNumericUpDown");
			this.cpuNumericUpDown.Name = "cpuNumericUpDown";
			// 
			// cpuLimitLabel
			// 
			this.cpuLimitLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			this.cpuLimitLabel.DrawLine = false;
			this.cpuLimitLabel.EllipsisWord = false;
			this.cpuLimitLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
			resources.ApplyResources(this.cpuLimitLabel, "cpuLimitLabel");
			this.cpuLimitLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
			this.cpuLimitLabel.Image = null;
			this.cpuLimitLabel.ImageCount = -1;
			this.cpuLimitLabel.Name = "cpuLimitLabel";
			this.cpuLimitLabel.SecondImage = null;
			this.cpuLimitLabel.SetTransparency = false;
			this.cpuLimitLabel.Sizable = false;
			this.cpuLimitLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
			this.cpuLimitLabel.ThirdImage = null;
			// 
			// cpuFanSpeedValueLabel
			// 
			this.cpuFanSpeedValueLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			resources.ApplyResources(this.cpuFanSpeedValueLabel, "cpuFanSpeedValueLabel");
			this.cpuFanSpeedValueLabel.ForeColor = System.Drawing.Color.White;
			this.cpuFanSpeedValueLabel.LebelCornerRadius = 4;
			this.cpuFanSpeedValueLabel.Name = "cpuFanSpeedValueLabel";
			// 
			// cpuTemperatureValueLabel
			// 
			this.cpuTemperatureValueLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			resources.ApplyResources(this.cpuTemperatureValueLabel, "cpuTemperatureValueLabel");
			this.cpuTemperatureValueLabel.ForeColor = System.Drawing.Color.White;
			this.cpuTemperatureValueLabel.LebelCornerRadius = 4;
			this.cpuTemperatureValueLabel.Name = "cpuTemperatureValueLabel";
			// 
			// cpuFanSpeedLabel
			// 
			this.cpuFanSpeedLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			this.cpuFanSpeedLabel.DrawLine = false;
			this.cpuFanSpeedLabel.EllipsisWord = false;
			this.cpuFanSpeedLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
			resources.ApplyResources(this.cpuFanSpeedLabel, "cpuFanSpeedLabel");
			this.cpuFanSpeedLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
			this.cpuFanSpeedLabel.Image = null;
			this.cpuFanSpeedLabel.ImageCount = -1;
			this.cpuFanSpeedLabel.Name = "cpuFanSpeedLabel";
			this.cpuFanSpeedLabel.SecondImage = null;
			this.cpuFanSpeedLabel.SetTransparency = false;
			this.cpuFanSpeedLabel.Sizable = false;
			this.cpuFanSpeedLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
			this.cpuFanSpeedLabel.ThirdImage = null;
			// 
			// cpuTemperatureLabel
			// 
			this.cpuTemperatureLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			this.cpuTemperatureLabel.DrawLine = false;
			this.cpuTemperatureLabel.EllipsisWord = false;
			this.cpuTemperatureLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
			resources.ApplyResources(this.cpuTemperatureLabel, "cpuTemperatureLabel");
			this.cpuTemperatureLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
			this.cpuTemperatureLabel.Image = null;
			this.cpuTemperatureLabel.ImageCount = -1;
			this.cpuTemperatureLabel.Name = "cpuTemperatureLabel";
			this.cpuTemperatureLabel.SecondImage = null;
			this.cpuTemperatureLabel.SetTransparency = false;
			this.cpuTemperatureLabel.Sizable = false;
			this.cpuTemperatureLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
			this.cpuTemperatureLabel.ThirdImage = null;
			// 
			// cpuLabel
			// 
			this.cpuLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			this.cpuLabel.DrawLine = false;
			this.cpuLabel.EllipsisWord = false;
			this.cpuLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
			resources.ApplyResources(this.cpuLabel, "cpuLabel");
			this.cpuLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
			this.cpuLabel.Image = null;
			this.cpuLabel.ImageCount = -1;
			this.cpuLabel.Name = "cpuLabel";
			this.cpuLabel.SecondImage = null;
			this.cpuLabel.SetTransparency = false;
			this.cpuLabel.Sizable = false;
			this.cpuLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
			this.cpuLabel.ThirdImage = null;
			// 
			// systemPanel
			// 
			this.systemPanel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			this.systemPanel.Controls.Add(this.systemNumericUpDown);
			this.systemPanel.Controls.Add(this.systemLimitLabel);
			this.systemPanel.Controls.Add(this.systemFanSpeedValueLabel);
			this.systemPanel.Controls.Add(this.systemTemperatureValueLabel);
			this.systemPanel.Controls.Add(this.systemFanSpeedLabel);
			this.systemPanel.Controls.Add(this.systemTemperatureLabel);
			this.systemPanel.Controls.Add(this.systemLabel);
			resources.ApplyResources(this.systemPanel, "systemPanel");
			this.systemPanel.Name = "systemPanel";
			// 
			// systemNumericUpDown
			// 
			resources.ApplyResources(this.systemNumericUpDown, "systemNumericUpDown");
			this.systemNumericUpDown.Name = "systemNumericUpDown";
			// 
			// systemLimitLabel
			// 
			this.systemLimitLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			this.systemLimitLabel.DrawLine = false;
			this.systemLimitLabel.EllipsisWord = false;
			this.systemLimitLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
			resources.ApplyResources(this.systemLimitLabel, "systemLimitLabel");
			this.systemLimitLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
			this.systemLimitLabel.Image = null;
			this.systemLimitLabel.ImageCount = -1;
			this.systemLimitLabel.Name = "systemLimitLabel";
			this.systemLimitLabel.SecondImage = null;
			this.systemLimitLabel.SetTransparency = false;
			this.systemLimitLabel.Sizable = false;
			this.systemLimitLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
			this.systemLimitLabel.ThirdImage = null;
			// 
			// systemFanSpeedValueLabel
			// 
			this.systemFanSpeedValueLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			resources.ApplyResources(this.systemFanSpeedValueLabel, "systemFanSpeedValueLabel");
			this.systemFanSpeedValueLabel.ForeColor = System.Drawing.Color.White;
			this.systemFanSpeedValueLabel.LebelCornerRadius = 4;
			this.systemFanSpeedValueLabel.Name = "systemFanSpeedValueLabel";
			// 
			// systemTemperatureValueLabel
			// 
			this.systemTemperatureValueLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			resources.ApplyResources(this.systemTemperatureValueLabel, "systemTemperatureValueLabel");
			this.systemTemperatureValueLabel.ForeColor = System.Drawing.Color.White;
			this.systemTemperatureValueLabel.LebelCornerRadius = 4;
			this.systemTemperatureValueLabel.Name = "systemTemperatureValueLabel";
			// 
			// systemFanSpeedLabel
			// 
			this.systemFanSpeedLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			this.systemFanSpeedLabel.DrawLine = false;
			this.systemFanSpeedLabel.EllipsisWord = false;
			this.systemFanSpeedLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
			resources.ApplyResources(this.systemFanSpeedLabel, "systemFanSpeedLabel");
			this.systemFanSpeedLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
			this.systemFanSpeedLabel.Image = null;
			this.systemFanSpeedLabel.ImageCount = -1;
			this.systemFanSpeedLabel.Name = "systemFanSpeedLabel";
			this.systemFanSpeedLabel.SecondImage = null;
			this.systemFanSpeedLabel.SetTransparency = false;
			this.systemFanSpeedLabel.Sizable = false;
			this.systemFanSpeedLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
			this.systemFanSpeedLabel.ThirdImage = null;
			// 
			// systemTemperatureLabel
			// 
			this.systemTemperatureLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			this.systemTemperatureLabel.DrawLine = false;
			this.systemTemperatureLabel.EllipsisWord = false;
			this.systemTemperatureLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
			resources.ApplyResources(this.systemTemperatureLabel, "systemTemperatureLabel");
			this.systemTemperatureLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
			this.systemTemperatureLabel.Image = null;
			this.systemTemperatureLabel.ImageCount = -1;
			this.systemTemperatureLabel.Name = "systemTemperatureLabel";
			this.systemTemperatureLabel.SecondImage = null;
			this.systemTemperatureLabel.SetTransparency = false;
			this.systemTemperatureLabel.Sizable = false;
			this.systemTemperatureLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
			this.systemTemperatureLabel.ThirdImage = null;
			// 
			// systemLabel
			// 
			this.systemLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
			this.systemLabel.DrawLine = false;
			this.systemLabel.EllipsisWord = false;
			this.systemLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
			resources.ApplyResources(this.systemLabel, "systemLabel");
			this.systemLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
			this.systemLabel.Image = null;
			this.systemLabel.ImageCount = -1;
			this.systemLabel.Name = "systemLabel";
			this.systemLabel.SecondImage = null;
			this.systemLabel.SetTransparency = false;
			this.systemLabel.Sizable = false;
			this.systemLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
			this.systemLabel.ThirdImage = null;
			// 
			// ThermalUserCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
			this.Controls.Add(this.systemPanel);
			this.Controls.Add(this.cpuPanel);
			this.Name = "ThermalUserCtrl";
			this.cpuPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cpuNumericUpDown)).EndInit();
			this.systemPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.systemNumericUpDown)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel cpuPanel;
		private System.Windows.Forms.Panel systemPanel;
		private Framework.UIComponent.Label cpuLabel;
		private Framework.UIComponent.Label cpuTemperatureLabel;
		private Framework.UIComponent.Label cpuFanSpeedLabel;
		private Framework.UIComponent.Label cpuLimitLabel;
		private Framework.UIComponent.Label systemLabel;
		private Framework.UIComponent.Label systemTemperatureLabel;
		private Framework.UIComponent.Label systemFanSpeedLabel;
		private Framework.UIComponent.Label systemLimitLabel;
		private Framework.UIComponent.ValueLabel cpuTemperatureValueLabel;
		private Framework.UIComponent.ValueLabel cpuFanSpeedValueLabel;
		private Framework.UIComponent.ValueLabel systemFanSpeedValueLabel;
		private Framework.UIComponent.ValueLabel systemTemperatureValueLabel;
		private System.Windows.Forms.NumericUpDown cpuNumericUpDown;
		private System.Windows.Forms.NumericUpDown systemNumericUpDown;
	}
}
