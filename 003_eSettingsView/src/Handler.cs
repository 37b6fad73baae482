/*
 * Declares the delegate types behind the view events. The page-change delegates pass the sender
 * and the newly chosen page, while the asset-tag and network-connection delegates carry no
 * arguments.
 */
namespace eSettings.View
{
    public delegate void BootSequenceHandler(int selected, int moveTo);

    public delegate void SetAssetTagHandler();
    public delegate void ResetAssetTagHanlder();
    public delegate void EditPasswordHandler(object sender, UserLevel level);

    public delegate void TabPageChangeEventHandler(object sender, TabPage page);
    public delegate void SysInfoPageChangeEventHandler(object sender, SysInfoPage page);
    public delegate void MonitoringPageChangeEventHandler(object sender, MonitoringPage page);

    public delegate void ViewNetworkConnectionHandler();


}
namespace eSettings.Model
{
    public delegate void MonitoringPageChangeEventHandler(object sender, eSettings.View.MonitoringPage page);
}
