/*
 * Opens the main view in a real window on the Monitoring tab and drives it as a user would,
 * pressing page buttons through the protected OnMouseDown and pumping the message loop so timers
 * and model updates reach the controls. The nested Ui class owns that window for one test. Static
 * helpers walk the control tree, pump messages, rewrite sample files line by line and clear saved
 * thresholds from the current user's registry. Each test then edits the machine folder or the
 * model and waits until the visible texts change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eSettings.Model.Computer;
using eSettings.Presenter;
using eSettings.View;
using Microsoft.Win32;
using Xunit;
using TabPage = eSettings.View.TabPage;

namespace eSettings.Tests
{
    /// <summary>The monitoring pages, and updates pushed from the model that reach the open page.</summary>
    [Collection("machine")]
    public class MonitoringTests
    {
        /// <summary>
        /// The threshold test reads this key back from HKEY_CURRENT_USER; the same path is used
        /// under HKEY_LOCAL_MACHINE by the plug-in and system information tests.
        /// </summary>
        const string ThresholdKey = @"SOFTWARE\Alririo\Empowering Technology 3.0\Framework\Plugins\eSettings";

        /// <summary>The main window as the UI plug-in makes it, on the Monitoring tab.</summary>
        sealed class Ui : IDisposable
        {
            public readonly Form Host = new Form();
            public readonly MainView Main = new MainView();
            public readonly Computer Computer;

            public Ui(Computer computer)
            {
                Computer = computer;
                Main.Dock = DockStyle.Fill;
                Host.Size = new System.Drawing.Size(900, 650);
                Host.Controls.Add(Main);
                Host.Show();
                // The presenter instance is not kept; only what its constructor does to Main and
                // the computer matters here.
                new MainViewPresenter(Main, computer);
                Main.SelectedIndex = (int)TabPage.MONITORING;
                // Pumping for 300 ms lets the tab switch and queued UI work run before a test
                // reads any text.
                Pump(300);
            }

            /// <summary>
            /// Looked up again on every access by searching the whole tree for the first
            /// MonitoringInterface; First throws if there is none.
            /// </summary>
            public Control Monitoring { get { return All(Main).First(c => c is MonitoringInterface); } }

            /// <summary>Presses the monitoring page button (0 Summary .. 4 Hard drive) as a left click does.</summary>
            public void Page(int tag)
            {
                // Each page button carries its number as a string Tag, so page 1 matches Tag "1";
                // OnMouseDown is protected, so it is reached by reflection with a left-button
                // event at (5, 5).
                Control button = All(Monitoring).First(c => c is Framework.UIComponent.ImageButton && (string)c.Tag == tag.ToString());
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Pump(200);
            }

            /// <summary>The texts of the visible monitoring page.</summary>
            public string[] Texts
            {
                // A control counts only when both it and its parent are visible, which keeps the
                // texts of hidden pages out.
                get { return All(Monitoring).Where(c => c.Visible && c.Parent.Visible).Select(c => c.Text).ToArray(); }
            }

            public bool WaitFor(Func<string[], bool> shown, int seconds)
            {
                // Runs seconds * 20 rounds of about 50 ms, so 15 gives up to 300 checks over
                // roughly 15 seconds plus the time each check takes.
                for (int i = 0; i < seconds * 20; i++)
                {
                    if (shown(Texts)) return true;
                    Pump(50);
                }
                return false;
            }

            public void Dispose()
            {
                // Closing and disposing the host form also disposes Main and the controls inside
                // it.
                Host.Close();
                Host.Dispose();
            }
        }

        static IEnumerable<Control> All(Control c)
        {
            // Depth-first, each control followed by its descendants; the root itself is not
            // included, unlike the All in SysInfoTests.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        static void ForgetThresholds()
        {
            // OpenSubKey returns null when the key does not exist yet, and DeleteValue with false
            // ignores a missing value, so this works on a profile that never saved a threshold.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ThresholdKey, true))
                if (key != null) { key.DeleteValue("CPUTemp", false); key.DeleteValue("SystemTemp", false); }
        }

        static T Named<T>(Ui ui, string name) where T : Control
        {
            return All(ui.Monitoring).OfType<T>().First(c => c.Name == name);
        }

        static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // Application.DoEvents runs queued messages, timer ticks included, on this thread; the
            // 10 ms sleep between rounds keeps the loop from spinning.
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        static void Set(string file, string key, string value)
        {
            string[] lines = File.ReadAllLines(file);
            // Only lines beginning with key plus "=" are rewritten, so key "TMPIN1" leaves a
            // "TMPIN10=" line alone; if no line matches, the file is written back unchanged.
            File.WriteAllLines(file, lines.Select(l => l.StartsWith(key + "=") ? key + "=" + value : l));
        }

        [Fact]
        public void MonitoringPagesShowTheMachine()
        {
            Machine.Create();
            using (Ui ui = new Ui(Machine.ReadyComputer()))
            {
                Assert.Contains("Normal", ui.Texts);                    // Summary
                ui.Page(1);
                Assert.Contains(ui.Texts, t => t.StartsWith("45"));     // Thermal: CPU temperature
                Assert.Contains("1250 RPM", ui.Texts);
                ui.Page(2);
                Assert.Contains("Realtek PCIe GBE Family Controller", ui.Texts);
                Assert.Contains("1 Gbps", ui.Texts);
                ui.Page(3);
                Assert.Contains("8192 MB", ui.Texts);
                Assert.Contains("3584 MB", ui.Texts);
                ui.Page(4);
                Assert.Contains("NTFS", ui.Texts);
                Assert.Contains(" 300 GB", ui.Texts);
                All(ui.Monitoring).OfType<ComboBox>().First(c => c.Visible).SelectedIndex = 1;   // drive D:
                Pump(200);
                Assert.Contains(" 131 GB", ui.Texts);
            }
        }

        [Fact]
        public void SensorAndTrafficReadingsReachTheOpenPage()
        {
            string dir = Machine.Create();
            using (Ui ui = new Ui(Machine.ReadyComputer()))
            {
                ui.Page(1);
                Set(Path.Combine(dir, "sensors.txt"), "TMPIN1", "71");
                // The failure message joins every visible text, so a timeout shows what the page
                // held instead.
                Assert.True(ui.WaitFor(t => t.Any(x => x.StartsWith("71")), 15), string.Join("|", ui.Texts));

                ui.Page(2);
                string traffic = Path.Combine(dir, "wmi", "root", "cimv2", "Win32_PerfRawData_Tcpip_NetworkInterface.txt");
                Set(traffic, "BytesSentPersec:uint32", "1914530118");   // 1.7 GB more sent than before
                Assert.True(ui.WaitFor(t => t.Count(x => x == "0 Kbps") == 1, 15), string.Join("|", ui.Texts));
            }
        }

        [Fact]
        public void BootOrderChangedInTheModelReachesTheOpenBootOptionsPage()
        {
            Machine.Create();
            using (Ui ui = new Ui(Machine.ReadyComputer()))
            {
                ui.Main.SelectedIndex = (int)TabPage.BOOTOPTIONS;
                Pump(300);
                ListBox list = All(ui.Main).OfType<ListBox>().First(l => l.Visible && l.Items.Count > 0);
                object first = list.Items[0], second = list.Items[1];
                ui.Computer.BIOS.BootSequence = new[] { 2, 1, 10, 7 };   // as another client would
                // Items are compared by reference with the old second item, so the loop ends once
                // the view has reordered the list; 100 rounds of 50 ms bound the wait to about 5
                // seconds.
                for (int i = 0; i < 100 && list.Items[0] != second; i++) Pump(50);
                Assert.Equal(new[] { second, first }, new[] { list.Items[0], list.Items[1] });
            }
        }

        [Fact]
        public void ThresholdIsSavedPerUserAndTemperatureAboveItIsAnError()
        {
            // Both saved thresholds are cleared first and again in finally, so values from an
            // earlier run cannot change the Summary state.
            ForgetThresholds();
            try
            {
                Machine.Create();
                using (Ui ui = new Ui(Machine.ReadyComputer()))
                {
                    ui.Page(1);
                    Named<NumericUpDown>(ui, "cpuNumericUpDown").Value = 40;   // CPU warning limit
                    ui.Page(0);                                                      // leaving Thermal saves it
                }
                // Equal compares the values as objects here, so it passes only when the stored
                // value is the int 40, not the string "40".
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ThresholdKey))
                    Assert.Equal(40, key.GetValue("CPUTemp"));

                // A second window on a new Computer reads the saved limit back; it reuses the same
                // machine folder because Create is not called again.
                using (Ui ui = new Ui(Machine.ReadyComputer()))
                {
                    Assert.Contains("Error", ui.Texts);                             // 45 C over the limit
                    ui.Page(1);
                    Assert.Equal(40, Named<NumericUpDown>(ui, "cpuNumericUpDown").Value);
                    Named<NumericUpDown>(ui, "cpuNumericUpDown").Value = 42;   // closed while on Thermal
                }
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ThresholdKey))
                    Assert.Equal(42, key.GetValue("CPUTemp"));
            }
            finally
            {
                ForgetThresholds();
            }
        }

        [Fact]
        public void SummaryReportsMissingSensorsFullDiskAndLowMemory()
        {
            string dir = Machine.Create();
            string sensors = Path.Combine(dir, "sensors.txt");
            // Removing every TMPIN line leaves no temperature reading at all, which the Summary
            // shows as "Unknown".
            File.WriteAllLines(sensors, File.ReadAllLines(sensors).Where(l => !l.StartsWith("TMPIN")));
            Set(Path.Combine(dir, "volumes.txt"), "C.FreeBytes", "52428800");      // 50 MB left
            Set(Path.Combine(dir, "memory.txt"), "AvailPhys", "429496729");        // 5% free
            using (Ui ui = new Ui(Machine.ReadyComputer()))
            {
                // Each state label is named after its row plus "StateLabel", for example
                // "hddStateLabel".
                string[] states = new[] { "temperature", "fanSpeed", "network", "memory", "hdd" }
                    .Select(n => Named<Control>(ui, n + "StateLabel").Text).ToArray();
                Assert.Equal(new[] { "Unknown", "Normal", "Normal", "Error", "Error" }, states);
            }
        }
    }
}
