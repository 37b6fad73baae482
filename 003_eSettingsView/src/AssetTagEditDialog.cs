/*
 * Edits an asset tag in a text box on the two-button template and returns the typed text through
 * AssetTag. The left button, which is also the Accept button, sets DialogResult.OK only when the
 * box is not empty, then closes. The right button, which is also the Cancel button, just closes.
 * Callers should treat only an OK result as a new tag.
 */
namespace eSettings.View
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Resources;
    using System.ComponentModel;
    using Alririo.Empowering.Windows.Forms;

    [System.ComponentModel.ToolboxItem(true)]
    public class AssetTagEditDialog : DialogTemplate
    {
        private System.Windows.Forms.Label assetTagNotice;
        private System.Windows.Forms.Label assetTag;
        private Alririo.Empowering.Windows.Forms.TextBox assetTagInput;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.Container components = null;

        //color for control foreground
        private static System.Drawing.Color textColor = System.Drawing.Color.Empty;
        
        public AssetTagEditDialog()
        {
            InitializeComponent();

            // textColor is static, so each new dialog overwrites it for all instances. It is
            // recomputed from the appearance model every time, before being applied to the three
            // labels and the input.
            textColor = eSettings.Library.Common.AppearanceChange == eSettings.Library.Common.ModelEnum.Workstation ? System.Drawing.Color.Black : System.Drawing.Color.FromArgb(3, 62, 104);
            
            assetTagNotice.ForeColor = assetTag.ForeColor = label1.ForeColor
                = assetTagInput.ForeColor = textColor;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetTagEditDialog));

            this.assetTag = new System.Windows.Forms.Label();
            this.assetTagNotice = new System.Windows.Forms.Label();
            this.assetTagInput = new Alririo.Empowering.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // leftButton
            // 
            resources.ApplyResources(this.leftButton, "leftButton");
            // 
            // rightButton
            // 
            this.rightButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.rightButton, "rightButton");
            // 
            // assetTag
            // 
            this.assetTag.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.assetTag, "assetTag");
            this.assetTag.Name = "assetTag";
            // 
            // assetTagNotice
            // 
            this.assetTagNotice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.assetTagNotice, "assetTagNotice");
            this.assetTagNotice.Name = "assetTagNotice";
            // 
            // assetTagInput
            // 
            resources.ApplyResources(this.assetTagInput, "assetTagInput");
            this.assetTagInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.assetTagInput.Name = "assetTagInput";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // AssetTagEditDialog
            // 
            this.AcceptButton = this.leftButton;
            this.CancelButton = this.rightButton;
            this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label1);
            this.Controls.Add(this.assetTagInput);
            this.Controls.Add(this.assetTagNotice);
            this.Controls.Add(this.assetTag);
            this.LeftButtonVisible = true;
            this.Name = "AssetTagEditDialog";
            this.RightButtonVisible = true;
            this.ShowInTaskbar = false;
            this.leftButtonClickHandler += new System.EventHandler(this.btnOK_Click);
            this.rightButtonClickHandler += new System.EventHandler(this.btnCancel_Click);
            this.Controls.SetChildIndex(this.leftButton, 0);
            this.Controls.SetChildIndex(this.rightButton, 0);
            this.Controls.SetChildIndex(this.assetTag, 0);
            this.Controls.SetChildIndex(this.assetTagNotice, 0);
            this.Controls.SetChildIndex(this.assetTagInput, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty box closes without OK, but a box holding only spaces counts as input.
            if (this.assetTagInput.Text != "")
            {
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }
        /// <summary>
        /// The asset tag entered by the user.
        /// </summary>
        public string AssetTag
        {
            get
            {
                return this.assetTagInput.Text;
            }
        }

        private void assetTag_Click(object sender, EventArgs e)
        {

        }
    }
}
