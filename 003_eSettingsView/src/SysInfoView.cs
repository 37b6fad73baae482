/*
 * Shows a tabbed system-information screen: five image buttons choose a page (summary, processor,
 * memory, multimedia, network), and a shared list view shows the rows for that page. A button
 * press raises OnSysInfoPageChanges, and the subscriber then fills the list. It does this by
 * calling ClearItems, then GetItem for each row, then AddItems, and it calls SetPageState to
 * restyle the old and new tab. List rows are reused through a pool: ClearItems moves them into
 * itemPool and GetItem takes them back out. AddItems and ClearItems marshal onto the UI thread
 * when called from another thread. The current list can be printed page by page or exported to a
 * UTF-8 text file titled with the page label that matches PageState.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using Framework.UIComponent;
using Framework.Utility;
using Framework.Library.Enum;

using eSettings.Model.ComputerInterface;
using eSettings.View.Resources;
using eSettings.View.Dialogs;
using Microsoft.Win32;
using eSettings.Library;

using ListViewItem = Framework.UIComponent.ListViewItem;
#endregion
namespace eSettings.View 
{
    /// <summary>
    /// Implements SysInfoInterface so a controller can drive it through events and public methods;
    /// View hands the control itself to whoever hosts it.
    /// </summary>
    public class SysInfoView : Framework.UIComponent.UserControl, SysInfoInterface
    {
        #region Private Member

        /// <summary>
        /// Holds list items removed by ReturnItemsToItemPoolProc until GetListViewItemFromPool
        /// reuses them; the synchronized wrapper makes each single call on the list thread-safe.
        /// </summary>
        private ArrayList itemPool = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// Used for Value rows and any unknown item type.
        /// </summary>
        private Font normalStyle = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        /// <summary>
        /// Used for Category and SubTitle rows and for every printed line.
        /// </summary>
        private Font boldStyle = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
        /// <summary>
        /// Read under syncBlock; Export uses it to pick the title and file name, and it is
        /// independent of selectedPage.
        /// </summary>
        private SysInfoPage pageState;
        /// <summary>
        /// Set only by the mouse-down handler and the SelectedPage setter, without locking.
        /// </summary>
        private SysInfoPage selectedPage;
        /// <summary>
        /// Cached delegate built on the first AddItems call and reused for Invoke.
        /// </summary>
        private AddListViewItem AddItemsToListView;
        /// <summary>
        /// Cached delegate built on the first ClearItems call and reused for Invoke.
        /// </summary>
        private GetListViewItem ReturnItemsToItemPool;
        /// <summary>
        /// Tab label layout at 96 DPI; ApplySkin raises these to 25, 20, 66, 80 and an offset of
        /// 150 at 120 DPI, and each tab's label X is the base plus offset times its tab position.
        /// </summary>
        private int unSelectedXPosition = 20;
        private int selectedXPosition = 15;
        private int unselectedYPosition = 48;
        private int selectedYPosition = 58;
        private int offset = 120;
        /// <summary>
        /// When true, the mouse-down handler shows the asset tag controls on the summary page only;
        /// when false it never touches them.
        /// </summary>
        private bool isNB = true;
        /// <summary>
        /// True means an asset tag already exists, so the summary page shows the tag label and
        /// value instead of the edit button.
        /// </summary>
        private bool assetTagEdited = true;
        /// <summary>
        /// Two-letter culture code set in the constructor; SetPageState checks it for "de" and "sv"
        /// to widen and shift the summary label.
        /// </summary>
        private String culture = "en";
        private object syncBlock = new object();
        /// <summary>
        /// Position in listView.Items where the next printed page starts; reset to 0 before each
        /// print job and after the last page.
        /// </summary>
        private int printItemIndex = 0;
        #endregion
        
        #region Delegate Event
        /// <summary>
        /// Raised on a left mouse-down over a tab button with the chosen page; a subscriber is
        /// expected to reload the list.
        /// </summary>
        public event SysInfoPageChangeEventHandler OnSysInfoPageChanges;
        /// <summary>
        /// Raised by the asset tag button; the subscriber may call CreateAssetTag to prompt for the
        /// value.
        /// </summary>
        public event SetAssetTagHandler OnEditAssetTag;
        /// <summary>
        /// Raised by networkBtn, which is shown only while the network page is chosen.
        /// </summary>
        public event ViewNetworkConnectionHandler OnViewNetworkConnections;
        /// <summary>
        /// Raised only when Print is clicked with Ctrl held and the ClearAssetTag registry value
        /// reads "1".
        /// </summary>
        public event ResetAssetTagHanlder OnResetAssetTag;
        #endregion
        #region Public Properties
        public Control View
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Access is locked so that a controller thread and the UI thread see a whole, consistent
        /// value.
        /// </summary>
        public SysInfoPage PageState
        {
            get
            {
                SysInfoPage page;

                lock (syncBlock)
                {
                    page = this.pageState;
                }

                return page;
            }
            set
            {
                lock (syncBlock)
                {
                    this.pageState = value;
                }
            }
        }

        public SysInfoPage SelectedPage
        {
            get { return this.selectedPage; }
            set { this.selectedPage = value; }
        }

        public string AssetTag
        {
            get { return assetTagValueLabel.Text; }
            set { assetTagValueLabel.Text = value; }
        }
        /// <summary>
        /// Showing the edit button hides both the caption and value labels, and hiding it shows
        /// them, so only one of the two is ever visible after a set.
        /// </summary>
        public bool EditAssetTagVisible
        {
            get { return assetTagBtn.Visible; }
            set
            {
                assetTagBtn.Visible = value;
                assetTaglabel.Visible = assetTagValueLabel.Visible = !value;
            }
        }


        /// <summary>
        /// Read only by the mouse-down handler when switching to the summary page, so a change
        /// takes effect on the next tab click.
        /// </summary>
        public bool AssetTagEdited
        {
            set { this.assetTagEdited = value; }
            get { return this.assetTagEdited; }
        }

        public bool IsNB
        {
            get { return isNB; }
            set { isNB = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// InitializeComponent must run first because ApplySkin and the handler wiring touch
        /// controls it creates.
        /// </summary>
        public SysInfoView()
        {
            InitializeComponent();

            // Overrides the designer's IsCustomBackground = true so the per-row BackColor set in
            // GroupItem decides the row shading.
            listView.IsCustomBackground = false;
            listView.ColumnSplitter = false;
            // Hidden until the network tab is chosen; the mouse-down handler toggles it.
            networkBtn.Visible = false;
            ApplySkin();
            // event handler
            summaryImageBtn.MouseDown += new MouseEventHandler(SysInfoImageBtn_MouseDown);
            processorImageBtn.MouseDown += new MouseEventHandler(SysInfoImageBtn_MouseDown);
            memoryImageBtn.MouseDown += new MouseEventHandler(SysInfoImageBtn_MouseDown);
            multimediaImageBtn.MouseDown += new MouseEventHandler(SysInfoImageBtn_MouseDown);
            networkImageBtn.MouseDown += new MouseEventHandler(SysInfoImageBtn_MouseDown);

            assetTagBtn.Click += new EventHandler(assetTagBtn_Click);
            networkBtn.Click += new EventHandler(networkBtn_Click);
            // Uses the parent culture's name when there is one, so "de-DE" becomes "de"; a culture
            // whose parent name is empty keeps its own name.
            culture = (eAPHelper.GetCurrentUICulture().Parent.Name != "") ? eAPHelper.GetCurrentUICulture().Parent.Name : eAPHelper.GetCurrentUICulture().Name;
        }
        /// <summary>
        /// Adjusts layout for DPI, picks the label text colour for the UI style, and loads the
        /// normal, pressed, hover and disabled images for every tab button.
        /// </summary>
        private void ApplySkin()
        {
            // At 120 DPI the tab label coordinates and spacing scale up, and each tab label moves
            // down 6 pixels to match the larger buttons.
            if (Helper.ConfigureDPISetting == DPISetting.DPI120)
            {
                unSelectedXPosition = 25;
                selectedXPosition = 20;
                unselectedYPosition = 66;
                selectedYPosition = 80;
                offset = 150;

                summaryLabel.Location = new Point(summaryLabel.Location.X, summaryLabel.Location.Y + 6);
                processorLabel.Location = new Point(processorLabel.Location.X, processorLabel.Location.Y + 6);
                memoryLabel.Location = new Point(memoryLabel.Location.X, memoryLabel.Location.Y + 6);
                multimediaLabel.Location = new Point(multimediaLabel.Location.X, multimediaLabel.Location.Y + 6);
                networkLabel.Location = new Point(networkLabel.Location.X, networkLabel.Location.Y + 6);
            }
            // Places exportBtn 10 px left of printBtn and stretches the asset tag value up to 10
            // px before exportBtn; for example, with printBtn at X 500 and exportBtn 80 wide,
            // exportBtn goes to X 410, and a value label at X 100 becomes 300 wide.
            Point exportBtnLocation = exportBtn.Location;
            Point printBtnLocation = printBtn.Location;
            exportBtnLocation.X = printBtnLocation.X - 10 - exportBtn.Width;
            exportBtn.Location = exportBtnLocation;
            assetTagValueLabel.Width = exportBtn.Location.X - 10 - assetTagValueLabel.Location.X;

            if (Helper.ConfigureUIStyle == UIStyle.STYLE_ATTERO)
            {
                summaryLabel.ForeColor = processorLabel.ForeColor = memoryLabel.ForeColor = multimediaLabel.ForeColor = networkLabel.ForeColor = assetTaglabel.ForeColor = assetTagValueLabel.ForeColor = Color.FromArgb(2, 41, 68);
            }
            else
            {
                summaryLabel.ForeColor = processorLabel.ForeColor = memoryLabel.ForeColor = multimediaLabel.ForeColor = networkLabel.ForeColor = assetTaglabel.ForeColor = assetTagValueLabel.ForeColor = Color.Black;
            }
            // Disabled images equal the normal ones, and SetPageState later keeps DisabledImage in
            // step with NormalImage after each swap.
            this.bgPictureBox.Image = SysInfoViewResource.FunctionBG;
            summaryImageBtn.NormalImage = SysInfoViewResource.SystemSummaryNormal;
            summaryImageBtn.PressedImage = SysInfoViewResource.SystemSummaryPressed;
            summaryImageBtn.HoverImage = SysInfoViewResource.SystemSummaryHovered;
            summaryImageBtn.DisabledImage = SysInfoViewResource.SystemSummaryNormal;

            processorImageBtn.NormalImage = SysInfoViewResource.ProcessorNormal;
            processorImageBtn.PressedImage = SysInfoViewResource.ProcessorPressed;
            processorImageBtn.HoverImage = SysInfoViewResource.ProcessorHovered;
            processorImageBtn.DisabledImage = SysInfoViewResource.ProcessorNormal;

            memoryImageBtn.NormalImage = SysInfoViewResource.MemoryNormal;
            memoryImageBtn.PressedImage = SysInfoViewResource.MemoryPressed;
            memoryImageBtn.HoverImage = SysInfoViewResource.MemoryHovered;
            memoryImageBtn.DisabledImage = SysInfoViewResource.MemoryNormal;

            multimediaImageBtn.NormalImage = SysInfoViewResource.MulitimediaNormal;
            multimediaImageBtn.PressedImage = SysInfoViewResource.MulitimediaPressed;
            multimediaImageBtn.HoverImage = SysInfoViewResource.MulitimediaHovered;
            multimediaImageBtn.DisabledImage = SysInfoViewResource.MulitimediaNormal;

            networkImageBtn.NormalImage = SysInfoViewResource.NetworkNormal;
            networkImageBtn.PressedImage = SysInfoViewResource.NetworkPressed;
            networkImageBtn.HoverImage = SysInfoViewResource.NetworkHovered;
            networkImageBtn.DisabledImage = SysInfoViewResource.NetworkNormal;

            this.summaryLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoUnselectedLabelBG;
            this.processorLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoUnselectedLabelBG;
            this.memoryLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoUnselectedLabelBG;
            this.multimediaLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoUnselectedLabelBG;
            this.networkLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoUnselectedLabelBG;

        }

        /// <summary>
        /// Mouse down event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysInfoImageBtn_MouseDown(object sender, MouseEventArgs e)
        {

            // Only a left mouse button selects a page; other buttons are ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ImageButton btn = sender as ImageButton;
                if (btn != null && btn.Tag != null)
                {
                    int index = 0;
                    try
                    {
                        // The tab buttons carry Tag strings "0" to "4"; a Tag that cannot be
                        // converted falls back to 0, which selects the summary page.
                        index = Convert.ToInt32(btn.Tag);
                    }
                    catch (Exception)
                    {
                        index = 0;
                    }

                    // The asset tag area belongs to the summary page: it is hidden on every other
                    // page, and on summary either the tag labels or the edit button show,
                    // depending on AssetTagEdited.
                    if (IsNB)
                    {
                        if (index != (int)SysInfoPage.SUMMARY)
                        {
                            assetTaglabel.Visible = assetTagValueLabel.Visible = assetTagBtn.Visible = false;
                        }
                        else
                        {
                            assetTaglabel.Visible = assetTagValueLabel.Visible = this.AssetTagEdited;
                            assetTagBtn.Visible = !this.AssetTagEdited;
                        }
                    }
                    if (index != (int)SysInfoPage.NETWORK)
                    {
                        networkBtn.Visible = false;
                    }
                    // Without a subscriber, selectedPage is not updated at all, because the switch
                    // sits inside this check.
                    if (OnSysInfoPageChanges != null)
                    {
                        switch (index)
                        {
                            case (int)SysInfoPage.SUMMARY:
                                this.selectedPage = SysInfoPage.SUMMARY;
                                OnSysInfoPageChanges(sender, SysInfoPage.SUMMARY);
                                break;
                            case (int)SysInfoPage.PROCESSOR:
                                this.selectedPage = SysInfoPage.PROCESSOR;
                                OnSysInfoPageChanges(sender, SysInfoPage.PROCESSOR);
                                break;
                            case (int)SysInfoPage.MEMORY:
                                this.selectedPage = SysInfoPage.MEMORY;
                                OnSysInfoPageChanges(sender, SysInfoPage.MEMORY);
                                break;
                            case (int)SysInfoPage.MULTIMEDIA:
                                this.selectedPage = SysInfoPage.MULTIMEDIA;
                                OnSysInfoPageChanges(sender, SysInfoPage.MULTIMEDIA);
                                break;
                            case (int)SysInfoPage.NETWORK:
                                networkBtn.Visible = true;
                                this.selectedPage = SysInfoPage.NETWORK;
                                OnSysInfoPageChanges(sender, SysInfoPage.NETWORK);
                                break;
                            // An index outside the known pages is treated as the summary page.
                            default:
                                this.selectedPage = SysInfoPage.SUMMARY;
                                OnSysInfoPageChanges(sender, SysInfoPage.SUMMARY);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the modal asset tag dialog and returns its text on OK, or null if the user closes
        /// it any other way.
        /// </summary>
        public string CreateAssetTag()
        {
            using (AssetTagDialog dialog = new AssetTagDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                else
                {
                    return dialog.AssetTag;
                }
            }
        }

        private void assetTagBtn_Click(object sender, EventArgs e)
        {
            if (OnEditAssetTag != null)
            {
                OnEditAssetTag();
            }
        }
        /// <summary>
        /// Shows a modal error box with Retry and Cancel buttons and returns true only when Retry
        /// is chosen.
        /// </summary>
        public bool ShowRetryMessage(string message, string title)
        {
            using (InfoMessageBox infoMessageBox = new InfoMessageBox(title, message, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error))
            {
                if (infoMessageBox.ShowDialog() == DialogResult.Retry)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        private void networkBtn_Click(object sender, EventArgs e)
        {
            if (OnViewNetworkConnections != null)
            {
                OnViewNetworkConnections();
            }
        }
        /// <summary>
        /// Toggles one tab between selected and unselected look: normal and pressed images are
        /// swapped on every call, whatever the state, so callers must call it once to unselect the
        /// old tab and once to select the new one, or the images fall out of step.
        /// </summary>
        public void SetPageState(SysInfoPage page, SelectedState state)
        {
            System.Drawing.Bitmap tmpBitmap = null;

            switch (page)
            {
                case SysInfoPage.SUMMARY:
                    //swap Normal_Image and Pressed_image
                    tmpBitmap = summaryImageBtn.NormalImage;
                    summaryImageBtn.NormalImage = summaryImageBtn.PressedImage;
                    summaryImageBtn.PressedImage = tmpBitmap;
                    summaryImageBtn.DisabledImage = summaryImageBtn.NormalImage;

                    // Unselected labels go back to the plain background, lose the index marker
                    // image, sit at the unselected coordinates and get back the normal hover
                    // image.
                    if (state == SelectedState.Unselected)
                    {
                        this.summaryLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoUnselectedLabelBG;
                        summaryLabel.Image = null;
                        // German and Swedish summary text needs a wider label moved 15 px left; at
                        // 96 DPI unselected that is width 120 at X 5, and at 120 DPI it is width
                        // 150 at X 10.
                        switch (culture)
                        {
                            case "de":
                                summaryLabel.Width = (Helper.ConfigureDPISetting == DPISetting.DPI96) ? 120 : 150;
                                summaryLabel.Location = new Point(unSelectedXPosition - 15, unselectedYPosition);
                                break;
                            case "sv":
                                summaryLabel.Width = (Helper.ConfigureDPISetting == DPISetting.DPI96) ? 120 : 150;
                                summaryLabel.Location = new Point(unSelectedXPosition - 15, unselectedYPosition);
                                break;
                            default:
                                summaryLabel.Location = new Point(unSelectedXPosition, unselectedYPosition);
                                break;
                        }
                        summaryLabel.ForeColor = (Helper.ConfigureUIStyle == UIStyle.STYLE_ATTERO) ? Color.FromArgb(2, 41, 68) : Color.Black;
                        summaryImageBtn.HoverImage = SysInfoViewResource.SystemSummaryHovered;
                    }
                    else
                    {
                        // The selected look uses the selected background, the index marker image,
                        // the green text and the lower Y position.
                        this.summaryLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoSelectedLabelBG;
                        summaryLabel.Image = SysInfoViewResource.Index;
                        switch (culture)
                        {
                            case "de":
                                summaryLabel.Width = (Helper.ConfigureDPISetting == DPISetting.DPI96) ? 140 : 175;
                                summaryLabel.Location = new Point(selectedXPosition - 15, selectedYPosition);
                                break;
                            case "sv":
                                summaryLabel.Width = (Helper.ConfigureDPISetting == DPISetting.DPI96) ? 125 : 157;
                                summaryLabel.Location = new Point(selectedXPosition - 15, selectedYPosition);
                                break;
                            default:
                                summaryLabel.Location = new Point(selectedXPosition, selectedYPosition);
                                break;
                        }
                        summaryLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        // Hovering a selected tab shows its current normal image, which after the
                        // swap is the pressed artwork, so the hover does not change its look.
                        summaryImageBtn.HoverImage = summaryImageBtn.NormalImage;
                    }
                    break;
                case SysInfoPage.PROCESSOR:
                    //swap Normal_Image and Pressed_image
                    tmpBitmap = processorImageBtn.NormalImage;
                    processorImageBtn.NormalImage = processorImageBtn.PressedImage;
                    processorImageBtn.PressedImage = tmpBitmap;
                    processorImageBtn.DisabledImage = processorImageBtn.NormalImage;
                    if (state == SelectedState.Unselected)
                    {
                        this.processorLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoUnselectedLabelBG;
                        processorLabel.Image = null;
                        // Processor is the second tab, one offset right; at 96 DPI it sits at X
                        // 140, Y 48 unselected and X 135, Y 58 selected.
                        processorLabel.Location = new Point(unSelectedXPosition + offset, unselectedYPosition);
                        processorLabel.ForeColor = (Helper.ConfigureUIStyle == UIStyle.STYLE_ATTERO) ? Color.FromArgb(2, 41, 68) : Color.Black;
                        processorImageBtn.HoverImage = SysInfoViewResource.ProcessorHovered;
                    }
                    else
                    {
                        this.processorLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoSelectedLabelBG;
                        processorLabel.Image = SysInfoViewResource.Index;
                        processorLabel.Location = new Point(selectedXPosition + offset, selectedYPosition);
                        processorLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        processorImageBtn.HoverImage = processorImageBtn.NormalImage;
                    }
                    break;
                case SysInfoPage.MEMORY:
                    //swap Normal_Image and Pressed_image
                    tmpBitmap = memoryImageBtn.NormalImage;
                    memoryImageBtn.NormalImage = memoryImageBtn.PressedImage;
                    memoryImageBtn.PressedImage = tmpBitmap;
                    memoryImageBtn.DisabledImage = memoryImageBtn.NormalImage;
                    if (state == SelectedState.Unselected)
                    {
                        this.memoryLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoUnselectedLabelBG;
                        memoryLabel.Image = null;
                        // Memory is two offsets right; at 120 DPI selected that gives X 20 + 300 =
                        // 320, Y 80.
                        memoryLabel.Location = new Point(unSelectedXPosition + offset * 2, unselectedYPosition);
                        memoryLabel.ForeColor = (Helper.ConfigureUIStyle == UIStyle.STYLE_ATTERO) ? Color.FromArgb(2, 41, 68) : Color.Black;
                        memoryImageBtn.HoverImage = SysInfoViewResource.MemoryHovered;
                    }
                    else
                    {

                        this.memoryLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoSelectedLabelBG;
                        memoryLabel.Image = SysInfoViewResource.Index;
                        memoryLabel.Location = new Point(selectedXPosition + offset * 2, selectedYPosition);
                        memoryLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        memoryImageBtn.HoverImage = memoryImageBtn.NormalImage;
                    }
                    break;
                case SysInfoPage.MULTIMEDIA:
                    //swap Normal_Image and Pressed_image
                    tmpBitmap = multimediaImageBtn.NormalImage;
                    multimediaImageBtn.NormalImage = multimediaImageBtn.PressedImage;
                    multimediaImageBtn.PressedImage = tmpBitmap;
                    multimediaImageBtn.DisabledImage = multimediaImageBtn.NormalImage;
                    if (state == SelectedState.Unselected)
                    {
                        this.multimediaLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoUnselectedLabelBG;
                        multimediaLabel.Image = null;
                        // Multimedia is three offsets right; at 96 DPI unselected that gives X 20
                        // + 360 = 380.
                        multimediaLabel.Location = new Point(unSelectedXPosition + offset * 3, unselectedYPosition);
                        multimediaLabel.ForeColor = (Helper.ConfigureUIStyle == UIStyle.STYLE_ATTERO) ? Color.FromArgb(2, 41, 68) : Color.Black;
                        multimediaImageBtn.HoverImage = SysInfoViewResource.MulitimediaHovered;
                    }
                    else
                    {
                        this.multimediaLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoSelectedLabelBG;
                        multimediaLabel.Image = SysInfoViewResource.Index;
                        multimediaLabel.Location = new Point(selectedXPosition + offset * 3, selectedYPosition);
                        multimediaLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        multimediaImageBtn.HoverImage = multimediaImageBtn.NormalImage;
                    }
                    break;
                case SysInfoPage.NETWORK:
                    //swap Normal_Image and Pressed_image
                    tmpBitmap = networkImageBtn.NormalImage;
                    networkImageBtn.NormalImage = networkImageBtn.PressedImage;
                    networkImageBtn.PressedImage = tmpBitmap;
                    networkImageBtn.DisabledImage = networkImageBtn.NormalImage;
                    if (state == SelectedState.Unselected)
                    {
                        this.networkLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoUnselectedLabelBG;
                        networkLabel.Image = null;
                        // Network is four offsets right; at 96 DPI unselected that gives X 20 +
                        // 480 = 500.
                        networkLabel.Location = new Point(unSelectedXPosition + offset * 4, unselectedYPosition);
                        networkLabel.ForeColor = (Helper.ConfigureUIStyle == UIStyle.STYLE_ATTERO) ? Color.FromArgb(2, 41, 68) : Color.Black;
                        networkImageBtn.HoverImage = SysInfoViewResource.NetworkHovered;
                    }
                    else
                    {
                        this.networkLabel.BackgroundImage = SysInfoViewResource.FunctionSysInfoSelectedLabelBG;
                        networkLabel.Image = SysInfoViewResource.Index;
                        networkLabel.Location = new Point(selectedXPosition + offset * 4, selectedYPosition);
                        networkLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        networkImageBtn.HoverImage = networkImageBtn.NormalImage;
                    }
                    break;
            }

            // Forces the list view to repaint after the tab visuals change.
            this.listView.Update();
        }
        /// <summary>
        /// Holding Ctrl turns the print button into a hidden asset tag reset, and in that case
        /// nothing is printed.
        /// </summary>
        private void printBtn_Click(object sender, EventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                //clear asset tag
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(
                    @"SOFTWARE\Alririo\Empowering Technology 3.0\Framework\Plugins\eSettings", false);
                if (rk != null)
                {
                    // The reset event fires only if the local-machine key exists and its
                    // ClearAssetTag value's string form is exactly "1"; a missing key or any other
                    // value does nothing.
                    object obj = rk.GetValue("ClearAssetTag");
                    if (obj != null && obj.ToString() == "1")
                    {
                        if (OnResetAssetTag != null)
                        {
                            OnResetAssetTag();
                        }
                    }
                    rk.Close();
                }
            }
            else
            {
                Print();
            }
        }
        /// <summary>
        /// Prints nothing when the list is empty; any exception from the dialog or the printer ends
        /// the attempt with no message.
        /// </summary>
        private void Print()
        {
            try
            {
                if (this.listView.Items.Count != 0)
                {
                    PrintDocument printDocument = new PrintDocument();
                    printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
                    // Resets the page cursor so every job starts at the first list item, even if
                    // an earlier job stopped midway.
                    printItemIndex = 0;

                    PrintDialog printDialog = new PrintDialog();
                    printDialog.Document = printDocument;
                    printDialog.UseEXDialog = true;
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (printDocument.PrintController != null && printDocument.PrinterSettings != null)
                            printDocument.Print();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prints the first column of each list item in bold, one line per item from the top-left
        /// at (20, 20). It is called once per page and resumes at printItemIndex.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                PointF currentPoint = new PointF(20, 20);
                SizeF stringSize;
                Font style = boldStyle;
                int index = 0;
                foreach (ListViewItem item in this.listView.Items)
                {
                    // Skips items already printed on earlier pages; index counts every item seen,
                    // including skipped ones.
                    if (index++ < printItemIndex)
                    {
                        continue;
                    }
                    stringSize = e.Graphics.MeasureString(item.SubItems[0].Text, style);
                    // Starts a new page when this line would cross the bottom margin. The Y > 20
                    // test always lets the first line of a page print, so a line taller than the
                    // page cannot cause endless empty pages. Because index was already
                    // incremented, index - 1 is this item's own position, and the next page starts
                    // with it.
                    if (currentPoint.Y > 20 && currentPoint.Y + stringSize.Height > e.MarginBounds.Bottom)
                    {
                        printItemIndex = index - 1;
                        e.HasMorePages = true;
                        return;
                    }
                    e.Graphics.DrawString(item.SubItems[0].Text, style, brush, currentPoint);
                    currentPoint.Y += stringSize.Height;
                }
                // All items fit, so the cursor returns to 0 for the next job.
                printItemIndex = 0;
                e.HasMorePages = false;
            }
        }
        private void exportBtn_Click(object sender, EventArgs e)
        {
            Export();
        }
        /// <summary>
        /// Writes the page title, a blank line, and then the text of every tagged list item to a
        /// UTF-8 file chosen by the user; append is false, so an existing file is overwritten.
        /// </summary>
        private void Export()
        {
            // The title comes from PageState, not selectedPage, so the controller must keep
            // PageState in step for the file name to match the shown page.
            String title = GetNameStringResource(PageState);
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            //set a initial directory
            saveFileDialog.Title = String.Format(SysInfoStrings.SaveInformation, title);
            saveFileDialog.FileName = String.Format("{0}.txt", title);
            saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                bool append = false;
                bool subItem = false;
                using (StreamWriter outputFile = new StreamWriter(saveFileDialog.FileName, append, System.Text.Encoding.UTF8))
                {
                    outputFile.WriteLine(title);
                    outputFile.WriteLine("");
                    foreach (ListViewItem item in this.listView.Items)
                    {
                        // Items without a ListViewItemTag are left out of the file.
                        ListViewItemTag tag = item.Tag as ListViewItemTag;
                        //save to file
                        if (null != tag)
                        {
                            // Only the line right after a SubTitle is indented by six spaces. For
                            // example, SubTitle A, Value B and Value C are written as "A", "
                            // B", "C". A SubTitle that follows another SubTitle is indented and
                            // keeps the flag set.
                            string str = subItem ? String.Format("      {0}", item.Text) : item.Text;
                            outputFile.WriteLine(str);

                            if (ItemType.SubTitle == tag.Type)
                            {
                                subItem = true;
                            }
                            else if (subItem)
                            {
                                subItem = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the trimmed text of the tab label for the page, so the export title matches the
        /// visible, localized caption; unknown pages use the summary label.
        /// </summary>
        public string GetNameStringResource(SysInfoPage selectedPage)
        {
            switch (selectedPage)
            {
                case SysInfoPage.SUMMARY:
                    return summaryLabel.Text.Trim();
                case SysInfoPage.PROCESSOR:
                    return processorLabel.Text.Trim();
                case SysInfoPage.MEMORY:
                    return memoryLabel.Text.Trim();
                case SysInfoPage.MULTIMEDIA:
                    return multimediaLabel.Text.Trim();
                case SysInfoPage.NETWORK:
                    return networkLabel.Text.Trim();
                default:
                    return summaryLabel.Text.Trim();
            }
        }

        /// <summary>
        /// Get a ListViewItem from the pool or new one
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private ListViewItem GetListViewItemFromPool(ItemType type)
        {
            ListViewItem item = null;
            if (itemPool.Count > 0)
            {
                item = itemPool[0] as ListViewItem;
                itemPool.Remove(item);
                item.Text = "";
                item.SubItems.Clear();
                item.Selected = false;
            }
            else
            {
                item = new ListViewItem();
            }
            switch (type)
            {
                case ItemType.Category:
                    item.Font = boldStyle;
                    item.ForeColor = Color.FromArgb(3, 62, 104);
                    break;
                case ItemType.SubTitle:
                    item.Font = boldStyle;
                    item.ForeColor = Color.FromArgb(3, 62, 104);
                    break;
                case ItemType.Value:
                    item.Font = normalStyle;
                    item.ForeColor = Color.Black;
                    break;
                default:
                    item.Font = normalStyle;
                    item.ForeColor = Color.Black;
                    break;
            }
            return item;
        }

        /// <summary>
        /// Get ListViewItem
        /// </summary>
        /// <param name="itemText">item text</param>
        /// <param name="type">item type</param>
        /// <returns></returns>
        public ListViewItem GetItem(string itemText, ItemType type)
        {
            ListViewItem listViewItem = GetListViewItemFromPool(type);
            listViewItem.Text = String.Intern(itemText);

            //set Tag
            ListViewItemTag tag = new ListViewItemTag();
            tag.Type = type;
            listViewItem.Tag = tag;

            return listViewItem;
        }

        /// <summary>
        /// Add items to list view
        /// </summary>
        /// <param name="items"></param>
        private void AddItemsToListViewProc(Collection<ListViewItem> items)
        {
            if (items != null)
            {
                //group
                GroupItem(items);

                SuspendLayout();
                //move items to listview
                foreach (ListViewItem item in items)
                {
                    this.listView.Items.Add(item);
                }
                ResumeLayout();
            }
            this.listView.Update();
        }

        /// <summary>
        /// Group items
        /// </summary>
        /// <param name="items"></param>
        private void GroupItem(Collection<ListViewItem> items)
        {
            int groupID = 0;
            foreach (ListViewItem item in items)
            {
                ListViewItemTag tag = item.Tag as ListViewItemTag;
                if (tag != null)
                {
                    ItemType type = tag.Type;
                    switch (type)
                    {
                        case ItemType.Category:
                            groupID++;
                            break;
                        default:
                            break;
                    }
                    tag.GroupIndex = groupID;
                }
            }

            //set back color
            foreach (ListViewItem item in items)
            {
                ListViewItemTag tag = item.Tag as ListViewItemTag;
                if (tag != null)
                {
                    item.BackColor = tag.GroupIndex % 2 == 1 ? Color.FromArgb(237, 237, 237) : Color.White;
                }
            }
        }

        /// <summary>
        /// Add items
        /// </summary>
        /// <param name="items"></param>
        public void AddItems(Collection<ListViewItem> items)
        {
            if (AddItemsToListView == null)
            {
                AddItemsToListView = new AddListViewItem(AddItemsToListViewProc);
            }
            if (this.listView.InvokeRequired)
            {
                try
                {
                    Invoke(AddItemsToListView, new object[] { items });
                }
                catch (Exception e)
                {
                    Console.WriteLine("{0}\n{1}", e.Message, e.StackTrace);
                }
            }
            else
            {
                AddItemsToListView(items);
            }
        }

        /// <summary>
        /// Return ListViewItem to pool
        /// </summary>
        private void ReturnItemsToItemPoolProc()
        {
            if (listView.Items.Count > 0)
            {
                itemPool.AddRange(listView.Items);
                listView.Items.Clear();
                listView.Refresh();
            }
        }

        /// <summary>
        /// Clear all to return ListViewItems to the pool
        /// </summary>
        public void ClearItems()
        {
            if (ReturnItemsToItemPool == null)
            {
                ReturnItemsToItemPool = new GetListViewItem(ReturnItemsToItemPoolProc);
            }
            SuspendLayout();
            this.listView.SuspendLayout();
            if (this.listView.InvokeRequired)
            {
                try
                {
                    Invoke(ReturnItemsToItemPool);
                }
                catch (Exception e)
                {
                    Console.WriteLine("{0}\n{1}", e.Message, e.StackTrace);
                }
            }
            else
            {
                ReturnItemsToItemPoolProc();
            }
            this.listView.ResumeLayout();
            ResumeLayout();
        }


        #endregion


        #region Dispose API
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
        private System.ComponentModel.IContainer components = null;

        #endregion 
        #region Designer generated code(do not modify)

        /// <summary>
        /// Signatures used with Invoke to run the add and clear procedures on the UI thread.
        /// </summary>
        private delegate void AddListViewItem(Collection<ListViewItem> items);
        private delegate void GetListViewItem();

        private Framework.UIComponent.Button exportBtn;
        private Framework.UIComponent.Button printBtn;
        private Framework.UIComponent.ListView listView;
        private Framework.UIComponent.Label assetTaglabel;
        private Framework.UIComponent.ImageButton summaryImageBtn;
        private Framework.UIComponent.ImageButton processorImageBtn;
        private Framework.UIComponent.ImageButton memoryImageBtn;
        private Framework.UIComponent.ImageButton networkImageBtn;
        private Framework.UIComponent.Label processorLabel;
        private Framework.UIComponent.Label summaryLabel;
        private Framework.UIComponent.Label memoryLabel;
        private Framework.UIComponent.Label multimediaLabel;
        private Framework.UIComponent.Label networkLabel;
        private Framework.UIComponent.ImageButton multimediaImageBtn;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private Framework.UIComponent.Button networkBtn;
        private Framework.UIComponent.Button assetTagBtn;
        private Framework.UIComponent.Label assetTagValueLabel;
        private System.Windows.Forms.PictureBox bgPictureBox;

        /// <summary>
        /// Creates and lays out the child controls from the resource file. Each tab button's Tag
        /// string holds the page index that the mouse-down handler parses, and only the print and
        /// export clicks are wired here, while the others are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysInfoView));
            this.exportBtn = new Framework.UIComponent.Button();
            this.printBtn = new Framework.UIComponent.Button();
            this.listView = new Framework.UIComponent.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.assetTaglabel = new Framework.UIComponent.Label();
            this.processorLabel = new Framework.UIComponent.Label();
            this.summaryLabel = new Framework.UIComponent.Label();
            this.memoryLabel = new Framework.UIComponent.Label();
            this.multimediaLabel = new Framework.UIComponent.Label();
            this.networkLabel = new Framework.UIComponent.Label();
            this.networkBtn = new Framework.UIComponent.Button();
            this.assetTagBtn = new Framework.UIComponent.Button();
            this.assetTagValueLabel = new Framework.UIComponent.Label();
            this.multimediaImageBtn = new Framework.UIComponent.ImageButton();
            this.networkImageBtn = new Framework.UIComponent.ImageButton();
            this.memoryImageBtn = new Framework.UIComponent.ImageButton();
            this.processorImageBtn = new Framework.UIComponent.ImageButton();
            this.summaryImageBtn = new Framework.UIComponent.ImageButton();
            this.bgPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.bgPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // exportBtn
            // 
            this.exportBtn.AutoResizeWithText = true;
            this.exportBtn.ButtonIcon = null;
            this.exportBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.exportBtn.DocksOnTranslucentParent = false;
            this.exportBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.exportBtn, "exportBtn");
            this.exportBtn.ForeColor = System.Drawing.Color.White;
            this.exportBtn.Name = "exportBtn";
            this.exportBtn.SetTransparency = false;
            this.exportBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.exportBtn.UseVisualStyleBackColor = true;
            this.exportBtn.Click += new System.EventHandler(this.exportBtn_Click);
            // 
            // printBtn
            // 
            this.printBtn.AutoResizeWithText = true;
            this.printBtn.ButtonIcon = null;
            this.printBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.printBtn.DocksOnTranslucentParent = false;
            this.printBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.ForeColor = System.Drawing.Color.White;
            this.printBtn.Name = "printBtn";
            this.printBtn.SetTransparency = false;
            this.printBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.listView.ColumnSplitter = false;
            this.listView.CustomBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.listView.CustomBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.listView, "listView");
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView.IsCustomBackground = true;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader
            // 
            resources.ApplyResources(this.columnHeader, "columnHeader");
            // 
            // assetTaglabel
            // 
            this.assetTaglabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.assetTaglabel.DrawLine = false;
            this.assetTaglabel.EllipsisWord = false;
            this.assetTaglabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.assetTaglabel, "assetTaglabel");
            this.assetTaglabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.assetTaglabel.Image = null;
            this.assetTaglabel.ImageCount = -1;
            this.assetTaglabel.Name = "assetTaglabel";
            this.assetTaglabel.SecondImage = null;
            this.assetTaglabel.SetTransparency = false;
            this.assetTaglabel.Sizable = false;
            this.assetTaglabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.assetTaglabel.ThirdImage = null;
            // 
            // processorLabel
            // 
            this.processorLabel.BackColor = System.Drawing.Color.Transparent;
            this.processorLabel.DrawLine = false;
            this.processorLabel.EllipsisWord = true;
            this.processorLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.processorLabel, "processorLabel");
            this.processorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.processorLabel.Image = null;
            this.processorLabel.ImageCount = -1;
            this.processorLabel.Name = "processorLabel";
            this.processorLabel.SecondImage = null;
            this.processorLabel.SetTransparency = false;
            this.processorLabel.Sizable = false;
            this.processorLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.processorLabel.ThirdImage = null;
            // 
            // summaryLabel
            // 
            this.summaryLabel.BackColor = System.Drawing.Color.Transparent;
            this.summaryLabel.DrawLine = false;
            this.summaryLabel.EllipsisWord = true;
            this.summaryLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.summaryLabel, "summaryLabel");
            this.summaryLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.summaryLabel.Image = null;
            this.summaryLabel.ImageCount = -1;
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.SecondImage = null;
            this.summaryLabel.SetTransparency = false;
            this.summaryLabel.Sizable = false;
            this.summaryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.summaryLabel.ThirdImage = null;
            // 
            // memoryLabel
            // 
            this.memoryLabel.BackColor = System.Drawing.Color.Transparent;
            this.memoryLabel.DrawLine = false;
            this.memoryLabel.EllipsisWord = true;
            this.memoryLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.memoryLabel, "memoryLabel");
            this.memoryLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.memoryLabel.Image = null;
            this.memoryLabel.ImageCount = -1;
            this.memoryLabel.Name = "memoryLabel";
            this.memoryLabel.SecondImage = null;
            this.memoryLabel.SetTransparency = false;
            this.memoryLabel.Sizable = false;
            this.memoryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.memoryLabel.ThirdImage = null;
            // 
            // multimediaLabel
            // 
            this.multimediaLabel.BackColor = System.Drawing.Color.Transparent;
            this.multimediaLabel.DrawLine = false;
            this.multimediaLabel.EllipsisWord = true;
            this.multimediaLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.multimediaLabel, "multimediaLabel");
            this.multimediaLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.multimediaLabel.Image = null;
            this.multimediaLabel.ImageCount = -1;
            this.multimediaLabel.Name = "multimediaLabel";
            this.multimediaLabel.SecondImage = null;
            this.multimediaLabel.SetTransparency = false;
            this.multimediaLabel.Sizable = false;
            this.multimediaLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.multimediaLabel.ThirdImage = null;
            // 
            // networkLabel
            // 
            this.networkLabel.BackColor = System.Drawing.Color.Transparent;
            this.networkLabel.DrawLine = false;
            this.networkLabel.EllipsisWord = true;
            this.networkLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.networkLabel, "networkLabel");
            this.networkLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.networkLabel.Image = null;
            this.networkLabel.ImageCount = -1;
            this.networkLabel.Name = "networkLabel";
            this.networkLabel.SecondImage = null;
            this.networkLabel.SetTransparency = false;
            this.networkLabel.Sizable = false;
            this.networkLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.networkLabel.ThirdImage = null;
            // 
            // networkBtn
            // 
            this.networkBtn.AutoResizeWithText = true;
            this.networkBtn.ButtonIcon = null;
            this.networkBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.networkBtn.DocksOnTranslucentParent = false;
            this.networkBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.networkBtn, "networkBtn");
            this.networkBtn.ForeColor = System.Drawing.Color.White;
            this.networkBtn.Name = "networkBtn";
            this.networkBtn.SetTransparency = false;
            this.networkBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.networkBtn.UseVisualStyleBackColor = true;
            // 
            // assetTagBtn
            // 
            this.assetTagBtn.AutoResizeWithText = true;
            this.assetTagBtn.ButtonIcon = null;
            this.assetTagBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.assetTagBtn.DocksOnTranslucentParent = false;
            this.assetTagBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.assetTagBtn, "assetTagBtn");
            this.assetTagBtn.ForeColor = System.Drawing.Color.White;
            this.assetTagBtn.Name = "assetTagBtn";
            this.assetTagBtn.SetTransparency = false;
            this.assetTagBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.assetTagBtn.UseVisualStyleBackColor = true;
            // 
            // assetTagValueLabel
            // 
            this.assetTagValueLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.assetTagValueLabel.DrawLine = false;
            this.assetTagValueLabel.EllipsisWord = false;
            this.assetTagValueLabel.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.assetTagValueLabel, "assetTagValueLabel");
            this.assetTagValueLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.assetTagValueLabel.Image = null;
            this.assetTagValueLabel.ImageCount = -1;
            this.assetTagValueLabel.Name = "assetTagValueLabel";
            this.assetTagValueLabel.SecondImage = null;
            this.assetTagValueLabel.SetTransparency = false;
            this.assetTagValueLabel.Sizable = false;
            this.assetTagValueLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.assetTagValueLabel.ThirdImage = null;
            // 
            // multimediaImageBtn
            // 
            this.multimediaImageBtn.AppImage = null;
            this.multimediaImageBtn.AppNameImage = null;
            this.multimediaImageBtn.AutoResizeWithText = true;
            this.multimediaImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.multimediaImageBtn.BackgroundImage = SysInfoViewResource.FunctionImageButtonBG;
            this.multimediaImageBtn.ButtonIcon = null;
            this.multimediaImageBtn.DisabledImage = null;
            this.multimediaImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.multimediaImageBtn.DocksOnTranslucentParent = false;
            this.multimediaImageBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.multimediaImageBtn, "multimediaImageBtn");
            this.multimediaImageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.multimediaImageBtn.HoverImage = SysInfoViewResource.MulitimediaNormal;
            this.multimediaImageBtn.Name = "multimediaImageBtn";
            this.multimediaImageBtn.NormalImage = SysInfoViewResource.MulitimediaNormal;
            this.multimediaImageBtn.PressedImage = null;
            this.multimediaImageBtn.SetTransparency = false;
            this.multimediaImageBtn.Tag = "3";
            this.multimediaImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.multimediaImageBtn.TextVisible = false;
            this.multimediaImageBtn.UseVisualStyleBackColor = true;
            // 
            // networkImageBtn
            // 
            this.networkImageBtn.AppImage = null;
            this.networkImageBtn.AppNameImage = null;
            this.networkImageBtn.AutoResizeWithText = true;
            this.networkImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.networkImageBtn.BackgroundImage = SysInfoViewResource.FunctionImageButtonBG;
            this.networkImageBtn.ButtonIcon = null;
            this.networkImageBtn.DisabledImage = null;
            this.networkImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.networkImageBtn.DocksOnTranslucentParent = false;
            this.networkImageBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.networkImageBtn, "networkImageBtn");
            this.networkImageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.networkImageBtn.HoverImage = SysInfoViewResource.NetworkNormal;
            this.networkImageBtn.Name = "networkImageBtn";
            this.networkImageBtn.NormalImage = SysInfoViewResource.NetworkNormal;
            this.networkImageBtn.PressedImage = null;
            this.networkImageBtn.SetTransparency = false;
            this.networkImageBtn.Tag = "4";
            this.networkImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.networkImageBtn.TextVisible = false;
            this.networkImageBtn.UseVisualStyleBackColor = true;
            // 
            // memoryImageBtn
            // 
            this.memoryImageBtn.AppImage = null;
            this.memoryImageBtn.AppNameImage = null;
            this.memoryImageBtn.AutoResizeWithText = true;
            this.memoryImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.memoryImageBtn.BackgroundImage = SysInfoViewResource.FunctionImageButtonBG;
            this.memoryImageBtn.ButtonIcon = null;
            this.memoryImageBtn.DisabledImage = null;
            this.memoryImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.memoryImageBtn.DocksOnTranslucentParent = false;
            this.memoryImageBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.memoryImageBtn, "memoryImageBtn");
            this.memoryImageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.memoryImageBtn.HoverImage = SysInfoViewResource.MemoryNormal;
            this.memoryImageBtn.Name = "memoryImageBtn";
            this.memoryImageBtn.NormalImage = SysInfoViewResource.MemoryNormal;
            this.memoryImageBtn.PressedImage = null;
            this.memoryImageBtn.SetTransparency = false;
            this.memoryImageBtn.Tag = "2";
            this.memoryImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.memoryImageBtn.TextVisible = false;
            this.memoryImageBtn.UseVisualStyleBackColor = true;
            // 
            // processorImageBtn
            // 
            this.processorImageBtn.AppImage = null;
            this.processorImageBtn.AppNameImage = null;
            this.processorImageBtn.AutoResizeWithText = true;
            this.processorImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.processorImageBtn.BackgroundImage = SysInfoViewResource.FunctionImageButtonBG;
            this.processorImageBtn.ButtonIcon = null;
            this.processorImageBtn.DisabledImage = null;
            this.processorImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.processorImageBtn.DocksOnTranslucentParent = false;
            this.processorImageBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.processorImageBtn, "processorImageBtn");
            this.processorImageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.processorImageBtn.HoverImage = SysInfoViewResource.ProcessorNormal;
            this.processorImageBtn.Name = "processorImageBtn";
            this.processorImageBtn.NormalImage = SysInfoViewResource.ProcessorNormal;
            this.processorImageBtn.PressedImage = null;
            this.processorImageBtn.SetTransparency = false;
            this.processorImageBtn.Tag = "1";
            this.processorImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.processorImageBtn.TextVisible = false;
            this.processorImageBtn.UseVisualStyleBackColor = true;
            // 
            // summaryImageBtn
            // 
            this.summaryImageBtn.AppImage = null;
            this.summaryImageBtn.AppNameImage = null;
            this.summaryImageBtn.AutoResizeWithText = true;
            this.summaryImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.summaryImageBtn.BackgroundImage = SysInfoViewResource.FunctionImageButtonBG;
            this.summaryImageBtn.ButtonIcon = null;
            this.summaryImageBtn.DisabledImage = null;
            this.summaryImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.summaryImageBtn.DocksOnTranslucentParent = false;
            this.summaryImageBtn.EnabledTextColor = System.Drawing.Color.White;
            resources.ApplyResources(this.summaryImageBtn, "summaryImageBtn");
            this.summaryImageBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.summaryImageBtn.HoverImage = SysInfoViewResource.SystemSummaryNormal;
            this.summaryImageBtn.Name = "summaryImageBtn";
            this.summaryImageBtn.NormalImage = SysInfoViewResource.SystemSummaryNormal;
            this.summaryImageBtn.PressedImage = null;
            this.summaryImageBtn.SetTransparency = false;
            this.summaryImageBtn.Tag = "0";
            this.summaryImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.summaryImageBtn.TextVisible = false;
            this.summaryImageBtn.UseVisualStyleBackColor = true;
            // 
            // bgPictureBox
            // 
            this.bgPictureBox.BackgroundImage = SysInfoViewResource.FunctionBG;
            resources.ApplyResources(this.bgPictureBox, "bgPictureBox");
            this.bgPictureBox.Name = "bgPictureBox";
            this.bgPictureBox.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.assetTagValueLabel);
            this.Controls.Add(this.assetTaglabel);
            this.Controls.Add(this.networkBtn);
            this.Controls.Add(this.multimediaLabel);
            this.Controls.Add(this.multimediaImageBtn);
            this.Controls.Add(this.networkLabel);
            this.Controls.Add(this.memoryLabel);
            this.Controls.Add(this.summaryLabel);
            this.Controls.Add(this.processorLabel);
            this.Controls.Add(this.networkImageBtn);
            this.Controls.Add(this.memoryImageBtn);
            this.Controls.Add(this.processorImageBtn);
            this.Controls.Add(this.summaryImageBtn);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.exportBtn);
            this.Controls.Add(this.bgPictureBox);
            this.Controls.Add(this.assetTagBtn);
            this.Name = "SysInfoView";
            ((System.ComponentModel.ISupportInitialize)(this.bgPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

      
    }
}
