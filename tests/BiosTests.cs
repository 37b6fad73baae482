/*
 * Drives MainView and its MainViewPresenter end to end. Each test builds a fresh machine folder,
 * optionally edits its text files, shows the view in a host form, works its controls, and then
 * reads bios.txt back to check what the presenter wrote. Modal dialogs are answered by Dialogs,
 * whose Windows Forms timer keeps ticking inside their modal loops and runs one scripted step for
 * each newly opened dialog, recording what it saw. Drag moves the real X pointer from a background
 * thread, and Until pumps messages while polling for a result. The machine collection makes xUnit
 * run these tests one at a time with the collection's other tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using eSettings.Model.Computer;
using eSettings.Presenter;
using eSettings.View;
using eSettings.View.Dialogs;
using Xunit;

namespace eSettings.Tests
{
    /// <summary>Boot options, BIOS passwords and LanScope, driven through MainView and its presenter.</summary>
    [Collection("machine")]
    public class BiosTests
    {
        // Two battery-class devices (AC adapter and battery) make the model treat the machine as a notebook.
        const string Batteries = "Class={72631e54-78a4-11d0-bcf7-00aa00b7b32a}|Id=ACPI\\ACPI0003\\0|DeviceDesc=Microsoft AC Adapter|Mfg=Microsoft|Driver={72631e54-78a4-11d0-bcf7-00aa00b7b32a}\\0000|Service=\n"
            + "Class={72631e54-78a4-11d0-bcf7-00aa00b7b32a}|Id=ACPI\\PNP0C0A\\1|DeviceDesc=Microsoft ACPI-Compliant Control Method Battery|Mfg=Microsoft|Driver={72631e54-78a4-11d0-bcf7-00aa00b7b32a}\\0001|Service=CmBatt\n";

        /// <summary>Answers the modal dialogs, one step for each newly topmost one, from a timer ticking in their modal loops.</summary>
        class Dialogs : IDisposable
        {
            /// <summary>
            /// Holds the scripted answers in order; one is dequeued for each new topmost modal
            /// dialog until the queue is empty, after which Rest is used.
            /// </summary>
            readonly Queue<Action<Form>> steps;
            /// <summary>Answers the dialogs that come after the steps, if set.</summary>
            public Action<Form> Rest;
            /// <summary>
            /// This is a Windows Forms timer, so Tick runs on the UI thread through the message
            /// loop. That loop also runs inside a ShowDialog call, which is why the timer can
            /// answer a dialog that blocks the test's own click.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 100 };
            /// <summary>
            /// Holds the dialog most recently answered, so that a dialog which is still open while
            /// its step runs is not answered twice. A dialog that is reopened is a new Form and
            /// counts as new.
            /// </summary>
            Form last;
            /// <summary>
            /// Records each answered dialog in order: an InfoMessageBox adds its message, any other
            /// form adds its type name. The tests compare this list with the exact expected
            /// sequence.
            /// </summary>
            public readonly List<string> Seen = new List<string>();

            public Dialogs(params Action<Form>[] steps)
            {
                this.steps = new Queue<Action<Form>>(steps);
                timer.Tick += delegate
                {
                    // Takes the last visible modal form in Application.OpenForms as the dialog
                    // currently on top.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    // Does nothing when no modal dialog is open, when the top dialog was already
                    // handled, or when no steps are left and Rest is null.
                    if (top == null || top == last || (this.steps.Count == 0 && Rest == null)) return;
                    last = top;
                    InfoMessageBox box = top as InfoMessageBox;
                    Seen.Add(box != null ? box.Message : top.GetType().Name);
                    Action<Form> step = this.steps.Count > 0 ? this.steps.Dequeue() : Rest;
                    // Run after the tick returns: a click may open a nested modal loop, where this timer must tick again.
                    top.BeginInvoke((Action)(() => step(top)));
                };
                timer.Start();
            }

            public void Dispose() { timer.Dispose(); }
        }

        /// <summary>
        /// Searches depth first in Controls order, testing each child before its descendants, and
        /// returns null if nothing matches. A child of type T whose name differs is still searched
        /// into.
        /// </summary>
        static T Find<T>(Control root, string name = null) where T : Control
        {
            return root.Controls.Cast<Control>().Select(c => (c is T && (name == null || c.Name == name)) ? (T)c : Find<T>(c, name)).FirstOrDefault(c => c != null);
        }

        /// <summary>Types field=value pairs into the dialog's text boxes, then clicks the button with that text.</summary>
        static Action<Form> Press(string button, params string[] fields)
        {
            // Each field is given as "name=text", where the text box's Name comes before the first
            // '='.
            return f =>
            {
                foreach (string field in fields)
                    Find<TextBox>(f, field.Split('=')[0]).Text = field.Split('=')[1];
                // Locates the first button in the dialog and then searches that button's siblings,
                // so every dialog button must share one parent. First throws if no visible button
                // has the given text, which fails the step.
                Find<System.Windows.Forms.Button>(f).Parent.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text == button && b.Visible).PerformClick();
            };
        }

        /// <summary>
        /// Returns the text after "key=" on the first line of bios.txt that starts with it, for
        /// example "0" for the line "FastBoot=0" and "" for "UserPassword=". First throws if no
        /// line has the key.
        /// </summary>
        static string Bios(string dir, string key)
        {
            return File.ReadAllLines(Path.Combine(dir, "bios.txt")).First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);
        }

        /// <summary>
        /// Polls at most 100 times, 50 ms apart, which is about 5 seconds, pumping messages between
        /// polls. It returns silently on timeout, so the assertion that follows reports the
        /// failure.
        /// </summary>
        static void Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern int XFlush(IntPtr display);
        [DllImport("libXtst.so.6")] static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, ulong delay);
        [DllImport("libXtst.so.6")] static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, ulong delay);

        /// <summary>Drags with the X server's pointer from one screen point to another, from a thread of its own:
        /// the UI thread stays in the drag's loop until the button is released.</summary>
        static void Drag(Point from, Point to)
        {
            // The X display is opened on this thread and used only from it.
            new System.Threading.Thread(() =>
            {
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                // Screen -1 makes XTest use the current screen. Button 1 is the left button.
                XTestFakeMotionEvent(display, -1, from.X, from.Y, 0);
                XTestFakeButtonEvent(display, 1, true, 0);
                XFlush(display);
                for (int i = 1; i <= 10; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    // Moves in ten integer steps along Y only. For example, with ItemHeight 16,
                    // dragging from y 56 to y 8 puts step 5 at 56 + (-48 * 5 / 10) = 32.
                    XTestFakeMotionEvent(display, -1, from.X, from.Y + (to.Y - from.Y) * i / 10, 0);
                    XFlush(display);
                }
                // The pause before release gives the list time to select the row under the pointer
                // before the drop.
                System.Threading.Thread.Sleep(300);
                XTestFakeButtonEvent(display, 1, false, 0);
                XFlush(display);
            }) { IsBackground = true }.Start();
        }

        /// <summary>Shows MainView with its presenter on a fresh machine, edited first by edit.</summary>
        static MainView Open(Form host, out string dir, Action<string> edit = null)
        {
            dir = Machine.Create();
            // The edit runs before ReadyComputer so that the model reads the edited files.
            if (edit != null) edit(dir);
            Computer computer = Machine.ReadyComputer();
            MainView main = new MainView();
            host.Size = new Size(900, 700);
            host.Controls.Add(main);
            host.Show();
            new MainViewPresenter(main, computer);
            // Processes the messages queued by Show and the presenter's setup before the test
            // touches the controls.
            Application.DoEvents();
            return main;
        }

        [Fact]
        public void BootOrderMovesByButtonsAndDragAndFastBootTogglesOnANotebook()
        {
            using (Form host = new Form())
            {
                string dir;
                MainView main = Open(host, out dir, d =>
                {
                    File.AppendAllText(Path.Combine(d, "devices.txt"), Batteries);
                    // Starting with FastBoot=1 lets the test see the check box checked and then
                    // clear it.
                    File.WriteAllText(Path.Combine(d, "bios.txt"), File.ReadAllText(Path.Combine(d, "bios.txt")).Replace("FastBoot=0", "FastBoot=1"));
                });
                main.SelectedIndex = 1;
                BootOptionsView view = Find<BootOptionsView>(main);
                ListBox list = Find<ListBox>(view, "listBox");
                CheckBox fastBoot = Find<CheckBox>(view, "fastBootCheckBox");
                // These are the entries from the fresh machine's bios.txt, in boot order.
                Assert.Equal(new[] { "Hard Drive", "IDE CD ROM", "USB Hard Drive", "Network Boot Slot" }, list.Items.Cast<string>());
                Assert.True(main.IsNB);
                Assert.True(fastBoot.Visible && fastBoot.Checked);

                // Down, up and down again leave Hard Drive in row 1, giving IDE CD ROM, Hard
                // Drive, USB Hard Drive and Network Boot Slot. The drag then moves Network Boot
                // Slot to row 0, giving the order asserted below.
                list.SelectedIndex = 0;
                Find<Framework.UIComponent.ImageButton>(view, "downImageButton").PerformClick();
                Find<Framework.UIComponent.ImageButton>(view, "upImageButton").PerformClick();
                Find<Framework.UIComponent.ImageButton>(view, "downImageButton").PerformClick();
                // Drag the last entry (network) onto the first row with the pointer: the list selects the row under it on the way.
                Drag(list.PointToScreen(new Point(5, list.ItemHeight * 7 / 2)), list.PointToScreen(new Point(5, list.ItemHeight / 2)));
                // The drop is handled on the UI thread while the drag thread is still running, so
                // the test pumps messages until bios.txt changes.
                Until(() => Bios(dir, "BootOrder") == "7,2,1,10");
                Assert.Equal("7,2,1,10", Bios(dir, "BootOrder"));
                Assert.Equal(new[] { "Network Boot Slot", "IDE CD ROM", "Hard Drive", "USB Hard Drive" }, list.Items.Cast<string>());

                fastBoot.Checked = false;
                // The file is checked right after setting Checked, which relies on the write
                // happening during the Checked setter's event.
                Assert.Equal("0", Bios(dir, "FastBoot"));
            }
        }

        [Fact]
        public void PasswordsAreCreatedChangedAndRemovedAndTheButtonsFollow()
        {
            using (Form host = new Form())
            {
                string dir;
                MainView main = Open(host, out dir);
                main.SelectedIndex = 2;
                BIOSPasswordsView view = Find<BIOSPasswordsView>(main);
                Func<string, Framework.UIComponent.Button> button = name => Find<Framework.UIComponent.Button>(view, name);
                // With no supervisor password, supervisor Remove and user Create start disabled.
                Assert.False(button("supervisorRemoveBtn").Enabled || button("userCreateBtn").Enabled);

                // Each created or changed password takes two steps: fill in and accept the
                // password dialog, then confirm the info box that follows.
                using (Dialogs dialogs = new Dialogs(
                    Press("OK", "newPasswordTextBox=sup1", "confirmPasswordTextBox=sup1"), Press("OK"),
                    Press("OK", "newPasswordTextBox=usr1", "confirmPasswordTextBox=usr1"), Press("OK"),
                    Press("OK", "originalPasswordTextBox=sup1", "newPasswordTextBox=sup2", "confirmPasswordTextBox=sup2"), Press("OK")))
                {
                    // PerformClick returns only after the dialogs it opened have been answered and
                    // closed, so the file and the buttons can be checked right after it.
                    button("supervisorCreateBtn").PerformClick();
                    Assert.Equal("sup1", Bios(dir, "SupervisorPassword"));
                    Assert.True(button("supervisorRemoveBtn").Enabled && button("userCreateBtn").Enabled && !button("userRemoveBtn").Enabled);
                    Assert.Equal("Change", button("supervisorCreateBtn").Text);
                    button("userCreateBtn").PerformClick();
                    Assert.Equal("usr1", Bios(dir, "UserPassword"));
                    Assert.True(button("userRemoveBtn").Enabled);
                    button("supervisorCreateBtn").PerformClick();
                    Assert.Equal("sup2", Bios(dir, "SupervisorPassword"));
                    Assert.Equal(new[] { "CreatePasswordDialog", "The password has been created.", "CreatePasswordDialog", "The password has been created.",
                        "ChangePasswordDialog", "The password has been changed." }, dialogs.Seen);
                }

                // Removing the supervisor password removes the user password too.
                using (Dialogs dialogs = new Dialogs(Press("OK", "enterPasswordTextBox=sup2"), Press("OK")))
                    button("supervisorRemoveBtn").PerformClick();
                Assert.Equal("", Bios(dir, "SupervisorPassword"));
                Assert.Equal("", Bios(dir, "UserPassword"));
                Assert.False(button("supervisorRemoveBtn").Enabled || button("userCreateBtn").Enabled || button("userRemoveBtn").Enabled);
                Assert.Equal("Create", button("supervisorCreateBtn").Text);
            }
        }

        [Fact]
        public void MismatchWrongPasswordAndInvalidPasswordsAskToRetry()
        {
            using (Form host = new Form())
            {
                string dir;
                // Seeding supervisor password sup1 enables the user Create, supervisor Change and
                // supervisor Remove buttons.
                MainView main = Open(host, out dir, d => File.WriteAllText(Path.Combine(d, "bios.txt"),
                    File.ReadAllText(Path.Combine(d, "bios.txt")).Replace("SupervisorPassword=", "SupervisorPassword=sup1")));
                main.SelectedIndex = 2;
                BIOSPasswordsView view = Find<BIOSPasswordsView>(main);
                Func<string, Framework.UIComponent.Button> button = name => Find<Framework.UIComponent.Button>(view, name);

                // Create the user password: a mismatch, retried; then a too long and an invalid password, each retried.
                using (Dialogs dialogs = new Dialogs(
                    Press("OK", "newPasswordTextBox=abc", "confirmPasswordTextBox=abd"), Press("Retry"),
                    Press("OK", "newPasswordTextBox=abcdefghi", "confirmPasswordTextBox=abcdefghi"), Press("Retry"),
                    Press("OK", "newPasswordTextBox=ab c", "confirmPasswordTextBox=ab c"), Press("Cancel")))
                {
                    button("userCreateBtn").PerformClick();
                    Assert.Equal(new[] { "CreatePasswordDialog", "New password does not match the Confirm password.", "CreatePasswordDialog",
                        "The password must be 1 to 8 characters long.", "CreatePasswordDialog", "The password contains an invalid character." }, dialogs.Seen);
                }
                Assert.Equal("", Bios(dir, "UserPassword"));

                // Change and remove with a wrong current password: retried, then cancelled.
                using (Dialogs dialogs = new Dialogs(
                    Press("OK", "originalPasswordTextBox=nope", "newPasswordTextBox=x", "confirmPasswordTextBox=x"), Press("Retry"),
                    Press("Cancel"),
                    Press("OK", "enterPasswordTextBox=nope"), Press("Retry"), Press("OK", "enterPasswordTextBox=sup1"), Press("OK")))
                {
                    button("supervisorCreateBtn").PerformClick();
                    Assert.Equal("sup1", Bios(dir, "SupervisorPassword"));
                    button("supervisorRemoveBtn").PerformClick();
                    Assert.Equal(new[] { "ChangePasswordDialog", "Wrong password.", "ChangePasswordDialog",
                        "RemovePasswordDialog", "Wrong password.", "RemovePasswordDialog", "The password has been removed." }, dialogs.Seen);
                }
                Assert.Equal("", Bios(dir, "SupervisorPassword"));
            }
        }

        [Fact]
        public void OnAManagedMachineTheBiosAndMonitoringTabsWarnAndReturnToTheFirst()
        {
            // The LanScope check timers of the presenters of earlier tests read this machine too and may warn as well.
            using (Form host = new Form())
            using (Dialogs dialogs = new Dialogs { Rest = Press("OK") })
            {
                string dir;
                // Marking the machine as managed makes the presenter refuse every tab but the
                // first.
                MainView main = Open(host, out dir, d => File.WriteAllText(Path.Combine(d, "lanscope.txt"), "Managed=1\n"));
                foreach (int tab in new[] { 1, 2, 3 })
                {
                    main.SelectedIndex = tab;
                    // The selection is back on tab 0 as soon as the setter returns, after the
                    // warning dialog has been answered.
                    Assert.Equal(0, main.SelectedIndex);
                }
                Assert.True(dialogs.Seen.Count >= 3);
                Assert.All(dialogs.Seen, m => Assert.Equal("eSetting has been disabled by the system administrator.", m));
                // The refused tabs never create their views.
                Assert.Null(Find<BootOptionsView>(main));
                Assert.Null(Find<BIOSPasswordsView>(main));
            }
        }
    }
}
