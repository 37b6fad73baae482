using System.Windows.Forms;
using log4net;

namespace eSettings.View
{
    /// <summary>
    /// The Common class is used, as there are UI updates that need to occur on the UI thread.
    /// </summary>
    public class Common
    {
        #region UpdateString

        // Method pointer for updating a controls string on another thread
        private delegate void updateStringDelegate(Control control, string str);

        // Method calls the control to set its text
        private static void updateStringProc(Control control, string str)
        {
            if (control != null)
            {
                control.Text = str;
            }
        }

        // Update handler
        private static readonly updateStringDelegate updateStringHandler = new updateStringDelegate(Common.updateStringProc);

        // Check if handler needs to be invoked
        public static void UpdateString(Control control, string str)
        {
            if (control != null)
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(updateStringHandler, new object[] { control, str });
                }
                else
                {
                    updateStringProc(control, str);
                }
            }
        }

        #endregion UpdateString

        #region UpdateEnabled

        private delegate void updateEnabledDelegate(Control control, bool state);
        private static void updateEnabledProc(Control control, bool state)
        {
            if (control != null)
            {
                control.Enabled = state;
            }
        }
        private static readonly updateEnabledDelegate updateEnabledHandler = new updateEnabledDelegate(Common.updateEnabledProc);
        // Check if handler needs to be invoked
        public static void UpdateEnabled(Control control, bool state)
        {
            if (control != null)
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(updateEnabledHandler, new object[] { control, state });
                }
                else
                {
                    updateEnabledProc(control, state);
                }
            }
        }

        #endregion Enabled

        #region Visible

        private delegate void updateVisibleDelegate(Control control, bool state);
        private static void updateVisibleProc(Control control, bool state)
        {
            if (control != null)
            {
                control.Visible = state;
            }
        }
        private static readonly updateVisibleDelegate updateVisibleHandler = new updateVisibleDelegate(Common.updateVisibleProc);
        // Check if handler needs to be invoked
        public static void UpdateVisible(Control control, bool state)
        {
            if (control != null)
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(updateVisibleHandler, new object[] { control, state });
                }
                else
                {
                    updateVisibleProc(control, state);
                }
            }
        }

        #endregion Visible

    }
}
