/*
 * Shows a notice made of two localized labels, an icon and a single button. It is built on the
 * Dialog base class, not on the two-button template. All text, sizes and positions come from the
 * form's resources. Only the label text color is set in code, chosen by the appearance model after
 * the controls exist. The button's only action is to close the form.
 */
namespace Alririo.Empowering.eSettings.Views
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Alririo.Empowering.Windows.Forms;

    public class MSGLANScope : Dialog
    {
        #region Member Variables
        private Alririo.Empowering.Windows.Forms.Button btn_Yes;
        /// <summary>
        /// label_Desp1 and label_Desp2 both get the same foreground color in the constructor, which
        /// replaces the designer's fixed color when the appearance model is Workstation.
        /// </summary>
        private Alririo.Empowering.Windows.Forms.Label label_Desp2;
        private Alririo.Empowering.Windows.Forms.Label label_Desp1;
        private System.Windows.Forms.PictureBox picBox_Icon;
        private System.ComponentModel.Container components = null;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Init and/or set value to localized resource and global variables.
        /// </summary>
        public MSGLANScope()
        {
            //Init definition of member variable in partial class that generated from designer 
            InitializeComponent();
                        
            //change the fore color after onload
            label_Desp1.ForeColor = label_Desp2.ForeColor = global::eSettings.Library.Common.AppearanceChange == global::eSettings.Library.Common.ModelEnum.Workstation ? Color.Black : Color.FromArgb(3, 62, 104);

            return;
        }

        /// <summary>
        /// Clean-up any used resource explicitly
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

        #endregion

        #region Component Designer Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MSGLANScope));
            this.btn_Yes = new Alririo.Empowering.Windows.Forms.Button();
            this.label_Desp2 = new Alririo.Empowering.Windows.Forms.Label();
            this.label_Desp1 = new Alririo.Empowering.Windows.Forms.Label();
            this.picBox_Icon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Yes
            // 
            this.btn_Yes.AutoResizeWithText = true;
            this.btn_Yes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.btn_Yes.ButtonIcon = null;
            this.btn_Yes.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(142)))), ((int)(((byte)(170)))));
            resources.ApplyResources(this.btn_Yes, "btn_Yes");
            this.btn_Yes.ForeColor = System.Drawing.Color.White;
            this.btn_Yes.Name = "btn_Yes";
            this.btn_Yes.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btn_Yes.UseVisualStyleBackColor = false;
            this.btn_Yes.Click += new System.EventHandler(this.btn_Yes_Click);
            // 
            // label_Desp2
            // 
            this.label_Desp2.BackColor = System.Drawing.Color.Transparent;
            this.label_Desp2.DrawLine = false;
            resources.ApplyResources(this.label_Desp2, "label_Desp2");
            this.label_Desp2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label_Desp2.Image = null;
            this.label_Desp2.Image2 = null;
            this.label_Desp2.ImageCount = 0;
            this.label_Desp2.Name = "label_Desp2";
            // 
            // label_Desp1
            // 
            this.label_Desp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label_Desp1.DrawLine = false;
            resources.ApplyResources(this.label_Desp1, "label_Desp1");
            this.label_Desp1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label_Desp1.Image = null;
            this.label_Desp1.Image2 = null;
            this.label_Desp1.ImageCount = 0;
            this.label_Desp1.Name = "label_Desp1";
            // 
            // picBox_Icon
            // 
            this.picBox_Icon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picBox_Icon, "picBox_Icon");
            this.picBox_Icon.Name = "picBox_Icon";
            this.picBox_Icon.TabStop = false;
            // 
            // MSGLANScope
            // 
            this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btn_Yes);
            this.Controls.Add(this.label_Desp2);
            this.Controls.Add(this.label_Desp1);
            this.Controls.Add(this.picBox_Icon);
            this.Name = "MSGLANScope";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Control Events
        /// <summary>
        ///   In the instance of button to processing when it be clicked
        /// </summary>
        /// <param name="sender">the event sender</param>
        /// <param name="e">Event data of the event. </param>
        private void btn_Yes_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here or on the button in the designer, so closing is the only
            // effect of the click.
            this.Close();           
        }              
        #endregion
    }
}
