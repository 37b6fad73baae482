// Stand-in for the maker's framework library Framework.UIComponent: the skinned controls the
// plug-in's views are built from. Each is a thin class over the Windows Forms control of the same
// kind, with the members the views set or call; what a member shows or does is done plainly.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Framework.UIComponent
{
    /// <summary>
    /// Raised by MainTab when another page became selected; index is the new page's position.
    /// </summary>
    public delegate void TabPageChangedHandler(object sender, int index);

    /// <summary>
    /// Which of a dialog's buttons the Enter key presses.
    /// </summary>
    public enum AcceptButtonEnum
    {
        LeftButton,
        RightButton,

        // The left button is the OK button.
        OK = LeftButton,
    }

    /// <summary>
    /// The base of the plug-in's pages and panels.
    /// </summary>
    public class UserControl : System.Windows.Forms.UserControl
    {
    }

    /// <summary>
    /// A tab control whose tabs have a fixed size and show their page's TabImage under the page's
    /// text; it raises TabPageChangedEvent with the new index when another page is selected.
    /// </summary>
    public class MainTab : System.Windows.Forms.TabControl
    {
        public event TabPageChangedHandler TabPageChangedEvent;

        public MainTab()
        {
            this.SizeMode = TabSizeMode.Fixed;
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        /// <summary>Height of each tab header.</summary>
        public int HeightOfTab
        {
            get { return this.ItemSize.Height; }
            set { this.ItemSize = new Size(this.ItemSize.Width, value); }
        }

        /// <summary>Width of each tab header.</summary>
        public int WidthOfTab
        {
            get { return this.ItemSize.Width; }
            set { this.ItemSize = new Size(value, this.ItemSize.Height); }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (TabPageChangedEvent != null)
                TabPageChangedEvent(this, this.SelectedIndex);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            System.Windows.Forms.TabPage page = this.TabPages[e.Index];
            TabPage skinned = page as TabPage;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (Brush back = new SolidBrush(selected ? page.BackColor : SystemColors.Control))
                e.Graphics.FillRectangle(back, e.Bounds);
            if (skinned != null && skinned.TabImage != null)
                e.Graphics.DrawImage(skinned.TabImage, e.Bounds);
            TextRenderer.DrawText(e.Graphics, page.Text, this.Font, e.Bounds, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// A page of MainTab, whose tab shows TabImage.
    /// </summary>
    public class TabPage : System.Windows.Forms.TabPage
    {
        private Image tabImage;

        public Image TabImage
        {
            get { return tabImage; }
            set
            {
                tabImage = value;
                if (this.Parent != null)
                    this.Parent.Invalidate();
            }
        }
    }

    /// <summary>
    /// A flat skinned push button: its text in EnabledTextColor (DisableTextColor when disabled)
    /// on a dark face, with ButtonIcon before the text.
    /// </summary>
    public class Button : System.Windows.Forms.Button
    {
        private Color enabledTextColor = Color.White;
        private Color disableTextColor = Color.FromArgb(90, 90, 90);
        private Image buttonIcon;
        private bool autoResizeWithText;
        protected bool hovered;
        protected bool pressed;

        /// <summary>Widens the button to fit its text.</summary>
        public bool AutoResizeWithText
        {
            get { return autoResizeWithText; }
            set { autoResizeWithText = value; FitText(); }
        }

        /// <summary>Icon drawn before the text.</summary>
        public Image ButtonIcon
        {
            get { return buttonIcon; }
            set { buttonIcon = value; Invalidate(); }
        }

        public Color EnabledTextColor
        {
            get { return enabledTextColor; }
            set { enabledTextColor = value; Invalidate(); }
        }

        public Color DisableTextColor
        {
            get { return disableTextColor; }
            set { disableTextColor = value; Invalidate(); }
        }

        /// <summary>Whether the button sits on a translucent parent (nothing to do here).</summary>
        public bool DocksOnTranslucentParent { get; set; }

        /// <summary>Shows the parent through the button's background.</summary>
        public bool SetTransparency
        {
            get { return this.BackColor == Color.Transparent; }
            set { if (value) this.BackColor = Color.Transparent; }
        }

        public TextRenderingHint TextRendering { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitText();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitText();
        }

        private void FitText()
        {
            if (autoResizeWithText && FitsText && this.Text.Length > 0)
            {
                int width = TextRenderer.MeasureText(this.Text, this.Font).Width + 20 + (buttonIcon != null ? buttonIcon.Width + 4 : 0);
                if (width > this.Width)
                    this.Width = width;
            }
        }

        /// <summary>Whether AutoResizeWithText may widen the button.</summary>
        protected virtual bool FitsText
        {
            get { return true; }
        }

        protected override void OnMouseEnter(EventArgs e) { hovered = true; Invalidate(); base.OnMouseEnter(e); }

        protected override void OnMouseLeave(EventArgs e) { hovered = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }

        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color face = !this.Enabled ? Color.FromArgb(194, 207, 218)
                : pressed ? Color.FromArgb(50, 70, 82)
                : hovered ? Color.FromArgb(104, 136, 156)
                : Color.FromArgb(80, 108, 124);
            using (Brush b = new SolidBrush(face))
                e.Graphics.FillRectangle(b, this.ClientRectangle);
            PaintContent(e.Graphics);
        }

        /// <summary>Draws ButtonIcon and the text.</summary>
        protected void PaintContent(Graphics g)
        {
            Rectangle r = this.ClientRectangle;
            if (buttonIcon != null)
            {
                g.DrawImage(buttonIcon, r.X + 4, r.Y + (r.Height - buttonIcon.Height) / 2, buttonIcon.Width, buttonIcon.Height);
                r = new Rectangle(r.X + buttonIcon.Width + 8, r.Y, r.Width - buttonIcon.Width - 8, r.Height);
            }
            g.TextRenderingHint = this.TextRendering;
            TextRenderer.DrawText(g, this.Text, this.Font, r, this.Enabled ? enabledTextColor : disableTextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>
    /// A button that shows an image for its state: NormalImage, HoverImage under the mouse,
    /// PressedImage while pressed and DisabledImage when disabled (NormalImage where one is
    /// missing), over its BackgroundImage; its text only when TextVisible.
    /// </summary>
    public class ImageButton : Button
    {
        private Bitmap normalImage;
        private Bitmap hoverImage;
        private Bitmap pressedImage;
        private Bitmap disabledImage;
        private Image appImage;
        private Image appNameImage;
        private bool textVisible = true;

        public ImageButton()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }

        public Bitmap NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; Invalidate(); }
        }

        public Bitmap HoverImage
        {
            get { return hoverImage; }
            set { hoverImage = value; Invalidate(); }
        }

        public Bitmap PressedImage
        {
            get { return pressedImage; }
            set { pressedImage = value; Invalidate(); }
        }

        public Bitmap DisabledImage
        {
            get { return disabledImage; }
            set { disabledImage = value; Invalidate(); }
        }

        /// <summary>An application's image, drawn over the state image.</summary>
        public Image AppImage
        {
            get { return appImage; }
            set { appImage = value; Invalidate(); }
        }

        /// <summary>An application's name as an image, drawn under AppImage.</summary>
        public Image AppNameImage
        {
            get { return appNameImage; }
            set { appNameImage = value; Invalidate(); }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; Invalidate(); }
        }

        /// <summary>An image button keeps the size of its images.</summary>
        protected override bool FitsText
        {
            get { return false; }
        }

        /// <summary>The image for the button's current state.</summary>
        private Image CurrentImage
        {
            get
            {
                Image image = !this.Enabled ? disabledImage : pressed ? pressedImage : hovered ? hoverImage : normalImage;
                return image ?? normalImage;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Image image = CurrentImage;
            if (image != null)
                e.Graphics.DrawImage(image, this.ClientRectangle);
            if (appImage != null)
                e.Graphics.DrawImage(appImage, (this.Width - appImage.Width) / 2, 2, appImage.Width, appImage.Height);
            if (appNameImage != null)
                e.Graphics.DrawImage(appNameImage, (this.Width - appNameImage.Width) / 2, this.Height - appNameImage.Height - 2, appNameImage.Width, appNameImage.Height);
            if (textVisible)
                PaintContent(e.Graphics);
        }
    }

    /// <summary>
    /// A label showing its text, aligned by TextAlignmentLevel, optionally with a line under it.
    /// </summary>
    public class Label : System.Windows.Forms.Label
    {
        public enum AlignmentLevel
        {
            Default = 0,
            TopLeft,
            MiddleLeft,
            Center,

            // Other spellings the views use.
            Normal = Default,
            Left = TopLeft,
            LEFT = TopLeft,
            NEAR = TopLeft,
            Middle = Center,
        }

        private AlignmentLevel textAlignmentLevel;
        private bool drawLine;

        public AlignmentLevel TextAlignmentLevel
        {
            get { return textAlignmentLevel; }
            set
            {
                textAlignmentLevel = value;
                switch (value)
                {
                    case AlignmentLevel.MiddleLeft: this.TextAlign = ContentAlignment.MiddleLeft; break;
                    case AlignmentLevel.Center: this.TextAlign = ContentAlignment.MiddleCenter; break;
                    default: this.TextAlign = ContentAlignment.TopLeft; break;
                }
            }
        }

        /// <summary>Draws a line under the text.</summary>
        public bool DrawLine
        {
            get { return drawLine; }
            set { drawLine = value; Invalidate(); }
        }

        /// <summary>Ends text that does not fit with an ellipsis.</summary>
        public bool EllipsisWord
        {
            get { return this.AutoEllipsis; }
            set { this.AutoEllipsis = value; }
        }

        /// <summary>The text colour while enabled.</summary>
        public Color EnabledTextColor
        {
            get { return this.ForeColor; }
            set { this.ForeColor = value; }
        }

        /// <summary>How many images the label has (-1: not set); the views set none, so it is only kept.</summary>
        public int ImageCount { get; set; }

        /// <summary>Further images beside Image; the views set none, so they are only kept.</summary>
        public Image SecondImage { get; set; }

        public Image ThirdImage { get; set; }

        /// <summary>Shows the parent through the label's background.</summary>
        public bool SetTransparency
        {
            get { return this.BackColor == Color.Transparent; }
            set { if (value) this.BackColor = Color.Transparent; }
        }

        /// <summary>Sizes the label to its text.</summary>
        public bool Sizable
        {
            get { return this.AutoSize; }
            set { this.AutoSize = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (drawLine)
            {
                using (Pen pen = new Pen(this.ForeColor))
                    e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
            }
        }
    }

    /// <summary>
    /// A dialog with up to three buttons at its bottom right: the right button outermost, the left
    /// button before it and the extended button before that. A click on the left or right button
    /// raises OnLeftButtonClick or OnRightButtonClick; DefaultAcceptButton is the button the Enter
    /// key presses.
    /// </summary>
    public class DialogTemplate : Form
    {
        private readonly Button leftButton = new Button();
        private readonly Button rightButton = new Button();
        private readonly Button extendedButton = new Button();
        private AcceptButtonEnum defaultAcceptButton;
        private bool leftVisible = true;
        private bool rightVisible = true;
        private bool extendedVisible = true;

        public event EventHandler OnLeftButtonClick;

        public event EventHandler OnRightButtonClick;

        public DialogTemplate()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.ClientSize = new Size(446, 226);
            foreach (Button button in new Button[] { extendedButton, leftButton, rightButton })
            {
                button.Size = new Size(100, 28);
                button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                button.AutoResizeWithText = true;
                button.SizeChanged += delegate { PlaceButtons(); };
                this.Controls.Add(button);
            }
            leftButton.Click += delegate { if (OnLeftButtonClick != null) OnLeftButtonClick(this, EventArgs.Empty); };
            rightButton.Click += delegate { if (OnRightButtonClick != null) OnRightButtonClick(this, EventArgs.Empty); };
            PlaceButtons();
        }

        public string LeftButtonText
        {
            get { return leftButton.Text; }
            set { leftButton.Text = value; }
        }

        public string RightButtonText
        {
            get { return rightButton.Text; }
            set { rightButton.Text = value; }
        }

        // Control.Visible reads false until the form is shown, so the set states are kept.
        public bool LeftButtonVisible
        {
            get { return leftVisible; }
            set { leftButton.Visible = leftVisible = value; PlaceButtons(); }
        }

        public bool RightButtonVisible
        {
            get { return rightVisible; }
            set { rightButton.Visible = rightVisible = value; PlaceButtons(); }
        }

        public bool ExtendedButtonVisible
        {
            get { return extendedVisible; }
            set { extendedButton.Visible = extendedVisible = value; PlaceButtons(); }
        }

        public AcceptButtonEnum DefaultAcceptButton
        {
            get { return defaultAcceptButton; }
            set
            {
                defaultAcceptButton = value;
                this.AcceptButton = (value == AcceptButtonEnum.RightButton) ? rightButton : leftButton;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceButtons();
        }

        /// <summary>
        /// Lines up the visible buttons from the bottom right corner, 15 px from the right, 12 px
        /// from the bottom and 5 px apart.
        /// </summary>
        private void PlaceButtons()
        {
            int x = this.ClientSize.Width - 15;
            bool[] visible = { rightVisible, leftVisible, extendedVisible };
            Button[] buttons = { rightButton, leftButton, extendedButton };
            for (int i = 0; i < buttons.Length; i++)
            {
                if (!visible[i])
                    continue;
                x -= buttons[i].Width;
                buttons[i].Location = new Point(x, this.ClientSize.Height - 12 - buttons[i].Height);
                x -= 5;
            }
        }
    }

    /// <summary>
    /// A label showing a value.
    /// </summary>
    public class ValueLabel : Label
    {
        private int cornerRadius;

        /// <summary>Rounds the label's corners with this radius; 0 keeps them square.</summary>
        public int LebelCornerRadius
        {
            get { return cornerRadius; }
            set { cornerRadius = value; SetShape(); }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetShape();
        }

        private void SetShape()
        {
            if (cornerRadius <= 0 || this.Width <= 2 * cornerRadius || this.Height <= 2 * cornerRadius)
            {
                this.Region = null;
                return;
            }
            int d = 2 * cornerRadius;
            using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(this.Width - d, 0, d, d, 270, 90);
                path.AddArc(this.Width - d, this.Height - d, d, d, 0, 90);
                path.AddArc(0, this.Height - d, d, d, 90, 90);
                path.CloseFigure();
                this.Region = new Region(path);
            }
        }
    }

    /// <summary>
    /// A check box with its text in EnabledTextColor.
    /// </summary>
    public class CheckBox : System.Windows.Forms.CheckBox
    {
        /// <summary>The text colour while enabled.</summary>
        public Color EnabledTextColor
        {
            get { return this.ForeColor; }
            set { this.ForeColor = value; }
        }

        /// <summary>Sizes the check box to its text.</summary>
        public bool AutoResize
        {
            get { return this.AutoSize; }
            set { this.AutoSize = value; }
        }
    }

    /// <summary>
    /// A text box.
    /// </summary>
    public class TextBox : System.Windows.Forms.TextBox
    {
    }

    /// <summary>
    /// A drop-down list.
    /// </summary>
    public class ComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary>Background of the selected item in the list (empty: the system colour).</summary>
        public Color SelectedBackColor { get; set; }

        /// <summary>How many images the box shows beside its items.</summary>
        public int ImageCount { get; set; }

        /// <summary>Whether the mouse is over the box.</summary>
        public bool MouseEntered { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            MouseEntered = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            MouseEntered = false;
            base.OnMouseLeave(e);
        }
    }

    /// <summary>
    /// A list view; IsCustomBackground gives it CustomBackgroundColor2 as background, and
    /// ColumnSplitter lets the user drag the column widths.
    /// </summary>
    public class ListView : System.Windows.Forms.ListView
    {
        private bool isCustomBackground;
        private Color customBackgroundColor2 = SystemColors.Window;

        public bool ColumnSplitter { get; set; }

        public Color CustomBackgroundColor1 { get; set; }

        public Color CustomBackgroundColor2
        {
            get { return customBackgroundColor2; }
            set { customBackgroundColor2 = value; ApplyBackground(); }
        }

        public bool IsCustomBackground
        {
            get { return isCustomBackground; }
            set { isCustomBackground = value; ApplyBackground(); }
        }

        private void ApplyBackground()
        {
            this.BackColor = isCustomBackground ? customBackgroundColor2 : SystemColors.Window;
        }

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            if (!ColumnSplitter)
                e.Cancel = true;
            base.OnColumnWidthChanging(e);
        }
    }

    /// <summary>
    /// An item of ListView.
    /// </summary>
    public class ListViewItem : System.Windows.Forms.ListViewItem
    {
    }
}

namespace Framework.UIComponent.ListBox
{
    /// <summary>
    /// A list box that draws its items itself: TextFont in EnabledTextColor, the selected item on
    /// SelectedItemBackColor, inside an outer and an inner border.
    /// </summary>
    public class ListBox : System.Windows.Forms.ListBox
    {
        private Color enabledTextColor = Color.Black;
        private Color selectedItemBackColor = SystemColors.Highlight;
        private Font textFont;

        public ListBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        public Color EnabledTextColor
        {
            get { return enabledTextColor; }
            set { enabledTextColor = value; Invalidate(); }
        }

        public Color SelectedItemBackColor
        {
            get { return selectedItemBackColor; }
            set { selectedItemBackColor = value; Invalidate(); }
        }

        public Color ListBoxBackColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        public Color InnerBorderColor { get; set; }

        public Color OuterBorderColor { get; set; }

        public Font TextFont
        {
            get { return textFont ?? this.Font; }
            set { textFont = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= this.Items.Count)
                return;
            // An empty SelectedItemBackColor or EnabledTextColor means the system colours.
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color back = !selected ? this.BackColor : selectedItemBackColor.IsEmpty ? SystemColors.Highlight : selectedItemBackColor;
            using (Brush b = new SolidBrush(back))
                e.Graphics.FillRectangle(b, e.Bounds);
            Color text = !this.Enabled ? SystemColors.GrayText
                : !enabledTextColor.IsEmpty ? enabledTextColor
                : selected ? SystemColors.HighlightText : this.ForeColor;
            TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), this.TextFont, e.Bounds, text,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnDrawItem(e);
        }
    }
}

namespace Framework.UIComponent.UtilityLibrary
{
    /// <summary>
    /// The views import this namespace but call nothing in it; this marker only makes it exist.
    /// </summary>
    internal static class UtilityLibraryNamespace
    {
    }
}
