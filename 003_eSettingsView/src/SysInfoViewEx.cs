/*
 * Builds a tabbed system-information panel: five image buttons pick a page, and the control raises
 * OnSysInfoPageChanges so handlers can fill the list with items made by GetItem and passed to
 * AddItems. ClearItems puts the shown items into a synchronized pool that GetItem reuses, and both
 * calls marshal onto the UI thread when called from another thread. SetPageState restyles one
 * tab's button and label by swapping its images, so each page must alternate between Selected and
 * Unselected calls. Print pages the list's first column to a printer, Export writes the list to a
 * UTF-8 text file, and the asset-tag and network buttons raise events for their handlers.
 */
using Framework.Library.Enum;
using Framework.UIComponent;
using Framework.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using eSettings.Library;
using eSettings.Model.ComputerInterface;
using eSettings.View.Dialogs;
using eSettings.View.Resources;
using Microsoft.Win32;
using System.Text;
using UserControl = Framework.UIComponent.UserControl;
using ListViewItem = Framework.UIComponent.ListViewItem;
using ListView = Framework.UIComponent.ListView;
using Label = Framework.UIComponent.Label;
using Button = Framework.UIComponent.Button;
namespace eSettings.View
{
    /// <summary>
    /// Implements SysInfoInterface over WinForms controls; the coordinate fields below hold the tab
    /// label positions that ApplySkin may rescale before SetPageState reads them.
    /// </summary>
    public class SysInfoViewEx : UserControl, SysInfoInterface
    {
        #region static methods
        /// <summary>
        /// Signature AddItems uses to run AddItemsToListViewProc on the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void AddListViewItem(Collection<ListViewItem> items);
        /// <summary>
        /// Parameterless signature ClearItems uses to run ReturnItemsToItemPoolProc on the UI
        /// thread.
        /// </summary>
        private delegate void GetListViewItem();
        #endregion

        #region variables
        /// <summary>
        /// Recycled list items; the Synchronized wrapper locks each single call, so ClearItems can
        /// fill it and GetItem can drain it from different threads.
        /// </summary>
        private System.Collections.ArrayList itemPool = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// Read and written only under lock(this) through PageState; Export uses it to pick the
        /// file header and the default file name.
        /// </summary>
        private SysInfoPage pageState;
        /// <summary>
        /// Set by the tab mouse handler and not locked, unlike pageState.
        /// </summary>
        private SysInfoPage selectedPage;
        /// <summary>
        /// Font for Value items and for any unknown item type.
        /// </summary>
        private readonly Font normalStyle = new Font("Segoe UI", 9, FontStyle.Regular, GraphicsUnit.Point);
        /// <summary>
        /// Font for Category and SubTitle items and for every printed line.
        /// </summary>
        private readonly Font boldStyle = new Font("Segoe UI", 9, FontStyle.Bold, GraphicsUnit.Point);
        /// <summary>
        /// Both delegates are created on first use by AddItems and ClearItems and then reused.
        /// </summary>
        private AddListViewItem AddItemsToListView;
        private GetListViewItem ReturnItemsToItemPool;
        /// <summary>
        /// Tab label coordinates at 96 DPI: the label for tab k (summary is 0) sits at X + offset *
        /// k, and ApplySkin replaces all five values at 120 DPI.
        /// </summary>
        private int unSelectedXPosition = 20;
        private int selectedXPosition = 15;
        private int unselectedYPosition = 53;
        private int selectedYPosition = 62;
        private int offset = 120;
        /// <summary>
        /// When true, the tab handler shows the asset-tag controls only on the summary page.
        /// </summary>
        private bool isNB = true;
        /// <summary>
        /// On the summary page, true shows the asset-tag label pair and false shows the edit button
        /// instead.
        /// </summary>
        private bool assetTagEdited = true;
        /// <summary>
        /// Language name set in the constructor; only "de" and "sv" change the summary label's
        /// width and position.
        /// </summary>
        private string culture = "en";
        /// <summary>
        /// Index of the first list item still to print; printDocument_PrintPage moves it forward
        /// across pages and sets it back to 0 after the last page.
        /// </summary>
        private int printItemIndex = 0;
        #endregion

        #region event

        /// <summary>
        /// Backing delegate; MethodImplOptions.Synchronized on add and remove locks the instance
        /// while the handler list changes.
        /// </summary>
        private SysInfoPageChangeEventHandler pageChanged;
        public event SysInfoPageChangeEventHandler OnSysInfoPageChanges
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { pageChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { pageChanged -= value; }
        }

        /// <summary>
        /// Raised with no arguments when the asset-tag button is clicked.
        /// </summary>
        private SetAssetTagHandler editAssetTag;
        public event SetAssetTagHandler OnEditAssetTag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { editAssetTag += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { editAssetTag -= value; }
        }

        /// <summary>
        /// Raised with no arguments when the network-connections button is clicked.
        /// </summary>
        private ViewNetworkConnectionHandler viewNetworkConnections;
        public event ViewNetworkConnectionHandler OnViewNetworkConnections
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { viewNetworkConnections += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { viewNetworkConnections -= value; }
        }

        /// <summary>
        /// Raised from the Ctrl-click print path only when the registry flag reads "1".
        /// </summary>
        private ResetAssetTagHanlder resetAssetTag;
        public event ResetAssetTagHanlder OnResetAssetTag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { resetAssetTag += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { resetAssetTag -= value; }
        }
        #endregion

        #region properties
        /// <summary>
        /// The control itself is the view that the host places on screen.
        /// </summary>
        public Control View
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Locked because it may be set from a thread other than the UI thread; Export reads it to
        /// name the saved file.
        /// </summary>
        public SysInfoPage PageState
        {
            get
            {
                lock (this)
                {
                    return pageState;
                }
            }
            set
            {
                lock (this)
                {
                    pageState = value;
                }
            }
        }

        /// <summary>
        /// Plain access with no lock; the tab handler writes the backing field directly.
        /// </summary>
        public SysInfoPage SelectedPage
        {
            get
            {
                return selectedPage;
            }
            set
            {
                selectedPage = value;
            }
        }

        /// <summary>
        /// Stored only in the value label's text, so the tag shown and the tag read are always the
        /// same string.
        /// </summary>
        public string AssetTag
        {
            get
            {
                return assetTagValueLabel.Text;
            }
            set
            {
                assetTagValueLabel.Text = value;
            }
        }

        /// <summary>
        /// Reads the button's visibility; setting it also hides or shows the label pair.
        /// </summary>
        public bool EditAssetTagVisible
        {
            get
            {
                return assetTagBtn.Visible;
            }
            set
            {
                assetTagBtn.Visible = value;
                // The label pair is the inverse of the button, so only one of the two is visible
                // at a time.
                assetTaglabel.Visible = assetTagValueLabel.Visible = !value;
            }
        }

