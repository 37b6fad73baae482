/*
 * Sets common properties on Windows Forms controls from any thread, and caches the display DPI and
 * UI theme settings. Each Update method returns at once for a null control. Otherwise it sets the
 * property directly, or, when called from a thread other than the one owning the control's handle,
 * marshals the setter through Control.Invoke and waits for it. The two Configure properties read
 * their setting from eAPHelper on first use and replace an unknown result with a default. They
 * keep the result in a static field, so later changes are not picked up.
 */
using System.Windows.Forms;
using Framework.UIComponent;
using Framework.Library.Enum;
using Framework.Utility;

namespace eSettings.Library
{
    public class ConstDef
    {
        /// <summary>
        /// Registry path of this plugin's settings; the hive it lives under is chosen by whoever
        /// opens it.
        /// </summary>
        public const string eSettingsRegistry = "SOFTWARE\\Alririo\\Empowering Technology 3.0\\Framework\\Plugins\\eSettings";
    }

    public static class Helper
    {
        static UIStyle uiStyle = UIStyle.UIStyleUnknow;
        static DPISetting dpiSetting = DPISetting.DPIUnknown;

        /// <summary>
        /// Public mutable flag shared by every user of Helper; nothing in this class reads it.
        /// </summary>
        public static bool isNB = true;

        private delegate void updateStringDelegate(Control control, string text);
        /// <summary>
        /// The delegate instance is created once and reused for every marshaled call.
        /// </summary>
        private static updateStringDelegate updateStringHandler = new updateStringDelegate(updateStringProc);
        private static void updateStringProc(Control control, string text)
        {
            control.Text = text;
        }
        /// <summary>
        /// Being an extension method, this can be called as control.UpdateString(text).
        /// </summary>
        public static void UpdateString(this Control control, string text)
        {
            if (control == null)
                return;
            
            if (control.InvokeRequired == true)
            {
                // Invoke blocks until the owning thread has run the setter, so the text is already
                // set when this returns.
                control.Invoke(updateStringHandler, new object[] { control, text});
            }
            else
            {
                updateStringProc(control, text);
            }
        }

        private delegate void updateEnabledDelegate(Control control, bool state);
        private static updateEnabledDelegate updateEnabledHandler = new updateEnabledDelegate(updateEnabledProc);
        private static void updateEnabledProc(Control control, bool state)
        {
            control.Enabled = state;    
        }
        public static void UpdateEnabled(this Control control, bool state)
        {
            if (control == null)
                return;
            if (control.InvokeRequired == true)
            {
                control.Invoke(updateEnabledHandler, new object[] { control, state});
            }
            else
            {
                updateEnabledProc(control, state);
            }
        }

        private delegate void updateVisibleDelegate(Control control, bool state);
        private static updateVisibleDelegate updateVisibleHandler = new updateVisibleDelegate(updateVisibleProc);
        private static void updateVisibleProc(Control control, bool state)
        {
            if (control != null)
            {
                control.Visible = state;
            }
        }
        /// <summary>
        /// Unlike UpdateString and UpdateEnabled, this is not an extension method.
        /// </summary>
        public static void UpdateVisible(Control control, bool state)
        {
            if (control == null)
                return;

            if (control.InvokeRequired == true)
            {
                control.Invoke(updateVisibleHandler, new object[] { control, state });
            }
            else
            {
                updateVisibleProc(control, state);
            }
        }

        private delegate void updateCheckedDelegate(Control control, bool checkedState);
        private static updateCheckedDelegate OnUpdateCheckedState = new updateCheckedDelegate(updateCheckedProc);
        /// <summary>
        /// Only Framework.UIComponent.CheckBox instances are changed, and any other control is
        /// ignored. The cast selects the Checked property of the Windows Forms base class.
        /// </summary>
        private static void updateCheckedProc(Control control, bool checkedState)
        {
            Framework.UIComponent.CheckBox c = control as Framework.UIComponent.CheckBox;
            if (c != null)
            {
                ((System.Windows.Forms.CheckBox)c).Checked = checkedState;
            }
        }
        public static void UpdateCheckedState(Control control, bool checkedState)
        {
            if (control == null)
                return;

            if (control.InvokeRequired == true)
            {
                control.Invoke(OnUpdateCheckedState, new object[] { control, checkedState });
            }
            else
            {
                updateCheckedProc(control, checkedState);
            }
        }

        /// <summary>
        /// The eAPHelper query runs only until a known value is cached. An unknown result becomes
        /// DPINormal and is stored, so it is not queried again.
        /// </summary>
        public static DPISetting ConfigureDPISetting
        {
            get
            {
                if (dpiSetting == DPISetting.DPIUnknown)
                {
                    dpiSetting = eAPHelper.GetDPISetting();
                    if (dpiSetting == DPISetting.DPIUnknown)
                    {
                        dpiSetting = DPISetting.DPINormal;
                    }
                }
                return dpiSetting;
            }
        }

        /// <summary>
        /// Uses the same caching as ConfigureDPISetting, with UIStyleDefault as the fallback.
        /// </summary>
        public static UIStyle ConfigureUIStyle
        {
            get
            {
                if (uiStyle == UIStyle.UIStyleUnknow)
                {
                    uiStyle = eAPHelper.GetCurrentUITheme();
                    if (uiStyle == UIStyle.UIStyleUnknow)
                    {
                        uiStyle = UIStyle.UIStyleDefault;
                    }
                }
                return uiStyle;
            }
        }

    }
}
