/*
 * Creates one of each of four screens, hosts the non-Form ones in a temporary form and shows the
 * dialog on its own, then checks that expected captions appear in their control trees and that all
 * four have a nonzero size.
 */
using System.Linq;
using System.Windows.Forms;
using eSettings.View;
using eSettings.View.Dialogs;
using eSettings.View.MonitoringUserControl;
using Xunit;

namespace eSettings.Tests
{
    public class ViewTests
    {
        /// <summary>
        /// Gathers the control's own Text, then every descendant's, depth-first, so captions nested
        /// inside panels are found.
        /// </summary>
        static string[] Texts(Control control)
        {
            return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts)).ToArray();
        }

        [Fact]
        public void EachKindOfScreenOpensWithItsTexts()
        {
            Control[] screens = { new MainView(), new BIOSPasswordsView(), new ThermalUserCtrl(), new CreatePasswordDialog() };
            using (Form host = new Form())
            {
                // WinForms rejects a top-level Form as a child control, so the dialog is skipped
                // here.
                foreach (Control screen in screens.Where(s => !(s is Form))) host.Controls.Add(screen);
                host.Show();
                // The cast depends on array order: index 3 holds the dialog.
                Form dialog = (Form)screens[3];
                dialog.Show();
                // Processes pending window messages so the screens are laid out before the checks.
                Application.DoEvents();
                Assert.Contains("System Information", Texts(screens[0]));
                Assert.Contains("Create Password", Texts(dialog));
                Assert.All(screens, s => Assert.True(s.Width > 0 && s.Height > 0));
                dialog.Close();
            }
        }
    }
}