        public bool AssetTagEdited
        {
            get
            {
                return this.assetTagEdited;
            }
            set
            {
                this.assetTagEdited = value;
            }
        }

        public bool IsNB
        {
            get { return isNB; }
            set { isNB = value; }
        }
        #endregion
        /// <summary>
        /// Order matters: InitializeComponent creates every control used below, and ApplySkin must
        /// run before any SetPageState call so the DPI-adjusted coordinates are in place.
        /// </summary>
        public SysInfoViewEx()
        {
            InitializeComponent();
            listView.IsCustomBackground = false;
            listView.ColumnSplitter = false;
            // The network-connections button stays hidden until the network tab is chosen.
            networkBtn.Visible = false;
            ApplySkin();
            // All five tabs share one handler, which tells them apart by their Tag.
            summaryImageBtn.MouseDown += SysInfoImageBtn_MouseDown;
            processorImageBtn.MouseDown += SysInfoImageBtn_MouseDown;
            memoryImageBtn.MouseDown += SysInfoImageBtn_MouseDown;
            multimediaImageBtn.MouseDown += SysInfoImageBtn_MouseDown;
            networkImageBtn.MouseDown += SysInfoImageBtn_MouseDown;
            assetTagBtn.Click += new EventHandler(assetTagBtn_Click);
            networkBtn.Click += new EventHandler(networkBtn_Click);
            // Uses the parent culture when there is one, so "de-DE" becomes "de"; a neutral
            // culture such as "sv" has an empty parent name and is used as is.
            culture = eAPHelper.GetCurrentUICulture().Parent.Name != "" ? eAPHelper.GetCurrentUICulture().Parent.Name : eAPHelper.GetCurrentUICulture().Name;
        }
        #region private method
        /// <summary>
        /// Adjusts the layout for DPI and UI style and assigns every tab image; the constructor
        /// calls it once.
        /// </summary>
        private void ApplySkin()
        {
            if (Helper.ConfigureDPISetting == DPISetting.DPI120)
            {
                // At 120 DPI each value grows by 1.25 (20→25, 120→150) except selectedYPosition,
                // which goes from 62 to 81.
                unSelectedXPosition = 25;
                selectedXPosition = 20;
                unselectedYPosition = 68;
                selectedYPosition = 81;
                offset = 150;

                // Moves each tab label down 2 pixels at 120 DPI.
                summaryLabel.Location = new Point(summaryLabel.Location.X, summaryLabel.Location.Y + 2);
                processorLabel.Location = new Point(processorLabel.Location.X, processorLabel.Location.Y + 2);
                memoryLabel.Location = new Point(memoryLabel.Location.X, memoryLabel.Location.Y + 2);
                multimediaLabel.Location = new Point(multimediaLabel.Location.X, multimediaLabel.Location.Y + 2);
                networkLabel.Location = new Point(networkLabel.Location.X, networkLabel.Location.Y + 2);
            }

            // Places Export 10 pixels left of Print and stretches the asset-tag value up to 10
            // pixels before Export; with Print at X=500, Export 80 wide and the value label at
            // X=100, Export lands at 410 and the value label becomes 300 wide.
            var exportBtnPos = exportBtn.Location;
            var printBtnPos = printBtn.Location;
            exportBtnPos.X = printBtnPos.X - 10 - exportBtn.Width;
            exportBtn.Location = exportBtnPos;
            assetTagValueLabel.Width = exportBtn.Location.X - 10 - assetTagValueLabel.Location.X;

            // The UI110 style uses dark blue label text and other styles use black; SetPageState
            // uses the same rule when a tab is unselected.
            if (Helper.ConfigureUIStyle == UIStyle.UI110)
            {
                summaryLabel.ForeColor = processorLabel.ForeColor = memoryLabel.ForeColor = multimediaLabel.ForeColor = networkLabel.ForeColor = assetTaglabel.ForeColor = assetTagValueLabel.ForeColor = Color.FromArgb(2, 41, 68);
            }
            else
            {
                summaryLabel.ForeColor = processorLabel.ForeColor = memoryLabel.ForeColor = multimediaLabel.ForeColor = networkLabel.ForeColor = assetTaglabel.ForeColor = assetTagValueLabel.ForeColor = Color.Black;
            }

            // Image order per tab: Normal, Pressed, Hover, then Disabled, which reuses the normal
            // image.
            bgPictureBox.Image = SysInfoViewResource.FunctionBG;

            // PressedImage is what SetPageState swaps into NormalImage when a tab becomes
            // selected.
            summaryImageBtn.NormalImage = SysInfoViewExResource.SystemSummaryNormal;
            summaryImageBtn.PressedImage = SysInfoViewExResource.SystemSummaryPressed;
            summaryImageBtn.HoverImage = SysInfoViewExResource.SystemSummaryHovered;
            summaryImageBtn.DisabledImage = SysInfoViewExResource.SystemSummaryNormal;

            processorImageBtn.NormalImage = SysInfoViewExResource.ProcessorNormal;
            processorImageBtn.PressedImage = SysInfoViewExResource.ProcessorPressed;
            processorImageBtn.HoverImage = SysInfoViewExResource.ProcessorHovered;
            processorImageBtn.DisabledImage = SysInfoViewExResource.ProcessorNormal;

            memoryImageBtn.NormalImage = SysInfoViewExResource.MemoryNormal;
            memoryImageBtn.PressedImage = SysInfoViewExResource.MemoryPressed;
            memoryImageBtn.HoverImage = SysInfoViewExResource.MemoryHovered;
            memoryImageBtn.DisabledImage = SysInfoViewExResource.MemoryNormal;

            multimediaImageBtn.NormalImage = SysInfoViewExResource.MulitimediaNormal;
            multimediaImageBtn.PressedImage = SysInfoViewExResource.MulitimediaPressed;
            multimediaImageBtn.HoverImage = SysInfoViewExResource.MulitimediaHovered;
            multimediaImageBtn.DisabledImage = SysInfoViewExResource.MulitimediaNormal;

            networkImageBtn.NormalImage = SysInfoViewExResource.NetworkNormal;
            networkImageBtn.PressedImage = SysInfoViewExResource.NetworkPressed;
            networkImageBtn.HoverImage = SysInfoViewExResource.NetworkHovered;
            networkImageBtn.DisabledImage = SysInfoViewExResource.NetworkNormal;

            // Every tab label starts with the unselected background.
            summaryLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoUnselectedLabelBG;
            processorLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoUnselectedLabelBG;
            memoryLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoUnselectedLabelBG;
            multimediaLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoUnselectedLabelBG;
            networkLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoUnselectedLabelBG;
        }

        /// <summary>
        /// Handles a left press on any tab: it updates asset-tag and network button visibility,
        /// then records the page and raises pageChanged.
        /// </summary>
        private void SysInfoImageBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ImageButton imageBtn = sender as ImageButton;

