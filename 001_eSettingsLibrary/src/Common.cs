/*
 * Reads machine-wide flags from a fixed key under HKEY_LOCAL_MACHINE and derives shared static UI
 * colors from them. Each color property calls AppearanceChange the first time it is read, so the
 * registry lookup happens lazily when a color is first needed. A value assigned through a setter
 * replaces the derived color for every later caller in the process.
 */
using System.Drawing;
using Microsoft.Win32;

namespace eSettings.Library
{
    public class Common
    {
        #region Advanced flag - Fields

        /// <summary>
        /// None doubles as the "not yet read" marker for the cached model field, so a registry
        /// value other than "1" cannot be told apart from a lookup that has not happened yet.
        /// </summary>
        public enum ModelEnum { None = 0, Aspire = 1 }

        static readonly string ETFREG = "Software\\Alririo\\Empowering Technology 2.5\\Framework";


        static ModelEnum model = ModelEnum.None;

        /// <summary>
        /// Color.Empty marks a color not yet derived; assigning Color.Empty through a setter makes
        /// the next get derive it again from AppearanceChange.
        /// </summary>
        static Color _tabControlBackColor = Color.Empty;
        static Color _upperLine = Color.Empty;
        static Color _bottomLine = Color.Empty;

        #endregion

        #region Advanced flag - Properties

        public static bool NBSelected
        {
            // Not cached, so every read opens the key again. Returns false only when the
            // MachineType value's string form is exactly "1"; a missing key, a missing value, any
            // other value or any exception yields true.
            get
            {
                try
                {
                    RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(ETFREG, false);
                    if (oRegKey != null)
                    {
                        object oValue = oRegKey.GetValue("MachineType", null);
                        oRegKey.Close();
                        if (oValue != null)
                        {
                            return (oValue.ToString() == "1") ? false : true;
                        }
                    }
                }
                catch { return true; }
                return true;
            }
        }

        /// <summary>
        /// <para>External appearance change.</para>
        /// <para>1: Aspire  </para>
        /// <para>0: Default</para>
        /// </summary>
        public static ModelEnum AppearanceChange
        {
            get
            {
                // Only an Aspire result is kept, because a value other than "1" leaves model at
                // None and the registry is read again on the next call.
                if (model == ModelEnum.None)
                {
                    // Any failure while opening or reading returns the current model, which is
                    // None at this point, and caches nothing.
                    try
                    {
                        RegistryKey oRegKey = Registry.LocalMachine.OpenSubKey(ETFREG, false);
                        if(oRegKey != null)
                        {
                            object oValue = oRegKey.GetValue("AppearanceChange", null);
                            oRegKey.Close();
                            if(oValue != null)
                            {
                                model = (oValue.ToString() == "1") ? ModelEnum.Aspire : ModelEnum.None;
                            }
                        }
                    }
                    catch { return model; }
                }
                return model;
            }
        }

        public static Color TabControlBackColor
        {
            get
            {
                // Derived once from AppearanceChange and then reused; UpperLine and BottomLine
                // follow the same pattern with their own pair of colors.
                if(_tabControlBackColor == Color.Empty)
                {
                    // FFFFFF  R255 G255 B255
                    // C2CFDA  R194 G207 B218
                    _tabControlBackColor = (AppearanceChange == ModelEnum.Aspire) ? Color.White : Color.FromArgb(194, 207, 218);
                }
                return _tabControlBackColor;
            }
            set
            {
                _tabControlBackColor = value;
            }
        }

        public static Color UpperLine
        {
            get
            {
                if(_upperLine == Color.Empty)
                {
                    // 50931F  R80 G147 B31
                    // 506C7C  R80 G108 B124
                    _upperLine = (AppearanceChange == ModelEnum.Aspire) ? Color.FromArgb(80, 147, 31) : Color.FromArgb(80, 108, 124);
                }
                return _upperLine;
            }
            set
            {
                _upperLine = value;
            }
        }

        public static Color BottomLine
        {
            get
            {
                if(_bottomLine == Color.Empty)
                {
                    // E0E8ED  R224 G232 B237
                    // F1ECF0  R241 G236 B240
                    _bottomLine = (AppearanceChange == ModelEnum.Aspire) ? Color.FromArgb(224, 232, 237) : Color.FromArgb(241, 236, 240);
                }
                return _bottomLine;
            }
            set
            {
                _bottomLine = value;
            }
        }

        #endregion
    }
}
