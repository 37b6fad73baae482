namespace eSettings.View
{
    partial class BIOSPasswordsView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BIOSPasswordsView));
            this.supervisorPasswordTitleLabel = new Framework.UIComponent.Label();
            this.supervisorPasswordLabel = new Framework.UIComponent.Label();
            this.supervisorRemoveBtn = new Framework.UIComponent.Button();
            this.supervisorCreateBtn = new Framework.UIComponent.Button();
            this.userRemoveBtn = new Framework.UIComponent.Button();
            this.userCreateBtn = new Framework.UIComponent.Button();
            this.userPasswordTitleLabel = new Framework.UIComponent.Label();
            this.userPasswordLabel = new Framework.UIComponent.Label();
            this.topLinePanel = new System.Windows.Forms.Panel();
            this.bottomLinePanel = new System.Windows.Forms.Panel();
            this.tipPanel = new System.Windows.Forms.Panel();
            this.tipLabel = new Framework.UIComponent.Label();
            this.tipPictureBox = new System.Windows.Forms.PictureBox();
            this.tipPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // supervisorPasswordTitleLabel
            // 
            this.supervisorPasswordTitleLabel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.supervisorPasswordTitleLabel.DrawLine = false;
            this.supervisorPasswordTitleLabel.EllipsisWord = false;
            this.supervisorPasswordTitleLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.supervisorPasswordTitleLabel, "supervisorPasswordTitleLabel");
            this.supervisorPasswordTitleLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.supervisorPasswordTitleLabel.Image = null;
            this.supervisorPasswordTitleLabel.ImageCount = -1;
            this.supervisorPasswordTitleLabel.Name = "supervisorPasswordTitleLabel";
            this.supervisorPasswordTitleLabel.SecondImage = null;
            this.supervisorPasswordTitleLabel.SetTransparency = false;
            this.supervisorPasswordTitleLabel.Sizable = false;
            this.supervisorPasswordTitleLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
            this.supervisorPasswordTitleLabel.ThirdImage = null;
            // 
            // supervisorPasswordLabel
            // 
            this.supervisorPasswordLabel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.supervisorPasswordLabel.DrawLine = false;
            this.supervisorPasswordLabel.EllipsisWord = false;
            this.supervisorPasswordLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.supervisorPasswordLabel, "supervisorPasswordLabel");
            this.supervisorPasswordLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.supervisorPasswordLabel.Image = null;
            this.supervisorPasswordLabel.ImageCount = -1;
            this.supervisorPasswordLabel.Name = "supervisorPasswordLabel";
            this.supervisorPasswordLabel.SecondImage = null;
            this.supervisorPasswordLabel.SetTransparency = false;
            this.supervisorPasswordLabel.Sizable = false;
            this.supervisorPasswordLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
            this.supervisorPasswordLabel.ThirdImage = null;
            // 
            // supervisorRemoveBtn
            // 
            this.supervisorRemoveBtn.AutoResizeWithText = true;
            this.supervisorRemoveBtn.ButtonIcon = null;
            this.supervisorRemoveBtn.DisableTextColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.supervisorRemoveBtn.DocksOnTranslucentParent = false;
            this.supervisorRemoveBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.supervisorRemoveBtn, "supervisorRemoveBtn");
            this.supervisorRemoveBtn.ForeColor = System.Drawing.Color.White;
            this.supervisorRemoveBtn.Name = "supervisorRemoveBtn";
            this.supervisorRemoveBtn.SetTransparency = false;
            this.supervisorRemoveBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.supervisorRemoveBtn.UseVisualStyleBackColor = true;
            // 
            // supervisorCreateBtn
            // 
            this.supervisorCreateBtn.AutoResizeWithText = true;
            this.supervisorCreateBtn.ButtonIcon = null;
            this.supervisorCreateBtn.DisableTextColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.supervisorCreateBtn.DocksOnTranslucentParent = false;
            this.supervisorCreateBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.supervisorCreateBtn, "supervisorCreateBtn");
            this.supervisorCreateBtn.ForeColor = System.Drawing.Color.White;
            this.supervisorCreateBtn.Name = "supervisorCreateBtn";
            this.supervisorCreateBtn.SetTransparency = false;
            this.supervisorCreateBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.supervisorCreateBtn.UseVisualStyleBackColor = true;
            // 
            // userRemoveBtn
            // 
            this.userRemoveBtn.AutoResizeWithText = true;
            this.userRemoveBtn.ButtonIcon = null;
            this.userRemoveBtn.DisableTextColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.userRemoveBtn.DocksOnTranslucentParent = false;
            this.userRemoveBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.userRemoveBtn, "userRemoveBtn");
            this.userRemoveBtn.ForeColor = System.Drawing.Color.White;
            this.userRemoveBtn.Name = "userRemoveBtn";
            this.userRemoveBtn.SetTransparency = false;
            this.userRemoveBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.userRemoveBtn.UseVisualStyleBackColor = true;
            // 
            // userCreateBtn
            // 
            this.userCreateBtn.AutoResizeWithText = true;
            this.userCreateBtn.ButtonIcon = null;
            this.userCreateBtn.DisableTextColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.userCreateBtn.DocksOnTranslucentParent = false;
            this.userCreateBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.userCreateBtn, "userCreateBtn");
            this.userCreateBtn.ForeColor = System.Drawing.Color.White;
            this.userCreateBtn.Name = "userCreateBtn";
            this.userCreateBtn.SetTransparency = false;
            this.userCreateBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.userCreateBtn.UseVisualStyleBackColor = true;
            // 
            // userPasswordTitleLabel
            // 
            this.userPasswordTitleLabel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.userPasswordTitleLabel.DrawLine = false;
            this.userPasswordTitleLabel.EllipsisWord = false;
            this.userPasswordTitleLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.userPasswordTitleLabel, "userPasswordTitleLabel");
            this.userPasswordTitleLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.userPasswordTitleLabel.Image = null;
            this.userPasswordTitleLabel.ImageCount = -1;
            this.userPasswordTitleLabel.Name = "userPasswordTitleLabel";
            this.userPasswordTitleLabel.SecondImage = null;
            this.userPasswordTitleLabel.SetTransparency = false;
            this.userPasswordTitleLabel.Sizable = false;
            this.userPasswordTitleLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
            this.userPasswordTitleLabel.ThirdImage = null;
            // 
            // userPasswordLabel
            // 
            this.userPasswordLabel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.userPasswordLabel.DrawLine = false;
            this.userPasswordLabel.EllipsisWord = false;
            this.userPasswordLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.userPasswordLabel, "userPasswordLabel");
            this.userPasswordLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.userPasswordLabel.Image = null;
            this.userPasswordLabel.ImageCount = -1;
            this.userPasswordLabel.Name = "userPasswordLabel";
            this.userPasswordLabel.SecondImage = null;
            this.userPasswordLabel.SetTransparency = false;
            this.userPasswordLabel.Sizable = false;
            this.userPasswordLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
            this.userPasswordLabel.ThirdImage = null;
            // 
            // topLinePanel
            // 
            this.topLinePanel.BackColor = System.Drawing.Color.FromArgb(80, 108, 124);
            resources.ApplyResources(this.topLinePanel, "topLinePanel");
            this.topLinePanel.Name = "topLinePanel";
            // 
            // bottomLinePanel
            // 
            this.bottomLinePanel.BackColor = System.Drawing.Color.FromArgb(80, 108, 124);
            resources.ApplyResources(this.bottomLinePanel, "bottomLinePanel");
            this.bottomLinePanel.Name = "bottomLinePanel";
            // 
            // tipPanel
            // 
            this.tipPanel.BackColor = System.Drawing.Color.FromArgb(229, 236, 239);
            this.tipPanel.Controls.Add(this.tipLabel);
            this.tipPanel.Controls.Add(this.tipPictureBox);
            resources.ApplyResources(this.tipPanel, "tipPanel");
            this.tipPanel.Name = "tipPanel";
            // 
            // tipLabel
            // 
            this.tipLabel.BackColor = System.Drawing.Color.Transparent;
            this.tipLabel.DrawLine = false;
            this.tipLabel.EllipsisWord = false;
            this.tipLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.tipLabel, "tipLabel");
            this.tipLabel.ForeColor = System.Drawing.Color.FromArgb(0, 166, 80);
            this.tipLabel.Image = null;
            this.tipLabel.ImageCount = -1;
            this.tipLabel.Name = "tipLabel";
            this.tipLabel.SecondImage = null;
            this.tipLabel.SetTransparency = false;
            this.tipLabel.Sizable = false;
            this.tipLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
            this.tipLabel.ThirdImage = null;
            // 
            // tipPictureBox
            // 
            this.tipPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.tipPictureBox.Image = BIOSPasswordsViewResource.TipIcon;
            resources.ApplyResources(this.tipPictureBox, "tipPictureBox");
            this.tipPictureBox.Name = "tipPictureBox";
            this.tipPictureBox.TabStop = false;
            // 
            // BIOSPasswordsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.bottomLinePanel);
            this.Controls.Add(this.topLinePanel);
            this.Controls.Add(this.userPasswordLabel);
            this.Controls.Add(this.userPasswordTitleLabel);
            this.Controls.Add(this.userCreateBtn);
            this.Controls.Add(this.userRemoveBtn);
            this.Controls.Add(this.supervisorCreateBtn);
            this.Controls.Add(this.supervisorRemoveBtn);
            this.Controls.Add(this.supervisorPasswordLabel);
            this.Controls.Add(this.supervisorPasswordTitleLabel);
            this.Controls.Add(this.tipPanel);
            this.Name = "BIOSPasswordsView";
            this.tipPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tipPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Framework.UIComponent.Label supervisorPasswordTitleLabel;
        private Framework.UIComponent.Label supervisorPasswordLabel;
        private Framework.UIComponent.Button supervisorRemoveBtn;
        private Framework.UIComponent.Button supervisorCreateBtn;
        private Framework.UIComponent.Button userRemoveBtn;
        private Framework.UIComponent.Button userCreateBtn;
        private Framework.UIComponent.Label userPasswordTitleLabel;
        private Framework.UIComponent.Label userPasswordLabel;
        private Framework.UIComponent.Label tipLabel;
        private System.Windows.Forms.Panel topLinePanel;
        private System.Windows.Forms.Panel bottomLinePanel;
        private System.Windows.Forms.Panel tipPanel;
        private System.Windows.Forms.PictureBox tipPictureBox;
    }
}
