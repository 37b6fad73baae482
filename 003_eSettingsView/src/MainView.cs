/*
 * Hosts four tab pages in one tab control and lets the host fill them, select one and hear which
 * page became active. The constructor builds the pages, marks the first as selected and, at 120
 * DPI, enlarges the tab headers. The IsNB and IsDTFullFunction setters then remove pages, the
 * monitoring page only when a registry value is absent. On each tab change the handler swaps each
 * page's image between its pressed and normal variant and forwards the change as a TabPage value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Framework.UIComponent;
using Framework.Library.Enum;
using Framework.Library.Resources;
using Framework.Utility;
using eSettings.View.Dialogs;
using eResources=eSettings.View.Resources;


namespace eSettings.View
{
	public class MainView : Framework.UIComponent.UserControl
	{
        /// <summary>
        /// Key under HKEY_LOCAL_MACHINE that OpenMonitoringPage reads on every access.
        /// </summary>
        private readonly string RegistryPath = @"SOFTWARE\Alririo\Empowering Technology 3.0\Framework\Plugins\eSettings";

        private System.ComponentModel.IContainer components = null;
        private Framework.UIComponent.MainTab mainTab;
        private Framework.UIComponent.TabPage sysInfoTagPage;
        private Framework.UIComponent.TabPage bootOptionsTabPage;
        private Framework.UIComponent.TabPage biosPasswordsTagPage;
        private Framework.UIComponent.TabPage monitoringTabPage;

        /// <summary>
        /// Backing delegate for OnTabPageChanges; while it is null the tab-change handler does
        /// nothing, not even update images.
        /// </summary>
        private TabPageChangeEventHandler onTabPageChanges;
        
        public event TabPageChangeEventHandler OnTabPageChanges
        {
            add
            {
                // Locking on the instance keeps concurrent adds and removes from losing each
                // other's change to the delegate.
                lock(this)
                    onTabPageChanges += value;
            }

            remove
            {
                lock(this)
                    onTabPageChanges -= value;
            }
        }
        
        private bool isNB = false;

        public bool IsNB
        {
            get
            {
                return isNB;
            }

            set
            {
                // Setting true removes the monitoring page unless the registry value exists;
                // setting false never puts it back.
                if(value == true)
                {
                    if (OpenMonitoringPage != true)
                    {
                        mainTab.Controls.Remove(monitoringTabPage);
                    }
                }
                isNB = value;
            }
        }

        public bool IsDTFullFunction
        {
            set
            {
                // False removes the boot options and BIOS password pages; true adds nothing back.
                if (!value)
                {
                    mainTab.Controls.Remove(bootOptionsTabPage);
                    mainTab.Controls.Remove(biosPasswordsTagPage);
                }
            }
        }

        public int SelectedIndex
        {
            get
            {
                return mainTab.SelectedIndex;
            }

            set
            {
                mainTab.SelectedIndex = value;
            }
        }
        
        /// <summary>
        /// True whenever a value named OpenMonitoringPage exists under RegistryPath, whatever its
        /// data, even zero; a missing key or value gives false. The key is opened on each read and
        /// closed before returning.
        /// </summary>
        private bool OpenMonitoringPage
        {
            get
            {
                RegistryKey reg = Registry.LocalMachine.OpenSubKey(RegistryPath);
                if (reg != null)
                {
                    object o = reg.GetValue("OpenMonitoringPage");
                    reg.Close();

                    if (o != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
        }
		
		public MainView()
		{    
            InitializeComponent();
            // Index 0 is the system information page, so only its pressed image is set below.
            mainTab.SelectedIndex = 0;
            mainTab.TabPageChangedEvent += new TabPageChangedHandler(mainTab_TabPageChangedEvent);

            sysInfoTagPage.TabImage = MainViewResource.SystemInformation_P;
            bootOptionsTabPage.TabImage = MainViewResource.BootOptions_N;
            biosPasswordsTagPage.TabImage = MainViewResource.Security_N;
            monitoringTabPage.TabImage = MainViewResource.Monitoring_N;
            // At 120 DPI pages take the tab control's size less 2 wide and 50 high, and tab
            // headers grow by a quarter: a WidthOfTab of 160 becomes 200, with the int cast
            // dropping any fraction.
            if (eAPHelper.GetDPISetting() == DPISetting.D120)
            {
                Size size = mainTab.Size;
                size.Width -= 2;
                size.Height -= 50;
                sysInfoTagPage.Size = size;
                bootOptionsTabPage.Size = size;
                biosPasswordsTagPage.Size = size;
                monitoringTabPage.Size = size;
                mainTab.HeightOfTab = (Int32)(mainTab.HeightOfTab * 1.25);
                mainTab.WidthOfTab = (Int32)(mainTab.WidthOfTab * 1.25);
            }
		}

        private void mainTab_TabPageChangedEvent(object sender, int index)
        {
            if (onTabPageChanges != null)
            {
                // Pages may have been removed, so map the index to the selected page's original position.
                if (index >= 0 && index < mainTab.Controls.Count)
                    index = Array.IndexOf(Pages, mainTab.Controls[index]);
                switch (index)
                {
                    // Each case gives the page at that position its pressed image and the other
                    // three their normal image, then reports the matching TabPage value.
                    case (int)TabPage.SYSINFO:
                        sysInfoTagPage.TabImage = MainViewResource.SystemInformation_P;
                        bootOptionsTabPage.TabImage = MainViewResource.BootOptions_N;
                        biosPasswordsTagPage.TabImage = MainViewResource.Security_N;
                        monitoringTabPage.TabImage = MainViewResource.Monitoring_N;
                        onTabPageChanges(sender, TabPage.SYSINFO);

                        break;
                    case (int)TabPage.BOOTOPTIONS:
                        sysInfoTagPage.TabImage = MainViewResource.SystemInformation_N;
                        bootOptionsTabPage.TabImage = MainViewResource.BootOptions_P;
                        biosPasswordsTagPage.TabImage = MainViewResource.Security_N;
                        monitoringTabPage.TabImage = MainViewResource.Monitoring_N;
                        onTabPageChanges(sender, TabPage.BOOTOPTIONS);

                        break;
                    case (int)TabPage.BIOSPASSWORDS:
                        sysInfoTagPage.TabImage = MainViewResource.SystemInformation_N;
                        bootOptionsTabPage.TabImage = MainViewResource.BootOptions_N;
                        biosPasswordsTagPage.TabImage = MainViewResource.Security_P;
                        monitoringTabPage.TabImage = MainViewResource.Monitoring_N;
                        onTabPageChanges(sender, TabPage.BIOSPASSWORDS);

                        break;
                    case (int)TabPage.MONITORING:
                        sysInfoTagPage.TabImage = MainViewResource.SystemInformation_N;
                        bootOptionsTabPage.TabImage = MainViewResource.BootOptions_N;
                        biosPasswordsTagPage.TabImage = MainViewResource.Security_N;
                        monitoringTabPage.TabImage = MainViewResource.Monitoring_P;
                        onTabPageChanges(sender, TabPage.MONITORING);

                        break;

                    // Any other index reports SYSINFO and leaves the images unchanged.
                    default:
                        onTabPageChanges(sender, TabPage.SYSINFO);

                        break;
                }
            }
        }

        public void LoadPage(TabPage page, Control control)
        {
            // The TabPage value is cast to its number and picks the page at that original position.
            if (mainTab != null && HasPage(page))
                Pages[(int)page].Controls.Add(control);
        }

        /// <summary>
        /// The four pages in their original positions, which the TabPage values number.
        /// </summary>
        private Framework.UIComponent.TabPage[] Pages
        {
            get { return new[] { sysInfoTagPage, bootOptionsTabPage, biosPasswordsTagPage, monitoringTabPage }; }
        }

        /// <summary>
        /// True while the tab control holds the page; the IsNB and IsDTFullFunction setters remove pages.
        /// </summary>
        public bool HasPage(TabPage page)
        {
            return mainTab.TabPages.Contains(Pages[(int)page]);
        }

        /// <summary>
        /// Shows a modal OK-only information box with the LanScope string.
        /// </summary>
        public void LanscopeWarn()
        {
            InfoMessageBox msgBox = new InfoMessageBox("Alririo eSettings Management",
            eResources.MessageBoxStrings.LanScope, MessageBoxButtons.OK, MessageBoxIcon.Information);
            msgBox.ShowDialog();
            msgBox.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.mainTab = new Framework.UIComponent.MainTab();
            this.sysInfoTagPage = new Framework.UIComponent.TabPage();
            this.bootOptionsTabPage = new Framework.UIComponent.TabPage();
            this.biosPasswordsTagPage = new Framework.UIComponent.TabPage();
            this.monitoringTabPage = new Framework.UIComponent.TabPage();
            this.mainTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.sysInfoTagPage);
            this.mainTab.Controls.Add(this.bootOptionsTabPage);
            this.mainTab.Controls.Add(this.biosPasswordsTagPage);
            this.mainTab.Controls.Add(this.monitoringTabPage);
            resources.ApplyResources(this.mainTab, "mainTab");
            this.mainTab.Name = "mainTab";
            this.mainTab.SelectedIndex = 0;
            this.mainTab.WidthOfTab = 160;
            // 
            // sysInfoTagPage
            // 
            this.sysInfoTagPage.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            resources.ApplyResources(this.sysInfoTagPage, "sysInfoTagPage");
            this.sysInfoTagPage.Name = "sysInfoTagPage";
            // 
            // bootOptionsTabPage
            // 
            this.bootOptionsTabPage.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            resources.ApplyResources(this.bootOptionsTabPage, "bootOptionsTabPage");
            this.bootOptionsTabPage.Name = "bootOptionsTabPage";
            // 
            // biosPasswordsTagPage
            // 
            this.biosPasswordsTagPage.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            resources.ApplyResources(this.biosPasswordsTagPage, "biosPasswordsTagPage");
            this.biosPasswordsTagPage.Name = "biosPasswordsTagPage";
            // 
            // monitoringTabPage
            // 
            this.monitoringTabPage.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            resources.ApplyResources(this.monitoringTabPage, "monitoringTabPage");
            this.monitoringTabPage.Name = "monitoringTabPage";
            // 
            // MainView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.mainTab);
            this.Name = "MainView";
            this.mainTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
