// Stand-in for the maker's framework library Framework.Utility: the host's UI settings (culture,
// theme, DPI) and the BIOS asset tag. The asset tag is read from the described machine: the line
// AssetTag=<text> of bios.txt in the folder named by the environment variable ESETTINGS_MACHINE,
// the same file the BIOS (INT15) stand-in reads and writes.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using Framework.Library.Enum;

namespace Framework.Utility
{
    /// <summary>
    /// What the host application tells its plug-ins about the user interface.
    /// </summary>
    public static class eAPHelper
    {
        /// <summary>
        /// The culture the host shows its pages in: the UI culture of the calling thread.
        /// </summary>
        public static CultureInfo GetCurrentUICulture()
        {
            return Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// The host's theme. This stand-in host runs the Metro theme.
        /// </summary>
        public static UIStyle GetCurrentUITheme()
        {
            return UIStyle.Metro;
        }

        /// <summary>
        /// The screen's DPI: 120 DPI or more is DPI120, less is DPINormal; DPIUnknown when the
        /// screen cannot be asked.
        /// </summary>
        public static DPISetting GetDPISetting()
        {
            try
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    return (g.DpiX >= 120) ? DPISetting.DPI120 : DPISetting.DPINormal;
                }
            }
            catch (Exception)
            {
                return DPISetting.DPIUnknown;
            }
        }
    }

    /// <summary>
    /// The BIOS services (INT15) the UI reads directly.
    /// </summary>
    public class Int15
    {
        /// <summary>
        /// The asset tag stored in the BIOS; null when the BIOS state cannot be read.
        /// </summary>
        public string GetAssetTag()
        {
            string file = Path.Combine(Environment.GetEnvironmentVariable("ESETTINGS_MACHINE") ?? ".", "bios.txt");
            if (!File.Exists(file))
                return null;
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.StartsWith("AssetTag="))
                    return line.Substring("AssetTag=".Length);
            }
            return "";
        }
    }
}
