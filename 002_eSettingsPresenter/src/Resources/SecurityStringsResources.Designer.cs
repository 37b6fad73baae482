namespace eSettings.Presenter.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class SecurityStringsResources {
        
        private static global::System.Resources.ResourceManager _resMgr;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private SecurityStringsResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resMgr, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("eSettings.Presenter.Resources.SecurityStrings", typeof(SecurityStringsResources).Assembly);
                    global::System.Threading.Thread.MemoryBarrier();
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PasswdChanged {
            get {
                return ResourceManager.GetString("PasswdChanged", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CannotSetPasswd {
            get {
                return ResourceManager.GetString("CannotSetPasswd", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ChangePasswd {
            get {
                return ResourceManager.GetString("ChangePasswd", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PasswdNotMatch {
            get {
                return ResourceManager.GetString("PasswdNotMatch", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string WrongPasswd {
            get {
                return ResourceManager.GetString("WrongPasswd", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PasswdCreated {
            get {
                return ResourceManager.GetString("PasswdCreated", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CreatePasswd {
            get {
                return ResourceManager.GetString("CreatePasswd", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PasswdRemoved {
            get {
                return ResourceManager.GetString("PasswdRemoved", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string RemovePasswd {
            get {
                return ResourceManager.GetString("RemovePasswd", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CannotRemovePasswd {
            get {
                return ResourceManager.GetString("CannotRemovePasswd", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PasswordLengthError {
            get {
                return ResourceManager.GetString("PasswordLengthError", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PasswordInvalidChar {
            get {
                return ResourceManager.GetString("PasswordInvalidChar", _resourceCulture);
            }
        }
    }
}
