/*
 * Asks for the current password before it is removed, using a label and a text box on the
 * two-button template. Password returns the typed text as it is. The left button, which is also
 * the Accept button for Enter, sets DialogResult.OK and closes. The right button, which is also
 * the Cancel button for Esc, closes the form and carries the Cancel result set on it in the
 * designer. Callers tell confirmation from cancellation by the DialogResult.
 */
namespace eSettings.View
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// <remarks>
    /// <para>description: a dialog when user invoke remove password</para>  
    /// </remarks>
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public class RemovePasswordDialog : DialogTemplate
    {
        private System.Windows.Forms.Label lableOriginalPassword;
        private Alririo.Empowering.Windows.Forms.TextBox txtOriginalPassword;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// <remarks>
        /// Constructor. Init and/or set value to localized resource and global variables.
        /// </remarks>
        /// </summary>
        public RemovePasswordDialog()
        {
            // Must run before the color assignment, which needs the label and text box to exist.
            // The Workstation appearance model gets black text; any other model gets the fixed RGB
            // color that the designer also sets.
            InitializeComponent();

            //Chage the fore color after onload
            lableOriginalPassword.ForeColor = txtOriginalPassword.ForeColor = eSettings.Library.Common.AppearanceChange == eSettings.Library.Common.ModelEnum.Workstation ? Color.Black : Color.FromArgb(3, 62, 104);
            
        }

        /// <summary>
        /// <remarks>
        /// 取得输入的原密码
        /// </remarks>
        /// </summary>
        //原密碼
        public string Password
        {
            get
            {
                // Returns the raw text with no trimming or validation. An empty box gives an empty
                // string, and OK can still be chosen with it.
                return txtOriginalPassword.Text;
            }
        }

        /// <summary>
        /// <remarks>
        /// Clean-up any used resource explicitly
        /// </remarks>
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resource; false to release only unmanaged resource.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// <remarks>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </remarks>
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemovePasswordDialog));
            this.lableOriginalPassword = new System.Windows.Forms.Label();
            this.txtOriginalPassword = new Alririo.Empowering.Windows.Forms.TextBox();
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
            // lableOriginalPassword
            // 
            resources.ApplyResources(this.lableOriginalPassword, "lableOriginalPassword");
            this.lableOriginalPassword.BackColor = System.Drawing.Color.Transparent;
            this.lableOriginalPassword.Name = "lableOriginalPassword";
            // 
            // txtOriginalPassword
            // 
            resources.ApplyResources(this.txtOriginalPassword, "txtOriginalPassword");
            this.txtOriginalPassword.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.txtOriginalPassword.Name = "txtOriginalPassword";
            // 
            // RemovePasswordDialog
            // 
            this.AcceptButton = this.leftButton;
            this.CancelButton = this.rightButton;
            this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtOriginalPassword);
            this.Controls.Add(this.lableOriginalPassword);
            this.LeftButtonVisible = true;
            this.Name = "RemovePasswordDialog";
            this.RightButtonVisible = true;
            this.ShowInTaskbar = false;
            this.leftButtonClickHandler += new System.EventHandler(this.leftButton_Click);
            this.rightButtonClickHandler += new System.EventHandler(this.rightButton_Click);
            this.Controls.SetChildIndex(this.leftButton, 0);
            this.Controls.SetChildIndex(this.rightButton, 0);
            this.Controls.SetChildIndex(this.lableOriginalPassword, 0);
            this.Controls.SetChildIndex(this.txtOriginalPassword, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// <remarks>
        /// left button click event 
        /// </remarks>
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void leftButton_Click(object sender, EventArgs e)
        {
            // Sets OK before closing, with no check of the typed text, so the caller always sees a
            // confirmation from this button.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// <remarks>
        /// right button click event 
        /// </remarks>
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">event args</param>
        private void rightButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
                                        
    }
}
