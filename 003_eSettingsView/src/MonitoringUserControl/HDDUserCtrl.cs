/*
 * Shows space usage for one drive picked from a drop-down list: used, available and total sizes as
 * text, a pie slice for free space, and the file system. The owner fills the drive list through
 * HDDList, listens to OnHDDSelectedIndexChanges to learn which entry was picked, and then pushes
 * that drive's figures back through the properties. Only setting HDDUsedPercentage refreshes the
 * labels and repaints the pie, so used and total space must be set before it.
 */
using System;
using System.ComponentModel;
using Framework.UIComponent;
using Framework.Utility;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;

namespace eSettings.View.MonitoringUserControl
{
	/// <summary>
	/// HDDUserCtrl summary.
	/// </summary>
	public class HDDUserCtrl : Framework.UIComponent.UserControl
	{
		#region const and field

		#endregion
		
		#region variable member
		/// <summary>
		/// Last figures pushed by the owner, read by ChangeHDDState and the paint handler.
		/// </summary>
		private ulong usedHDDSpace = 0;
		private ulong totalHDDSpace = 0;
		/// <summary>
		/// The pie painter treats this as a fraction from 0 to 1, not as 0 to 100.
		/// </summary>
		private double usedHDDPercent = 0;
        private System.Windows.Forms.PictureBox usagePictureBox;
        private System.Windows.Forms.PictureBox usedPictureBox;
        private System.Windows.Forms.PictureBox AvailPictureBox;
		private Framework.UIComponent.Label availLabel;
		private Framework.UIComponent.Label usedLabel;
		private Framework.UIComponent.Label fsLabel;
		private Framework.UIComponent.Label totalLabel;
		private Framework.UIComponent.ValueLabel usedValueLabel;
        private Framework.UIComponent.ValueLabel availValueLabel;
        private Framework.UIComponent.ValueLabel totalValueLabel;
		private Framework.UIComponent.ComboBox comboBox;
        private System.Windows.Forms.Panel hddPanel;
        private System.Windows.Forms.Panel linePanel;
        private System.ComponentModel.IContainer components = null;
		#endregion

        #region Event
        public event HdDSelectedIndexChangeHandler OnHDDSelectedIndexChanges;
        #endregion

		#region Properties
		public System.Windows.Forms.Control Instance
		{
			get
			{
				return this;
			}
		}

		public ArrayList HDDList
		{
			set
			{
				lock(this)
				{
					// A null list is ignored and leaves the current entries in place; an empty
					// list clears the box and selects nothing.
					if(value != null)
					{
						try
						{
							comboBox.Items.Clear();
							// Each entry is cast to string; if an element is not a string, the
							// cast throws, the empty catch swallows the exception, and the entries
							// added so far stay in the box.
							foreach(string entry in value)
							{
								comboBox.Items.Add(entry);
							}
							if(comboBox.Items.Count > 0)
							{
								comboBox.SelectedIndex = 0;
							}
						}catch(Exception){}
					}
				}
			}
		}

		public UInt64 HDDUsedSpace
		{
			get
			{
				return usedHDDSpace;
			}
			set
			{
				usedHDDSpace = value;
			}
		}

		public UInt64 HDDTotalSpace
		{
			get
			{
				return totalHDDSpace;
			}
			set
			{
				totalHDDSpace = value;
			}
		}

		public double HDDUsedPercentage
		{
			get
			{
				return usedHDDPercent;
			}
			set
			{
				usedHDDPercent = value;
				// This setter is the only place that triggers a refresh, so HDDUsedSpace and
				// HDDTotalSpace must already hold the new values.
				ChangeHDDState();
			}
		}

		public string HDDFileSystem
		{
			set
			{
				Library.Helper.UpdateString(fsLabel, value);
			}
		}
		#endregion

		#region Constructors
		public HDDUserCtrl()
		{
			InitializeComponent();
			ApplySkin();

			// Replaces the designer's HdBg_Avail image, so the whole circle shows the used-space
			// image and the paint handler draws the available slice over it.
			usagePictureBox.Image = MonitoringViewResource.HdBg_Used;
			usagePictureBox.Paint += new System.Windows.Forms.PaintEventHandler(usagePictureBox_Paint);
			comboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
		}
		#endregion

		#region Method

		private void ApplySkin()
		{
			comboBox.SelectedBackColor = Color.Empty;

            // Overrides the designer's colours: Commercial keeps dark blue text with a slate
            // divider, and any other theme turns the text and the divider black.
            if (eAPHelper.GetCurrentUITheme() == Framework.Library.Enum.UIStyle.Commercial)
            {
                fsLabel.ForeColor = usedLabel.ForeColor = availLabel.ForeColor = totalLabel.ForeColor = usedValueLabel.ForeColor = availValueLabel.ForeColor = totalValueLabel.ForeColor = Color.FromArgb(2, 41, 68);
                linePanel.BackColor = Color.FromArgb(80, 108, 124);
            }
            else
            {
                fsLabel.ForeColor = usedLabel.ForeColor = availLabel.ForeColor = totalLabel.ForeColor = usedValueLabel.ForeColor = availValueLabel.ForeColor = totalValueLabel.ForeColor = linePanel.BackColor = Color.Black;
            }
		}

