/*
 * Exercises the plug-in side of the program: the launcher page with its tooltip, function buttons,
 * help and details, and how the presenter sets up its tabs on a notebook. The first test starts
 * the service host process on a copy of the machine folder, initialises its Computer over IPC,
 * then places the plug-in page in a form and waits for its update events; the host is stopped in
 * finally. The second test builds a MainViewPresenter directly and switches a registry value under
 * HKEY_LOCAL_MACHINE between two views.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alririo.Empowering.Framework;
using Alririo.Empowering.Framework.Interface;
using eSettings.Model.Computer;
using eSettings.Model.ComputerInterface;
using eSettings.Presenter;
using eSettings.View;
using Microsoft.Win32;
using Xunit;
using ImageButton = Framework.UIComponent.ImageButton;

namespace eSettings.Tests
{
    [Collection("machine")]
    public class PluginTests
    {
        /// <summary>
        /// Polls done up to 200 times, 50 ms apart, pumping messages between checks so events
        /// raised on the UI thread can run; on timeout it returns quietly and leaves the failure to
        /// the asserts that follow.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        [Fact]
        public void LauncherShowsThePageTooltipReadinessHelpAndDetails()
        {
            string dir = Machine.Create();
            // Booted 2 days, 1 hour and 5 minutes ago.
            string os = Path.Combine(dir, "wmi", "root", "cimv2", "Win32_OperatingSystem.txt");
            // The boot time is 2 days, 1 hour, 5 minutes and 30 seconds ago in UTC, written in CIM
            // datetime form with a +000 offset; the extra 30 seconds keep the minute count at 05
            // while the test runs.
            string boot = DateTime.UtcNow.Subtract(new TimeSpan(2, 1, 5, 30)).ToString("yyyyMMddHHmmss.ffffff") + "+000";
            File.WriteAllText(os, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(os), @"LastBootUpTime:datetime=\S+", "LastBootUpTime:datetime=" + boot));
            string helpviewer = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "helpviewer"));
            // The helpviewer folder goes first on PATH, so the help launch finds that program
            // first, and it records the file it was given in help.log in the machine folder.
            Environment.SetEnvironmentVariable("PATH", helpviewer + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Process host = ServiceHost.Start(dir);
            try
            {
                // The service's Computer was initialised by an earlier UI session.
                IComputer computer = ServiceHost.Computer();
                computer.InitComputer();
                // Waits up to 300 checks 100 ms apart, about 30 seconds, for the host's Computer
                // to report ready.
                for (int i = 0; i < 300 && !computer.Ready; i++) Thread.Sleep(100);

                IPlugin plugin = new eSettings.Plugin.eSettingsPlugin();
                List<Component> updates = new List<Component>();
                using (Form launcher = new Form())
                {
                    UserControl page = plugin.AppPage;
                    page.Dock = DockStyle.Fill;
                    launcher.Controls.Add(page);
                    launcher.Show();
                    // The handler may run on another thread, so the list is locked both when
                    // adding and when the Pump condition reads it.
                    plugin.OnUpdateApp += delegate (object sender, Alririo.Empowering.Framework.UpdateEventArgs e) { lock (updates) updates.AddRange(e.UpdateObjects); };
                    Pump(() => { lock (updates) return updates.Contains(Component.ControlReady) && updates.Contains(Component.Information); });
                    Assert.True(plugin.Ready);
                    Assert.Equal("Up Time: 2 days 01 hour 05 min", plugin.Tooltip);

                    // Each function button switches to its page, which is loaded then.
                    TabControl tabs = page.Controls.OfType<TabControl>().Single();
                    Assert.Equal(4, tabs.TabPages.Count);
                    Assert.Equal(4, plugin.AppFuncBtns.Count);
                    // Going from the last button to the first means each click moves the selection
                    // away from the previous tab, and the page must have controls straight after
                    // its click.
                    for (int i = 3; i >= 0; i--)
                    {
                        ImageButton button = (ImageButton)plugin.AppFuncBtns[i];
                        Assert.NotNull(button.NormalImage);
                        button.PerformClick();
                        Application.DoEvents();
                        Assert.Equal(i, tabs.SelectedIndex);
                        Assert.NotEmpty(tabs.TabPages[i].Controls);
                    }

                    plugin.LaunchHelp();
                    Assert.EndsWith("eSettings_en.CHM", File.ReadAllText(Path.Combine(dir, "help.log")).Trim());

                    Assert.Equal("Alririo eSettings Management", plugin.AppName);
                    Assert.Equal("Alririo eSettings Management,1.0.0", plugin.Version[0]);
                    Assert.Contains(AppFeature.NeedUpdate, plugin.AppFeatures);
                    Assert.NotNull(plugin.AppIcon);
                    Assert.Equal(Cursors.Hand, plugin.AppDNDCursor);
                }
            }
            finally
            {
                ServiceHost.Stop(host);
            }
        }

        [Fact]
        public void OnANotebookTheMonitoringTabNeedsOpenMonitoringPage()
        {
            string dir = Machine.Create();
            // Appending an AC adapter and a battery device makes the machine folder read as a
            // notebook.
            File.AppendAllText(Path.Combine(dir, "devices.txt"),
                "Class={72631e54-78a4-11d0-bcf7-00aa00b7b32a}|Id=ACPI\\ACPI0003\\1|DeviceDesc=Microsoft AC Adapter\n" +
                "Class={72631e54-78a4-11d0-bcf7-00aa00b7b32a}|Id=ACPI\\PNP0C0A\\1|DeviceDesc=Microsoft ACPI-Compliant Control Method Battery\n");
            // This Computer is never initialised; the presenter is only asked about tabs and
            // buttons.
            Computer computer = new Computer();
            const string key = @"SOFTWARE\Alririo\Empowering Technology 3.0\Framework\Plugins\eSettings";
            MainView notebook = new MainView();
            MainViewPresenter presenter = new MainViewPresenter(notebook, computer);
            // Without OpenMonitoringPage the notebook gets three tabs and the fourth function
            // button stays disabled.
            Assert.Equal(3, notebook.Controls.OfType<TabControl>().Single().TabPages.Count);
            Assert.False(((Control)presenter.AppFuncBtns[3]).Enabled);
            // CreateSubKey opens or creates the key; the value is removed in finally so later
            // tests do not see OpenMonitoringPage.
            using (RegistryKey plugins = Registry.LocalMachine.CreateSubKey(key)) plugins.SetValue("OpenMonitoringPage", 0);
            try
            {
                // The host's next page: the cached Monitoring button follows it.
                MainView opened = new MainView();
                // Attaching a new view to the same presenter picks up the registry value, so the
                // view gets four tabs and the same button object becomes enabled.
                presenter.AttachView(opened);
                Assert.Equal(4, opened.Controls.OfType<TabControl>().Single().TabPages.Count);
                Assert.True(((Control)presenter.AppFuncBtns[3]).Enabled);
            }
            finally
            {
                using (RegistryKey plugins = Registry.LocalMachine.OpenSubKey(key, true)) plugins.DeleteValue("OpenMonitoringPage");
            }
        }
    }
}
