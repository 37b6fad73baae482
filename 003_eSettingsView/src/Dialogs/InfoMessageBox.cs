/*
 * Shows a themed message dialog built on DialogTemplate, in the style of MessageBox. Each
 * constructor builds the designer controls and applies the theme colour. It then picks an icon
 * image from a MessageBoxIcon value and labels the template's left and right buttons from a
 * MessageBoxButtons value. The chosen button style is kept in a field, so the click handlers
 * attached at the end of every constructor can turn a click into a DialogResult before closing the
 * form. The text can come from a constructor or from the Message property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using eSettings.View.Properties;
using Framework.UIComponent;
using System.Windows.Forms;

namespace eSettings.View.Dialogs
{
		/// <summary>
        /// A message box
        /// </summary>
        public class InfoMessageBox : DialogTemplate
        {
            /// <summary>
            /// Required designer variable.
            /// </summary> 
            private IContainer components;

            private System.Windows.Forms.PictureBox pictureBox;
            private Framework.UIComponent.Label infoLabel;
            /// <summary>
            /// Button layout chosen at construction, which both click handlers switch on; the
            /// parameterless constructor never assigns it, so it keeps the enum default,
            /// MessageBoxButtons.OK.
            /// </summary>
            private System.Windows.Forms.MessageBoxButtons buttonsStyle;

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // InitializeComponent does not create this container, so the null check is what
                // keeps disposal from failing here.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoMessageBox));
                this.pictureBox = new System.Windows.Forms.PictureBox();
                this.infoLabel = new Framework.UIComponent.Label();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
                this.SuspendLayout();
                // 
                // pictureBox
                // 
                resources.ApplyResources(this.pictureBox, "pictureBox");
                this.pictureBox.Name = "pictureBox";
                this.pictureBox.TabStop = false;
                // 
                // infoLabel
                // 
                this.infoLabel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
                this.infoLabel.DrawLine = false;
                this.infoLabel.EllipsisWord = false;
                this.infoLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
                resources.ApplyResources(this.infoLabel, "infoLabel");
                this.infoLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
                this.infoLabel.Image = null;
                this.infoLabel.ImageCount = -1;
                this.infoLabel.Name = "infoLabel";
                this.infoLabel.SecondImage = null;
                this.infoLabel.SetTransparency = false;
                this.infoLabel.Sizable = false;
                this.infoLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
                this.infoLabel.ThirdImage = null;

                // 
                // InfoMessageBox
                // 
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.Controls.Add(this.pictureBox);
                this.Controls.Add(this.infoLabel);
                this.ExtendedButtonVisible = true;
                this.LeftButtonVisible = true;
                this.MaximizeBox = false;
                this.Name = "InfoMessageBox";
                this.RightButtonVisible = true;
                this.Controls.SetChildIndex(this.infoLabel, 0);
                this.Controls.SetChildIndex(this.pictureBox, 0);
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
                this.ResumeLayout(false);

            }

            #endregion

            #region Message
            /// <summary>
            /// message
            /// </summary>
            public string Message
            {
                // Reads and writes the label text directly, so it shows whatever a constructor put
                // there and can replace it after construction.
                get
                {
                    return infoLabel.Text;
                }
                set
                {
                    infoLabel.Text = value;
                }
            }
            #endregion

            #region Constructor
            /// <summary>
            /// construction method
            /// </summary>
            public InfoMessageBox()
            {

                // InitializeComponent must run first, because ApplySkin writes infoLabel.ForeColor
                // and would hit a null label otherwise.
                this.InitializeComponent();
                this.ApplySkin();

                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // This form always shows the info icon, keeps the designer's two visible buttons,
                // and records no button style.
                this.pictureBox.Image = DialogRes.Info;
                // The designer turns the extended button on, and every constructor hides it again.
                this.ExtendedButtonVisible = false;
                // Handlers are attached once per instance, and each one closes the form after
                // mapping the click.
                this.OnRightButtonClick += new EventHandler(InfoMessageBox_OnRightButtonClick);
                this.OnLeftButtonClick += new EventHandler(InfoMessageBox_OnLeftButtonClick);
            }
            /// <summary>
            /// construction method
            /// </summary>
            public InfoMessageBox(string title, string message, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                this.InitializeComponent();
                this.ApplySkin();

                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // The title goes to the form caption, and the message goes straight into the
                // label, the same as assigning Message.
                this.Text = title;
                this.infoLabel.Text = message;

                // Stop shares its value with Hand and Error, and Exclamation shares its value with
                // Warning, so those aliases land in the same cases; Asterisk, Information and any
                // other value fall through to the info image.
                switch (icon)
                {
                    case MessageBoxIcon.Stop:
                        {
                            this.pictureBox.Image = DialogRes.Error;
                        }
                        break;
                    case MessageBoxIcon.Exclamation:
                        {
                            this.pictureBox.Image = DialogRes.Warning;
                        }
                        break;
                    case MessageBoxIcon.Question:
                        {
                            this.pictureBox.Image = DialogRes.Help;
                        }
                        break;
                    case MessageBoxIcon.None:
                        {
                            // With no icon, the picture box is hidden and the label moves 66
                            // pixels left into its space, e.g. a label at X=80 moves to X=14 while
                            // Y stays the same.
                            this.pictureBox.Visible = false;
                            this.infoLabel.Location = new Point(this.infoLabel.Location.X - 66, this.infoLabel.Location.Y);
                        }
                        break;
                    default:
                        {
                            this.pictureBox.Image = DialogRes.Info;
                        }
                        break;
                }

                // Stored for the click handlers, which map the clicked button back to a
                // DialogResult.
                this.buttonsStyle = buttons;
                switch (buttons)
                {
                    // Two-button layouts put the positive choice on the left button and make it
                    // the default accept button.
                    case MessageBoxButtons.OKCancel:
                        this.LeftButtonText = Resources.MessageBoxStrings.OK;
                        this.RightButtonText = Resources.MessageBoxStrings.Cancel;
                        this.DefaultAcceptButton = AcceptButtonEnum.LeftButton;
                        break;
                    case MessageBoxButtons.RetryCancel:
                        this.LeftButtonText = Resources.MessageBoxStrings.Retry;
                        this.RightButtonText = Resources.MessageBoxStrings.Cancel;
                        this.DefaultAcceptButton = AcceptButtonEnum.LeftButton;
                        break;
                    // Every other style, including YesNo and YesNoCancel, shows a single OK on the
                    // right button with the left one hidden.
                    default:
                        this.LeftButtonVisible = false;
                        this.RightButtonText = Resources.MessageBoxStrings.OK;
                        this.DefaultAcceptButton = AcceptButtonEnum.RightButton;
                        break;
                }
                this.ExtendedButtonVisible = false;
                this.OnRightButtonClick += new EventHandler(InfoMessageBox_OnRightButtonClick);
                this.OnLeftButtonClick += new EventHandler(InfoMessageBox_OnLeftButtonClick);
            }
            /// <summary>
            /// construction method
            /// </summary>
            public InfoMessageBox(string title, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                // Same as the message constructor, except the label keeps the text applied from
                // resources, so set Message afterwards to show text.
                this.InitializeComponent();
                this.ApplySkin();
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = title;

                switch (icon)
                {
                    case MessageBoxIcon.Stop:
                        {
                            this.pictureBox.Image = DialogRes.Error;
                        }
                        break;
                    case MessageBoxIcon.Exclamation:
                        {
                            this.pictureBox.Image = DialogRes.Warning;
                        }
                        break;
                    case MessageBoxIcon.Question:
                        {
                            this.pictureBox.Image = DialogRes.Help;
                        }
                        break;
                    case MessageBoxIcon.None:
                        {
                            this.pictureBox.Visible = false;
                            this.infoLabel.Location = new Point(this.infoLabel.Location.X - 66, this.infoLabel.Location.Y);
                        }
                        break;
                    default:
                        {
                            this.pictureBox.Image = DialogRes.Info;
                        }
                        break;
                }

                this.buttonsStyle = buttons;
                switch (buttons)
                {
                    case MessageBoxButtons.OKCancel:
                        this.LeftButtonText = Resources.MessageBoxStrings.OK;
                        this.RightButtonText = Resources.MessageBoxStrings.Cancel;
                        this.DefaultAcceptButton = AcceptButtonEnum.LeftButton;
                        break;
                    case MessageBoxButtons.RetryCancel:
                        this.LeftButtonText = Resources.MessageBoxStrings.Retry;
                        this.RightButtonText = Resources.MessageBoxStrings.Cancel;
                        this.DefaultAcceptButton = AcceptButtonEnum.LeftButton;
                        break;
                    default:
                        this.LeftButtonVisible = false;
                        this.RightButtonText = Resources.MessageBoxStrings.OK;
                        this.DefaultAcceptButton = AcceptButtonEnum.RightButton;
                        break;
                }
                this.ExtendedButtonVisible = false;
                this.OnRightButtonClick += new EventHandler(InfoMessageBox_OnRightButtonClick);
                this.OnLeftButtonClick += new EventHandler(InfoMessageBox_OnLeftButtonClick);
            }
            #endregion

            #region Internal method
            /// <summary>
            /// Picks the label colour from the current UI theme: the dark blue the designer also
            /// uses for Metro, and plain black otherwise.
            /// </summary>
            private void ApplySkin()
            {
                if(this.InvokeRequired)
                    MessageBox.Show("OK");

                if (Framework.Utility.eAPHelper.GetCurrentUITheme() == Framework.Library.Enum.UIStyle.Metro)
                {
                    this.infoLabel.ForeColor = Color.FromArgb(2, 41, 68);
                }
                else
                {
                    this.infoLabel.ForeColor = Color.Black;
                }
            }
            #endregion

            #region Event Handler
            /// <summary>
            /// The left button is only visible for OKCancel and RetryCancel, giving OK or Retry;
            /// for any other style DialogResult is left as it was before Close runs.
            /// </summary>
            private void InfoMessageBox_OnLeftButtonClick(object sender, EventArgs e)
            {
                switch (this.buttonsStyle)
                {
                    case MessageBoxButtons.OKCancel:
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        break;
                    case MessageBoxButtons.RetryCancel:
                        this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                        break;
                }
                this.Close();
            }

            /// <summary>
            /// The right button means Cancel in the two-button layouts and OK in the OK layout;
            /// other styles, which also show a lone OK here, set no result before closing.
            /// </summary>
            private void InfoMessageBox_OnRightButtonClick(object sender, EventArgs e)
            {
                switch (this.buttonsStyle)
                {
                    case MessageBoxButtons.OKCancel:
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        break;
                    case MessageBoxButtons.RetryCancel:
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        break;
                    case MessageBoxButtons.OK:
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        break;
                }
                this.Close();
            }
            #endregion
        }
}
