namespace eSettings.View.Resources
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Threading;

    internal sealed class SecurityViewStringsResources
    {
        private static System.Resources.ResourceManager _resMgr;
        private static CultureInfo _resourceCulture;

        private SecurityViewStringsResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(_resMgr, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("eSettings.View.Resources.SecurityViewStrings", Assembly.GetExecutingAssembly());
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

        public static string Change
        {
            get
            {
                return (string) ResourceManager.GetObject("Change", _resourceCulture);
            }
        }

        public static string Create
        {
            get
            {
                return (string) ResourceManager.GetObject("Create", _resourceCulture);
            }
        }
    }
}
