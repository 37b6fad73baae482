/*
 * Delegates reporting a newly selected hard drive or network adapter index.
 */
namespace eSettings.View.MonitoringUserControl
{
    public delegate void HdDSelectedIndexChangeHandler(int index);

    public delegate void NetworkAdapterSelectedIndexChangeHandler(int index);
}
