namespace eSettings.Plugin.Resources {
    using System.Reflection;
    using System.Resources;
    using System.Globalization;
    using System.ComponentModel;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed class eSettingsPluginResources {
        
        private static System.Resources.ResourceManager _resMgr;
        
        private static System.Globalization.CultureInfo _resourceCulture;
        
        private eSettingsPluginResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (_resMgr == null) {
                    System.Resources.ResourceManager _temp = new System.Resources.ResourceManager("eSettings.Plugin.Resources.eSettingsPlugin", System.Reflection.Assembly.GetExecutingAssembly());
                    System.Threading.Thread.MemoryBarrier(); _resMgr = _temp;
                }
                return _resMgr;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to min.
        /// </summary>
        public static string Mins {
            get {
                return ((string)(ResourceManager.GetObject("Mins", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Up Time: {0}.
        /// </summary>
        public static string UpTime {
            get {
                return ((string)(ResourceManager.GetObject("UpTime", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hours.
        /// </summary>
        public static string Hours {
            get {
                return ((string)(ResourceManager.GetObject("Hours", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to day.
        /// </summary>
        public static string Day {
            get {
                return ((string)(ResourceManager.GetObject("Day", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to hour.
        /// </summary>
        public static string Hour {
            get {
                return ((string)(ResourceManager.GetObject("Hour", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to days.
        /// </summary>
        public static string Days {
            get {
                return ((string)(ResourceManager.GetObject("Days", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap AppIcon {
            get {
                object obj = ResourceManager.GetObject("AppIcon", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings management.
        /// </summary>
        public static string ToolTip {
            get {
                return ((string)(ResourceManager.GetObject("ToolTip", _resourceCulture)));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to min.
        /// </summary>
        public static string Min {
            get {
                return ((string)(ResourceManager.GetObject("Min", _resourceCulture)));
            }
        }
    }
}
