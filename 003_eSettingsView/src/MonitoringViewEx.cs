/*
 * Builds a strip of five monitoring page buttons (summary, thermal, network, memory, hard drive),
 * each with a caption label, and reports which page the user picks. A left mouse press on any
 * button is turned into a MonitoringPage value through the button's Tag and raised through
 * OnMonitoringPageChanges; the click itself does not restyle anything. Callers then use
 * SetPageState to mark a page's button and label as selected or unselected, and LoadPanelPage to
 * place that page's content in the inner panel. Layout numbers live in fields that ApplySkin
 * enlarges for high DPI, and the UI culture read in the constructor picks per-language label
 * widths and offsets.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using eSettings.Library;
using Framework.UIComponent;
using Framework.Utility;
namespace eSettings.View
{
    public partial class MonitoringViewEx : Framework.UIComponent.UserControl, MonitoringInterface
    {
        #region Interace Methods
        /// <summary>
        /// Returns the control itself through MonitoringInterface, so a caller holding only the
        /// interface can add it to a parent's Controls collection.
        /// </summary>
        public System.Windows.Forms.Control View
        {
            get
            {
                return this;
            }
        }
        #endregion

        #region Private Veriables
        /// <summary>
        /// X of the unselected label in slot 0 (summary); later slots add multiples of offset.
        /// ApplySkin raises it to 25 at high DPI.
        /// </summary>
        private int unselectedXPosition = 20;
        /// <summary>
        /// Selected labels sit 5 pixels left of unselected ones, 15 against 20 at standard DPI and
        /// 20 against 25 at high DPI.
        /// </summary>
        private int selectedXPosition = 15;
        private int unselectedYPosition = 53;
        /// <summary>
        /// Selected labels sit lower than unselected ones: 58 against 53 at standard DPI, 76
        /// against 70 at high DPI.
        /// </summary>
        private int selectedYPosition = 58;
        /// <summary>
        /// Horizontal distance between neighbouring slots: page n, counting summary 0 to hard drive
        /// 4, gets X = base + offset * n, e.g. memory unselected at standard DPI is 20 + 120 * 3 =
        /// 380.
        /// </summary>
        private int offset = 120;
        /// <summary>
        /// Language code that SetPageState switches on for width and position tweaks; it holds "en"
        /// only until the constructor replaces it.
        /// </summary>
        private string culture = "en";
        #endregion

        #region Constructor
        public MonitoringViewEx()
        {
            // InitializeComponent has to run first, because ApplySkin and the handler hookups
            // below use the controls it creates.
            InitializeComponent();
            ApplySkin();
            // All five buttons share one handler, which tells them apart by the Tag strings "0" to
            // "4" set in the designer.
            this.summaryImageBtn.MouseDown += new MouseEventHandler(this.MonitoringImageBtn_MouseDown);
            this.thermalImageBtn.MouseDown += new MouseEventHandler(this.MonitoringImageBtn_MouseDown);
            this.networkImageBtn.MouseDown += new MouseEventHandler(this.MonitoringImageBtn_MouseDown);
            this.memoryImageBtn.MouseDown += new MouseEventHandler(this.MonitoringImageBtn_MouseDown);
            this.hddImageBtn.MouseDown += new MouseEventHandler(this.MonitoringImageBtn_MouseDown);
            // Uses the parent culture's name so regional variants fall into one case, e.g. de-DE
            // or de-AT give "de". For a culture that is already neutral the parent is the
            // invariant culture, whose name is empty, so the culture's own name is used. ApplySkin
            // runs before this line but does not read culture.
            culture = eAPHelper.GetCurrentUICulture().Parent.Name != "" ? eAPHelper.GetCurrentUICulture().Parent.Name : eAPHelper.GetCurrentUICulture().Name;
        }
        #endregion

        /// <summary>
        /// Sets the DPI-dependent layout fields, the caption colours and all button and label
        /// images; called once from the constructor.
        /// </summary>
        private void ApplySkin()
        {
            #region DPI
            // At high DPI every layout field switches to a larger value, e.g. offset goes from 120
            // to 150.
            if (Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.High_DPI)
            {
                unselectedXPosition = 25;
                selectedXPosition = 20;
                unselectedYPosition = 70;
                selectedYPosition = 76;
                offset = 150;

                // Nudges each label 2 right and 4 down from its resource-defined place; this holds
                // only until SetPageState assigns that label a new Location.
                this.summaryLabel.Location = new System.Drawing.Point(this.summaryLabel.Location.X + 2, this.summaryLabel.Location.Y + 4);
                this.thermalLabel.Location = new System.Drawing.Point(this.thermalLabel.Location.X + 2, this.thermalLabel.Location.Y + 4);
                this.networkLabel.Location = new System.Drawing.Point(this.networkLabel.Location.X + 2, this.networkLabel.Location.Y + 4);
                this.memoryLabel.Location = new System.Drawing.Point(this.memoryLabel.Location.X + 2, this.memoryLabel.Location.Y + 4);
                this.hddLabel.Location = new System.Drawing.Point(this.hddLabel.Location.X + 2, this.hddLabel.Location.Y + 4);
            }
            #endregion
			
            #region UISTYLE
            // Captions are dark blue in the colour UI style and black otherwise; SetPageState
            // repeats this rule whenever a page goes back to unselected.
            if (Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.ColorUI)
            {
                this.summaryLabel.ForeColor = this.thermalLabel.ForeColor = this.memoryLabel.ForeColor = this.hddLabel.ForeColor = this.networkLabel.ForeColor = Color.FromArgb(2, 41, 68);
            }
            else
            {
                this.summaryLabel.ForeColor = this.thermalLabel.ForeColor = this.memoryLabel.ForeColor = this.hddLabel.ForeColor = this.networkLabel.ForeColor = Color.Black;
            }
            #endregion

            #region UI Common 
            // Each button gets Normal, Pressed and Hovered art from MonitoringViewExResource, with
            // the Normal art reused as DisabledImage. SetPageState later swaps Normal and Pressed
            // to show selection.
            this.bgPictureBox.Image = MonitoringViewResource.FunctionBG;
            this.summaryImageBtn.BackgroundImage = MonitoringViewResource.FunctionImageButtonBG;
            this.summaryImageBtn.NormalImage = MonitoringViewExResource.MonitoringIconNormal;
            this.summaryImageBtn.PressedImage = MonitoringViewExResource.MonitoringIconPressed;
            this.summaryImageBtn.HoverImage = MonitoringViewExResource.MonitoringIconHovered;
            this.summaryImageBtn.DisabledImage = MonitoringViewExResource.MonitoringIconNormal;
            this.thermalImageBtn.BackgroundImage = MonitoringViewResource.FunctionImageButtonBG;
            this.thermalImageBtn.NormalImage = MonitoringViewExResource.ThermalIconNormal;
            this.thermalImageBtn.PressedImage = MonitoringViewExResource.ThermalIconPressed;
            this.thermalImageBtn.HoverImage = MonitoringViewExResource.ThermalIconHovered;
            this.thermalImageBtn.DisabledImage = MonitoringViewExResource.ThermalIconNormal;
            this.networkImageBtn.BackgroundImage = MonitoringViewResource.FunctionImageButtonBG;
            this.networkImageBtn.NormalImage = MonitoringViewExResource.NetworkIconNormal;
            this.networkImageBtn.PressedImage = MonitoringViewExResource.NetworkIconPressed;
            this.networkImageBtn.HoverImage = MonitoringViewExResource.NetworkIconHovered;
            this.networkImageBtn.DisabledImage = MonitoringViewExResource.NetworkIconNormal;
            this.memoryImageBtn.BackgroundImage = MonitoringViewResource.FunctionImageButtonBG;
            this.memoryImageBtn.NormalImage = MonitoringViewExResource.MemoryIconNormal;
            this.memoryImageBtn.PressedImage = MonitoringViewExResource.MemoryIconPressed;
            this.memoryImageBtn.HoverImage = MonitoringViewExResource.MemoryIconHovered;
            this.memoryImageBtn.DisabledImage = MonitoringViewExResource.MemoryIconNormal;
            this.hddImageBtn.BackgroundImage = MonitoringViewResource.FunctionImageButtonBG;
            this.hddImageBtn.NormalImage = MonitoringViewExResource.HDDIconNormal;
            this.hddImageBtn.PressedImage = MonitoringViewExResource.HDDIconPressed;
            this.hddImageBtn.HoverImage = MonitoringViewExResource.HDDIconHovered;
            this.hddImageBtn.DisabledImage = MonitoringViewExResource.HDDIconNormal;
            // Only the summary label starts with the selected background; its button images and
            // its position are left in the plain form here.
            this.summaryLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringSelectedLabelBG;
            this.thermalLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringUnselectedLabelBG;
            this.memoryLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringUnselectedLabelBG;
            this.networkLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringUnselectedLabelBG;
            this.hddLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringUnselectedLabelBG;
            #endregion 
        }

        #region Implemeted interface members
        /// <summary>
        /// Implementation of OnMonitoringPageChanges event registered in MonitoringInterface
        /// </summary>
        public event MonitoringPageChangeEventHandler OnMonitoringPageChanges;
        #endregion

        #region Private methods
        /// <summary>
        /// Mouse down event recevied for the Monitoring Buttons
        /// </summary>
        /// <param name="sender">Object of button</param>
        /// <param name="e"></param>
        private void MonitoringImageBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button counts; right or middle presses are ignored.
            if (e.Button == MouseButtons.Left)
            {
                // The as cast gives null for a sender that is not an ImageButton, and the check
                // below skips that case as well as a button with no Tag.
                ImageButton sndr = sender as ImageButton;
                if (sndr != null && sndr.Tag != null)
                {
                    int selectedPage = 0;
                    try
                    {
                        // Parses the string Tag, e.g. "3" gives 3.
                        selectedPage = Convert.ToInt32(sndr.Tag);
                    }
                    catch (Exception)
                    {
                        // A Tag that is not a number makes Convert throw, and the fallback 0
                        // reports the summary page.
                        selectedPage = 0;
                    }
                    // Nothing is raised when no handler is subscribed.
                    if (OnMonitoringPageChanges != null)
                    {
                        // Tag values map to pages in the designer order: 0 summary, 1 thermal, 2
                        // network, 3 memory, 4 hard drive. The pressed button is passed on as
                        // sender, and there is no check against the page already shown, so
                        // pressing the current page's button raises the event again.
                        switch (selectedPage)
                        {
                            case 0:
                                {
                                    OnMonitoringPageChanges(sender, MonitoringPage.SUMMARY);
                                    break;
                                }

                            case 1:
                                {
                                    OnMonitoringPageChanges(sender, MonitoringPage.THERMAL);
                                    break;
                                }

                            case 2:
                                {
                                    OnMonitoringPageChanges(sender, MonitoringPage.NETWORK);
                                    break;
                                }

                            case 3:
                                {
                                    OnMonitoringPageChanges(sender, MonitoringPage.MEMORY);
                                    break;
                                }

                            case 4:
                                {
                                    OnMonitoringPageChanges(sender, MonitoringPage.HARDDRIVE);
                                    break;
                                }

                            // Any other number, e.g. a Tag of "7", is treated like 0 and reports
                            // the summary page.
                            default:
                                {
                                    OnMonitoringPageChanges(sender, MonitoringPage.SUMMARY);
                                    break;
                                }
                        }
                    }
                }
            }
        }
        #endregion

        #region All TabPages Reference Method 

        /// <summary>
        /// Show selected state and Hides Image of UnSelected State
        /// </summary>
        /// <param name="page">Type of MonitoringPage</param>
        /// <param name="state">Selceted or UnSelectedState</param>
        public void SetPageState(MonitoringPage page, SelectedState state)
        {
            // Keeps the old NormalImage while Normal and Pressed are swapped.
            Bitmap tmp = null;
            // A page value outside these five cases leaves every control unchanged.
            switch (page)
            {
                case MonitoringPage.SUMMARY:
                    {
                        // The Normal and Pressed swap runs whatever state is passed, so the button
                        // shows the pressed art after one call and the plain art after the next.
                        // The images match state only while the calls for a page alternate between
                        // Selected and Unselected, beginning with Selected from the plain art
                        // ApplySkin set.
                        tmp = this.summaryImageBtn.NormalImage;
                        this.summaryImageBtn.NormalImage = this.summaryImageBtn.PressedImage;
                        this.summaryImageBtn.PressedImage = tmp;
                        // DisabledImage follows the new Normal art, so a disabled button keeps the
                        // look of its current state.
                        this.summaryImageBtn.DisabledImage = this.summaryImageBtn.NormalImage;
                        // Unselected: unselected background, no Index image on the label, and the
                        // label moved back to its unselected spot.
                        if (state == SelectedState.Unselected)
                        {
                            this.summaryLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringUnselectedLabelBG;
                            this.summaryLabel.Image = null;
                            // Only Swedish and German change the summary label width; other
                            // cultures keep the width the label already has. Any DPI setting other
                            // than Standard_DPI takes the larger value.
                            switch (culture)
                            {
                                case "sv": this.summaryLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 120 : 150; break;
                                case "de": this.summaryLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 120 : 150; break;
                            }


                                // At standard DPI, "sv" gives X 20 - 5 = 15, "de" gives 20 - 10 =
                                // 10 and every other culture 20, all at Y 53.
                                switch (culture)
                                {
                                    case "sv":
                                        this.summaryLabel.Location = new System.Drawing.Point(unselectedXPosition - 5, unselectedYPosition);
                                        break;
                                    case "de":
                                        this.summaryLabel.Location = new System.Drawing.Point(unselectedXPosition - 10, unselectedYPosition);
                                        break;
                                    default:
                                        this.summaryLabel.Location = new System.Drawing.Point(unselectedXPosition, unselectedYPosition);
                                        break;
                                }
                            this.summaryLabel.ForeColor = Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.ColorUI ? Color.FromArgb(2, 41, 68) : Color.Black;
                            // Puts back the hover art that the selected branch replaced.
                            this.summaryImageBtn.HoverImage = MonitoringViewExResource.MonitoringIconHovered;
                        }
                        else
                        {
                            // Selected: selected background, the Index image on the label, and for
                            // sv and de a width above the unselected one (140 against 120 at
                            // standard DPI).
                            this.summaryLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringSelectedLabelBG;
                            this.summaryLabel.Image = MonitoringViewResource.Index;
                            switch (culture)
                            {
                                case "sv": this.summaryLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 140 : 175; break;
                                case "de": this.summaryLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 140 : 175; break;
                            }
                                // Both sv and de sit 15 left of the selected X, e.g. 15 - 15 = 0
                                // at standard DPI and 20 - 15 = 5 at high DPI.
                                switch (culture)
                                {
                                    case "sv":
                                        this.summaryLabel.Location = new System.Drawing.Point(selectedXPosition - 15, selectedYPosition);
                                        break;
                                    case "de":
                                        this.summaryLabel.Location = new System.Drawing.Point(selectedXPosition - 15, selectedYPosition);
                                        break;
                                    default:
                                        this.summaryLabel.Location = new System.Drawing.Point(selectedXPosition, selectedYPosition);
                                        break;
                                }
                            
                            // Selected captions are green in either UI style.
                            this.summaryLabel.ForeColor = Color.FromArgb(80, 147, 31);
                            // Hover shows the current Normal art, which after the swap is the
                            // pressed art, so the selected button does not change when the mouse
                            // passes over it.
                            this.summaryImageBtn.HoverImage = this.summaryImageBtn.NormalImage;
                        }
                        break;
                    }
                case MonitoringPage.THERMAL:
                    {
                        tmp = this.thermalImageBtn.NormalImage;
                        this.thermalImageBtn.NormalImage = this.thermalImageBtn.PressedImage;
                        this.thermalImageBtn.PressedImage = tmp;
                        this.thermalImageBtn.DisabledImage = this.thermalImageBtn.NormalImage;
                        if (state == SelectedState.Unselected)
                        {
                            this.thermalLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringUnselectedLabelBG;
                            this.thermalLabel.Image = null;
                            // Thermal uses slot 1: at standard DPI unselected X = 20 + 120 = 140
                            // at Y 53, and selected X = 15 + 120 = 135 at Y 58.
                            this.thermalLabel.Location = new Point(unselectedXPosition + offset, unselectedYPosition);
                            this.thermalLabel.ForeColor = Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.ColorUI ? Color.FromArgb(2, 41, 68) : Color.Black;
                            this.thermalImageBtn.HoverImage = MonitoringViewExResource.ThermalIconHovered;
                        }
                        else
                        {
                            this.thermalLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringSelectedLabelBG;
                            this.thermalLabel.Image = MonitoringViewResource.Index;
                            this.thermalLabel.Location = new Point(selectedXPosition + offset, selectedYPosition);
                            this.thermalLabel.ForeColor = Color.FromArgb(80, 147, 31);
                            this.thermalImageBtn.HoverImage = this.thermalImageBtn.NormalImage;
                        }
                        break;
                    }
                case MonitoringPage.NETWORK:
                    {
                        tmp = this.networkImageBtn.NormalImage;
                        this.networkImageBtn.NormalImage = this.networkImageBtn.PressedImage;
                        this.networkImageBtn.PressedImage = tmp;
                        this.networkImageBtn.DisabledImage = this.networkImageBtn.NormalImage;
                        if (state == SelectedState.Unselected)
                        {
                            this.networkLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringUnselectedLabelBG;
                            this.networkLabel.Image = null;
                            // Network uses slot 2, e.g. unselected X = 25 + 150 * 2 = 325 at high
                            // DPI.
                            this.networkLabel.Location = new Point(unselectedXPosition + offset * 2, unselectedYPosition);
                            this.networkLabel.ForeColor = Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.ColorUI ? Color.FromArgb(2, 41, 68) : Color.Black;
                            this.networkImageBtn.HoverImage = MonitoringViewExResource.NetworkIconHovered;
                        }
                        else
                        {
                            this.networkLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringSelectedLabelBG;
                            this.networkLabel.Image = MonitoringViewResource.Index;
                            this.networkLabel.Location = new Point(selectedXPosition + offset * 2, selectedYPosition);
                            this.networkLabel.ForeColor = Color.FromArgb(80, 147, 31);
                            this.networkImageBtn.HoverImage = this.networkImageBtn.NormalImage;
                        }
                        break;
                    }
                case MonitoringPage.MEMORY:
                    {
                        tmp = this.memoryImageBtn.NormalImage;
                        this.memoryImageBtn.NormalImage = this.memoryImageBtn.PressedImage;
                        this.memoryImageBtn.PressedImage = tmp;
                        this.memoryImageBtn.DisabledImage = this.memoryImageBtn.NormalImage;
                        if (state == SelectedState.Unselected)
                        {
                            this.memoryLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringUnselectedLabelBG;
                            this.memoryLabel.Image = null;
                            // Memory uses slot 3; like thermal and network it has no
                            // culture-specific width or position.
                            this.memoryLabel.Location = new Point(unselectedXPosition + offset * 3, unselectedYPosition);
                            this.memoryLabel.ForeColor = Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.ColorUI ? Color.FromArgb(2, 41, 68) : Color.Black;
                            this.memoryImageBtn.HoverImage = MonitoringViewExResource.MemoryIconHovered;
                        }
                        else
                        {
                            this.memoryLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringSelectedLabelBG;
                            this.memoryLabel.Image = MonitoringViewResource.Index;
                            this.memoryLabel.Location = new Point(selectedXPosition + offset * 3, selectedYPosition);
                            this.memoryLabel.ForeColor = Color.FromArgb(80, 147, 31);
                            this.memoryImageBtn.HoverImage = this.memoryImageBtn.NormalImage;
                        }
                        break;
                    }
                case MonitoringPage.HARDDRIVE:
                    {
                        tmp = this.hddImageBtn.NormalImage;
                        this.hddImageBtn.NormalImage = this.hddImageBtn.PressedImage;
                        this.hddImageBtn.PressedImage = tmp;
                        this.hddImageBtn.DisabledImage = this.hddImageBtn.NormalImage;
                        if (state == SelectedState.Unselected)
                        {
                            this.hddLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringUnselectedLabelBG;
                            this.hddLabel.Image = null;
                            // Hard drive widths are set only for hr, pt, es, el and sk. Each
                            // high-DPI width is the standard one times 1.25, rounded up, e.g. 130
                            // gives 163 and 155 gives 194.
                            switch (culture)
                            {
                                case "hr": this.hddLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 130 : 163; break;
                                case "pt": this.hddLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 145 : 182; break;
                                case "es": this.hddLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 140 : 175; break;
                                case "el": this.hddLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 120 : 150; break;
                                case "sk": this.hddLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 155 : 194; break;
                            }

                                // The same cultures move the label left of slot 4, e.g. "pt" at
                                // standard DPI gives 20 + 120 * 4 - 35 = 465. "el" and "sk" also
                                // drop it 2 pixels.
                                switch (culture)
                                {
                                    case "hr":
                                        this.hddLabel.Location = new Point(unselectedXPosition + offset * 4 - 20, unselectedYPosition); break;
                                    case "pt":
                                        this.hddLabel.Location = new Point(unselectedXPosition + offset * 4 - 35, unselectedYPosition); break;
                                    case "es":
                                        this.hddLabel.Location = new Point(unselectedXPosition + offset * 4 - 30, unselectedYPosition); break;
                                    case "el":
                                        this.hddLabel.Location = new Point(unselectedXPosition + offset * 4 - 10, unselectedYPosition + 2); break;
                                    case "sk":
                                        this.hddLabel.Location = new Point(unselectedXPosition + offset * 4 - 45, unselectedYPosition + 2); break;
                                    default:
                                        this.hddLabel.Location = new Point(unselectedXPosition + offset * 4, unselectedYPosition); break;
                                }
                            
                            this.hddLabel.ForeColor =Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.ColorUI ? Color.FromArgb(2, 41, 68) : Color.Black;
                            this.hddImageBtn.HoverImage = MonitoringViewExResource.HDDIconHovered;
                        }
                        else
                        {
                            this.hddLabel.BackgroundImage = MonitoringViewExResource.FunctionMonitoringSelectedLabelBG;
                            this.hddLabel.Image = MonitoringViewResource.Index;
                            // Selected widths for these cultures are a little above their
                            // unselected ones, e.g. pt goes from 145 to 160 at standard DPI.
                            switch (culture)
                            {
                                case "hr": this.hddLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 145 : 182; break;
                                case "pt": this.hddLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 160 : 200; break;
                                case "es": this.hddLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 150 : 188; break;
                                case "el": this.hddLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 130 : 163; break;
                                case "sk": this.hddLabel.Width = Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Standard_DPI ? 165 : 207; break;
                            }

                                // Every selected hard drive case, default included, sits 2 pixels
                                // below selectedYPosition; e.g. default at high DPI is X 20 + 150
                                // * 4 = 620, Y 76 + 2 = 78.
                                switch (culture)
                                {
                                    case "hr":
                                        this.hddLabel.Location = new Point(selectedXPosition + offset * 4 - 25, selectedYPosition + 2); break;
                                    case "pt":
                                        this.hddLabel.Location = new Point(selectedXPosition + offset * 4 - 50, selectedYPosition + 2); break;
                                    case "es":
                                        this.hddLabel.Location = new Point(selectedXPosition + offset * 4 - 40, selectedYPosition + 2); break;
                                    case "el":
                                        this.hddLabel.Location = new Point(selectedXPosition + offset * 4 - 20, selectedYPosition + 2); break;
                                    case "sk":
                                        this.hddLabel.Location = new Point(selectedXPosition + offset * 4 - 55, selectedYPosition + 2); break;
                                    default:
                                        this.hddLabel.Location = new Point(selectedXPosition + offset * 4, selectedYPosition + 2); break;
                                }

                            this.hddLabel.ForeColor = Color.FromArgb(80, 147, 31);
                            this.hddImageBtn.HoverImage = this.hddImageBtn.NormalImage;
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// Load panel page in monitoring view
        /// </summary>
        /// <param name="control">User control</param>
        public void LoadPanelPage(Control control)
        {
            // A control already in the panel is shown again; a new one is only added, so its own
            // Visible setting decides whether it appears.
            if (this.panel.Controls.Contains(control))
            {
                control.Show();
            }
            else
            {
                // Other controls already in the panel are neither hidden nor removed here, so a
                // caller switching pages has to hide the previous one.
                this.panel.Controls.Add(control);
            }
        }
        #endregion
    }
}
