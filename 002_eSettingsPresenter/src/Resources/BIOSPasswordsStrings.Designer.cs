namespace eSettings.Presenter.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BIOSPasswordsStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BIOSPasswordsStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("eSettings.Presenter.Resources.BIOSPasswordsStrings", typeof(BIOSPasswordsStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CannotRemovePasswd {
            get {
                return ResourceManager.GetString("CannotRemovePasswd", resourceCulture);
            }
        }
        
        internal static string CannotSetPasswd {
            get {
                return ResourceManager.GetString("CannotSetPasswd", resourceCulture);
            }
        }
        
        internal static string ChangePasswd {
            get {
                return ResourceManager.GetString("ChangePasswd", resourceCulture);
            }
        }
        
        internal static string CreatePasswd {
            get {
                return ResourceManager.GetString("CreatePasswd", resourceCulture);
            }
        }
        
        internal static string PasswdChanged {
            get {
                return ResourceManager.GetString("PasswdChanged", resourceCulture);
            }
        }
        
        internal static string PasswdCreated {
            get {
                return ResourceManager.GetString("PasswdCreated", resourceCulture);
            }
        }
        
        internal static string PasswdNotMatch {
            get {
                return ResourceManager.GetString("PasswdNotMatch", resourceCulture);
            }
        }
        
        internal static string PasswdRemoved {
            get {
                return ResourceManager.GetString("PasswdRemoved", resourceCulture);
            }
        }
        
        internal static string PasswordInvalidChar {
            get {
                return ResourceManager.GetString("PasswordInvalidChar", resourceCulture);
            }
        }
        
        internal static string PasswordLengthError {
            get {
                return ResourceManager.GetString("PasswordLengthError", resourceCulture);
            }
        }
        
        internal static string RemovePasswd {
            get {
                return ResourceManager.GetString("RemovePasswd", resourceCulture);
            }
        }
        
        internal static string WrongPasswd {
            get {
                return ResourceManager.GetString("WrongPasswd", resourceCulture);
            }
        }
    }
}
