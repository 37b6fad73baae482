/*
 * Builds a monitoring screen with five image buttons, each with a caption label, plus a panel that
 * hosts page content. A left click on a button reads its Tag, maps it to a MonitoringPage and
 * raises OnMonitoringPageChanges; the view does not change its own selection on a click.
 * Subscribers then call SetPageState to flip a page's button icons and restyle and move its label,
 * and call LoadPanelPage to put a page control into the panel. The DPI setting read in ApplySkin
 * sets the layout numbers, and the culture read in the constructor adds offsets and widths for a
 * few languages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Framework.Library;
using Framework.Utility;
using Framework.UIComponent;
using Framework.UIComponent.UtilityLibrary;

namespace eSettings.View
{
    /// <summary>
    /// Implements MonitoringInterface, so callers can drive the buttons, labels and content panel
    /// through the interface alone.
    /// </summary>
    public class MonitoringView : Framework.UIComponent.UserControl, MonitoringInterface
    {
        /// <summary>
        /// Returns the control itself, so an interface holder can add it to a parent without
        /// knowing the concrete type.
        /// </summary>
        public System.Windows.Forms.Control View
        {
            get { return this; }
        }

        /// <summary>
        /// Label positions for the normal DPI setting; ApplySkin replaces all five with larger
        /// values when the DPI setting is Large, before any SetPageState call reads them.
        /// </summary>
        private int unselectedXPosition = 20;
        private int selectedXPosition = 15;
        private int unselectedYPosition = 46;
        private int selectedYPosition = 57;
        /// <summary>
        /// Horizontal step between neighbouring labels: the page with index n sits at the base X
        /// plus offset times n. For example, the network label unselected at normal DPI is at X 20
        /// + 120 * 2 = 260, Y 46, and at Large DPI at X 25 + 150 * 2 = 325, Y 64.
        /// </summary>
        private int offset = 120;
        /// <summary>
        /// Two-letter language key that picks the per-language label widths and positions in
        /// SetPageState; it keeps "en" only until the constructor overwrites it.
        /// </summary>
        private string culture = "en";
        /// <summary>
        /// Backing delegate for OnMonitoringPageChanges; it stays null until a handler subscribes,
        /// and the mouse handler raises nothing while it is null.
        /// </summary>
        private MonitoringPageChangeEventHandler monitoringPageChangeHandler;
        public event MonitoringPageChangeEventHandler OnMonitoringPageChanges
        {
            // Synchronized on an instance member locks on this instance, so concurrent add and
            // remove calls cannot lose a handler from the combined delegate.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                monitoringPageChangeHandler += value;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                monitoringPageChangeHandler -= value;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because ApplySkin and the handler wiring both touch
        /// the controls it creates.
        /// </summary>
        public MonitoringView()
        {
            InitializeComponent();
            ApplySkin();
            // All five buttons share one handler, which tells them apart only by their Tag.
            summaryImageBtn.MouseDown += new MouseEventHandler(MonitoringImageBtn_MouseDown);
            thermalImageBtn.MouseDown += new MouseEventHandler(MonitoringImageBtn_MouseDown);
            networkImageBtn.MouseDown += new MouseEventHandler(MonitoringImageBtn_MouseDown);
            memoryImageBtn.MouseDown += new MouseEventHandler(MonitoringImageBtn_MouseDown);
            hddImageBtn.MouseDown += new MouseEventHandler(MonitoringImageBtn_MouseDown);
            // Uses the parent culture's name when there is one, so "de-DE" gives "de". A neutral
            // culture such as "de" has the invariant culture as its parent, whose name is empty,
            // so the culture's own name "de" is used instead.
            culture = eAPHelper.GetCurrentUICulture().Parent.Name != "" ? eAPHelper.GetCurrentUICulture().Parent.Name : eAPHelper.GetCurrentUICulture().Name;
        }

        /// <summary>
        /// Frees the designer component container when disposing from code, then lets the base
        /// class release the control and its children.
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
        /// Sets the DPI-dependent layout numbers, the label text colours and every button image. It
        /// leaves the summary label with the selected background and the others with the unselected
        /// one, but it does not move the labels into selected or unselected positions.
        /// </summary>
        private void ApplySkin()
        {
            // Large DPI scales the base positions and the step by 1.25 (20 to 25, 120 to 150) and
            // shifts each label 2 pixels right and 6 down from where the designer resources put
            // it.
            if (Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Large)
            {
                unselectedXPosition = 25;
                selectedXPosition = 20;
                unselectedYPosition = 64;
                selectedYPosition = 78;
                offset = 150;
                summaryLabel.Location = new Point(summaryLabel.Location.X + 2, summaryLabel.Location.Y + 6);
                thermalLabel.Location = new Point(thermalLabel.Location.X + 2, thermalLabel.Location.Y + 6);
                networkLabel.Location = new Point(networkLabel.Location.X + 2, networkLabel.Location.Y + 6);
                memoryLabel.Location = new Point(memoryLabel.Location.X + 2, memoryLabel.Location.Y + 6);
                hddLabel.Location = new Point(hddLabel.Location.X + 2, hddLabel.Location.Y + 6);
            }
            // Only the Standard UI style gets the RGB 2,41,68 caption colour; every other style
            // uses black. SetPageState repeats this choice whenever it unselects a label.
            if (Library.Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.Standard)
            {
                summaryLabel.ForeColor = thermalLabel.ForeColor = memoryLabel.ForeColor = hddLabel.ForeColor = networkLabel.ForeColor = Color.FromArgb(2, 41, 68);
            }
            else
            {
                summaryLabel.ForeColor = thermalLabel.ForeColor = memoryLabel.ForeColor = hddLabel.ForeColor = networkLabel.ForeColor = Color.Black;
            }
            // The designer leaves PressedImage null on every button; these lines give each button
            // a full set of normal, pressed, hover and disabled icons, and SetPageState later
            // swaps the normal and pressed ones.
            bgPictureBox.Image = eSettings.View.MonitoringViewResource.FunctionBG;
            summaryImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            summaryImageBtn.NormalImage = eSettings.View.MonitoringViewResource.MonitoringIconNormal;
            summaryImageBtn.PressedImage = eSettings.View.MonitoringViewResource.MonitoringIconPressed;
            summaryImageBtn.HoverImage = eSettings.View.MonitoringViewResource.MonitoringIconHovered;
            summaryImageBtn.DisabledImage = eSettings.View.MonitoringViewResource.MonitoringIconNormal;
            thermalImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            thermalImageBtn.NormalImage = eSettings.View.MonitoringViewResource.ThermalIconNormal;
            thermalImageBtn.PressedImage = eSettings.View.MonitoringViewResource.ThermalIconPressed;
            thermalImageBtn.HoverImage = eSettings.View.MonitoringViewResource.ThermalIconHovered;
            thermalImageBtn.DisabledImage = eSettings.View.MonitoringViewResource.ThermalIconNormal;
            networkImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            networkImageBtn.NormalImage = eSettings.View.MonitoringViewResource.NetworkIconNormal;
            networkImageBtn.PressedImage = eSettings.View.MonitoringViewResource.NetworkIconPressed;
            networkImageBtn.HoverImage = eSettings.View.MonitoringViewResource.NetworkIconHovered;
            networkImageBtn.DisabledImage = eSettings.View.MonitoringViewResource.NetworkIconNormal;
            memoryImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            memoryImageBtn.NormalImage = eSettings.View.MonitoringViewResource.MemoryIconNormal;
            memoryImageBtn.PressedImage = eSettings.View.MonitoringViewResource.MemoryIconPressed;
            memoryImageBtn.HoverImage = eSettings.View.MonitoringViewResource.MemoryIconHovered;
            memoryImageBtn.DisabledImage = eSettings.View.MonitoringViewResource.MemoryIconNormal;
            hddImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            hddImageBtn.NormalImage = eSettings.View.MonitoringViewResource.HDDIconNormal;
            hddImageBtn.PressedImage = eSettings.View.MonitoringViewResource.HDDIconPressed;
            hddImageBtn.HoverImage = eSettings.View.MonitoringViewResource.HDDIconHovered;
            hddImageBtn.DisabledImage = eSettings.View.MonitoringViewResource.HDDIconNormal;
            // Summary is the only label given the selected background at start-up.
            summaryLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringSelectedLabelBG;
            thermalLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringUnselectedLabelBG;
            memoryLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringUnselectedLabelBG;
            networkLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringUnselectedLabelBG;
            hddLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringUnselectedLabelBG;
        }

        #region Selfdefined Event Handler

        /// <summary>
        /// Turns a left mouse press on any of the five buttons into one page-change event. It does
        /// not call SetPageState itself, so the view's look changes only when a subscriber calls
        /// back.
        /// </summary>
        private void MonitoringImageBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Right and middle presses are ignored, as is any press on a sender that is not an
            // ImageButton or that has no Tag.
            if (e.Button == MouseButtons.Left)
            {
                ImageButton imageBtn = sender as ImageButton;
                if (imageBtn != null)
                {
                    if (imageBtn.Tag != null)
                    {
                        int selectedValue = 0;
                        try
                        {
                            // Tags are the strings "0" to "4" set in InitializeComponent; a Tag
                            // that cannot be converted falls back to 0, and so raises SUMMARY.
                            selectedValue = Convert.ToInt32(imageBtn.Tag);
                        }
                        catch (Exception)
                        {
                            selectedValue = 0;
                        }
                        // The event is raised only when at least one handler is subscribed, and
                        // the clicked button is passed on as the sender.
                        if (monitoringPageChangeHandler != null)
                        {
                            int key = selectedValue;
                            switch (key)
                            {
                                case 0:
                                    monitoringPageChangeHandler(sender, MonitoringPage.SUMMARY);
                                    break;
                                case 1:
                                    monitoringPageChangeHandler(sender, MonitoringPage.THERMAL);
                                    break;
                                case 2:
                                    monitoringPageChangeHandler(sender, MonitoringPage.NETWORK);
                                    break;
                                case 3:
                                    monitoringPageChangeHandler(sender, MonitoringPage.MEMORY);
                                    break;
                                case 4:
                                    monitoringPageChangeHandler(sender, MonitoringPage.HARDDRIVE);
                                    break;
                                // A numeric Tag outside 0 to 4 also raises SUMMARY, the same
                                // result as a Tag that cannot be converted.
                                default:
                                    monitoringPageChangeHandler(sender, MonitoringPage.SUMMARY);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region MonitoringInterface Members

        /// <summary>
        /// Restyles one page's button and label for the given state. Pages not matched by a case
        /// are ignored.
        /// </summary>
        public void SetPageState(MonitoringPage page, SelectedState state)
        {
            Bitmap updateImage = null;
            switch (page)
            {
                case MonitoringPage.SUMMARY:
                    // The normal and pressed icons are swapped on every call, whatever the state,
                    // so they match the state only when each call flips the page's state. Two
                    // Selected calls in a row put the icons back where they started.
                    updateImage = summaryImageBtn.NormalImage;
                    summaryImageBtn.NormalImage = summaryImageBtn.PressedImage;
                    summaryImageBtn.PressedImage = updateImage;
                    // After the swap the disabled icon follows whichever icon is now normal.
                    summaryImageBtn.DisabledImage = summaryImageBtn.NormalImage;
                    if (state == SelectedState.Unselected)
                    {
                        summaryLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringUnselectedLabelBG;
                        summaryLabel.Image = null;
                        // Only Swedish and German get a fixed width and a smaller X for the
                        // unselected summary label; other languages keep the label's current
                        // width. For example, German at normal DPI gets width 120 at X 20 - 10 =
                        // 10, Y 46.
                        switch (culture)
                        {
                            case "sv":
                                summaryLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 120 : 150;
                                summaryLabel.Location = new Point(unselectedXPosition - 5, unselectedYPosition);
                                break;
                            case "de":
                                summaryLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 120 : 150;
                                summaryLabel.Location = new Point(unselectedXPosition - 10, unselectedYPosition);
                                break;
                            default:
                                summaryLabel.Location = new Point(unselectedXPosition, unselectedYPosition);
                                break;
                        }
                        // The unselected colour is recomputed from the UI style here, because the
                        // selected branch sets it to RGB 80,147,31.
                        summaryLabel.ForeColor = Library.Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.Standard ? Color.FromArgb(2, 41, 68) : Color.Black;
                        summaryImageBtn.HoverImage = eSettings.View.MonitoringViewResource.MonitoringIconHovered;
                    }
                    else
                    {
                        summaryLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringSelectedLabelBG;
                        // A selected label gets the Index image and the selected background; the
                        // unselected branch clears the image to null.
                        summaryLabel.Image = eSettings.View.MonitoringViewResource.Index;
                        switch (culture)
                        {
                            case "sv":
                                summaryLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 140 : 175;
                                // For Swedish and German the selected summary label starts at X 15
                                // - 15 = 0 at normal DPI, or 20 - 15 = 5 at Large DPI.
                                summaryLabel.Location = new Point(selectedXPosition - 15, selectedYPosition);
                                break;
                            case "de":
                                summaryLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 140 : 175;
                                summaryLabel.Location = new Point(selectedXPosition - 15, selectedYPosition);
                                break;
                            default:
                                summaryLabel.Location = new Point(selectedXPosition, selectedYPosition);
                                break;
                        }
                        summaryLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        // Hovering a selected button shows the icon it already shows (the pressed
                        // icon after the swap), so it has no hover effect. Unselecting restores
                        // the separate hovered icon.
                        summaryImageBtn.HoverImage = summaryImageBtn.NormalImage;
                    }
                    break;
                case MonitoringPage.THERMAL:
                    updateImage = thermalImageBtn.NormalImage;
                    thermalImageBtn.NormalImage = thermalImageBtn.PressedImage;
                    thermalImageBtn.PressedImage = updateImage;
                    thermalImageBtn.DisabledImage = thermalImageBtn.NormalImage;

                    if (state == SelectedState.Unselected)
                    {
                        thermalLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringUnselectedLabelBG;
                        thermalLabel.Image = null;
                        // Thermal has index 1, so its label sits one step to the right: unselected
                        // X 20 + 120 = 140, selected X 15 + 120 = 135 at normal DPI.
                        thermalLabel.Location = new Point(unselectedXPosition + offset, unselectedYPosition);
                        thermalLabel.ForeColor = Library.Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.Standard ? Color.FromArgb(2, 41, 68) : Color.Black;
                        thermalImageBtn.HoverImage = eSettings.View.MonitoringViewResource.ThermalIconHovered;
                    }
                    else
                    {
                        thermalLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringSelectedLabelBG;
                        thermalLabel.Image = eSettings.View.MonitoringViewResource.Index;
                        thermalLabel.Location = new Point(selectedXPosition + offset, selectedYPosition);
                        thermalLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        thermalImageBtn.HoverImage = thermalImageBtn.NormalImage;
                    }
                    break;
                case MonitoringPage.NETWORK:
                    updateImage = networkImageBtn.NormalImage;
                    networkImageBtn.NormalImage = networkImageBtn.PressedImage;
                    networkImageBtn.PressedImage = updateImage;
                    networkImageBtn.DisabledImage = networkImageBtn.NormalImage;

                    if (state == SelectedState.Unselected)
                    {
                        networkLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringUnselectedLabelBG;
                        networkLabel.Image = null;
                        // Network has index 2, so it sits two steps from the summary label.
                        networkLabel.Location = new Point(unselectedXPosition + offset * 2, unselectedYPosition);
                        networkLabel.ForeColor = Library.Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.Standard ? Color.FromArgb(2, 41, 68) : Color.Black;
                        networkImageBtn.HoverImage = eSettings.View.MonitoringViewResource.NetworkIconHovered;
                    }
                    else
                    {
                        networkLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringSelectedLabelBG;
                        networkLabel.Image = eSettings.View.MonitoringViewResource.Index;
                        networkLabel.Location = new Point(selectedXPosition + offset * 2, selectedYPosition);
                        networkLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        networkImageBtn.HoverImage = networkImageBtn.NormalImage;
                    }
                    break;
                case MonitoringPage.MEMORY:
                    updateImage = memoryImageBtn.NormalImage;
                    memoryImageBtn.NormalImage = memoryImageBtn.PressedImage;
                    memoryImageBtn.PressedImage = updateImage;
                    memoryImageBtn.DisabledImage = memoryImageBtn.NormalImage;

                    if (state == SelectedState.Unselected)
                    {

                        memoryLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringUnselectedLabelBG;
                        memoryLabel.Image = null;
                        // Memory has index 3: unselected X 20 + 360 = 380 at normal DPI.
                        memoryLabel.Location = new Point(unselectedXPosition + offset * 3, unselectedYPosition);
                        memoryLabel.ForeColor = Library.Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.Standard ? Color.FromArgb(2, 41, 68) : Color.Black;
                        memoryImageBtn.HoverImage = eSettings.View.MonitoringViewResource.MemoryIconHovered;
                    }
                    else
                    {
                        memoryLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringSelectedLabelBG;
                        memoryLabel.Image = eSettings.View.MonitoringViewResource.Index;
                        memoryLabel.Location = new Point(selectedXPosition + offset * 3, selectedYPosition);
                        memoryLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        memoryImageBtn.HoverImage = memoryImageBtn.NormalImage;
                    }
                    break;
                case MonitoringPage.HARDDRIVE:
                    updateImage = hddImageBtn.NormalImage;
                    hddImageBtn.NormalImage = hddImageBtn.PressedImage;
                    hddImageBtn.PressedImage = updateImage;
                    hddImageBtn.DisabledImage = hddImageBtn.NormalImage;

                    if (state == SelectedState.Unselected)
                    {
                        hddLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringUnselectedLabelBG;
                        hddLabel.Image = null;
                        // Only Croatian, Portuguese, Spanish, Greek and Slovak get a fixed width
                        // and a left shift for the drive label. Every drive label sits 2 pixels
                        // lower than the other labels.
                        switch (culture)
                        {
                            case "hr":
                                hddLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 130 : 163;
                                // Croatian at normal DPI: width 130 at X 20 + 480 - 20 = 480, Y 46
                                // + 2 = 48.
                                hddLabel.Location = new Point(unselectedXPosition + offset * 4 - 20, unselectedYPosition + 2);
                                break;
                            case "pt":
                                hddLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 145 : 182;
                                hddLabel.Location = new Point(unselectedXPosition + offset * 4 - 35, unselectedYPosition + 2);
                                break;
                            case "es":
                                hddLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 140 : 175;
                                hddLabel.Location = new Point(unselectedXPosition + offset * 4 - 30, unselectedYPosition + 2);
                                break;
                            case "el":
                                hddLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 120 : 150;
                                hddLabel.Location = new Point(unselectedXPosition + offset * 4 - 10, unselectedYPosition + 2);
                                break;
                            case "sk":
                                hddLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 155 : 194;
                                // Slovak needs the widest label here: at normal DPI, width 155 at
                                // X 20 + 480 - 45 = 455, Y 48.
                                hddLabel.Location = new Point(unselectedXPosition + offset * 4 - 45, unselectedYPosition + 2);
                                break;
                            default:
                                // Other languages keep the label's current width and sit at X 20 +
                                // 480 = 500 at normal DPI.
                                hddLabel.Location = new Point(unselectedXPosition + offset * 4, unselectedYPosition + 2);
                                break;
                        }
                        hddLabel.ForeColor = Library.Helper.ConfigureUIStyle == Framework.Library.Enum.UIStyle.Standard ? Color.FromArgb(2, 41, 68) : Color.Black;
                        hddImageBtn.HoverImage = eSettings.View.MonitoringViewResource.HDDIconHovered;
                    }
                    else
                    {
                        hddLabel.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionMonitoringSelectedLabelBG;
                        hddLabel.Image = eSettings.View.MonitoringViewResource.Index;
                        switch (culture)
                        {
                            case "hr":
                                hddLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 145 : 182;
                                // Each selected width is wider than the unselected one for the
                                // same language, and each left shift is larger. For Croatian at
                                // normal DPI: width 145 at X 15 + 480 - 25 = 470, Y 57 + 2 = 59.
                                hddLabel.Location = new Point(selectedXPosition + offset * 4 - 25, selectedYPosition + 2);
                                break;
                            case "pt":
                                hddLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 160 : 200;
                                hddLabel.Location = new Point(selectedXPosition + offset * 4 - 50, selectedYPosition + 2);
                                break;
                            case "es":
                                hddLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 150 : 188;
                                hddLabel.Location = new Point(selectedXPosition + offset * 4 - 40, selectedYPosition + 2);
                                break;
                            case "el":
                                hddLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 130 : 163;
                                hddLabel.Location = new Point(selectedXPosition + offset * 4 - 20, selectedYPosition + 2);
                                break;
                            case "sk":
                                hddLabel.Width = Library.Helper.ConfigureDPISetting == Framework.Library.Enum.DPISetting.Normal ? 165 : 207;
                                // Slovak selected at normal DPI: width 165 at X 15 + 480 - 55 =
                                // 440, Y 59.
                                hddLabel.Location = new Point(selectedXPosition + offset * 4 - 55, selectedYPosition + 2);
                                break;
                            default:
                                hddLabel.Location = new Point(selectedXPosition + offset * 4, selectedYPosition + 2);
                                break;
                        }
                        hddLabel.ForeColor = Color.FromArgb(80, 147, 31);
                        hddImageBtn.HoverImage = hddImageBtn.NormalImage;
                    }
                    break;
                // Any other page value leaves every control unchanged.
                default:
                    break;
            }

        }

        /// <summary>
        /// Puts a page control into the content panel. A control already in the panel is only shown
        /// again; a new one is added once, so repeated calls never create duplicates.
        /// </summary>
        public void LoadPanelPage(System.Windows.Forms.Control control)
        {
            if (panel.Controls.Contains(control))
            {
                // Other controls in the panel are neither hidden nor removed here.
                control.Show();
                return;
            }
            // A newly added control is not shown explicitly here; its own Visible setting decides
            // whether it appears.
            panel.Controls.Add(control);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Framework.UIComponent.ImageButton summaryImageBtn;
        private Framework.UIComponent.ImageButton thermalImageBtn;
        private Framework.UIComponent.ImageButton networkImageBtn;
        private Framework.UIComponent.ImageButton memoryImageBtn;
        private Framework.UIComponent.ImageButton hddImageBtn;
        private Framework.UIComponent.Label hddLabel;
        /// <summary>
        /// Hosts the page controls passed to LoadPanelPage.
        /// </summary>
        private System.Windows.Forms.Panel panel;
        private Framework.UIComponent.Label summaryLabel;
        private Framework.UIComponent.Label thermalLabel;
        private Framework.UIComponent.Label networkLabel;
        private Framework.UIComponent.Label memoryLabel;
        private System.Windows.Forms.PictureBox bgPictureBox;

        /// <summary>
        /// Creates the controls and applies the localized layout from the resources with
        /// ApplyResources. Each button's Tag is set to the index string that the mouse handler maps
        /// to a page, and each button's PressedImage stays null until ApplySkin sets it. Controls
        /// added later sit further back in the z-order, so the background picture box, added last,
        /// stays behind every button, label and the panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitoringView));
            this.hddLabel = new Framework.UIComponent.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.hddImageBtn = new Framework.UIComponent.ImageButton();
            this.memoryImageBtn = new Framework.UIComponent.ImageButton();
            this.networkImageBtn = new Framework.UIComponent.ImageButton();
            this.thermalImageBtn = new Framework.UIComponent.ImageButton();
            this.summaryImageBtn = new Framework.UIComponent.ImageButton();
            this.summaryLabel = new Framework.UIComponent.Label();
            this.thermalLabel = new Framework.UIComponent.Label();
            this.networkLabel = new Framework.UIComponent.Label();
            this.memoryLabel = new Framework.UIComponent.Label();
            this.bgPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.bgPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // hddLabel
            // 
            this.hddLabel.AccessibleDescription = null;
            this.hddLabel.AccessibleName = null;
            resources.ApplyResources(this.hddLabel, "hddLabel");
            this.hddLabel.BackColor = System.Drawing.Color.Transparent;
            this.hddLabel.DrawLine = false;
            this.hddLabel.EllipsisWord = true;
            this.hddLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.hddLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.hddLabel.Image = null;
            this.hddLabel.ImageCount = -1;
            this.hddLabel.Name = "hddLabel";
            this.hddLabel.SecondImage = null;
            this.hddLabel.SetTransparency = false;
            this.hddLabel.Sizable = false;
            this.hddLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.hddLabel.ThirdImage = null;
            // 
            // panel
            // 
            this.panel.AccessibleDescription = null;
            this.panel.AccessibleName = null;
            resources.ApplyResources(this.panel, "panel");
            this.panel.BackgroundImage = null;
            this.panel.Font = null;
            this.panel.Name = "panel";
            // 
            // hddImageBtn
            // 
            this.hddImageBtn.AccessibleDescription = null;
            this.hddImageBtn.AccessibleName = null;
            resources.ApplyResources(this.hddImageBtn, "hddImageBtn");
            this.hddImageBtn.AppImage = null;
            this.hddImageBtn.AppNameImage = null;
            this.hddImageBtn.AutoResizeWithText = true;
            this.hddImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.hddImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            this.hddImageBtn.ButtonIcon = null;
            this.hddImageBtn.DisabledImage = null;
            this.hddImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.hddImageBtn.DocksOnTranslucentParent = false;
            this.hddImageBtn.EnabledTextColor = System.Drawing.Color.White;
            this.hddImageBtn.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.hddImageBtn.HoverImage = eSettings.View.MonitoringViewResource.HDDIconNormal;
            this.hddImageBtn.Name = "hddImageBtn";
            this.hddImageBtn.NormalImage = eSettings.View.MonitoringViewResource.HDDIconNormal;
            this.hddImageBtn.PressedImage = null;
            this.hddImageBtn.SetTransparency = false;
            this.hddImageBtn.Tag = "4";
            this.hddImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.hddImageBtn.TextVisible = false;
            this.hddImageBtn.UseVisualStyleBackColor = true;
            // 
            // memoryImageBtn
            // 
            this.memoryImageBtn.AccessibleDescription = null;
            this.memoryImageBtn.AccessibleName = null;
            resources.ApplyResources(this.memoryImageBtn, "memoryImageBtn");
            this.memoryImageBtn.AppImage = null;
            this.memoryImageBtn.AppNameImage = null;
            this.memoryImageBtn.AutoResizeWithText = true;
            this.memoryImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.memoryImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            this.memoryImageBtn.ButtonIcon = null;
            this.memoryImageBtn.DisabledImage = null;
            this.memoryImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.memoryImageBtn.DocksOnTranslucentParent = false;
            this.memoryImageBtn.EnabledTextColor = System.Drawing.Color.White;
            this.memoryImageBtn.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.memoryImageBtn.HoverImage = eSettings.View.MonitoringViewResource.MemoryIconNormal;
            this.memoryImageBtn.Name = "memoryImageBtn";
            this.memoryImageBtn.NormalImage = eSettings.View.MonitoringViewResource.MemoryIconNormal;
            this.memoryImageBtn.PressedImage = null;
            this.memoryImageBtn.SetTransparency = false;
            this.memoryImageBtn.Tag = "3";
            this.memoryImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.memoryImageBtn.TextVisible = false;
            this.memoryImageBtn.UseVisualStyleBackColor = true;
            // 
            // networkImageBtn
            // 
            this.networkImageBtn.AccessibleDescription = null;
            this.networkImageBtn.AccessibleName = null;
            resources.ApplyResources(this.networkImageBtn, "networkImageBtn");
            this.networkImageBtn.AppImage = null;
            this.networkImageBtn.AppNameImage = null;
            this.networkImageBtn.AutoResizeWithText = true;
            this.networkImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.networkImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            this.networkImageBtn.ButtonIcon = null;
            this.networkImageBtn.DisabledImage = null;
            this.networkImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.networkImageBtn.DocksOnTranslucentParent = false;
            this.networkImageBtn.EnabledTextColor = System.Drawing.Color.White;
            this.networkImageBtn.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.networkImageBtn.HoverImage = eSettings.View.MonitoringViewResource.NetworkIconNormal;
            this.networkImageBtn.Name = "networkImageBtn";
            this.networkImageBtn.NormalImage = eSettings.View.MonitoringViewResource.NetworkIconNormal;
            this.networkImageBtn.PressedImage = null;
            this.networkImageBtn.SetTransparency = false;
            this.networkImageBtn.Tag = "2";
            this.networkImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.networkImageBtn.TextVisible = false;
            this.networkImageBtn.UseVisualStyleBackColor = true;
            // 
            // thermalImageBtn
            // 
            this.thermalImageBtn.AccessibleDescription = null;
            this.thermalImageBtn.AccessibleName = null;
            resources.ApplyResources(this.thermalImageBtn, "thermalImageBtn");
            this.thermalImageBtn.AppImage = null;
            this.thermalImageBtn.AppNameImage = null;
            this.thermalImageBtn.AutoResizeWithText = true;
            this.thermalImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.thermalImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            this.thermalImageBtn.ButtonIcon = null;
            this.thermalImageBtn.DisabledImage = null;
            this.thermalImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.thermalImageBtn.DocksOnTranslucentParent = false;
            this.thermalImageBtn.EnabledTextColor = System.Drawing.Color.White;
            this.thermalImageBtn.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.thermalImageBtn.HoverImage = eSettings.View.MonitoringViewResource.ThermalIconNormal;
            this.thermalImageBtn.Name = "thermalImageBtn";
            this.thermalImageBtn.NormalImage = eSettings.View.MonitoringViewResource.ThermalIconNormal;
            this.thermalImageBtn.PressedImage = null;
            this.thermalImageBtn.SetTransparency = false;
            this.thermalImageBtn.Tag = "1";
            this.thermalImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.thermalImageBtn.TextVisible = false;
            this.thermalImageBtn.UseVisualStyleBackColor = true;
            // 
            // summaryImageBtn
            // 
            this.summaryImageBtn.AccessibleDescription = null;
            this.summaryImageBtn.AccessibleName = null;
            resources.ApplyResources(this.summaryImageBtn, "summaryImageBtn");
            this.summaryImageBtn.AppImage = null;
            this.summaryImageBtn.AppNameImage = null;
            this.summaryImageBtn.AutoResizeWithText = true;
            this.summaryImageBtn.BackColor = System.Drawing.Color.Transparent;
            this.summaryImageBtn.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionImageButtonBG;
            this.summaryImageBtn.ButtonIcon = null;
            this.summaryImageBtn.DisabledImage = null;
            this.summaryImageBtn.DisableTextColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.summaryImageBtn.DocksOnTranslucentParent = false;
            this.summaryImageBtn.EnabledTextColor = System.Drawing.Color.White;
            this.summaryImageBtn.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.summaryImageBtn.HoverImage = eSettings.View.MonitoringViewResource.MonitoringIconNormal;
            this.summaryImageBtn.Name = "summaryImageBtn";
            this.summaryImageBtn.NormalImage = eSettings.View.MonitoringViewResource.MonitoringIconNormal;
            this.summaryImageBtn.PressedImage = null;
            this.summaryImageBtn.SetTransparency = false;
            this.summaryImageBtn.Tag = "0";
            this.summaryImageBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.summaryImageBtn.TextVisible = false;
            this.summaryImageBtn.UseVisualStyleBackColor = true;
            // 
            // summaryLabel
            // 
            this.summaryLabel.AccessibleDescription = null;
            this.summaryLabel.AccessibleName = null;
            resources.ApplyResources(this.summaryLabel, "summaryLabel");
            this.summaryLabel.BackColor = System.Drawing.Color.Transparent;
            this.summaryLabel.DrawLine = false;
            this.summaryLabel.EllipsisWord = true;
            this.summaryLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.summaryLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.summaryLabel.Image = null;
            this.summaryLabel.ImageCount = -1;
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.SecondImage = null;
            this.summaryLabel.SetTransparency = false;
            this.summaryLabel.Sizable = false;
            this.summaryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.summaryLabel.ThirdImage = null;
            // 
            // thermalLabel
            // 
            this.thermalLabel.AccessibleDescription = null;
            this.thermalLabel.AccessibleName = null;
            resources.ApplyResources(this.thermalLabel, "thermalLabel");
            this.thermalLabel.BackColor = System.Drawing.Color.Transparent;
            this.thermalLabel.DrawLine = false;
            this.thermalLabel.EllipsisWord = true;
            this.thermalLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.thermalLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.thermalLabel.Image = null;
            this.thermalLabel.ImageCount = -1;
            this.thermalLabel.Name = "thermalLabel";
            this.thermalLabel.SecondImage = null;
            this.thermalLabel.SetTransparency = false;
            this.thermalLabel.Sizable = false;
            this.thermalLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.thermalLabel.ThirdImage = null;
            // 
            // networkLabel
            // 
            this.networkLabel.AccessibleDescription = null;
            this.networkLabel.AccessibleName = null;
            resources.ApplyResources(this.networkLabel, "networkLabel");
            this.networkLabel.BackColor = System.Drawing.Color.Transparent;
            this.networkLabel.DrawLine = false;
            this.networkLabel.EllipsisWord = true;
            this.networkLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.networkLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.networkLabel.Image = null;
            this.networkLabel.ImageCount = -1;
            this.networkLabel.Name = "networkLabel";
            this.networkLabel.SecondImage = null;
            this.networkLabel.SetTransparency = false;
            this.networkLabel.Sizable = false;
            this.networkLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.networkLabel.ThirdImage = null;
            // 
            // memoryLabel
            // 
            this.memoryLabel.AccessibleDescription = null;
            this.memoryLabel.AccessibleName = null;
            resources.ApplyResources(this.memoryLabel, "memoryLabel");
            this.memoryLabel.BackColor = System.Drawing.Color.Transparent;
            this.memoryLabel.DrawLine = false;
            this.memoryLabel.EllipsisWord = true;
            this.memoryLabel.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.memoryLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.memoryLabel.Image = null;
            this.memoryLabel.ImageCount = -1;
            this.memoryLabel.Name = "memoryLabel";
            this.memoryLabel.SecondImage = null;
            this.memoryLabel.SetTransparency = false;
            this.memoryLabel.Sizable = false;
            this.memoryLabel.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.memoryLabel.ThirdImage = null;
            // 
            // bgPictureBox
            // 
            this.bgPictureBox.AccessibleDescription = null;
            this.bgPictureBox.AccessibleName = null;
            resources.ApplyResources(this.bgPictureBox, "bgPictureBox");
            this.bgPictureBox.BackgroundImage = eSettings.View.MonitoringViewResource.FunctionBG;
            this.bgPictureBox.Font = null;
            this.bgPictureBox.ImageLocation = null;
            this.bgPictureBox.Name = "bgPictureBox";
            this.bgPictureBox.TabStop = false;
            // 
            // MonitoringView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = null;
            this.Controls.Add(this.summaryLabel);
            this.Controls.Add(this.hddLabel);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.hddImageBtn);
            this.Controls.Add(this.memoryLabel);
            this.Controls.Add(this.memoryImageBtn);
            this.Controls.Add(this.networkLabel);
            this.Controls.Add(this.networkImageBtn);
            this.Controls.Add(this.thermalLabel);
            this.Controls.Add(this.thermalImageBtn);
            this.Controls.Add(this.summaryImageBtn);
            this.Controls.Add(this.bgPictureBox);
            this.Name = "MonitoringView";
            ((System.ComponentModel.ISupportInitialize)(this.bgPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
