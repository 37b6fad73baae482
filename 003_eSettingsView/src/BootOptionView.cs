/*
 * A user control that lists boot entries in order, lets the user choose a new position with up and
 * down arrow buttons or by dragging an item within the list, and shows a fast boot check box that
 * IsNB can hide. Arrow clicks and drops never move items themselves: they raise
 * BootSequenceChanged with the selected index and a target index, and the list changes only when
 * Insert is called. updateUpDownArrow keeps the arrows' enabled state in step with the selection.
 * The dragFromBootOrderList flag is set only while a drag started from this list is running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using log4net;

namespace eSettings.View
{
    /// <summary>
    /// Summary description for BootOptionView.
    /// </summary>
    [ToolboxItem(true)]
    public class BootOptionView : Alririo.Empowering.Windows.Forms.UserControl
    {
        /// <summary>
        /// Fixed row height that indexOfSelectedWhenMouseDown uses to turn a Y coordinate into a
        /// row; if the list draws its items at another height, drop targets land on the wrong row.
        /// </summary>
        private readonly int AlririoListBoxItemHeight = 18; // Height of a list box item Is always 18 pixels

        /// <summary>
        /// Used by Insert to log every move with its indices and the item count.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger("eSettings BootOption View");

        /// <summary>
        /// EnableFastBootChanged Delegate
        /// </summary>
        public event EventHandler EnableFastBootChanged;

        /// <summary>
        /// BootSequenceChanged Delegate
        /// </summary>
        public event BootSequenceHandler BootSequenceChanged;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelBootSequence;
        private System.Windows.Forms.Label label1;
        private Alririo.Empowering.Windows.Forms.CheckBox chkFastBoot;
        private System.Windows.Forms.Panel panelNbBootSequence;
        private System.Windows.Forms.Label labelBootSequenceDescriptionNB;
        private Alririo.Empowering.Windows.Forms.ListBox bootOrderList;
        private Alririo.Empowering.Windows.Forms.ImageButton arrowUp;
        private Alririo.Empowering.Windows.Forms.ImageButton arrowDown;
        private System.Windows.Forms.Panel panelBottom1;
        private System.Windows.Forms.Panel panelUpper1;
        private System.Windows.Forms.Panel panelBottom2;
        private System.Windows.Forms.Panel panelUpper2;
        /// <summary>
        /// True only while DoDragDrop runs from listBox1_MouseDown, and reset in its finally block;
        /// listBox1_DragEnter checks it, so text dragged in from anywhere else gets no drop effect.
        /// </summary>
        private bool dragFromBootOrderList;

        public BootOptionView()
            : base()
        {
            InitializeComponent();

            // The SlimHiBatt appearance gets its own arrow images, black label text and shared
            // separator line colours; every other model gets the default arrow images from the
            // same resource class, which replace the images InitializeComponent loaded.
            if (eSettings.Library.Common.AppearanceChange == eSettings.Library.Common.ModelEnum.SlimHiBatt)
            {
                this.arrowDown.NormalImage = global::eSettings.View.BootOptionsViewRes.ArrowButtonDown_N;
                this.arrowDown.DisabledImage = global::eSettings.View.BootOptionsViewRes.ArrowButtonDown_D;
                this.arrowDown.HoveredImage = global::eSettings.View.BootOptionsViewRes.ArrowButtonDown_H;
                this.arrowDown.PressedImage = global::eSettings.View.BootOptionsViewRes.ArrowButtonDown_P;

                this.arrowUp.NormalImage = global::eSettings.View.BootOptionsViewRes.ArrowButtonUP_N;
                this.arrowUp.DisabledImage = global::eSettings.View.BootOptionsViewRes.ArrowButtonUP_D;
                this.arrowUp.HoveredImage = global::eSettings.View.BootOptionsViewRes.ArrowButtonUP_H;
                this.arrowUp.PressedImage = global::eSettings.View.BootOptionsViewRes.ArrowButtonUP_P;

                // No parent can have been assigned while the constructor runs, so this takes the
                // 242,242,242 grey, the same value InitializeComponent sets.
                this.bootOrderList.BackColor = Parent == null ? Color.FromArgb(242, 242, 242) : Parent.BackColor;

                this.labelBootSequence.ForeColor = this.label1.ForeColor = this.labelBootSequenceDescriptionNB.ForeColor = Color.Black;

                this.panelUpper1.BackColor = this.panelUpper2.BackColor = eSettings.Library.Common.UpperLine;
                this.panelBottom1.BackColor = this.panelBottom2.BackColor = eSettings.Library.Common.BottomLine;
            }
            else
            {
                this.arrowDown.NormalImage = global::eSettings.View.BootOptionsViewRes.arrowDown_NormalImage;
                this.arrowDown.DisabledImage = global::eSettings.View.BootOptionsViewRes.arrowDown_DisabledImage;
                this.arrowDown.HoveredImage = global::eSettings.View.BootOptionsViewRes.arrowDown_HoveredImage;
                this.arrowDown.PressedImage = global::eSettings.View.BootOptionsViewRes.arrowDown_PressedImage;

                this.arrowUp.NormalImage = global::eSettings.View.BootOptionsViewRes.arrowUp_NormalImage;
                this.arrowUp.DisabledImage = global::eSettings.View.BootOptionsViewRes.arrowUp_DisabledImage;
                this.arrowUp.HoveredImage = global::eSettings.View.BootOptionsViewRes.arrowUp_HoveredImage;
                this.arrowUp.PressedImage = global::eSettings.View.BootOptionsViewRes.arrowUp_PressedImage;
            }

            // The list is still empty here, so both arrows start disabled until items exist and a
            // selection change or mouse down refreshes them.
            updateUpDownArrow();
        }

        /// <summary>
        /// Hands callers this same instance typed as a plain Control.
        /// </summary>
        public Control ControlObject
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// FastBootEnabled
        /// </summary>
        public bool FastBootEnabled
        {
            get
            {
                return chkFastBoot.Checked;
            }
            set
            {
                chkFastBoot.Checked = value;
            }
        }

        /// <summary>
        /// Add item to the boot order list
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(string item)
        {
            // Items are shown in the order they are added, which is the boot order; the arrow
            // states are not refreshed here.
            bootOrderList.Items.Add(item);
        }

        /// <summary>
        /// ClearList
        /// </summary>
        public void ClearList()
        {
            bootOrderList.Items.Clear();
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="selected"></param>
        /// <param name="newpos"></param>
        public void Insert(int selected, int newpos)
        {
            // Removes the item first and then inserts it, so newpos counts positions in the list
            // after the removal. Example: [A, B, C] with Insert(0, 2) becomes [B, C] and then [B,
            // C, A]. Both indices must lie inside the list.
            logger.Info(String.Format("Inserting from {0}, to {1}, current count {2}", selected, newpos, bootOrderList.Items.Count));
            object temp = bootOrderList.Items[selected];
            bootOrderList.Items.RemoveAt(selected);
            bootOrderList.Items.Insert(newpos, temp);

            // Keeps the moved item selected, so repeated arrow clicks keep moving the same entry.
            bootOrderList.SelectedIndex = newpos;
        }

        /// <summary>
        /// SelectedIndex
        /// </summary>
        public int SelectedIndex
        {
            // -1 means nothing is selected.
            set { bootOrderList.SelectedIndex = value; }
            get { return bootOrderList.SelectedIndex; }
        }

        /// <summary>
        /// Shows or hides the fast boot option
        /// </summary>
        public bool IsNB
        {
            set
            {
                // Write-only: true shows the fast boot label, its check box and the second pair of
                // separator lines, and false hides them; the boot order list stays visible either
                // way.
                if (value)
                {
                    this.label1.Visible = true;
                    this.chkFastBoot.Visible = true;
                    this.panelUpper2.Visible = true;
                    this.panelBottom2.Visible = true;
                }
                else
                {
                    this.label1.Visible = false;
                    this.chkFastBoot.Visible = false;
                    this.panelUpper2.Visible = false;
                    this.panelBottom2.Visible = false;
                }
            }
        }

        /// <summary>
        /// EnableFastBootChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFastBoot_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards the check box's EventArgs with this control as the sender, and only when
            // someone has subscribed.
            if (EnableFastBootChanged != null)
            {
                EnableFastBootChanged(this, e);
            }
        }

        /// <summary>
        /// Figure out which one is selected and call the Boot
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnArrowUp_Click(object sender, EventArgs e)
        {
            // Asks to move the selection one place toward the top. Example: selected index 2
            // raises (2, 1). updateUpDownArrow disables this button when the first item is
            // selected.
            if (BootSequenceChanged != null)
            {
                BootSequenceChanged(bootOrderList.SelectedIndex, bootOrderList.SelectedIndex - 1);
            }
        }

        /// <summary>
        /// Figure out which one is selected and call the Boot
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnArrowDown_Click(object sender, EventArgs e)
        {
            // Asks to move the selection one place toward the bottom, for example (2, 3).
            // updateUpDownArrow disables this button when the last item is selected.
            if (BootSequenceChanged != null)
            {
                BootSequenceChanged(bootOrderList.SelectedIndex, bootOrderList.SelectedIndex + 1);
            }
        }

        /// <summary>
        /// indexOfSelectedWhenMouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private int indexOfSelectedWhenMouseDown(object sender, int x, int y)
        {
            // Maps a client Y coordinate to an item index by counting fixed 18-pixel rows from the
            // top of the visible area, then adding TopIndex so that scrolled lists give absolute
            // indices. The x argument is not used.
            Alririo.Empowering.Windows.Forms.ListBox source = (Alririo.Empowering.Windows.Forms.ListBox)sender;

            int i;
            Point point = new Point(x, y);

            /// Work out the number of visible items
            int height = source.Height / AlririoListBoxItemHeight;

            /// Restrict point to the client rectangle, if it is not then the function over runs due to points outside the client rectangle
            if (point.Y < 0) point.Y = 0;

            // Row bounds include both ends, so y = 18 matches row 0. Example: y = 40 fails rows 0
            // and 1 and breaks at row 2 (36 to 54). If no visible row matches, i ends equal to the
            // number of visible rows.
            for (i = 0; i < height; ++i)
            {
                if ((point.Y >= (i * AlririoListBoxItemHeight)) && (point.Y <= ((i + 1) * AlririoListBoxItemHeight)))
                {
                    break;
                }
            }

            /// Restrict it to the number of items
            if (i > source.Items.Count - 1)
            {
                // A row past the last item means the point is below the items; -1 tells the caller
                // so. Example: 2 items and row 2 gives -1.
                i = -1;
            }

            if (i != -1)
            {
                /// Offset by the item at the top of the list
                i += source.TopIndex;
            }

            return i;
        }

        /// <summary>
        /// listBox1_DragEnter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Move is offered only for text data from a drag started in this list; every other
            // drag gets None, so no drop follows.
            if (dragFromBootOrderList && e.Data.GetDataPresent(System.Windows.Forms.DataFormats.Text))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// listBox1_DragDrop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Alririo.Empowering.Windows.Forms.ListBox listBox = (Alririo.Empowering.Windows.Forms.ListBox)sender;
            // Drag event coordinates are in screen space, so they are converted to the list's
            // client space before the row lookup.
            Point clientPoint = listBox.PointToClient(new Point(e.X, e.Y));

            /// Restrict point to the client rectangle, if it is not then the function over runs due to points outside the client rectangle
            if (clientPoint.Y < 0) clientPoint.Y = 0;

            int selected = indexOfSelectedWhenMouseDown(sender, clientPoint.X, clientPoint.Y);

            if (selected == -1)  // If the item is too low, it will be placed at the end of the list
            {
                // A drop below the last item targets the last position, for example index 3 in a
                // list of 4 items.
                selected = listBox.Items.Count - 1;
            }

            /// If the item is dropped on its own position there is nothing to do
            if (selected == listBox.SelectedIndex) return;

            // Raises the move request from the current selection to the drop index; the items are
            // unchanged until Insert is called.
            if (BootSequenceChanged != null)
            {
                BootSequenceChanged(listBox.SelectedIndex, selected);
            }
        }

        /// <summary>
        /// updateUpDownArrow
        /// </summary>
        ///
        private void updateUpDownArrow()
        {
            // Up is disabled at index 0 and down at the last index; an empty list disables both.
            // Example: 3 items with index 1 selected enables both arrows, and with index 2
            // selected enables only up.
            if (bootOrderList.Items.Count > 0)
            {
                /// Figure out which one is selected
                if (bootOrderList.SelectedIndex == 0)
                {
                    this.arrowUp.Enabled = false;
                }
                else
                {
                    this.arrowUp.Enabled = true;
                }

                /// Figure out which one is selected
                if (bootOrderList.SelectedIndex == bootOrderList.Items.Count - 1)
                {
                    this.arrowDown.Enabled = false;
                }
                else
                {
                    this.arrowDown.Enabled = true;
                }

            }
            else
            {
                this.arrowDown.Enabled = false;
                this.arrowUp.Enabled = false;
            }
        }

        /// <summary>
        /// listBox1_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Alririo.Empowering.Windows.Forms.ListBox listBox = (Alririo.Empowering.Windows.Forms.ListBox)sender;

            // The selection is read after the list has handled the mouse down, and this item
            // becomes the dragged one.
            int selected = listBox.SelectedIndex;

            updateUpDownArrow();

            if (selected != -1)
            {
                string data = listBox.Items[selected].ToString();

                dragFromBootOrderList = true;
                try
                {
                    // DoDragDrop blocks until the drag ends, whether by drop, cancel or exception,
                    // so the finally block clears the flag every time. The item text is passed as
                    // string data, which satisfies the Text format check in listBox1_DragEnter.
                    DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
                }
                finally
                {
                    dragFromBootOrderList = false;
                }
            }
        }

        /// <summary>
        /// Called when selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the arrow states correct whenever the selection moves, including the selection
            // set by Insert.
            updateUpDownArrow();
        }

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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BootOptionView));
            this.labelBootSequence = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkFastBoot = new Alririo.Empowering.Windows.Forms.CheckBox();
            this.panelNbBootSequence = new System.Windows.Forms.Panel();
            this.arrowDown = new Alririo.Empowering.Windows.Forms.ImageButton();
            this.arrowUp = new Alririo.Empowering.Windows.Forms.ImageButton();
            this.bootOrderList = new Alririo.Empowering.Windows.Forms.ListBox();
            this.labelBootSequenceDescriptionNB = new System.Windows.Forms.Label();
            this.panelBottom1 = new System.Windows.Forms.Panel();
            this.panelUpper1 = new System.Windows.Forms.Panel();
            this.panelBottom2 = new System.Windows.Forms.Panel();
            this.panelUpper2 = new System.Windows.Forms.Panel();
            this.panelNbBootSequence.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelBootSequence
            // 
            this.labelBootSequence.AccessibleDescription = null;
            this.labelBootSequence.AccessibleName = null;
            resources.ApplyResources(this.labelBootSequence, "labelBootSequence");
            this.labelBootSequence.Font = null;
            this.labelBootSequence.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelBootSequence.Name = "labelBootSequence";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label1.Name = "label1";
            // 
            // chkFastBoot
            // 
            this.chkFastBoot.AccessibleDescription = null;
            this.chkFastBoot.AccessibleName = null;
            resources.ApplyResources(this.chkFastBoot, "chkFastBoot");
            this.chkFastBoot.AutoResize = true;
            this.chkFastBoot.BackColor = System.Drawing.Color.Transparent;
            this.chkFastBoot.BackgroundImage = null;
            this.chkFastBoot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.chkFastBoot.Name = "chkFastBoot";
            this.chkFastBoot.UseVisualStyleBackColor = false;
            this.chkFastBoot.CheckedChanged += new System.EventHandler(this.chkFastBoot_CheckedChanged);
            // 
            // panelNbBootSequence
            // 
            this.panelNbBootSequence.AccessibleDescription = null;
            this.panelNbBootSequence.AccessibleName = null;
            resources.ApplyResources(this.panelNbBootSequence, "panelNbBootSequence");
            this.panelNbBootSequence.BackgroundImage = null;
            this.panelNbBootSequence.Controls.Add(this.arrowDown);
            this.panelNbBootSequence.Controls.Add(this.arrowUp);
            this.panelNbBootSequence.Controls.Add(this.bootOrderList);
            this.panelNbBootSequence.Controls.Add(this.labelBootSequenceDescriptionNB);
            this.panelNbBootSequence.Font = null;
            this.panelNbBootSequence.Name = "panelNbBootSequence";
            // 
            // arrowDown
            // 
            this.arrowDown.AccessibleDescription = null;
            this.arrowDown.AccessibleName = null;
            resources.ApplyResources(this.arrowDown, "arrowDown");
            this.arrowDown.BackColor = System.Drawing.Color.Transparent;
            this.arrowDown.BackgroundImage = null;
            this.arrowDown.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("arrowDown.DisabledImage")));
            this.arrowDown.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("arrowDown.HoveredImage")));
            this.arrowDown.Name = "arrowDown";
            this.arrowDown.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("arrowDown.NormalImage")));
            this.arrowDown.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("arrowDown.PressedImage")));
            this.arrowDown.Strechable = false;
            this.arrowDown.TextVisiable = false;
            this.arrowDown.UseVisualStyleBackColor = false;
            this.arrowDown.Click += new System.EventHandler(this.btnArrowDown_Click);
            // 
            // arrowUp
            // 
            this.arrowUp.AccessibleDescription = null;
            this.arrowUp.AccessibleName = null;
            resources.ApplyResources(this.arrowUp, "arrowUp");
            this.arrowUp.BackColor = System.Drawing.Color.Transparent;
            this.arrowUp.BackgroundImage = null;
            this.arrowUp.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("arrowUp.DisabledImage")));
            this.arrowUp.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("arrowUp.HoveredImage")));
            this.arrowUp.Name = "arrowUp";
            this.arrowUp.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("arrowUp.NormalImage")));
            this.arrowUp.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("arrowUp.PressedImage")));
            this.arrowUp.Strechable = false;
            this.arrowUp.TextVisiable = false;
            this.arrowUp.UseVisualStyleBackColor = false;
            this.arrowUp.Click += new System.EventHandler(this.btnArrowUp_Click);
            // 
            // bootOrderList
            // 
            this.bootOrderList.AccessibleDescription = null;
            this.bootOrderList.AccessibleName = null;
            this.bootOrderList.AllowDrop = true;
            resources.ApplyResources(this.bootOrderList, "bootOrderList");
            this.bootOrderList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.bootOrderList.BackgroundImage = null;
            this.bootOrderList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bootOrderList.ForeColor = System.Drawing.Color.Black;
            this.bootOrderList.Name = "bootOrderList";
            this.bootOrderList.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBox1_DragEnter);
            this.bootOrderList.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBox1_DragDrop);
            this.bootOrderList.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.bootOrderList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDown);
            // 
            // labelBootSequenceDescriptionNB
            // 
            this.labelBootSequenceDescriptionNB.AccessibleDescription = null;
            this.labelBootSequenceDescriptionNB.AccessibleName = null;
            resources.ApplyResources(this.labelBootSequenceDescriptionNB, "labelBootSequenceDescriptionNB");
            this.labelBootSequenceDescriptionNB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelBootSequenceDescriptionNB.Name = "labelBootSequenceDescriptionNB";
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
            // BootOptionView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.panelUpper2);
            this.Controls.Add(this.panelBottom2);
            this.Controls.Add(this.panelUpper1);
            this.Controls.Add(this.panelBottom1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelBootSequence);
            this.Controls.Add(this.chkFastBoot);
            this.Controls.Add(this.panelNbBootSequence);
            this.Name = "BootOptionView";
            this.panelNbBootSequence.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
