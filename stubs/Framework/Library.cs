// Stand-in for the maker's framework library Framework.Library (Framework.Library.Enum, .Event,
// .Resources): the enums the plug-ins compare against, and the namespaces they import.
namespace Framework.Library.Enum
{
    /// <summary>
    /// The host's UI theme, as eAPHelper.GetCurrentUITheme reports it.
    /// </summary>
    public enum UIStyle
    {
        UIStyleUnknow = -1,
        UIStyleDefault = 0,
        Commercial,
        Metro,
        MetroOrange,
        Extreme,

        // Other spellings the views use for the Commercial theme (each gives its dark blue text).
        COMMERCIAL = Commercial,
        Standard = Commercial,
        ColorUI = Commercial,
        LITE = Commercial,
        CLEARPC = Commercial,
        Dark = Commercial,
        WINDOWS_7 = Commercial,
        BlueStyle = Commercial,
        STYLE_ATTERO = Commercial,
        UI110 = Commercial,
    }

    /// <summary>
    /// The screen's DPI setting, as eAPHelper.GetDPISetting reports it; the value is the DPI.
    /// </summary>
    public enum DPISetting
    {
        DPIUnknown = 0,
        DPINormal = 96,
        DPI120 = 120,

        // Other spellings the views use for the same two settings.
        Normal = DPINormal,
        Standard_DPI = DPINormal,
        DPI96 = DPINormal,
        D120 = DPI120,
        Dpi120 = DPI120,
        ForHigherResolution = DPI120,
        High_DPI = DPI120,
        Large = DPI120,
    }
}

namespace Framework.Library.Event
{
    /// <summary>
    /// The model imports this namespace but calls nothing in it; this marker only makes it exist.
    /// </summary>
    internal static class EventNamespace
    {
    }
}

namespace Framework.Library.Resources
{
    /// <summary>
    /// The views import this namespace but call nothing in it; this marker only makes it exist.
    /// </summary>
    internal static class ResourcesNamespace
    {
    }
}
