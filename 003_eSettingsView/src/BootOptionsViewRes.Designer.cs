namespace eSettings.View {
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class BootOptionsViewRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BootOptionsViewRes() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("eSettings.View.BootOptionsViewRes", typeof(BootOptionsViewRes).Assembly);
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

        internal static System.Drawing.Bitmap ArrowButtonDown_D {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("ArrowButtonDown_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowButtonDown_H {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("ArrowButtonDown_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowButtonDown_N {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("ArrowButtonDown_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowButtonDown_P {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("ArrowButtonDown_P", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowButtonUP_D {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("ArrowButtonUP_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowButtonUP_H {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("ArrowButtonUP_H", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowButtonUP_N {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("ArrowButtonUP_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowButtonUP_P {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("ArrowButtonUP_P", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrowDown_DisabledImage {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("arrowDown_DisabledImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrowDown_HoveredImage {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("arrowDown_HoveredImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrowDown_NormalImage {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("arrowDown_NormalImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrowDown_PressedImage {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("arrowDown_PressedImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrowUp_DisabledImage {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("arrowUp_DisabledImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrowUp_HoveredImage {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("arrowUp_HoveredImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrowUp_NormalImage {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("arrowUp_NormalImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrowUp_PressedImage {
            get {
                object obj = global::eSettings.View.BootOptionsViewRes.ResourceManager.GetObject("arrowUp_PressedImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
