namespace eSettings.View
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Threading;

    internal sealed class eSettingsMessageBoxIconResources
    {
        private static System.Resources.ResourceManager _resMgr;
        private static CultureInfo _resourceCulture;

        private eSettingsMessageBoxIconResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(_resMgr, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("eSettings.View.Resources.eSettingsMessageBoxIcon", Assembly.GetExecutingAssembly());
                    Thread.MemoryBarrier();
                    _resMgr = manager;
                }
                return _resMgr;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }

        public static Bitmap error
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("error", _resourceCulture);
            }
        }

        public static Bitmap info
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("info", _resourceCulture);
            }
        }

        public static Bitmap info2
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("info2", _resourceCulture);
            }
        }

        public static Bitmap question
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("question", _resourceCulture);
            }
        }
    }
}
