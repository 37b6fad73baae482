using eSettings.View.Resources;
namespace eSettings.View
{
    partial class SecurityView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityView));
            this.labelSupervisorPassword = new System.Windows.Forms.Label();
            this.labelUserPassword = new System.Windows.Forms.Label();
            this.labelDescription1 = new System.Windows.Forms.Label();
            this.labelDescription2 = new System.Windows.Forms.Label();
            this.labelTip = new System.Windows.Forms.Label();
            this.btnSupersivorPasswordCreate = new Alririo.Empowering.Windows.Forms.Button();
            this.btnSupervisorPasswordRemove = new Alririo.Empowering.Windows.Forms.Button();
            this.btnUserPasswordCreate = new Alririo.Empowering.Windows.Forms.Button();
            this.btnUserPasswordRemove = new Alririo.Empowering.Windows.Forms.Button();
            this.tipBackground = new System.Windows.Forms.PictureBox();
            this.panelUpper1 = new System.Windows.Forms.Panel();
            this.panelUpper2 = new System.Windows.Forms.Panel();
            this.panelBottom1 = new System.Windows.Forms.Panel();
            this.panelBottom2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.tipBackground)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSupervisorPassword
            // 
            this.labelSupervisorPassword.AccessibleDescription = null;
            this.labelSupervisorPassword.AccessibleName = null;
            resources.ApplyResources(this.labelSupervisorPassword, "labelSupervisorPassword");
            this.labelSupervisorPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelSupervisorPassword.Name = "labelSupervisorPassword";
            // 
            // labelUserPassword
            // 
            this.labelUserPassword.AccessibleDescription = null;
            this.labelUserPassword.AccessibleName = null;
            resources.ApplyResources(this.labelUserPassword, "labelUserPassword");
            this.labelUserPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelUserPassword.Name = "labelUserPassword";
            // 
            // labelDescription1
            // 
            this.labelDescription1.AccessibleDescription = null;
            this.labelDescription1.AccessibleName = null;
            resources.ApplyResources(this.labelDescription1, "labelDescription1");
            this.labelDescription1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelDescription1.Name = "labelDescription1";
            // 
            // labelDescription2
            // 
            this.labelDescription2.AccessibleDescription = null;
            this.labelDescription2.AccessibleName = null;
            resources.ApplyResources(this.labelDescription2, "labelDescription2");
            this.labelDescription2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelDescription2.Name = "labelDescription2";
            // 
            // labelTip
            // 
            this.labelTip.AccessibleDescription = null;
            this.labelTip.AccessibleName = null;
            resources.ApplyResources(this.labelTip, "labelTip");
            this.labelTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelTip.Name = "labelTip";
            // 
            // btnSupersivorPasswordCreate
            // 
            this.btnSupersivorPasswordCreate.AccessibleDescription = null;
            this.btnSupersivorPasswordCreate.AccessibleName = null;
            resources.ApplyResources(this.btnSupersivorPasswordCreate, "btnSupersivorPasswordCreate");
            this.btnSupersivorPasswordCreate.AutoResizeWithText = true;
            this.btnSupersivorPasswordCreate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnSupersivorPasswordCreate.BackgroundImage = null;
            this.btnSupersivorPasswordCreate.ButtonIcon = null;
            this.btnSupersivorPasswordCreate.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.btnSupersivorPasswordCreate.ForeColor = System.Drawing.Color.Black;
            this.btnSupersivorPasswordCreate.Name = "btnSupersivorPasswordCreate";
            this.btnSupersivorPasswordCreate.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSupersivorPasswordCreate.UseVisualStyleBackColor = false;
            this.btnSupersivorPasswordCreate.Click += new System.EventHandler(this.btnSupersivorPasswordCreate_Click);
            // 
            // btnSupervisorPasswordRemove
            // 
            this.btnSupervisorPasswordRemove.AccessibleDescription = null;
            this.btnSupervisorPasswordRemove.AccessibleName = null;
            resources.ApplyResources(this.btnSupervisorPasswordRemove, "btnSupervisorPasswordRemove");
            this.btnSupervisorPasswordRemove.AutoResizeWithText = true;
            this.btnSupervisorPasswordRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnSupervisorPasswordRemove.BackgroundImage = null;
            this.btnSupervisorPasswordRemove.ButtonIcon = null;
            this.btnSupervisorPasswordRemove.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.btnSupervisorPasswordRemove.ForeColor = System.Drawing.Color.Black;
            this.btnSupervisorPasswordRemove.Name = "btnSupervisorPasswordRemove";
            this.btnSupervisorPasswordRemove.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSupervisorPasswordRemove.UseVisualStyleBackColor = false;
            this.btnSupervisorPasswordRemove.Click += new System.EventHandler(this.btnSupervisorPasswordRemove_Click);
            // 
            // btnUserPasswordCreate
            // 
            this.btnUserPasswordCreate.AccessibleDescription = null;
            this.btnUserPasswordCreate.AccessibleName = null;
            resources.ApplyResources(this.btnUserPasswordCreate, "btnUserPasswordCreate");
            this.btnUserPasswordCreate.AutoResizeWithText = true;
            this.btnUserPasswordCreate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnUserPasswordCreate.BackgroundImage = null;
            this.btnUserPasswordCreate.ButtonIcon = null;
            this.btnUserPasswordCreate.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.btnUserPasswordCreate.ForeColor = System.Drawing.Color.Black;
            this.btnUserPasswordCreate.Name = "btnUserPasswordCreate";
            this.btnUserPasswordCreate.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnUserPasswordCreate.UseVisualStyleBackColor = false;
            this.btnUserPasswordCreate.Click += new System.EventHandler(this.btnUserPasswordCreate_Click);
            // 
            // btnUserPasswordRemove
            // 
            this.btnUserPasswordRemove.AccessibleDescription = null;
            this.btnUserPasswordRemove.AccessibleName = null;
            resources.ApplyResources(this.btnUserPasswordRemove, "btnUserPasswordRemove");
            this.btnUserPasswordRemove.AutoResizeWithText = true;
            this.btnUserPasswordRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnUserPasswordRemove.BackgroundImage = null;
            this.btnUserPasswordRemove.ButtonIcon = null;
            this.btnUserPasswordRemove.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.btnUserPasswordRemove.ForeColor = System.Drawing.Color.Black;
            this.btnUserPasswordRemove.Name = "btnUserPasswordRemove";
            this.btnUserPasswordRemove.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnUserPasswordRemove.UseVisualStyleBackColor = false;
            this.btnUserPasswordRemove.Click += new System.EventHandler(this.btnUserPasswordRemove_Click);
            // 
            // tipBackground
            // 
            this.tipBackground.AccessibleDescription = null;
            this.tipBackground.AccessibleName = null;
            resources.ApplyResources(this.tipBackground, "tipBackground");
            this.tipBackground.BackgroundImage = null;
            this.tipBackground.Font = null;
            this.tipBackground.ImageLocation = null;
            this.tipBackground.Name = "tipBackground";
            this.tipBackground.TabStop = false;
            // 
            // panelUpper1
            // 
            this.panelUpper1.AccessibleDescription = null;
            this.panelUpper1.AccessibleName = null;
            resources.ApplyResources(this.panelUpper1, "panelUpper1");
            this.panelUpper1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
            this.panelUpper1.BackgroundImage = null;
            this.panelUpper1.Font = null;
            this.panelUpper1.Name = "panelUpper1";
            // 
            // panelUpper2
            // 
            this.panelUpper2.AccessibleDescription = null;
            this.panelUpper2.AccessibleName = null;
            resources.ApplyResources(this.panelUpper2, "panelUpper2");
            this.panelUpper2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
            this.panelUpper2.BackgroundImage = null;
            this.panelUpper2.Font = null;
            this.panelUpper2.Name = "panelUpper2";
            // 
            // panelBottom1
            // 
            this.panelBottom1.AccessibleDescription = null;
            this.panelBottom1.AccessibleName = null;
            resources.ApplyResources(this.panelBottom1, "panelBottom1");
            this.panelBottom1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.panelBottom1.BackgroundImage = null;
            this.panelBottom1.Font = null;
            this.panelBottom1.Name = "panelBottom1";
            // 
            // panelBottom2
            // 
            this.panelBottom2.AccessibleDescription = null;
            this.panelBottom2.AccessibleName = null;
            resources.ApplyResources(this.panelBottom2, "panelBottom2");
            this.panelBottom2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.panelBottom2.BackgroundImage = null;
            this.panelBottom2.Font = null;
            this.panelBottom2.Name = "panelBottom2";
            // 
            // SecurityView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.panelBottom2);
            this.Controls.Add(this.panelBottom1);
            this.Controls.Add(this.panelUpper2);
            this.Controls.Add(this.panelUpper1);
            this.Controls.Add(this.labelSupervisorPassword);
            this.Controls.Add(this.btnUserPasswordRemove);
            this.Controls.Add(this.btnUserPasswordCreate);
            this.Controls.Add(this.btnSupervisorPasswordRemove);
            this.Controls.Add(this.btnSupersivorPasswordCreate);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.labelDescription1);
            this.Controls.Add(this.labelUserPassword);
            this.Controls.Add(this.labelDescription2);
            this.Controls.Add(this.tipBackground);
            this.Name = "SecurityView";
            ((System.ComponentModel.ISupportInitialize)(this.tipBackground)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSupervisorPassword;
        private System.Windows.Forms.Label labelUserPassword;
        private System.Windows.Forms.Label labelDescription1;
        private System.Windows.Forms.Label labelDescription2;
        private System.Windows.Forms.Label labelTip;
        private Alririo.Empowering.Windows.Forms.Button btnSupersivorPasswordCreate;
        private Alririo.Empowering.Windows.Forms.Button btnSupervisorPasswordRemove;
        private Alririo.Empowering.Windows.Forms.Button btnUserPasswordCreate;
        private Alririo.Empowering.Windows.Forms.Button btnUserPasswordRemove;
        private System.Windows.Forms.PictureBox tipBackground;
        private System.Windows.Forms.Panel panelUpper1;
        private System.Windows.Forms.Panel panelUpper2;
        private System.Windows.Forms.Panel panelBottom1;
        private System.Windows.Forms.Panel panelBottom2;
    }
}
