/*
 * Looks up the monitoring bitmaps that match the current UI theme and screen scaling, all from one
 * embedded resource set. Each bitmap property builds a resource key from a fixed name plus a
 * prefix, then asks the shared ResourceManager for that object under the optional Culture override
 * and casts it to Bitmap. The theme and DPI values are read from eAPHelper once, on first use, and
 * stay in static fields for the life of the process, so later changes to either are not picked up.
 * The six icons FanSpeed through Temperature use a theme-plus-DPI key. Every other bitmap uses a
 * DPI-only key that both themes share.
 */
namespace eSettings.View {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [DebuggerNonUserCode()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Alririo.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.1")]
    public sealed class MonitoringViewResource {
        
        /// <summary>
        /// Backing field for ResourceManager; it stays null until the first property read creates
        /// it.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        /// Culture passed to every lookup; while it is null, ResourceManager falls back to the
        /// calling thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        /// <summary>
        /// Private constructor: the class exposes only static members, so no instance is ever
        /// created.
        /// </summary>
        private MonitoringViewResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created on first access and reused after that. The base name must match the
                // embedded .resources name in this assembly, or every bitmap lookup throws
                // MissingManifestResourceException.
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("eSettings.View.MonitoringViewResource", typeof(MonitoringViewResource).Assembly);
                    _resourceManager = temp;
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            // A new value applies to all later lookups from every bitmap property, because each
            // one passes _resourceCulture.
            set {
                _resourceCulture = value;
            }
        }

        /// <summary>
        /// Cached theme token, "Commercial" or "Consumer"; it stays null until UIStyle is first
        /// read.
        /// </summary>
        private static string uiStyle;
        private static string UIStyle {
            get {
                if (uiStyle == null) {
                    // Any theme other than Commercial maps to "Consumer", so a further theme value
                    // would get the Consumer images.
                    uiStyle = (Framework.Library.Enum.UIStyle.Commercial == Framework.Utility.eAPHelper.GetCurrentUITheme() ? "Commercial" : "Consumer");
                }
                return uiStyle;
            }
        }

        /// <summary>
        /// Cached scaling token; it stays null until DPISetting is first read.
        /// </summary>
        private static string dpiSetting;
        private static string DPISetting {
            get {
                if (dpiSetting == null) {
                    // Only D120 has its own images; every other DPI value, larger ones included,
                    // gets the "D96" set.
                    dpiSetting = (Framework.Library.Enum.DPISetting.D120 == Framework.Utility.eAPHelper.GetDPISetting() ? "D120" : "D96");
                }
                return dpiSetting;
            }
        }

        /// <summary>
        /// Cached combined prefix, built from the two cached tokens, so it is computed at most
        /// once.
        /// </summary>
        private static string prepend;
        private static string Prepend {
            get {
                if (prepend == null) {
                    // For the Consumer theme at D96 this yields "Consumer_D96_", which ends with
                    // an underscore.
                    prepend = string.Format("{0}_{1}_", UIStyle, DPISetting);
                }
                return prepend;
            }
        }

        public static System.Drawing.Bitmap FanSpeed {
            get {
                // Uses the theme-plus-DPI scheme: with the prefix "Consumer_D96_" and the
                // separator that switchResObj adds, this asks for "Consumer_D96__FanSpeed".
                object obj = ResourceManager.GetObject(switchResObj("FanSpeed"), _resourceCulture);
                // If the key is missing, GetObject returns null and the cast passes that null
                // through; an object under the key that is not a bitmap makes the cast throw
                // InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap HardDrive {
            get {
                object obj = ResourceManager.GetObject(switchResObj("HardDrive"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Memory {
            get {
                object obj = ResourceManager.GetObject(switchResObj("Memory"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Network {
            get {
                object obj = ResourceManager.GetObject(switchResObj("Network"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PowerSupply {
            get {
                object obj = ResourceManager.GetObject(switchResObj("PowerSupply"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Last of the theme-dependent icons; each one needs a resource for every theme and DPI
        /// pair, four keys in all.
        /// </summary>
        public static System.Drawing.Bitmap Temperature {
            get {
                object obj = ResourceManager.GetObject(switchResObj("Temperature"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AvailHdPic {
            get {
                // DPI-only key, independent of the theme: at D120 this asks for
                // "D120__AvailHdPic", so one image serves both themes.
                object obj = ResourceManager.GetObject(switchResObjDPISetting("AvailHdPic"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FunctionBG {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("FunctionBG"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FunctionImageButtonBG {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("FunctionImageButtonBG"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FunctionMonitoringSelectedLabelBG {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("FunctionMonitoringSelectedLabelBG"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FunctionMonitoringUnselectedLabelBG {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("FunctionMonitoringUnselectedLabelBG"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// HDDUserCtrl tiles this image as the brush that fills the available-space slice of its
        /// usage pie.
        /// </summary>
        public static System.Drawing.Bitmap HdBg_Avail {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("HdBg_Avail"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// HDDUserCtrl shows this as the base image under the pie, so any area the pie slice leaves
        /// uncovered shows as used space.
        /// </summary>
        public static System.Drawing.Bitmap HdBg_Used {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("HdBg_Used"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Hovered, Normal and Pressed form one three-state set per icon; each state needs its own
        /// key for both DPI prefixes.
        /// </summary>
        public static System.Drawing.Bitmap HDDIconHovered {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("HDDIconHovered"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap HDDIconNormal {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("HDDIconNormal"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap HDDIconPressed {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("HDDIconPressed"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Index {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("Index"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The three indicationG, indicationR and indicationY images share the DPI-only scheme, so
        /// each needs a "D96__" and a "D120__" entry.
        /// </summary>
        public static System.Drawing.Bitmap indicationG {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("indicationG"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap indicationR {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("indicationR"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap indicationY {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("indicationY"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MemoryIconHovered {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("MemoryIconHovered"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MemoryIconNormal {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("MemoryIconNormal"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MemoryIconPressed {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("MemoryIconPressed"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MonitoringIconHovered {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("MonitoringIconHovered"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MonitoringIconNormal {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("MonitoringIconNormal"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MonitoringIconPressed {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("MonitoringIconPressed"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NetworkIconHovered {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("NetworkIconHovered"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NetworkIconNormal {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("NetworkIconNormal"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NetworkIconPressed {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("NetworkIconPressed"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ThermalIconHovered {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("ThermalIconHovered"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ThermalIconNormal {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("ThermalIconNormal"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ThermalIconPressed {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("ThermalIconPressed"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// HDDUserCtrl assigns this image to its used-space legend picture box at construction.
        /// </summary>
        public static System.Drawing.Bitmap UsedHdPic {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("UsedHdPic"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VoltageIconHovered {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("VoltageIconHovered"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VoltageIconNormal {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("VoltageIconNormal"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VoltageIconPressed {
            get {
                object obj = ResourceManager.GetObject(switchResObjDPISetting("VoltageIconPressed"), _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Joins the cached prefix and the name with one more underscore. Because the prefix
        /// already ends in "_", the result has a double underscore before the name, for example
        /// "Commercial_D120__Memory".
        /// </summary>
        private static string switchResObj(string s) {
            return string.Format("{0}_{1}", Prepend, s);
        }
        /// <summary>
        /// Builds a theme-only key with a double underscore, for example "Commercial__Memory",
        /// leaving out the DPI token.
        /// </summary>
        private static string switchResObjUIStyle(string s) {
            return string.Format("{0}__{1}", UIStyle, s);
        }
        /// <summary>
        /// Builds a DPI-only key with a double underscore, for example "D96__Index"; reading
        /// DPISetting here caches the DPI token if no earlier lookup has done so.
        /// </summary>
        private static string switchResObjDPISetting(string s) {
            return string.Format("{0}__{1}", DPISetting, s);
        }
    }
}
