/*
 * A message box built on the two-button template. The full constructor sets the message and title,
 * picks an icon from MessageBoxIcon and picks localized button labels from MessageBoxButtons. The
 * chosen style is kept in formStyle so the click handlers can map each button back to a
 * DialogResult. Only OKCancel and RetryCancel show two buttons; every other style shows a single
 * OK button. Callers read DialogResult after the form closes.
 */
namespace eSettings.View
{
    using System;
    using System.Threading;

    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// 消息框对话框
    /// </summary>
    public class eSettingsMessageBox : DialogTemplate
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label msg;
        /// <summary>
        /// Set only by the full constructor; the parameterless constructor leaves it at its default
        /// value, MessageBoxButtons.OK.
        /// </summary>
        private MessageBoxButtons formStyle;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public eSettingsMessageBox()
        {
            InitializeComponent();

            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(eSettingsMessageBox));

            // The parameterless constructor only loads the info image by name from this type's
            // resources; the message, title and buttons keep their designer values.
            pictureBox1.Image = (Image)resources.GetObject("info");

            this.msg.ForeColor = eSettings.Library.Common.AppearanceChange == eSettings.Library.Common.ModelEnum.Workstation ? Color.Black : Color.FromArgb(3, 62, 104);
        }        

        public eSettingsMessageBox(object owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            InitializeComponent();
            this.msg.Text = message;

            this.Text = title;
            // Button labels are looked up in the thread's CurrentUICulture, which can differ from
            // its CurrentCulture.
            Resources.eSettingsMessageBoxButtonsResources.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture;


            // Error and Stop share the value of Hand, and Information shares the value of
            // Asterisk, so they get those images. Warning and Exclamation fall through to the
            // default info image.
            switch (icon)
            {
                case MessageBoxIcon.Hand://error
                pictureBox1.Image = (Image)eSettingsMessageBoxIconResources.error;
                break;
                case MessageBoxIcon.Asterisk://info[2]
                pictureBox1.Image = (Image)eSettingsMessageBoxIconResources.info2;
                break;
                case MessageBoxIcon.Question://question
                pictureBox1.Image = (Image)eSettingsMessageBoxIconResources.question;
                break;
                case MessageBoxIcon.None:
                pictureBox1.Visible = false;

                // With no icon shown, the message label moves 66 px left and keeps its Y.
                this.msg.Location = new System.Drawing.Point(this.msg.Location.X - 66, this.msg.Location.Y);

                break;
                default://info
                pictureBox1.Image = (Image)eSettingsMessageBoxIconResources.info;
                break;
            }


            //按钮样式对应的多语言按钮文字
            this.formStyle = buttons;

            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    this.LeftButtonLabel = Resources.eSettingsMessageBoxButtonsResources.OK;
                    this.RightButtonLabel = Resources.eSettingsMessageBoxButtonsResources.Cancel;
                    break;
                case MessageBoxButtons.RetryCancel:
                    this.LeftButtonLabel = Resources.eSettingsMessageBoxButtonsResources.Retry;
                    this.RightButtonLabel = Resources.eSettingsMessageBoxButtonsResources.Cancel;
                    break;
                     // Every other style, including OK, YesNo and AbortRetryIgnore, hides the left
                     // button and labels the right one OK.
                     default:
                    this.LeftButtonVisible = false;
                    this.RightButtonLabel = Resources.eSettingsMessageBoxButtonsResources.OK;
                    break;
            }

            this.msg.ForeColor = eSettings.Library.Common.AppearanceChange == eSettings.Library.Common.ModelEnum.Workstation ? Color.Black : Color.FromArgb(3, 62, 104);
            return;
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eSettingsMessageBox));
            this.msg = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // leftButton
            // 
            this.leftButton.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            resources.ApplyResources(this.leftButton, "leftButton");
            // 
            // rightButton
            // 
            this.rightButton.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            resources.ApplyResources(this.rightButton, "rightButton");
            // 
            // msg
            // 
            this.msg.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.msg, "msg");
            this.msg.ForeColor = System.Drawing.Color.Black;
            this.msg.Name = "msg";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // eSettingsMessageBox
            // 
            this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.msg);
            this.LeftButtonVisible = true;
            this.Name = "eSettingsMessageBox";
            this.RightButtonVisible = true;
            this.ShowInTaskbar = false;
            this.leftButtonClickHandler += new System.EventHandler(this.btnLeft_Click);
            this.rightButtonClickHandler += new System.EventHandler(this.btnRight_Click);
            this.Controls.SetChildIndex(this.leftButton, 0);
            this.Controls.SetChildIndex(this.rightButton, 0);
            this.Controls.SetChildIndex(this.msg, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// <remarks>Sets the dialog result for the left button and closes the dialog.</remarks>
        /// </summary>
		private void btnLeft_Click(object sender, EventArgs e)
        {
            // OKCancel maps the left button to OK and RetryCancel maps it to Retry. With any other
            // style the left button is hidden, and a click would leave DialogResult unchanged.
            switch (formStyle)
            {
                case MessageBoxButtons.OKCancel:
                        DialogResult = DialogResult.OK;
                    break;
                case MessageBoxButtons.RetryCancel:
                        DialogResult = DialogResult.Retry;
                    break;
               default:
                    break;
            }
            this.Close();
        }

        /// <summary>
        /// <remarks>Sets the dialog result for the right button and closes the dialog.</remarks>
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            // Only the OK style sets a result here. In OKCancel and RetryCancel the right button
            // is labelled Cancel and closes without setting DialogResult, and other styles also
            // close without setting one.
            switch (formStyle)
            {
                case MessageBoxButtons.OK:
                    DialogResult = DialogResult.OK;
                    break;  
                default:
                    break;
            }
            this.Close();
        }
    }
}
