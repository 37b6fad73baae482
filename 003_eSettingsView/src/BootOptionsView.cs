/*
 * Shows the startup order in an owner-drawn list box and turns drags and up/down clicks into
 * OnBootSequenceChanges(selected, moveTo) requests. Those gestures never reorder the list
 * themselves; it changes only when InsertItem is called, which moves the entry and selects its new
 * position. The fast startup checkbox raises OnEnableFastBootChanges, and IsNB shows or hides that
 * section. ApplySkin runs in the constructor before the row height is cached, so drop hit-testing
 * uses the theme- and DPI-adjusted height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Framework.Library.Enum;
using Framework.UIComponent.ListBox;
using Framework.Utility;
using eSettings.Library;

namespace eSettings.View
{
    public partial class BootOptionsView : Framework.UIComponent.UserControl
    {
        #region Members

        /// <summary>
        /// Row height that GetDropIndex uses to map a drop point to a row. The constructor
        /// overwrites it with listBox.ItemHeight after ApplySkin, so it ends up as 19 or 15.
        /// </summary>
        private int AlririoListBoxItemHeight = 13;

        /// <summary>
        /// Index of the entry that the drag started from. The list may select the row under the
        /// pointer during the drag, so the drop uses this one.
        /// </summary>
        private int dragIndex = -1;

        #endregion

        #region Properties

        /// <summary>
        /// View object instance
        /// </summary>
        public Control View
        {
            get { return this; }
        }

        /// <summary>
        /// Write-only. True shows the fast startup title, its separator line and the checkbox;
        /// false hides all three.
        /// </summary>
        public bool IsNB
        {
            set
            {
                powerOnOptionsTitleLabel.Visible = bottomLinePanel.Visible = fastBootCheckBox.Visible = value;
            }
        }

        public int SelectedIndex
        {
            get { return listBox.SelectedIndex; }
            set { listBox.SelectedIndex = value; }
        }

        public bool FastBootEnabled
        {
            get { return fastBootCheckBox.Checked; }
            set { Helper.UpdateCheckedState(fastBootCheckBox, value); }
        }

        #endregion

        #region Constructor

        public BootOptionsView()
        {
            InitializeComponent();
            ApplySkin();
            // Register event handler
            this.upImageButton.Click += new EventHandler(upImageButton_Click);
            this.downImageButton.Click += new EventHandler(downImageButton_Click);
            this.fastBootCheckBox.CheckedChanged += new EventHandler(fastBootCheckBox_CheckedChanged);
            this.listBox.MouseDown += new MouseEventHandler(listBox_MouseDown);
            this.listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
            this.listBox.DragEnter += new DragEventHandler(listBox_DragEnter);
            this.listBox.DragDrop += new DragEventHandler(listBox_DragDrop);

            // Read after ApplySkin so the cached height matches the ItemHeight that ApplySkin
            // chose.
            this.AlririoListBoxItemHeight = listBox.ItemHeight;
        }

        #endregion

        #region Event Handlers

        #region listBox

        /// <summary>
        /// Selected index changed event
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUpDownArrowButtonState();
        }

        /// <summary>
        /// listBox mouse down event
        /// </summary>
        private void listBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Framework.UIComponent.ListBox.ListBox listBox = sender as Framework.UIComponent.ListBox.ListBox;
                if (listBox == null)
                    return;

                // Button states are refreshed before the drag starts. DoDragDrop does not return
                // until the drop or cancel.
                int selectedIndex = dragIndex = listBox.SelectedIndex;
                UpdateUpDownArrowButtonState();
                if (selectedIndex != -1)
                {
                    // The entry's text is the drag payload, so the Text check in listBox_DragEnter
                    // accepts it.
                    string selectedItem = listBox.Items[selectedIndex].ToString();
                    this.DoDragDrop(selectedItem, DragDropEffects.Copy | DragDropEffects.Move);
                    dragIndex = -1;
                }
            }
        }

        private void listBox_DragEnter(object sender, DragEventArgs e)
        {
            // Only the entry text sent from listBox_MouseDown is accepted, and always as a move.
            if (dragIndex != -1 && e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        private void listBox_DragDrop(object sender, DragEventArgs e)
        {
            Framework.UIComponent.ListBox.ListBox listBox = sender as Framework.UIComponent.ListBox.ListBox;
            if (this.listBox == null)
                return;

            // Drop coordinates arrive in screen space. A point above the list is clamped to the
            // top row.
            Point dropPosition = listBox.PointToClient(new Point(e.X, e.Y));
            if (dropPosition.Y < 0)
                dropPosition.Y = 0;
            int dropIndex = GetDropIndex(dropPosition);
            // A drop below the last entry counts as a move to the last position.
            if (dropIndex == -1)
                dropIndex = listBox.Items.Count - 1;
            // Dropping an entry onto its own row raises no event.
            if (dropIndex == dragIndex)
                return;

            if (OnBootSequenceChanges != null)
                OnBootSequenceChanges(dragIndex, dropIndex);
        }

        /// <summary>
        /// Converts a client point to an item index, or -1. Example: height 120 and row height 15
        /// give 8 visible rows; Y=40 matches row 2, because 30 &lt;= 40 &lt;= 45. A shared boundary
        /// such as Y=45 matches the upper row first. If no row matches, the loop leaves index equal
        /// to count.
        /// </summary>
        private int GetDropIndex(Point dropPosition)
        {
            int index = -1;
            int count = this.listBox.Height / AlririoListBoxItemHeight;
            if (dropPosition.Y < 0)
                dropPosition.Y = 0;
            for (index = 0; index < count; index++)
            {
                if ((dropPosition.Y >= index * AlririoListBoxItemHeight) &&
                    (dropPosition.Y <= (index + 1) * AlririoListBoxItemHeight))
                    break;
            }

            // Example: with 5 items, Y=100 gives row 6, which is past the last item, so the result
            // is -1.
            if (index + this.listBox.TopIndex > this.listBox.Items.Count - 1)
                index = -1;

            // Adds TopIndex so the visible row becomes an item index when the list is scrolled.
            if (index != -1)
                index = index + this.listBox.TopIndex;

            return index;
        }

        #endregion

        #region arrow button

        /// <summary>
        /// Up is disabled on the first entry and down on the last. An empty list disables both.
        /// </summary>
        private void UpdateUpDownArrowButtonState()
        {
            if (listBox.Items.Count > 0)
            {
                this.upImageButton.Enabled = (listBox.SelectedIndex == 0) ? false : true;
                this.downImageButton.Enabled = (listBox.SelectedIndex == listBox.Items.Count - 1) ? false : true;
            }
            else
                this.upImageButton.Enabled = this.downImageButton.Enabled = false;
        }

        private void upImageButton_Click(object sender, EventArgs e)
        {
            // Disabling up on index 0 keeps this button from asking to move above the first entry.
            if (OnBootSequenceChanges != null)
                OnBootSequenceChanges(listBox.SelectedIndex, listBox.SelectedIndex - 1);
        }

        private void downImageButton_Click(object sender, EventArgs e)
        {
            if (OnBootSequenceChanges != null)
                OnBootSequenceChanges(listBox.SelectedIndex, listBox.SelectedIndex + 1);
        }

        #endregion

        #region fast boot check box

        private void fastBootCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (OnEnableFastBootChanges != null)
                OnEnableFastBootChanges(this, e);
        }
        #endregion

        #endregion

        #region Method

        /// <summary>
        /// Apply any needed skinning changes
        /// </summary>
        private void ApplySkin()
        {
            // The Commercial theme uses dark blue text and grey-blue separator lines; every other
            // theme uses black for both.
            if (eAPHelper.GetCurrentUITheme() == UIStyle.Commercial)
            {
                bootSequenceTitleLabel.ForeColor = bootSequenceLabel.ForeColor = powerOnOptionsTitleLabel.ForeColor = listBox.EnabledTextColor = Color.FromArgb(2, 41, 68);
                topLinePanel.BackColor = bottomLinePanel.BackColor = Color.FromArgb(80, 108, 124);
            }
            else
                bootSequenceTitleLabel.ForeColor = bootSequenceLabel.ForeColor = powerOnOptionsTitleLabel.ForeColor = topLinePanel.BackColor = bottomLinePanel.BackColor = listBox.EnabledTextColor = Color.Black;

            // 19-pixel rows at higher resolution, otherwise 15. The constructor caches this value
            // for drop hit-testing.
            this.listBox.ItemHeight = (eAPHelper.GetDPISetting() == DPISetting.ForHigherResolution) ? 19 : 15;
            listBox.SelectedItemBackColor = Color.Empty;
            fastBootCheckBox.EnabledTextColor = Color.Empty;

            this.upImageButton.NormalImage = BootOptionsViewResource.ArrowButtonUP_N;
            this.upImageButton.HoverImage = BootOptionsViewResource.ArrowButtonUP_H;
            this.upImageButton.PressedImage = BootOptionsViewResource.ArrowButtonUP_P;
            this.upImageButton.DisabledImage = BootOptionsViewResource.ArrowButtonUP_D;
            this.downImageButton.HoverImage = BootOptionsViewResource.ArrowButtonDown_H;
            this.downImageButton.NormalImage = BootOptionsViewResource.ArrowButtonDown_N;
            this.downImageButton.PressedImage = BootOptionsViewResource.ArrowButtonDown_P;
            this.downImageButton.DisabledImage = BootOptionsViewResource.ArrowButtonDown_D;
        }

        public void AddItem(string item)
        {
            this.listBox.Items.Add(item);
        }

        public void ClearList()
        {
            this.listBox.Items.Clear();
        }

        /// <summary>
        /// Removes before inserting, so moveTo indexes the shortened list. Example: A,B,C with
        /// selected 0 and moveTo 2 gives B,C,A. Setting SelectedIndex raises SelectedIndexChanged,
        /// which refreshes the arrow buttons.
        /// </summary>
        public void InsertItem(int selected, int moveTo)
        {
            object obj = this.listBox.Items[selected];
            this.listBox.Items.RemoveAt(selected);
            this.listBox.Items.Insert(moveTo, obj);
            this.listBox.SelectedIndex = moveTo;
        }

        #endregion

        #region Events

        public event EventHandler OnEnableFastBootChanges;
        /// <summary>
        /// Raised with the current index and the requested index. Both values come from a drag or
        /// from the arrow buttons.
        /// </summary>
        public event BootSequenceHandler OnBootSequenceChanges;

        #endregion
    }
}
