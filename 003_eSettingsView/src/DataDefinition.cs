/*
 * Shared delegate signatures and page enums that carry selection, threshold, password and export
 * callbacks between the settings views.
 */
namespace eSettings.View
{
    using eSettings.Library;

    public delegate void HdSelectionHandler(int index);

    public delegate void NetAdapterSelectionHandler(int index);

    public enum MonitorPage
    {
        SUMMARY,
        TEMPERATURE,
        FANSPEED,
        VOLTAGE,
        HD,
        MEMORY,
        NETWORK
    }

    public delegate void PasswordButtonHandler(object sender, UserLevel level);

    public enum SysInfoPages
    {
        SUMMARY,
        PROCESSOR,
        MEMORY,
        MOTHERBOARDANDBIOS,
        VIDEO,
        AUDIO,
        NETWORK,
        /// <summary>
        /// pgcount is 7, one past NETWORK, which equals the number of pages listed above it.
        /// </summary>
        pgcount
    }

    public delegate void ThresholdHandler(int index, int threshold);

    public delegate void ExportAllSysInfoHandler();
}
