namespace eSettings.View.Dialogs
{
    partial class AssetTagDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetTagDialog));
            this.assetTagLabel = new Framework.UIComponent.Label();
            this.assetTagTextBox = new Framework.UIComponent.TextBox();
            this.limitLabel = new Framework.UIComponent.Label();
            this.noticeLabel = new Framework.UIComponent.Label();
            this.SuspendLayout();
            // 
            // assetTagLabel
            // 
            this.assetTagLabel.AccessibleDescription = null;
            this.assetTagLabel.AccessibleName = null;
            resources.ApplyResources(this.assetTagLabel, "assetTagLabel");
            this.assetTagLabel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.assetTagLabel.DrawLine = false;
            this.assetTagLabel.EllipsisWord = false;
            this.assetTagLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.assetTagLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.assetTagLabel.Image = null;
            this.assetTagLabel.ImageCount = -1;
            this.assetTagLabel.Name = "assetTagLabel";
            this.assetTagLabel.SecondImage = null;
            this.assetTagLabel.SetTransparency = false;
            this.assetTagLabel.Sizable = false;
            this.assetTagLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
            this.assetTagLabel.ThirdImage = null;
            // 
            // assetTagTextBox
            // 
            this.assetTagTextBox.AccessibleDescription = null;
            this.assetTagTextBox.AccessibleName = null;
            resources.ApplyResources(this.assetTagTextBox, "assetTagTextBox");
            this.assetTagTextBox.BackgroundImage = null;
            this.assetTagTextBox.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.assetTagTextBox.Name = "assetTagTextBox";
            // 
            // limitLabel
            // 
            this.limitLabel.AccessibleDescription = null;
            this.limitLabel.AccessibleName = null;
            resources.ApplyResources(this.limitLabel, "limitLabel");
            this.limitLabel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.limitLabel.DrawLine = false;
            this.limitLabel.EllipsisWord = false;
            this.limitLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.limitLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.limitLabel.Image = null;
            this.limitLabel.ImageCount = -1;
            this.limitLabel.Name = "limitLabel";
            this.limitLabel.SecondImage = null;
            this.limitLabel.SetTransparency = false;
            this.limitLabel.Sizable = false;
            this.limitLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
            this.limitLabel.ThirdImage = null;
            // 
            // noticeLabel
            // 
            this.noticeLabel.AccessibleDescription = null;
            this.noticeLabel.AccessibleName = null;
            resources.ApplyResources(this.noticeLabel, "noticeLabel");
            this.noticeLabel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.noticeLabel.DrawLine = false;
            this.noticeLabel.EllipsisWord = false;
            this.noticeLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.noticeLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.noticeLabel.Image = null;
            this.noticeLabel.ImageCount = -1;
            this.noticeLabel.Name = "noticeLabel";
            this.noticeLabel.SecondImage = null;
            this.noticeLabel.SetTransparency = false;
            this.noticeLabel.Sizable = false;
            this.noticeLabel.TextAlignmentLevel = default(Framework.UIComponent.Label.AlignmentLevel);
            this.noticeLabel.ThirdImage = null;
            // 
            // AssetTagDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = null;
            this.Controls.Add(this.noticeLabel);
            this.Controls.Add(this.limitLabel);
            this.Controls.Add(this.assetTagTextBox);
            this.Controls.Add(this.assetTagLabel);
            this.ExtendedButtonVisible = true;
            this.Font = null;
            this.LeftButtonVisible = true;
            this.Name = "AssetTagDialog";
            this.RightButtonVisible = true;
            this.Controls.SetChildIndex(this.assetTagLabel, 0);
            this.Controls.SetChildIndex(this.assetTagTextBox, 0);
            this.Controls.SetChildIndex(this.limitLabel, 0);
            this.Controls.SetChildIndex(this.noticeLabel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Framework.UIComponent.Label assetTagLabel;
        private Framework.UIComponent.TextBox assetTagTextBox;
        private Framework.UIComponent.Label limitLabel;
        private Framework.UIComponent.Label noticeLabel;
    }
}