		private void usagePictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(e.ClipRectangle.Width > 0 && e.ClipRectangle.Height > 0)
			{
                using (TextureBrush textureBrush = new TextureBrush(MonitoringViewResource.HdBg_Avail, WrapMode.Tile))
				{
					// The slice starts at -90 degrees (12 o'clock) and sweeps clockwise by the
					// free fraction: with usedHDDPercent at 0.25 the sweep is 0.75 × 360 = 270
					// degrees, which leaves a 90-degree used wedge.
					e.Graphics.FillPie(textureBrush, usagePictureBox.ClientRectangle, (float)-90, (float)(1 - usedHDDPercent) * (float)360);
				}
			}
		}

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(OnHDDSelectedIndexChanges != null)
			{
				// Passes only the combo index, which the owner maps back to its own drive list.
				OnHDDSelectedIndexChanges(comboBox.SelectedIndex);
			}
		}

		private void ChangeHDDState()
		{
			// Unsigned subtraction that expects used not to exceed total; for example, a total of
			// 500 GB and 200 GB used give 300 GB available.
			UInt64 availHDDSpace = totalHDDSpace - usedHDDSpace;
            Library.Helper.UpdateString(usedValueLabel, string.Format(" {0}", Library.FormattedString.SizeString((double)usedHDDSpace, Library.SizeEnum.GB)));
            Library.Helper.UpdateString(availValueLabel, string.Format(" {0}", Library.FormattedString.SizeString((double)availHDDSpace, Library.SizeEnum.GB)));
			Library.Helper.UpdateString(totalValueLabel, string.Format(" {0}", Library.FormattedString.SizeString((double)totalHDDSpace, Library.SizeEnum.GB)));
			// Invalidate schedules usagePictureBox_Paint, which redraws the pie with the new
			// percentage.
			usagePictureBox.Invalidate();
		}

		
		#endregion

        #region Component Designer generated code
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HDDUserCtrl));
            this.usagePictureBox = new System.Windows.Forms.PictureBox();
            this.hddPanel = new System.Windows.Forms.Panel();
            this.linePanel = new System.Windows.Forms.Panel();
            this.totalValueLabel = new Framework.UIComponent.ValueLabel();
            this.totalLabel = new Framework.UIComponent.Label();
            this.availValueLabel = new Framework.UIComponent.ValueLabel();
            this.usedValueLabel = new Framework.UIComponent.ValueLabel();
            this.availLabel = new Framework.UIComponent.Label();
            this.usedLabel = new Framework.UIComponent.Label();
            this.AvailPictureBox = new System.Windows.Forms.PictureBox();
            this.usedPictureBox = new System.Windows.Forms.PictureBox();
            this.comboBox = new Framework.UIComponent.ComboBox();
            this.fsLabel = new Framework.UIComponent.Label();
            ((System.ComponentModel.ISupportInitialize)(this.usagePictureBox)).BeginInit();
            this.hddPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AvailPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usedPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // usagePictureBox
            // 
            this.usagePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.usagePictureBox.Image = MonitoringViewResource.HdBg_Avail;
            resources.ApplyResources(this.usagePictureBox, "usagePictureBox");
            this.usagePictureBox.Name = "usagePictureBox";
            this.usagePictureBox.TabStop = false;
            // 
            // hddPanel
            // 
            resources.ApplyResources(this.hddPanel, "hddPanel");
            this.hddPanel.BackColor = System.Drawing.Color.FromArgb(229,236,239);
            this.hddPanel.Controls.Add(this.linePanel);
            this.hddPanel.Controls.Add(this.totalValueLabel);
            this.hddPanel.Controls.Add(this.totalLabel);
            this.hddPanel.Controls.Add(this.availValueLabel);
            this.hddPanel.Controls.Add(this.usedValueLabel);
            this.hddPanel.Controls.Add(this.availLabel);
            this.hddPanel.Controls.Add(this.usedLabel);
            this.hddPanel.Controls.Add(this.AvailPictureBox);
            this.hddPanel.Controls.Add(this.usedPictureBox);
            this.hddPanel.Controls.Add(this.comboBox);
            this.hddPanel.Controls.Add(this.fsLabel);
            this.hddPanel.Controls.Add(this.usagePictureBox);
            this.hddPanel.Name = "hddPanel";
            // 
            // linePanel
            // 
            this.linePanel.BackColor = System.Drawing.Color.FromArgb(80, 108, 124);
            resources.ApplyResources(this.linePanel, "linePanel");
            this.linePanel.Name = "linePanel";
            // 
            // totalValueLabel
            // 
            this.totalValueLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
            resources.ApplyResources(this.totalValueLabel, "totalValueLabel");
            this.totalValueLabel.ForeColor = System.Drawing.Color.White;
            this.totalValueLabel.LebelCornerRadius = 4;
            this.totalValueLabel.Name = "totalValueLabel";
            // 
            // totalLabel
            // 
            this.totalLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
            this.totalLabel.DrawLine = false;
            this.totalLabel.EllipsisWord = false;
            this.totalLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.totalLabel, "totalLabel");
            this.totalLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.totalLabel.Image = null;
            this.totalLabel.ImageCount = -1;
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.SecondImage = null;
            this.totalLabel.SetTransparency = false;
            this.totalLabel.Sizable = false;
            this.totalLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Middle;
            this.totalLabel.ThirdImage = null;
            // 
            // availValueLabel
            // 
            this.availValueLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
            resources.ApplyResources(this.availValueLabel, "availValueLabel");
            this.availValueLabel.ForeColor = System.Drawing.Color.White;
            this.availValueLabel.LebelCornerRadius = 4;
            this.availValueLabel.Name = "availValueLabel";
            // 
            // usedValueLabel
            // 
            this.usedValueLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
            resources.ApplyResources(this.usedValueLabel, "usedValueLabel");
            this.usedValueLabel.ForeColor = System.Drawing.Color.White;
            this.usedValueLabel.LebelCornerRadius = 4;
            this.usedValueLabel.Name = "usedValueLabel";
            // 
            // availLabel
            // 
            this.availLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
            this.availLabel.DrawLine = false;
            this.availLabel.EllipsisWord = false;
            this.availLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.availLabel, "availLabel");
            this.availLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.availLabel.Image = null;
            this.availLabel.ImageCount = -1;
            this.availLabel.Name = "availLabel";
            this.availLabel.SecondImage = null;
            this.availLabel.SetTransparency = false;
            this.availLabel.Sizable = false;
            this.availLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Middle;
            this.availLabel.ThirdImage = null;
            // 
            // usedLabel
            // 
            this.usedLabel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
            this.usedLabel.DrawLine = false;
            this.usedLabel.EllipsisWord = false;
            this.usedLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.usedLabel, "usedLabel");
            this.usedLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.usedLabel.Image = null;
            this.usedLabel.ImageCount = -1;
            this.usedLabel.Name = "usedLabel";
            this.usedLabel.SecondImage = null;
            this.usedLabel.SetTransparency = false;
            this.usedLabel.Sizable = false;
            this.usedLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Middle;
            this.usedLabel.ThirdImage = null;
            // 
            // AvailPictureBox
            // 
            this.AvailPictureBox.Image = MonitoringViewResource.AvailHdPic;
            resources.ApplyResources(this.AvailPictureBox, "AvailPictureBox");
            this.AvailPictureBox.Name = "AvailPictureBox";
            this.AvailPictureBox.TabStop = false;
            // 
            // usedPictureBox
            // 
            this.usedPictureBox.Image = MonitoringViewResource.UsedHdPic;
            resources.ApplyResources(this.usedPictureBox, "usedPictureBox");
            this.usedPictureBox.Name = "usedPictureBox";
            this.usedPictureBox.TabStop = false;
            // 
            // comboBox
            // 
            this.comboBox.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
            this.comboBox.DroppedDown = false;
            resources.ApplyResources(this.comboBox, "comboBox");
            this.comboBox.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.comboBox.ImageCount = 0;
            this.comboBox.MaxDropDownItems = 8;
            this.comboBox.MouseEntered = false;
            this.comboBox.Name = "comboBox";
            this.comboBox.SelectedBackColor = System.Drawing.Color.FromArgb(78, 193, 251);
            this.comboBox.SelectedIndex = -1;
            // 
            // fsLabel
            // 
            this.fsLabel.BackColor = System.Drawing.Color.Transparent;
            this.fsLabel.DrawLine = false;
            this.fsLabel.EllipsisWord = false;
            this.fsLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.fsLabel, "fsLabel");
            this.fsLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.fsLabel.Image = null;
            this.fsLabel.ImageCount = -1;
            this.fsLabel.Name = "fsLabel";
            this.fsLabel.SecondImage = null;
            this.fsLabel.SetTransparency = false;
            this.fsLabel.Sizable = false;
            this.fsLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Middle;
            this.fsLabel.ThirdImage = null;
            // 
            // HDDUserCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.hddPanel);
            this.Name = "HDDUserCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.usagePictureBox)).EndInit();
            this.hddPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AvailPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usedPictureBox)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
		#endregion

	}

}
