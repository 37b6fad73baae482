/*
 * Gives a form two buttons at the bottom right and passes their clicks to the handlers a derived
 * dialog subscribes through leftButtonClickHandler and rightButtonClickHandler. The button
 * properties read and set the enabled state, visibility and text of the two protected button
 * fields, so derived designer code can configure them. A derived dialog must subscribe both events
 * before the user can click, because a click with no handler throws. On every resize both buttons
 * are moved back to the bottom-right corner, with the right button outermost.
 */
namespace eSettings.View {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    using Alririo.Empowering.Windows.Forms;


    public class DialogTemplate : Dialog
    {
        public DialogTemplate()
        {
            //Init definition of member variable in partial class that generated from designer 
            InitializeComponent();
            return;
        }

        #region Delegate
        /// <summary>
        /// These are the private delegates behind the public events. The click methods below call
        /// them directly and treat null as having no subscriber.
        /// </summary>
        private event EventHandler leftButtonHandler;
        private event EventHandler rightButtonHandler;
        [Category("Action")]
        public event EventHandler leftButtonClickHandler
        {
            add { leftButtonHandler += value; }
            remove { leftButtonHandler -= value; }
        }
        [Category("Action")]
        public event EventHandler rightButtonClickHandler
        {
            add { rightButtonHandler += value; }
            remove { rightButtonHandler -= value; }
        }
        #endregion Delegate
        #region Properties
        [Category("AlririoEmpowering")]
        public bool LeftButtonEnable
        {
            get { return leftButton.Enabled; }
            set { leftButton.Enabled = value; }
        }

        [Category("AlririoEmpowering")]
        public bool RightButtonEnable
        {
            get { return rightButton.Enabled; }
            set { rightButton.Enabled = value; }
        }
        [Category("AlririoEmpowering")]
        public bool LeftButtonVisible
        {
            get { return leftButton.Visible; }
            set { leftButton.Visible = value; }
        }

        [Category("AlririoEmpowering")]
        public bool RightButtonVisible
        {
            get { return rightButton.Visible; }
            set { rightButton.Visible = value; }
        }

        [Category("AlririoEmpowering")]
        [Localizable(true)]
        public string LeftButtonLabel
        {
            get { return leftButton.Text; }
            set { leftButton.Text = value; }
        }

        [Category("AlririoEmpowering")]
        [Localizable(true)]
        public string RightButtonLabel
        {
            get { return rightButton.Text; }
            set { rightButton.Text = value; }
        }
        #endregion
        /// <summary>
        /// These are protected so derived dialogs can set resources, DialogResult, AcceptButton and
        /// CancelButton on the buttons in their own designer code.
        /// </summary>
        protected Alririo.Empowering.Windows.Forms.Button leftButton;
        protected Alririo.Empowering.Windows.Forms.Button rightButton;
        private System.ComponentModel.Container components = null;

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.leftButton = new Alririo.Empowering.Windows.Forms.Button();
            this.rightButton = new Alririo.Empowering.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // leftButton
            // 
            this.leftButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.leftButton.AutoResizeWithText = true;
            this.leftButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.leftButton.ButtonIcon = null;
            this.leftButton.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.leftButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.leftButton.ForeColor = System.Drawing.Color.White;
            this.leftButton.Location = new System.Drawing.Point(165, 175);
            this.leftButton.Name = "leftButton";
            this.leftButton.Size = new System.Drawing.Size(126, 28);
            this.leftButton.TabIndex = 2;
            this.leftButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.leftButton.UseVisualStyleBackColor = false;
            this.leftButton.Click += new System.EventHandler(this.leftButton_Click);
            // 
            // rightButton
            // 
            this.rightButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.rightButton.AutoResizeWithText = true;
            this.rightButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.rightButton.ButtonIcon = null;
            this.rightButton.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.rightButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.rightButton.ForeColor = System.Drawing.Color.White;
            this.rightButton.Location = new System.Drawing.Point(297, 175);
            this.rightButton.Name = "rightButton";
            this.rightButton.Size = new System.Drawing.Size(126, 28);
            this.rightButton.TabIndex = 1;
            this.rightButton.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.rightButton.UseVisualStyleBackColor = false;
            this.rightButton.Click += new System.EventHandler(this.rightButton_Click);
            // 
            // DialogTemplate
            // 
            this.ClientSize = new System.Drawing.Size(446, 226);
            this.Controls.Add(this.rightButton);
            this.Controls.Add(this.leftButton);
            this.Name = "DialogTemplate";
            this.Text = "test";
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code

        /// <summary>
        /// Passes the click to the subscribed handler, with the button as sender. With no
        /// subscriber the click throws, so every derived dialog that shows the left button must
        /// subscribe leftButtonClickHandler.
        /// </summary>
        private void leftButton_Click(object sender, EventArgs e)
        {
            if (null != this.leftButtonHandler)
            {
                this.leftButtonHandler(sender, e);
            }
            else
            {
                throw new Exception("ERROR: Don't know how to handle Left button click event");
            }
        }

        /// <summary>
        /// The right button follows the same rule: a click with no rightButtonClickHandler
        /// subscriber throws.
        /// </summary>
        private void rightButton_Click(object sender, EventArgs e)
        {
            if (this.rightButtonHandler != null)
            {
                this.rightButtonHandler(sender, e);
            }
            else
            {
                throw new Exception("ERROR: Don't know how to handle Right button click event");
            }
        }

        protected override void OnResize(EventArgs e)
        {            
            base.OnResize(e);            

            if(this.rightButton != null && this.leftButton != null)//The event can be triggered during initialization before the controls have been created, so check the controls here.
            {
                // Keeps a 15 px right margin and a 12 px bottom margin. For example, at the
                // designer size 446 x 226 with the designer's 126 x 28 button, X = 446 - 15 - 126
                // = 305 and Y = 226 - 12 - 28 = 186.
                this.rightButton.Location = new System.Drawing.Point(ClientSize.Width - 15 - rightButton.Width, ClientSize.Height - 12 - rightButton.Height);
                // The left button sits 5 px left of the right one, on the same row. With both 126
                // px wide, its X is 305 - 5 - 126 = 174, and it is placed from the right button's
                // position even when that button is hidden.
                this.leftButton.Location = new System.Drawing.Point(this.rightButton.Location.X - 5 - this.leftButton.Width, this.rightButton.Location.Y);
            }
            Refresh();
        }
       

    }
}