                // Clicks from buttons with no Tag are ignored.
                if (imageBtn != null && imageBtn.Tag != null)
                {
                    int buttonIndex = 0;
                    try
                    {
                        // The designer tags are the strings "0" to "4"; a tag that does not
                        // convert falls back to 0.
                        buttonIndex = Convert.ToInt32(imageBtn.Tag);
                    }
                    catch (Exception)
                    {
                        buttonIndex = 0;
                    }

                    //for customer assetTag
                    if (IsNB == true)
                    {
                        // On NB systems the asset-tag controls are hidden on every page except the
                        // summary.
                        if (buttonIndex != (int)SysInfoPage.SUMMARY)
                        {
                            assetTaglabel.Visible = assetTagValueLabel.Visible = assetTagBtn.Visible = false;

                        }
                        else
                        {
                            // An edited tag shows the label and value; otherwise only the edit
                            // button appears.
                            assetTaglabel.Visible = assetTagValueLabel.Visible = AssetTagEdited;
                            assetTagBtn.Visible = !AssetTagEdited;
                        }
                    }


                    //network button
                    if (buttonIndex != (int)SysInfoPage.NETWORK)
                    {
                        // The network button is hidden here for every other page and is shown only
                        // in the NETWORK case below.
                        networkBtn.Visible = false;
                    }

                    // The page is recorded and the event raised only when a handler is attached;
                    // with none, selectedPage keeps its old value.
                    if (pageChanged != null)
                    {
                        switch (buttonIndex)
                        {
                            case (int)SysInfoPage.SUMMARY:
                                selectedPage = SysInfoPage.SUMMARY;
                                pageChanged(sender, SysInfoPage.SUMMARY);
                                break;
                            case (int)SysInfoPage.PROCESSOR:
                                selectedPage = SysInfoPage.PROCESSOR;
                                pageChanged(sender, SysInfoPage.PROCESSOR);
                                break;
                            case (int)SysInfoPage.MEMORY:
                                selectedPage = SysInfoPage.MEMORY;
                                pageChanged(sender, SysInfoPage.MEMORY);
                                break;
                            case (int)SysInfoPage.MULTIMEDIA:
                                selectedPage = SysInfoPage.MULTIMEDIA;
                                pageChanged(sender, SysInfoPage.MULTIMEDIA);
                                break;
                            case (int)SysInfoPage.NETWORK:
                                //show network connection button
                                networkBtn.Visible = true;

                                selectedPage = SysInfoPage.NETWORK;
                                pageChanged(sender, SysInfoPage.NETWORK);
                                break;
                            // Any index outside the five pages is treated as the summary page.
                            default:
                                selectedPage = SysInfoPage.SUMMARY;
                                pageChanged(sender, SysInfoPage.SUMMARY);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the asset-tag dialog modally and returns null unless the user confirms with OK.
        /// </summary>
        public string CreateAssetTag()
        {
            using (AssetTagDialog dialog = new AssetTagDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                return dialog.AssetTag;
            }
        }

        /// <summary>
        /// Forwards the click to the OnEditAssetTag handler, if any.
        /// </summary>
        private void assetTagBtn_Click(object sender, EventArgs e)
        {
            if (editAssetTag != null)
            {
                editAssetTag();
            }
        }

        /// <summary>
        /// Returns true only when the user picks Retry; Cancel or closing the box returns false.
        /// </summary>
        public bool ShowRetryMessage(string message, string title)
        {
            using (InfoMessageBox errorDialog = new InfoMessageBox(title, message, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error))
            {
                if (errorDialog.ShowDialog() == DialogResult.Retry)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Forwards the click to the OnViewNetworkConnections handler, if any.
        /// </summary>
        private void networkBtn_Click(object sender, EventArgs e)
        {
            if (viewNetworkConnections != null)
            {
                viewNetworkConnections();
            }
        }

        /// <summary>
        /// Restyles the tab for one page; a page value outside the five pages is ignored.
        /// </summary>
        public void SetPageState(SysInfoPage page, SelectedState state)
        {
            Bitmap tempImage = null;
            switch (page)
            {
                case SysInfoPage.SUMMARY:
                    // Swapping Normal and Pressed makes the tab look pressed while selected, and a
                    // second call swaps them back, so calls for one page must alternate Selected
                    // and Unselected or the images end up inverted.
                    tempImage = summaryImageBtn.NormalImage;
                    summaryImageBtn.NormalImage = summaryImageBtn.PressedImage;
                    summaryImageBtn.PressedImage = tempImage;
                    // The disabled look follows whichever image is now normal.
                    summaryImageBtn.DisabledImage = summaryImageBtn.NormalImage;

                    //sorry for the hard code
                    if (state == SelectedState.Unselected)
                    {
                        summaryLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoUnselectedLabelBG;
                        summaryLabel.Image = null;

                        // For "de" at 96 DPI the unselected summary label is 120 wide at X = 20 -
                        // 15 = 5, Y = 53; any DPI other than 96 uses a width of 150.
                        switch (culture)
                        {
                            case "de":
                                summaryLabel.Width = Helper.ConfigureDPISetting != DPISetting.DPI96 ? 150 : 120;
                                summaryLabel.Location = new Point(unSelectedXPosition - 15, unselectedYPosition);
                                break;
                            case "sv":
                                summaryLabel.Width = Helper.ConfigureDPISetting != DPISetting.DPI96 ? 150 : 120;
                                summaryLabel.Location = new Point(unSelectedXPosition - 15, unselectedYPosition);
                                break;
                            default:
                                summaryLabel.Location = new Point(unSelectedXPosition, unselectedYPosition);
                                break;
                        }

                        summaryLabel.ForeColor = Helper.ConfigureUIStyle == UIStyle.UI110 ? Color.FromArgb(2, 41, 68) : Color.Black;
                        summaryImageBtn.HoverImage = SysInfoViewExResource.SystemSummaryHovered;
                    }
                    else
                    {
                        // Selected labels move 5 pixels left and 9 down at 96 DPI (15, 62 against
                        // 20, 53) and show the index image.
                        summaryLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoSelectedLabelBG;
                        summaryLabel.Image = SysInfoViewResource.Index;

                        switch (culture)
                        {
                            case "de":
                                summaryLabel.Width = Helper.ConfigureDPISetting != DPISetting.DPI96 ? 175 : 140;
                                summaryLabel.Location = new Point(selectedXPosition - 15, selectedYPosition);
                                break;
                            case "sv":
                                summaryLabel.Width = Helper.ConfigureDPISetting != DPISetting.DPI96 ? 157 : 125;
                                summaryLabel.Location = new Point(selectedXPosition - 15, selectedYPosition);
                                break;
                            default:
                                summaryLabel.Location = new Point(selectedXPosition, selectedYPosition);
                                break;
                        }

                        // Selected tab text is green regardless of UI style.
                        summaryLabel.ForeColor = Color.FromArgb(80, 147, 31);
                       

                        // Hovering a selected tab shows no change because the hover image equals
                        // the current normal image.
                        summaryImageBtn.HoverImage = summaryImageBtn.NormalImage;
                    }
                    break;
                case SysInfoPage.PROCESSOR:
                    tempImage = processorImageBtn.NormalImage;
                    processorImageBtn.NormalImage = processorImageBtn.PressedImage;
                    processorImageBtn.PressedImage = tempImage;
                    processorImageBtn.DisabledImage = processorImageBtn.NormalImage;

                    if (state == SelectedState.Unselected)
                    {
                        processorLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoUnselectedLabelBG;
                        processorLabel.Image = null;

                        // One offset right of summary: at 96 DPI unselected X = 20 + 120 = 140,
                        // selected X = 15 + 120 = 135.
                        processorLabel.Location = new Point(unSelectedXPosition + offset, unselectedYPosition);
                        processorLabel.ForeColor = Helper.ConfigureUIStyle == UIStyle.UI110 ? Color.FromArgb(2, 41, 68) : Color.Black;
                        processorImageBtn.HoverImage = SysInfoViewExResource.ProcessorHovered;
                    }
                    else
                    {
                        processorLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoSelectedLabelBG;
                        processorLabel.Image = SysInfoViewResource.Index;

                        processorLabel.Location = new Point(selectedXPosition + offset, selectedYPosition);
                        processorLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        processorImageBtn.HoverImage = processorImageBtn.NormalImage;
                    }
                    break;
                case SysInfoPage.MEMORY:
                    tempImage = memoryImageBtn.NormalImage;
                    memoryImageBtn.NormalImage = memoryImageBtn.PressedImage;
                    memoryImageBtn.PressedImage = tempImage;
                    memoryImageBtn.DisabledImage = memoryImageBtn.NormalImage;

                    if (state == SelectedState.Unselected)
                    {
                        memoryLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoUnselectedLabelBG;
                        memoryLabel.Image = null;

                        // Two offsets right: at 96 DPI unselected X = 20 + 240 = 260.
                        memoryLabel.Location = new Point(unSelectedXPosition + offset * 2, unselectedYPosition);
                        memoryLabel.ForeColor = Helper.ConfigureUIStyle == UIStyle.UI110 ? Color.FromArgb(2, 41, 68) : Color.Black;
                        memoryImageBtn.HoverImage = SysInfoViewExResource.MemoryHovered;
                    }
                    else
                    {
                        memoryLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoSelectedLabelBG;
                        memoryLabel.Image = SysInfoViewResource.Index;

                        memoryLabel.Location = new Point(selectedXPosition + offset * 2, selectedYPosition);
                        memoryLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        memoryImageBtn.HoverImage = memoryImageBtn.NormalImage;
                    }
                    break;
                case SysInfoPage.MULTIMEDIA:
                    tempImage = multimediaImageBtn.NormalImage;
                    multimediaImageBtn.NormalImage = multimediaImageBtn.PressedImage;
                    multimediaImageBtn.PressedImage = tempImage;
                    multimediaImageBtn.DisabledImage = multimediaImageBtn.NormalImage;

                    if (state == SelectedState.Unselected)
                    {
                        multimediaLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoUnselectedLabelBG;
						multimediaLabel.Image = null;

                        // Three offsets right: unselected X = 20 + 360 = 380 at 96 DPI and 25 +
                        // 450 = 475 at 120 DPI.
                        multimediaLabel.Location = new Point(unSelectedXPosition + offset * 3, unselectedYPosition);
                        multimediaLabel.ForeColor = Helper.ConfigureUIStyle == UIStyle.UI110 ? Color.FromArgb(2, 41, 68) : Color.Black;
                        multimediaImageBtn.HoverImage = SysInfoViewExResource.MulitimediaHovered;
                    }
                    else
                    {
                        multimediaLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoSelectedLabelBG;
                        multimediaLabel.Image = SysInfoViewResource.Index;

                        multimediaLabel.Location = new Point(selectedXPosition + offset * 3, selectedYPosition);
                        multimediaLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        multimediaImageBtn.HoverImage = multimediaImageBtn.NormalImage;
                    }
                    break;
                case SysInfoPage.NETWORK:
                    tempImage = networkImageBtn.NormalImage;
                    networkImageBtn.NormalImage = networkImageBtn.PressedImage;
                    networkImageBtn.PressedImage = tempImage;
                    networkImageBtn.DisabledImage = networkImageBtn.NormalImage;

                    if (state == SelectedState.Unselected)
                    {
                        networkLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoUnselectedLabelBG;
                        networkLabel.Image = null;

                        // Four offsets right: at 96 DPI unselected X = 20 + 480 = 500.
                        networkLabel.Location = new Point(unSelectedXPosition + offset * 4, unselectedYPosition);
                        networkLabel.ForeColor = Helper.ConfigureUIStyle == UIStyle.UI110 ? Color.FromArgb(2, 41, 68) : Color.Black;
                        networkImageBtn.HoverImage = SysInfoViewExResource.NetworkHovered;
                    }
                    else
                    {
                        networkLabel.BackgroundImage = SysInfoViewExResource.FunctionSysInfoSelectedLabelBG;
                        networkLabel.Image = SysInfoViewResource.Index;

                        networkLabel.Location = new Point(selectedXPosition + offset * 4, selectedYPosition);
                        networkLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        networkImageBtn.HoverImage = networkImageBtn.NormalImage;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A plain click prints; a click with Ctrl held instead checks a machine-wide registry flag
        /// and may raise OnResetAssetTag.
        /// </summary>
        private void printBtn_Click(object sender, EventArgs e)
        {
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Opened read-only; if the key does not exist the result is null and nothing
                // happens.
                RegistryKey reg32 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Alririo\\Empowering Technology 3.0\\Framework\\Plugins\\eSettings", false);

                if (reg32 != null)
                {
                    object val = reg32.GetValue("ClearAssetTag", null);
                    // Only the string "1" raises the reset; any other value, or a missing value,
                    // does nothing.
                    if (val != null && val.ToString() == "1")
                    {
                        if (resetAssetTag != null)
                        {
                            resetAssetTag();
                        }
                    }
                    reg32.Close();
                }
            }
            else
            {
                // Printing runs only on a click without Ctrl.
                Print();
            }
        }
        /// <summary>
        /// Prints the list's first column after the user accepts the print dialog; an empty list
        /// prints nothing.
        /// </summary>
        private void Print()
        {
            try
            {
                if (listView.Items.Count == 0)
                    return;

                PrintDocument pdoc = new PrintDocument();
                pdoc.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
                // Reset before printing so the first page starts at item 0 even if an earlier job
                // stopped early.
                printItemIndex = 0;

                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = pdoc;
                printDialog.UseEXDialog = true;
                // Print is called only on OK and when the document has a controller and printer
                // settings.
                if (printDialog.ShowDialog() == DialogResult.OK && pdoc.PrintController != null && pdoc.PrinterSettings != null)
                {
                    pdoc.Print();
                }
            }
            catch (Exception)
            {
                // Any exception from the dialog or the printer ends the call with nothing printed
                // and no message.
                return;
            }
        }

        /// <summary>
        /// Called once per page; it skips the items already printed, draws lines from the top
        /// margin down, and asks for another page when the next line would cross the bottom margin.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (SolidBrush blackBrush = new SolidBrush(Color.Black))
            {
                // Each page starts drawing at (20, 20), not at the margin bounds.
                PointF itemPoint = new PointF(20.0F, 20.0F);

                Font font = boldStyle;
                int index = 0;

                foreach (ListViewItem item in listView.Items)
                {
                    // Skips items printed on earlier pages; index counts every item, printed or
                    // skipped.
                    if (index++ < printItemIndex)
                        continue;

                    SizeF sizeF = e.Graphics.MeasureString(item.SubItems[0].Text, font);
                    // The Y > 20 test makes sure each page prints at least one item, so a line
                    // taller than the page cannot stall printing.
                    if (itemPoint.Y > 20.0F && itemPoint.Y + sizeF.Height > e.MarginBounds.Bottom)
                    {
                        // index was already incremented past this item, so index - 1 points at the
                        // item that did not fit; for example, if items 0 to 49 fit, item 50 starts
                        // the next page.
                        printItemIndex = index - 1;
                        e.HasMorePages = true;
                        return;
                    }

                    e.Graphics.DrawString(item.SubItems[0].Text, font, blackBrush, itemPoint);
                    itemPoint.Y = itemPoint.Y + sizeF.Height;
                }
                // Back to 0 so the next print job starts from the first item.
                printItemIndex = 0;
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Delegates to Export.
        /// </summary>
        private void exportBtn_Click(object sender, EventArgs e)
        {
            Export();
        }

        /// <summary>
        /// Asks for a file name, then writes the current page title, a blank line and every tagged
        /// list item to a UTF-8 text file.
        /// </summary>
        private void Export()
        {
            // The page title comes from PageState, not SelectedPage, and serves as both header and
            // default file name.
            string resource = GetNameStringResource(this.PageState);

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Title = string.Format(SysInfoStrings.SaveInformation, resource);
            saveFileDialog.FileName = string.Format("{0}.txt", resource);
            saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            // The dialog opens on the user's desktop; RestoreDirectory puts the working directory
            // back afterwards.
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                bool append = false;
                bool subItem = false;
                // append is false, so an existing file is overwritten.
                using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName, append, System.Text.Encoding.UTF8))
                {
					//append header
                    sw.WriteLine(resource);
                    sw.WriteLine("");

                    foreach (ListViewItem item in listView.Items)
                    {
                        // Items without a ListViewItemTag are left out of the file.
                        var tag = item.Tag as ListViewItemTag;
                        if (tag != null)
                        {
                            String text;

                            // Only the line after a SubTitle is indented six spaces: SubTitle A is
                            // written flush and sets subItem, Value B is indented and clears it,
                            // and Value C is flush again.
                            text = !subItem ? item.Text : string.Format("      {0}", item.Text);

                            sw.WriteLine(text);

                            // A SubTitle keeps subItem set, so a run of SubTitles after the first
                            // is indented line by line.
                            if (tag.Type == ItemType.SubTitle)
                            {
                                subItem = true;
                            }
                            else if (subItem == true)
                            {
                                subItem = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the trimmed tab label text for a page; unknown pages fall back to the summary
        /// label.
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
        /// Reuses a pooled item when one exists and otherwise creates one, then sets font and
        /// colour by type.
        /// </summary>
        private ListViewItem GetListViewItemFromPool(ItemType type)
        {
            ListViewItem tempItem = null;

            if (itemPool.Count > 0)
            {
                // Takes the first pooled item; the count check and the removal are separate calls,
                // so they are not one atomic step.
                tempItem = itemPool[0] as ListViewItem;
                itemPool.Remove(tempItem);
                // Clears text, subitems and selection so nothing from the item's earlier use
                // carries over.
                tempItem.Text = "";
                tempItem.SubItems.Clear();
                tempItem.Selected = false;
            }
            else
            {
                tempItem = new ListViewItem();
            }

            // Category and SubTitle share bold dark-blue text; Value and unknown types share
            // normal black text.
            switch (type)
            {
                case ItemType.Category:
                case ItemType.SubTitle:
                    tempItem.Font = boldStyle;
                    tempItem.ForeColor = Color.FromArgb(3, 62, 104);
                    break;
                case ItemType.Value:
                    tempItem.Font = normalStyle;
                    tempItem.ForeColor = Color.Black;
                    break;
                default:
                    tempItem.Font = normalStyle;
                    tempItem.ForeColor = Color.Black;
                    break;
            }

            return tempItem;
        }

        /// <summary>
        /// Builds a list item with the given text and a fresh tag that records its type, which
        /// GroupItem and Export read later.
        /// </summary>
        public ListViewItem GetItem(string itemText, ItemType type)
        {
            ListViewItem item = GetListViewItemFromPool(type);

            // Interning lets items that repeat the same text share one string instance.
            item.Text = string.Intern(itemText);

            ListViewItemTag tag = new ListViewItemTag();
            tag.Type = type;

            item.Tag = tag;

            return item;
        }

        /// <summary>
        /// Runs on the UI thread: it assigns group colours, then adds the items with layout
        /// suspended; a null collection is ignored.
        /// </summary>
        private void AddItemsToListViewProc(Collection<ListViewItem> items)
        {
            if (items != null)
            {
                // Colours are set before adding, so each row is banded when it first appears.
                GroupItem(items);

                this.SuspendLayout();

                foreach (ListViewItem item in items)
                {
                    listView.Items.Add(item);
                }

                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Bands rows by category: each Category item starts a new group, and odd groups are grey
        /// while even groups are white.
        /// </summary>
        private void GroupItem(Collection<ListViewItem> items)
        {
            int itemIndex = 0;

            foreach (ListViewItem item in items)
            {
                var tag = item.Tag as ListViewItemTag;

                if (tag != null)
                {
                    ItemType type = tag.Type;

                    // Items before the first Category keep group 0 (white), the first Category and
                    // what follows are group 1 (grey), and the second are group 2 (white).
                    if (type == ItemType.Category)
                        itemIndex++;

                    tag.GroupIndex = itemIndex;
                }
            }

            foreach (ListViewItem item in items)
            {
                var tag = item.Tag as ListViewItemTag;

                if (tag != null)
                {
                    // Items without a tag keep whatever BackColor they already had.
                    item.BackColor = tag.GroupIndex % 2 == 1 ? Color.FromArgb(237, 237, 237) : Color.White;
                }
            }
        }

        /// <summary>
        /// Safe to call from any thread: off the UI thread it uses Invoke, which waits until the
        /// items are added.
        /// </summary>
        public void AddItems(Collection<ListViewItem> items)
        {
            if(AddItemsToListView == null)
                AddItemsToListView = new AddListViewItem(AddItemsToListViewProc);

            // The check uses listView while Invoke goes through this control; both live on the
            // same UI thread.
            if (listView.InvokeRequired)
                this.Invoke(AddItemsToListView, new object[] { items });
            else
                AddItemsToListView(items);
        }

        /// <summary>
        /// Moves every shown item into the pool before clearing the list, so GetItem can reuse the
        /// item objects.
        /// </summary>
        private void ReturnItemsToItemPoolProc()
        {
            if (listView.Items.Count > 0)
            {
                // The items are copied into the pool before Clear empties the list.
                itemPool.AddRange(listView.Items);
                listView.Items.Clear();

                listView.Refresh();
            }
        }

        /// <summary>
        /// Empties the list on the UI thread, marshalling with Invoke when needed, while layout of
        /// this control and the list is suspended.
        /// </summary>
        public void ClearItems()
        {
            if (ReturnItemsToItemPool == null)
                ReturnItemsToItemPool = new GetListViewItem(ReturnItemsToItemPoolProc);

            this.SuspendLayout();

            listView.SuspendLayout();

            if (listView.InvokeRequired)
                this.Invoke(ReturnItemsToItemPool);
            else
                ReturnItemsToItemPoolProc();

            listView.ResumeLayout();
            this.ResumeLayout();
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer-created child controls; InitializeComponent assigns each one.
        /// </summary>
        private System.ComponentModel.IContainer components;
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
        /// Disposes the designer container, if any, and then the base control.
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
        /// Designer code: creates every child control, applies the localized resources, sets each
        /// tab's Tag from "0" to "4", and adds the controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysInfoViewEx));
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
            this.exportBtn.AccessibleDescription = null;
            this.exportBtn.AccessibleName = null;
            resources.ApplyResources(this.exportBtn, "exportBtn");
            this.exportBtn.AutoResizeWithText = true;
            this.exportBtn.BackgroundImage = null;
            this.exportBtn.ButtonIcon = null;
            this.exportBtn.DisableTextColor = Color.FromArgb(90, 90, 90);
            this.exportBtn.DocksOnTranslucentParent = false;
            this.exportBtn.EnabledTextColor = Color.White;
            this.exportBtn.ForeColor = Color.White;
            this.exportBtn.Name = "exportBtn";
            this.exportBtn.SetTransparency = false;
            this.exportBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.exportBtn.UseVisualStyleBackColor = true;
            this.exportBtn.Click += new EventHandler(this.exportBtn_Click);
            // 
            // printBtn
            // 
            this.printBtn.AccessibleDescription = null;
            this.printBtn.AccessibleName = null;
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.AutoResizeWithText = true;
            this.printBtn.BackgroundImage = null;
            this.printBtn.ButtonIcon = null;
            this.printBtn.DisableTextColor = Color.FromArgb(90, 90, 90);
            this.printBtn.DocksOnTranslucentParent = false;
            this.printBtn.EnabledTextColor = Color.White;
            this.printBtn.ForeColor = Color.White;
            this.printBtn.Name = "printBtn";
            this.printBtn.SetTransparency = false;
            this.printBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new EventHandler(this.printBtn_Click);
            // 
            // listView
            // 
            this.listView.AccessibleDescription = null;
            this.listView.AccessibleName = null;
            resources.ApplyResources(this.listView, "listView");
            this.listView.BackgroundImage = null;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.listView.ColumnSplitter = false;
            this.listView.CustomBackgroundColor1 = Color.FromArgb(230, 230, 230);
            this.listView.CustomBackgroundColor2 = Color.FromArgb(246, 246, 246);
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = ColumnHeaderStyle.None;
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
            this.assetTaglabel.AccessibleDescription = null;
            this.assetTaglabel.AccessibleName = null;
            resources.ApplyResources(this.assetTaglabel, "assetTaglabel");
            this.assetTaglabel.BackColor = Color.FromArgb(246, 246, 246);
            this.assetTaglabel.DrawLine = false;
            this.assetTaglabel.EllipsisWord = false;
            this.assetTaglabel.EnabledTextColor = Color.FromArgb(2, 41, 68);
            this.assetTaglabel.ForeColor = Color.FromArgb(2, 41, 68);
            this.assetTaglabel.Image = null;
            this.assetTaglabel.ImageCount = -1;
            this.assetTaglabel.Name = "assetTaglabel";
            this.assetTaglabel.SecondImage = null;
            this.assetTaglabel.SetTransparency = false;
            this.assetTaglabel.Sizable = false;
            this.assetTaglabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Normal;
            this.assetTaglabel.ThirdImage = null;
            // 
            // processorLabel
            // 
            this.processorLabel.AccessibleDescription = null;
            this.processorLabel.AccessibleName = null;
            resources.ApplyResources(this.processorLabel, "processorLabel");
            this.processorLabel.BackColor = Color.Transparent;
            this.processorLabel.DrawLine = false;
            this.processorLabel.EllipsisWord = true;
            this.processorLabel.EnabledTextColor = Color.FromArgb(2, 41, 68);
            this.processorLabel.ForeColor = Color.FromArgb(2, 41, 68);
            this.processorLabel.Image = null;
            this.processorLabel.ImageCount = -1;
            this.processorLabel.Name = "processorLabel";
            this.processorLabel.SecondImage = null;
            this.processorLabel.SetTransparency = false;
            this.processorLabel.Sizable = false;
            this.processorLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Normal;
            this.processorLabel.ThirdImage = null;
            // 
            // summaryLabel
            // 
            this.summaryLabel.AccessibleDescription = null;
            this.summaryLabel.AccessibleName = null;
            resources.ApplyResources(this.summaryLabel, "summaryLabel");
            this.summaryLabel.BackColor = Color.Transparent;
            this.summaryLabel.DrawLine = false;
            this.summaryLabel.EllipsisWord = true;
            this.summaryLabel.EnabledTextColor = Color.FromArgb(2, 41, 68);
            this.summaryLabel.ForeColor = Color.FromArgb(2, 41, 68);
            this.summaryLabel.Image = null;
            this.summaryLabel.ImageCount = -1;
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.SecondImage = null;
            this.summaryLabel.SetTransparency = false;
            this.summaryLabel.Sizable = false;
            this.summaryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Normal;
            this.summaryLabel.ThirdImage = null;
            // 
            // memoryLabel
            // 
            this.memoryLabel.AccessibleDescription = null;
            this.memoryLabel.AccessibleName = null;
            resources.ApplyResources(this.memoryLabel, "memoryLabel");
            this.memoryLabel.BackColor = Color.Transparent;
            this.memoryLabel.DrawLine = false;
            this.memoryLabel.EllipsisWord = true;
            this.memoryLabel.EnabledTextColor = Color.FromArgb(2, 41, 68);
            this.memoryLabel.ForeColor = Color.FromArgb(2, 41, 68);
            this.memoryLabel.Image = null;
            this.memoryLabel.ImageCount = -1;
            this.memoryLabel.Name = "memoryLabel";
            this.memoryLabel.SecondImage = null;
            this.memoryLabel.SetTransparency = false;
            this.memoryLabel.Sizable = false;
            this.memoryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Normal;
            this.memoryLabel.ThirdImage = null;
            // 
            // multimediaLabel
            // 
            this.multimediaLabel.AccessibleDescription = null;
            this.multimediaLabel.AccessibleName = null;
            resources.ApplyResources(this.multimediaLabel, "multimediaLabel");
            this.multimediaLabel.BackColor = Color.Transparent;
            this.multimediaLabel.DrawLine = false;
            this.multimediaLabel.EllipsisWord = true;
            this.multimediaLabel.EnabledTextColor = Color.FromArgb(2, 41, 68);
            this.multimediaLabel.ForeColor = Color.FromArgb(2, 41, 68);
            this.multimediaLabel.Image = null;
            this.multimediaLabel.ImageCount = -1;
            this.multimediaLabel.Name = "multimediaLabel";
            this.multimediaLabel.SecondImage = null;
            this.multimediaLabel.SetTransparency = false;
            this.multimediaLabel.Sizable = false;
            this.multimediaLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Normal;
            this.multimediaLabel.ThirdImage = null;
            // 
            // networkLabel
            // 
            this.networkLabel.AccessibleDescription = null;
            this.networkLabel.AccessibleName = null;
            resources.ApplyResources(this.networkLabel, "networkLabel");
            this.networkLabel.BackColor = Color.Transparent;
            this.networkLabel.DrawLine = false;
            this.networkLabel.EllipsisWord = true;
            this.networkLabel.EnabledTextColor = Color.FromArgb(2, 41, 68);
            this.networkLabel.ForeColor = Color.FromArgb(2, 41, 68);
            this.networkLabel.Image = null;
            this.networkLabel.ImageCount = -1;
            this.networkLabel.Name = "networkLabel";
            this.networkLabel.SecondImage = null;
            this.networkLabel.SetTransparency = false;
            this.networkLabel.Sizable = false;
            this.networkLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Normal;
            this.networkLabel.ThirdImage = null;
            // 
            // networkBtn
            // 
            this.networkBtn.AccessibleDescription = null;
            this.networkBtn.AccessibleName = null;
            resources.ApplyResources(this.networkBtn, "networkBtn");
            this.networkBtn.AutoResizeWithText = true;
            this.networkBtn.BackgroundImage = null;
            this.networkBtn.ButtonIcon = null;
            this.networkBtn.DisableTextColor = Color.FromArgb(90, 90, 90);
            this.networkBtn.DocksOnTranslucentParent = false;
            this.networkBtn.EnabledTextColor = Color.White;
            this.networkBtn.ForeColor = Color.White;
            this.networkBtn.Name = "networkBtn";
            this.networkBtn.SetTransparency = false;
            this.networkBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.networkBtn.UseVisualStyleBackColor = true;
            // 
            // assetTagBtn
            // 
            this.assetTagBtn.AccessibleDescription = null;
            this.assetTagBtn.AccessibleName = null;
            resources.ApplyResources(this.assetTagBtn, "assetTagBtn");
            this.assetTagBtn.AutoResizeWithText = true;
            this.assetTagBtn.BackgroundImage = null;
            this.assetTagBtn.ButtonIcon = null;
            this.assetTagBtn.DisableTextColor = Color.FromArgb(90, 90, 90);
            this.assetTagBtn.DocksOnTranslucentParent = false;
            this.assetTagBtn.EnabledTextColor = Color.White;
            this.assetTagBtn.ForeColor = Color.White;
            this.assetTagBtn.Name = "assetTagBtn";
            this.assetTagBtn.SetTransparency = false;
            this.assetTagBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.assetTagBtn.UseVisualStyleBackColor = true;
            // 
            // assetTagValueLabel
            // 
            this.assetTagValueLabel.AccessibleDescription = null;
            this.assetTagValueLabel.AccessibleName = null;
            resources.ApplyResources(this.assetTagValueLabel, "assetTagValueLabel");
            this.assetTagValueLabel.BackColor = Color.FromArgb(246, 246, 246);
            this.assetTagValueLabel.DrawLine = false;
            this.assetTagValueLabel.EllipsisWord = false;
            this.assetTagValueLabel.EnabledTextColor = Color.FromArgb(2, 41, 68);
            this.assetTagValueLabel.ForeColor = Color.FromArgb(2, 41, 68);
            this.assetTagValueLabel.Image = null;
            this.assetTagValueLabel.ImageCount = -1;
            this.assetTagValueLabel.Name = "assetTagValueLabel";
            this.assetTagValueLabel.SecondImage = null;
            this.assetTagValueLabel.SetTransparency = false;
            this.assetTagValueLabel.Sizable = false;
            this.assetTagValueLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Normal;
            this.assetTagValueLabel.ThirdImage = null;
            // 
            // multimediaImageBtn
            // 
            this.multimediaImageBtn.AccessibleDescription = null;
            this.multimediaImageBtn.AccessibleName = null;
            resources.ApplyResources(this.multimediaImageBtn, "multimediaImageBtn");
            this.multimediaImageBtn.AppImage = null;
            this.multimediaImageBtn.AppNameImage = null;
            this.multimediaImageBtn.AutoResizeWithText = true;
            this.multimediaImageBtn.BackColor = Color.Transparent;
            this.multimediaImageBtn.BackgroundImage = SysInfoViewResource.FunctionImageButtonBG;
            this.multimediaImageBtn.ButtonIcon = null;
            this.multimediaImageBtn.DisabledImage = null;
            this.multimediaImageBtn.DisableTextColor = Color.FromArgb(180, 180, 180);
            this.multimediaImageBtn.DocksOnTranslucentParent = false;
            this.multimediaImageBtn.EnabledTextColor = Color.White;
            this.multimediaImageBtn.ForeColor = Color.FromArgb(2, 41, 68);
            this.multimediaImageBtn.HoverImage = SysInfoViewExResource.MulitimediaNormal;
            this.multimediaImageBtn.Name = "multimediaImageBtn";
            this.multimediaImageBtn.NormalImage = SysInfoViewExResource.MulitimediaNormal;
            this.multimediaImageBtn.PressedImage = null;
            this.multimediaImageBtn.SetTransparency = false;
            this.multimediaImageBtn.Tag = "3";
            this.multimediaImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.multimediaImageBtn.TextVisible = false;
            this.multimediaImageBtn.UseVisualStyleBackColor = true;
            // 
            // networkImageBtn
            // 
            this.networkImageBtn.AccessibleDescription = null;
            this.networkImageBtn.AccessibleName = null;
            resources.ApplyResources(this.networkImageBtn, "networkImageBtn");
            this.networkImageBtn.AppImage = null;
            this.networkImageBtn.AppNameImage = null;
            this.networkImageBtn.AutoResizeWithText = true;
            this.networkImageBtn.BackColor = Color.Transparent;
            this.networkImageBtn.BackgroundImage = SysInfoViewResource.FunctionImageButtonBG;
            this.networkImageBtn.ButtonIcon = null;
            this.networkImageBtn.DisabledImage = null;
            this.networkImageBtn.DisableTextColor = Color.FromArgb(180, 180, 180);
            this.networkImageBtn.DocksOnTranslucentParent = false;
            this.networkImageBtn.EnabledTextColor = Color.White;
            this.networkImageBtn.ForeColor = Color.FromArgb(2, 41, 68);
            this.networkImageBtn.HoverImage = SysInfoViewExResource.NetworkNormal;
            this.networkImageBtn.Name = "networkImageBtn";
            this.networkImageBtn.NormalImage = SysInfoViewExResource.NetworkNormal;
            this.networkImageBtn.PressedImage = null;
            this.networkImageBtn.SetTransparency = false;
            this.networkImageBtn.Tag = "4";
            this.networkImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.networkImageBtn.TextVisible = false;
            this.networkImageBtn.UseVisualStyleBackColor = true;
            // 
            // memoryImageBtn
            // 
            this.memoryImageBtn.AccessibleDescription = null;
            this.memoryImageBtn.AccessibleName = null;
            resources.ApplyResources(this.memoryImageBtn, "memoryImageBtn");
            this.memoryImageBtn.AppImage = null;
            this.memoryImageBtn.AppNameImage = null;
            this.memoryImageBtn.AutoResizeWithText = true;
            this.memoryImageBtn.BackColor = Color.Transparent;
            this.memoryImageBtn.BackgroundImage = SysInfoViewResource.FunctionImageButtonBG;
            this.memoryImageBtn.ButtonIcon = null;
            this.memoryImageBtn.DisabledImage = null;
            this.memoryImageBtn.DisableTextColor = Color.FromArgb(180, 180, 180);
            this.memoryImageBtn.DocksOnTranslucentParent = false;
            this.memoryImageBtn.EnabledTextColor = Color.White;
            this.memoryImageBtn.ForeColor = Color.FromArgb(2, 41, 68);
            this.memoryImageBtn.HoverImage = SysInfoViewExResource.MemoryNormal;
            this.memoryImageBtn.Name = "memoryImageBtn";
            this.memoryImageBtn.NormalImage = SysInfoViewExResource.MemoryNormal;
            this.memoryImageBtn.PressedImage = null;
            this.memoryImageBtn.SetTransparency = false;
            this.memoryImageBtn.Tag = "2";
            this.memoryImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.memoryImageBtn.TextVisible = false;
            this.memoryImageBtn.UseVisualStyleBackColor = true;
            // 
            // processorImageBtn
            // 
            this.processorImageBtn.AccessibleDescription = null;
            this.processorImageBtn.AccessibleName = null;
            resources.ApplyResources(this.processorImageBtn, "processorImageBtn");
            this.processorImageBtn.AppImage = null;
            this.processorImageBtn.AppNameImage = null;
            this.processorImageBtn.AutoResizeWithText = true;
            this.processorImageBtn.BackColor = Color.Transparent;
            this.processorImageBtn.BackgroundImage = SysInfoViewResource.FunctionImageButtonBG;
            this.processorImageBtn.ButtonIcon = null;
            this.processorImageBtn.DisabledImage = null;
            this.processorImageBtn.DisableTextColor = Color.FromArgb(180, 180, 180);
            this.processorImageBtn.DocksOnTranslucentParent = false;
            this.processorImageBtn.EnabledTextColor = Color.White;
            this.processorImageBtn.ForeColor = Color.FromArgb(2, 41, 68);
            this.processorImageBtn.HoverImage = SysInfoViewExResource.ProcessorNormal;
            this.processorImageBtn.Name = "processorImageBtn";
            this.processorImageBtn.NormalImage = SysInfoViewExResource.ProcessorNormal;
            this.processorImageBtn.PressedImage = null;
            this.processorImageBtn.SetTransparency = false;
            this.processorImageBtn.Tag = "1";
            this.processorImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.processorImageBtn.TextVisible = false;
            this.processorImageBtn.UseVisualStyleBackColor = true;
            // 
            // summaryImageBtn
            // 
            this.summaryImageBtn.AccessibleDescription = null;
            this.summaryImageBtn.AccessibleName = null;
            resources.ApplyResources(this.summaryImageBtn, "summaryImageBtn");
            this.summaryImageBtn.AppImage = null;
            this.summaryImageBtn.AppNameImage = null;
            this.summaryImageBtn.AutoResizeWithText = true;
            this.summaryImageBtn.BackColor = Color.Transparent;
            this.summaryImageBtn.BackgroundImage = SysInfoViewResource.FunctionImageButtonBG;
            this.summaryImageBtn.ButtonIcon = null;
            this.summaryImageBtn.DisabledImage = null;
            this.summaryImageBtn.DisableTextColor = Color.FromArgb(180, 180, 180);
            this.summaryImageBtn.DocksOnTranslucentParent = false;
            this.summaryImageBtn.EnabledTextColor = Color.White;
            this.summaryImageBtn.ForeColor = Color.FromArgb(2, 41, 68);
            this.summaryImageBtn.HoverImage = SysInfoViewExResource.SystemSummaryNormal;
            this.summaryImageBtn.Name = "summaryImageBtn";
            this.summaryImageBtn.NormalImage = SysInfoViewExResource.SystemSummaryNormal;
            this.summaryImageBtn.PressedImage = null;
            this.summaryImageBtn.SetTransparency = false;
            this.summaryImageBtn.Tag = "0";
            this.summaryImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.summaryImageBtn.TextVisible = false;
            this.summaryImageBtn.UseVisualStyleBackColor = true;
            // 
            // bgPictureBox
            // 
            this.bgPictureBox.AccessibleDescription = null;
            this.bgPictureBox.AccessibleName = null;
            resources.ApplyResources(this.bgPictureBox, "bgPictureBox");
            this.bgPictureBox.BackgroundImage = SysInfoViewResource.FunctionBG;
            this.bgPictureBox.Font = null;
            this.bgPictureBox.ImageLocation = null;
            this.bgPictureBox.Name = "bgPictureBox";
            this.bgPictureBox.TabStop = false;
            // 
            // SysInfoViewEx
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImage = null;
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
            this.Name = "SysInfoViewEx";
            ((System.ComponentModel.ISupportInitialize)(this.bgPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
