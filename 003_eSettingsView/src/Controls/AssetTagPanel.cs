/*
 * Shows a description label, followed by an asset tag value and an edit button whose clicks are
 * passed on as EditButtonClick. Setting a non-blank tag hides and disables the button unless
 * AssetTagEditEnabledAlways is true. Both setters go through Common's helpers, so they marshal
 * onto the control's UI thread when needed. On each layout pass the button is right-aligned, the
 * value is narrowed so it stops before the button, and the value is centred vertically beside the
 * description.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Alririo.Empowering.Windows.Forms;

using log4net;

namespace eSettings.View.Controls
{
	/// <summary>
	/// Summary description for AssetTagPanel.
	/// </summary>
	public class AssetTagPanel : System.Windows.Forms.UserControl
	{
		private Alririo.Empowering.Windows.Forms.Button assetTagEdit;
		private Alririo.Empowering.Windows.Forms.Label description;				// Title
		private System.Windows.Forms.Label assetTagValue;

		private static readonly log4net.ILog logger = log4net.LogManager.GetLogger("AssetTagPanel");
		/// <summary>
		/// Layout gaps in pixels: the space after the description, the space kept before the edit
		/// button, and the height given to a narrowed value.
		/// </summary>
		private static readonly int valueOffset = 10;
		private static readonly int editButtonOffset = 6;
		private static readonly int valueHeight = 20;

		/// <summary>
		/// When true, TagText leaves the edit button as it is even after a non-blank tag is set.
		/// </summary>
		private bool assetTagEditEnabledAlways = false;
        private System.Windows.Forms.Panel panelUpper;
        private System.Windows.Forms.Panel panelBottom;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		[Category("Action")]
		public event System.EventHandler EditButtonClick;

		public AssetTagPanel()
		{
			InitializeComponent();

            if (eSettings.Library.Common.AppearanceChange == eSettings.Library.Common.ModelEnum.SlimHiBatt)
            {
                description.ForeColor = Color.Black;
                assetTagValue.ForeColor = Color.Black;

                this.panelUpper.BackColor = eSettings.Library.Common.UpperLine;
                this.panelBottom.BackColor = eSettings.Library.Common.BottomLine;
            }
		}

		public string TagText
		{
			set
			{
				Common.UpdateString(assetTagValue, value);
				// Control.Invoke waits for the UI thread, so the Text check below already sees the
				// new value from any thread. A tag that is empty or only whitespace leaves the
				// button unchanged.
				logger.Info(String.Format("Asset tag set to ]{0}[", value));
				// Disable button if text is available
				if (!assetTagEditEnabledAlways && assetTagValue.Text != null && assetTagValue.Text.Trim().Length > 0)
				{
					Common.UpdateEnabled(assetTagEdit, false);
					Common.UpdateVisible(assetTagEdit, false);
				}
			}
		}

		public bool EditButtonEnabled
		{
			set
			{
				Common.UpdateVisible(assetTagEdit, value);
				Common.UpdateEnabled(assetTagEdit, value);
			}
		}

		public bool AssetTagEditEnabledAlways
		{
			set { assetTagEditEnabledAlways = value; }
			get { return assetTagEditEnabledAlways; }
		}
	
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
#pragma warning disable 1591
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetTagPanel));
            this.assetTagEdit = new Alririo.Empowering.Windows.Forms.Button();
            this.description = new Alririo.Empowering.Windows.Forms.Label();
            this.assetTagValue = new System.Windows.Forms.Label();
            this.panelUpper = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // assetTagEdit
            // 
            this.assetTagEdit.AccessibleDescription = null;
            this.assetTagEdit.AccessibleName = null;
            resources.ApplyResources(this.assetTagEdit, "assetTagEdit");
            this.assetTagEdit.AutoResizeWithText = true;
            this.assetTagEdit.BackColor = System.Drawing.SystemColors.Control;
            this.assetTagEdit.BackgroundImage = null;
            this.assetTagEdit.ButtonIcon = null;
            this.assetTagEdit.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.assetTagEdit.ForeColor = System.Drawing.Color.Black;
            this.assetTagEdit.Name = "assetTagEdit";
            this.assetTagEdit.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.assetTagEdit.UseVisualStyleBackColor = false;
            this.assetTagEdit.Click += new System.EventHandler(this.assetTagEdit_Click);
            // 
            // description
            // 
            this.description.AccessibleDescription = null;
            this.description.AccessibleName = null;
            resources.ApplyResources(this.description, "description");
            this.description.BackColor = System.Drawing.Color.Transparent;
            this.description.DrawLine = false;
            this.description.ForeColor = System.Drawing.Color.Black;
            this.description.Image = null;
            this.description.Image2 = null;
            this.description.ImageCount = 0;
            this.description.Name = "description";
            // 
            // assetTagValue
            // 
            this.assetTagValue.AccessibleDescription = null;
            this.assetTagValue.AccessibleName = null;
            resources.ApplyResources(this.assetTagValue, "assetTagValue");
            this.assetTagValue.BackColor = System.Drawing.Color.Transparent;
            this.assetTagValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.assetTagValue.Name = "assetTagValue";
            // 
            // panelUpper
            // 
            this.panelUpper.AccessibleDescription = null;
            this.panelUpper.AccessibleName = null;
            resources.ApplyResources(this.panelUpper, "panelUpper");
            this.panelUpper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
            this.panelUpper.BackgroundImage = null;
            this.panelUpper.Font = null;
            this.panelUpper.Name = "panelUpper";
            // 
            // panelBottom
            // 
            this.panelBottom.AccessibleDescription = null;
            this.panelBottom.AccessibleName = null;
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.panelBottom.BackgroundImage = null;
            this.panelBottom.Font = null;
            this.panelBottom.Name = "panelBottom";
            // 
            // AssetTagPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelUpper);
            this.Controls.Add(this.assetTagEdit);
            this.Controls.Add(this.description);
            this.Controls.Add(this.assetTagValue);
            this.Font = null;
            this.Name = "AssetTagPanel";
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.AssetTagPanel_Layout);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
#pragma warning restore 1591
		#endregion

		private void assetTagEdit_Click(object sender, System.EventArgs e)
		{
			if (EditButtonClick != null)
				EditButtonClick(sender, e);
		}

		private void AssetTagPanel_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Set to auto size then reset the size to get the string size to work out
			assetTagValue.AutoSize = true;
			assetTagValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// The trailing space is added only once, and the EndsWith check stops repeated layout
			// passes from adding more.
			if (!assetTagValue.Text.EndsWith(" "))
				assetTagValue.Text = assetTagValue.Text + " ";

			assetTagEdit.Location = new Point(this.Size.Width - assetTagEdit.Size.Width, assetTagEdit.Location.Y);

			// Check length of textbox and edit button. 
			if (assetTagEdit.Enabled)
			{
				// Example: button at X 300 and value at X 120 give xpos 300 - 120 - 6 = 174, so a
				// wider value is fixed to 174 by 20 pixels.
				int xpos = assetTagEdit.Location.X - assetTagValue.Location.X - editButtonOffset;

				if (assetTagValue.Size.Width > xpos)
				{
					assetTagValue.AutoSize = false;
					assetTagValue.Size = new Size(xpos, valueHeight);
				}
			}

			// Vertical align value with description field	
			int y = description.Location.Y;
			// Example: a description 24 pixels high and a value 20 pixels high give an offset of
			// +2, which the -2 below cancels.
			y += (description.Size.Height - assetTagValue.Size.Height) / 2;

			assetTagValue.Location = new Point(description.Location.X + description.Size.Width + valueOffset, y - 2);
		}
	}
}
