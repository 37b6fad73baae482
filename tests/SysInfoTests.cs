/*
 * Opens the system information page of the main view in a shown form and checks the rows it lists,
 * asset tag editing on a notebook, export, printing, and the network connections command. Modal
 * dialogs are answered by Drive, a WinForms timer that acts on the top modal form while the code
 * under test blocks in its modal loop. Registry entries under HKEY_LOCAL_MACHINE add and override
 * rows and are deleted in finally, and PATH is pointed at a helper folder to see which command the
 * page runs.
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
using eSettings.View.Dialogs;
using Microsoft.Win32;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace eSettings.Tests
{
    [Collection("machine")]
    public class SysInfoTests
    {
        const string PluginKey = @"SOFTWARE\Alririo\Empowering Technology 3.0\Framework\Plugins\eSettings";

        static IEnumerable<Control> All(Control c)
        {
            // Yields the root first and then its descendants depth-first, so type searches also
            // see the starting control.
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
        }

        // The main page as the UI plug-in builds it, shown in a window; returns its system information view.
        static SysInfoViewEx Open(Form host, Computer computer)
        {
            MainView mainView = new MainView();
            new MainViewPresenter(mainView, computer);
            host.Controls.Add(mainView);
            host.Show();
            Application.DoEvents();
            // Single fails unless exactly one system information view was built.
            return All(mainView).OfType<SysInfoViewEx>().Single();
        }

        static string[] Rows(SysInfoViewEx view)
        {
            // Item texts are trimmed, so rows indented for layout compare without their leading
            // spaces.
            return All(view).OfType<System.Windows.Forms.ListView>().Single().Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text.Trim()).ToArray();
        }

        // A left click on a sub-page button (its Tag is the page number).
        static void ShowPage(SysInfoViewEx view, SysInfoPage page)
        {
            // The page enum's number, as a string, matches the button's Tag; Single fails if no
            // button or two buttons carry it.
            Control button = All(view).OfType<Framework.UIComponent.ImageButton>().Single(b => (string)b.Tag == ((int)page).ToString());
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        static Button Named(Control root, string name)
        {
            // Controls.Find with true searches all descendants by Name; the cast throws if the
            // control found is not a Button.
            return (Button)root.Controls.Find(name, true).Single();
        }

        static Button Labelled(Form dialog, string text)
        {
            // Takes the first visible button with that text, passing over hidden ones.
            return All(dialog).OfType<Button>().First(b => b.Visible && b.Text == text);
        }

        // Runs each step on the next modal dialog that opens while the code under test waits in its modal loop.
        static Timer Drive(params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                // Takes the last visible modal form in OpenForms; each tick runs at most one step,
                // and a tick with no dialog open or no steps left does nothing.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog != null && queue.Count > 0)
                    queue.Dequeue()(dialog);
            };
            // Ticks come from the message loop, which a modal dialog keeps running, so steps run
            // while the clicked button's handler is still waiting; callers dispose the timer once
            // that click returns.
            timer.Start();
            return timer;
        }

        static void MakeNotebook(string dir, string assetTag)
        {
            // The appended AC adapter and battery devices make the machine a notebook, which is
            // what shows the asset tag controls.
            File.AppendAllText(Path.Combine(dir, "devices.txt"),
                "Class={72631e54-78a4-11d0-bcf7-00aa00b7b32a}|Id=ACPI\\ACPI0003\\2&DABA3FF&0|DeviceDesc=Microsoft AC Adapter|Mfg=Microsoft|Service=CmBatt\n" +
                "Class={72631e54-78a4-11d0-bcf7-00aa00b7b32a}|Id=ACPI\\PNP0C0A\\1|DeviceDesc=Microsoft ACPI-Compliant Control Method Battery|Mfg=Microsoft|Service=CmBatt\n");
            string bios = Path.Combine(dir, "bios.txt");
            File.WriteAllLines(bios, File.ReadAllLines(bios).Select(l => l.StartsWith("AssetTag=") ? "AssetTag=" + assetTag : l));
            // Replaces the battery file; the test expects DesignCapacity 48000 to show as
            // "48000mAh" in the Summary rows.
            File.WriteAllText(Path.Combine(dir, "wmi", "root", "cimv2", "Win32_Battery.txt"), "DeviceID=BAT0\nDesignCapacity:uint32=48000\nChemistry:uint16=6\n");
        }

        [Fact]
        public void PagesListWhatTheModelReadWithTheRegistryEntries()
        {
            Machine.Create();
            Computer computer = Machine.ReadyComputer();
            try
            {
                // Under Additional Info the value's name becomes a row label and its data the
                // row's text, as the Summary asserts below show.
                using (RegistryKey extra = Registry.LocalMachine.CreateSubKey(PluginKey + @"\Additional Info\0\0\en"))
                    extra.SetValue("Service contract", "SC-0042");
                // Mono's registry gives key names back in lower case, as Windows may: ProductName names a resource.
                using (RegistryKey over = Registry.LocalMachine.CreateSubKey(PluginKey + @"\Override Info\0\ProductName"))
                    over.SetValue("en", "EX-1000 (replaced)");
                // Under Override Info, this path replaces the English text of one memory slot's
                // size on the Memory page.
                using (RegistryKey over = Registry.LocalMachine.CreateSubKey(PluginKey + @"\Override Info\2\Slot\1\Size"))
                    over.SetValue("en", "8 GB (replaced)");
                using (Form host = new Form())
                {
                    SysInfoViewEx view = Open(host, computer);
                    string[] summary = Rows(view);
                    Assert.Contains("Intel(R) Core(TM) i5-4460 CPU @ 3.20GHz", summary);
                    Assert.Contains("HL-DT-ST DVDRAM GH24NSD1", summary);
                    Assert.Contains("R01-A3", summary);
                    Assert.Contains("Service contract", summary);
                    Assert.Contains("SC-0042", summary);
                    Assert.Contains("EX-1000 (replaced)", summary);
                    // A desktop has no asset tag to show or edit.
                    Assert.All(new[] { "assetTagBtn", "assetTaglabel", "assetTagValueLabel" }, name => Assert.False(view.Controls.Find(name, true).Single().Visible));

                    ShowPage(view, SysInfoPage.PROCESSOR);
                    Assert.Contains("Data Cache 32 KB x 4", Rows(view));
                    ShowPage(view, SysInfoPage.MEMORY);
                    Assert.Contains("8 GB (replaced)", Rows(view));
                    Assert.Contains(Rows(view), row => row.Contains("DDR3"));
                    ShowPage(view, SysInfoPage.NETWORK);
                    Assert.Contains("Realtek PCIe GBE Family Controller", Rows(view));
                }
            }
            finally
            {
                // DeleteSubKeyTree with false ignores missing keys, so cleanup also runs when
                // setup stopped partway.
                Registry.LocalMachine.DeleteSubKeyTree(PluginKey + @"\Additional Info", false);
                Registry.LocalMachine.DeleteSubKeyTree(PluginKey + @"\Override Info", false);
            }
        }

        [Fact]
        public void AnInvalidAssetTagGivesTheRetryMessageAndAValidOneIsWrittenToTheBios()
        {
            string dir = Machine.Create();
            MakeNotebook(dir, "");
            Computer computer = Machine.ReadyComputer();
            string retryMessage = null;
            using (Form host = new Form())
            {
                SysInfoViewEx view = Open(host, computer);
                Button edit = Named(view, "assetTagBtn");
                Assert.True(edit.Visible);
                Assert.Contains("48000mAh, LI-ION", Rows(view));
                // The three steps answer the three dialogs in turn: enter a tag that is refused,
                // press Retry on the message that follows, then enter a tag that is accepted.
                using (Drive(
                    d => { All(d).OfType<TextBox>().Single().Text = "AB 12!"; Labelled(d, "OK").PerformClick(); },
                    d => { retryMessage = All(d).OfType<Label>().Select(l => l.Text).First(t => t.Length > 10); Labelled(d, "Retry").PerformClick(); },
                    d => { All(d).OfType<TextBox>().Single().Text = "AB-12/34"; Labelled(d, "OK").PerformClick(); }))
                {
                    // PerformClick returns only after the dialogs it opens have closed, so the
                    // timer must be running before this call.
                    edit.PerformClick();
                }
                Assert.NotNull(retryMessage);
                Assert.Contains("AssetTag=AB-12/34", File.ReadAllLines(Path.Combine(dir, "bios.txt")));
                Assert.Equal("AB-12/34", view.AssetTag);
                // Once a valid tag is written, the edit button is hidden.
                Assert.False(edit.Visible);

                // Another window writes a tag through the model, whose update reaches this page.
                new Thread(() => computer.BIOS.AssetTag = "CD-56").Start();
                // The update comes from another thread, so the loop pumps messages until the view
                // shows it, for about 5 seconds at most.
                for (int i = 0; i < 100 && view.AssetTag != "CD-56"; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.Equal("CD-56", view.AssetTag);
            }
        }

        [Fact]
        public void ExportSavesTheRowsOfThePageToATextFile()
        {
            string dir = Machine.Create();
            Computer computer = Machine.ReadyComputer();
            string file = Path.Combine(dir, "summary.txt");
            using (Form host = new Form())
            {
                SysInfoViewEx view = Open(host, computer);
                // The save dialog's editable combo box takes the full path, and pressing Save
                // writes the rows there.
                using (Drive(d => { All(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Labelled(d, "Save").PerformClick(); }))
                {
                    Named(view, "exportBtn").PerformClick();
                }
                string[] lines = File.ReadAllLines(file);
                // The file starts with the page name, followed by rows indented by four spaces.
                Assert.Equal("Summary", lines[0]);
                Assert.Contains("    Intel(R) Core(TM) i5-4460 CPU @ 3.20GHz", lines);
            }
        }

        [Fact]
        public void PrintGoesOnToANewPageWhereTheRowsReachTheBottomMargin()
        {
            Machine.Create();
            Computer computer = Machine.ReadyComputer();
            using (Form host = new Form())
            using (System.Drawing.Bitmap paper = new System.Drawing.Bitmap(850, 1100))
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(paper))
            {
                SysInfoViewEx view = Open(host, computer);
                // The print handler is private, so it is found by reflection and called with a
                // null sender.
                MethodInfo printPage = typeof(SysInfoViewEx).GetMethod("printDocument_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance);
                int pages = 0;
                System.Drawing.Printing.PrintPageEventArgs page;
                do
                {
                    // Each page gets a fresh event argument; the margin rectangle (100, 100, 650,
                    // 100) ends at y = 200, and the 100-page cap turns a HasMorePages that never
                    // clears into a failed InRange.
                    page = new System.Drawing.Printing.PrintPageEventArgs(graphics, new System.Drawing.Rectangle(100, 100, 650, 100),
                        new System.Drawing.Rectangle(0, 0, 850, 1100), null);
                    printPage.Invoke(view, new object[] { null, page });
                    pages++;
                } while (page.HasMorePages && pages < 100);
                // The Summary rows do not fit above a bottom margin at 200, and every page ends.
                Assert.InRange(pages, 2, 99);
            }
        }

        [Fact]
        public void ViewNetworkConnectionsRunsTheNetworkConnectionsCommand()
        {
            string dir = Machine.Create();
            Computer computer = Machine.ReadyComputer();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The helper folder goes first on PATH, joined with ":" as on Unix; the command found
            // there writes its arguments to netconnections.log in the machine folder.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "netconnections")) + ":" + path);
            try
            {
                using (Form host = new Form())
                {
                    SysInfoViewEx view = Open(host, computer);
                    ShowPage(view, SysInfoPage.NETWORK);
                    Named(view, "networkBtn").PerformClick();
                    string log = Path.Combine(dir, "netconnections.log");
                    // The command may finish after the click returns, so the test waits up to
                    // about 10 seconds for the log file to appear.
                    for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
                    Assert.Equal("shell32.dll,Control_RunDLL ncpa.cpl", File.ReadAllText(log).Trim());
                }
            }
            finally
            {
                // PATH is restored even when an assert fails, since other tests build their own
                // PATH from it.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
