using System.Drawing;

namespace eSettings.View
{
    partial class BootOptionsView
    {
        /// <summary> 
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BootOptionsView));
            this.bootSequenceTitleLabel = new Framework.UIComponent.Label();
            this.powerOnOptionsTitleLabel = new Framework.UIComponent.Label();
            this.bootSequenceLabel = new Framework.UIComponent.Label();
            this.fastBootCheckBox = new Framework.UIComponent.CheckBox();
            this.topLinePanel = new System.Windows.Forms.Panel();
            this.bottomLinePanel = new System.Windows.Forms.Panel();
            this.listBox = new Framework.UIComponent.ListBox.ListBox();
            this.upImageButton = new Framework.UIComponent.ImageButton();
            this.downImageButton = new Framework.UIComponent.ImageButton();
            this.SuspendLayout();
            // 
            // bootSequenceTitleLabel
            // 
            this.bootSequenceTitleLabel.BackColor = Color.FromArgb(246, 246, 246);
            this.bootSequenceTitleLabel.DrawLine = false;
            this.bootSequenceTitleLabel.EllipsisWord = false;
            this.bootSequenceTitleLabel.EnabledTextColor = Color.Black;
            resources.ApplyResources(this.bootSequenceTitleLabel, "bootSequenceTitleLabel");
            this.bootSequenceTitleLabel.ForeColor = Color.FromArgb(2, 41, 68);
            this.bootSequenceTitleLabel.Image = null;
            this.bootSequenceTitleLabel.ImageCount = -1;
            this.bootSequenceTitleLabel.Name = "bootSequenceTitleLabel";
            this.bootSequenceTitleLabel.SecondImage = null;
            this.bootSequenceTitleLabel.SetTransparency = false;
            this.bootSequenceTitleLabel.Sizable = false;
            this.bootSequenceTitleLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Center;
            this.bootSequenceTitleLabel.ThirdImage = null;
            // 
            // powerOnOptionsTitleLabel
            // 
            this.powerOnOptionsTitleLabel.BackColor = Color.FromArgb(246, 246, 246);
            this.powerOnOptionsTitleLabel.DrawLine = false;
            this.powerOnOptionsTitleLabel.EllipsisWord = false;
            this.powerOnOptionsTitleLabel.EnabledTextColor = Color.Black;
            resources.ApplyResources(this.powerOnOptionsTitleLabel, "powerOnOptionsTitleLabel");
            this.powerOnOptionsTitleLabel.ForeColor = Color.FromArgb(2, 41, 68);
            this.powerOnOptionsTitleLabel.Image = null;
            this.powerOnOptionsTitleLabel.ImageCount = -1;
            this.powerOnOptionsTitleLabel.Name = "powerOnOptionsTitleLabel";
            this.powerOnOptionsTitleLabel.SecondImage = null;
            this.powerOnOptionsTitleLabel.SetTransparency = false;
            this.powerOnOptionsTitleLabel.Sizable = false;
            this.powerOnOptionsTitleLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Center;
            this.powerOnOptionsTitleLabel.ThirdImage = null;
            // 
            // bootSequenceLabel
            // 
            this.bootSequenceLabel.BackColor = Color.FromArgb(246, 246, 246);
            this.bootSequenceLabel.DrawLine = false;
            this.bootSequenceLabel.EllipsisWord = false;
            this.bootSequenceLabel.EnabledTextColor = Color.Black;
            resources.ApplyResources(this.bootSequenceLabel, "bootSequenceLabel");
            this.bootSequenceLabel.ForeColor = Color.FromArgb(2, 41, 68);
            this.bootSequenceLabel.Image = null;
            this.bootSequenceLabel.ImageCount = -1;
            this.bootSequenceLabel.Name = "bootSequenceLabel";
            this.bootSequenceLabel.SecondImage = null;
            this.bootSequenceLabel.SetTransparency = false;
            this.bootSequenceLabel.Sizable = false;
            this.bootSequenceLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Center;
            this.bootSequenceLabel.ThirdImage = null;
            // 
            // fastBootCheckBox
            // 
            this.fastBootCheckBox.AutoResize = false;
            this.fastBootCheckBox.BackColor = Color.FromArgb(246, 246, 246);
            this.fastBootCheckBox.EnabledTextColor = Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.fastBootCheckBox, "fastBootCheckBox");
            this.fastBootCheckBox.ForeColor = Color.FromArgb(2, 41, 68);
            this.fastBootCheckBox.Name = "fastBootCheckBox";
            this.fastBootCheckBox.UseVisualStyleBackColor = true;
            // 
            // topLinePanel
            // 
            this.topLinePanel.BackColor = Color.FromArgb(80, 108, 124);
            resources.ApplyResources(this.topLinePanel, "topLinePanel");
            this.topLinePanel.Name = "topLinePanel";
            // 
            // bottomLinePanel
            // 
            this.bottomLinePanel.BackColor = Color.FromArgb(80, 108, 124);
            resources.ApplyResources(this.bottomLinePanel, "bottomLinePanel");
            this.bottomLinePanel.Name = "bottomLinePanel";
            // 
            // listBox
            // 
            this.listBox.AllowDrop = true;
            this.listBox.BackColor = Color.White;
            this.listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox.EnabledTextColor = Color.Black;
            resources.ApplyResources(this.listBox, "listBox");
            this.listBox.ForeColor = Color.FromArgb(2, 41, 68);
            this.listBox.FormattingEnabled = true;
            this.listBox.InnerBorderColor = Color.FromArgb(226, 226, 226);
            this.listBox.ListBoxBackColor = Color.White;
            this.listBox.Name = "listBox";
            this.listBox.OuterBorderColor = Color.FromArgb(155, 155, 155);
            this.listBox.SelectedItemBackColor = Color.FromArgb(98, 212, 255);
            this.listBox.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            // 
            // upImageButton
            // 
            this.upImageButton.AppImage = null;
            this.upImageButton.AppNameImage = null;
            this.upImageButton.AutoResizeWithText = true;
            this.upImageButton.BackColor = System.Drawing.Color.Transparent;
            this.upImageButton.ButtonIcon = null;
            this.upImageButton.DisabledImage = null;
            this.upImageButton.DisableTextColor = Color.FromArgb(180, 180, 180);
            this.upImageButton.DocksOnTranslucentParent = false;
            this.upImageButton.EnabledTextColor = Color.White;
            resources.ApplyResources(this.upImageButton, "upImageButton");
            this.upImageButton.ForeColor = Color.FromArgb(2, 41, 68);
            this.upImageButton.HoverImage = BootOptionsViewResource.ArrowButtonUP_N;
            this.upImageButton.Name = "upImageButton";
            this.upImageButton.NormalImage = BootOptionsViewResource.ArrowButtonUP_N;
            this.upImageButton.PressedImage = null;
            this.upImageButton.SetTransparency = false;
            this.upImageButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.upImageButton.TextVisible = false;
            this.upImageButton.UseVisualStyleBackColor = true;
            // 
            // downImageButton
            // 
            this.downImageButton.AppImage = null;
            this.downImageButton.AppNameImage = null;
            this.downImageButton.AutoResizeWithText = true;
            this.downImageButton.BackColor = System.Drawing.Color.Transparent;
            this.downImageButton.ButtonIcon = null;
            this.downImageButton.DisabledImage = null;
            this.downImageButton.DisableTextColor = Color.FromArgb(180, 180, 180);
            this.downImageButton.DocksOnTranslucentParent = false;
            this.downImageButton.EnabledTextColor = Color.White;
            resources.ApplyResources(this.downImageButton, "downImageButton");
            this.downImageButton.ForeColor = Color.FromArgb(2, 41, 68);
            this.downImageButton.HoverImage = BootOptionsViewResource.ArrowButtonDown_N;
            this.downImageButton.Name = "downImageButton";
            this.downImageButton.NormalImage = BootOptionsViewResource.ArrowButtonDown_N;
            this.downImageButton.PressedImage = null;
            this.downImageButton.SetTransparency = false;
            this.downImageButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.downImageButton.TextVisible = false;
            this.downImageButton.UseVisualStyleBackColor = true;
            // 
            // BootOptionsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.downImageButton);
            this.Controls.Add(this.upImageButton);
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.bottomLinePanel);
            this.Controls.Add(this.topLinePanel);
            this.Controls.Add(this.fastBootCheckBox);
            this.Controls.Add(this.bootSequenceLabel);
            this.Controls.Add(this.powerOnOptionsTitleLabel);
            this.Controls.Add(this.bootSequenceTitleLabel);
            this.Name = "BootOptionsView";
            this.ResumeLayout(false);

        }

        #endregion

        private Framework.UIComponent.Label bootSequenceTitleLabel;
        private Framework.UIComponent.Label powerOnOptionsTitleLabel;
        private Framework.UIComponent.Label bootSequenceLabel;
        private Framework.UIComponent.CheckBox fastBootCheckBox;
        private System.Windows.Forms.Panel topLinePanel;
        private System.Windows.Forms.Panel bottomLinePanel;
        private Framework.UIComponent.ListBox.ListBox listBox;
        private Framework.UIComponent.ImageButton upImageButton;
        private Framework.UIComponent.ImageButton downImageButton;
    }
}
